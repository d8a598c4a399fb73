// Stand-in for the host framework's basic-information server gateway (BRITEREX.Service.LSController).
using System.Collections.Generic;
using BRITEREX.Service.EQ;
using Stubs.Server;

namespace BRITEREX.Service
{
    public class LSController
    {
        public LSController(TradingServer s)
        {
            LS_基础信息_汇率信息获取 = new LSCall<LSINPUT_基础信息_汇率信息获取, List<LSOUTPUT_基础信息_汇率信息获取>>(s.ExchangeRate);
        }

        public LSCall<LSINPUT_基础信息_汇率信息获取, List<LSOUTPUT_基础信息_汇率信息获取>> LS_基础信息_汇率信息获取 { get; private set; }
    }

    public class LSINPUT_基础信息_汇率信息获取
    {
        public int ExrateSetNo { get; set; }
        public string SourceCurrencyNo { get; set; }
        public string TargetCurrencyNo { get; set; }
    }

    /// <summary>An exchange rate, prices per 100 units of the source currency.</summary>
    public class LSOUTPUT_基础信息_汇率信息获取
    {
        public string SourceCurrencyNo { get; set; }
        public string TargetCurrencyNo { get; set; }
        public double BidPriceCurrency { get; set; }
        public double AskPrice { get; set; }
        public double MidPrice { get; set; }
    }
}
