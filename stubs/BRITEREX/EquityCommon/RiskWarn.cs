// Stand-in for the host framework's security risk warnings, quote price rules and business
// lookups (BRITEREX.EquityCommon: CommonRiskWarnMsg, RiskWarnMsg, H5Extend, SingleInsComm,
// StockTypeComm, DictionarySys).
using System.Linq;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.GlobalContext;
using Stubs.Server;

namespace BRITEREX.EquityCommon
{
    public class RiskWarnMsg
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string singleExecMsg { get; set; }
    }

    public static class CommonRiskWarnMsg
    {
        /// <summary>Success for a security that trades at limit prices only: the risk-warning (ST) board.</summary>
        public static RiskWarnMsg GetTradeRiskWarnPriceType(char stockStatus, int marketNo, int stockType, string boardType, int direct)
        {
            bool st = stockStatus == '2' || boardType == "1";
            return new RiskWarnMsg
            {
                Success = st,
                Message = st ? "风险警示证券只能限价委托" : string.Empty,
                singleExecMsg = st ? "风险警示证券不能市价委托" : string.Empty
            };
        }

        /// <summary>Success, with the warning, for a buy of an ST or STAR market security.</summary>
        public static RiskWarnMsg GetRiskWarnMsg(char stockStatus, int marketNo, int stockType, string boardType, int direct)
        {
            string message = direct != (int)DirectFlag.Buy ? string.Empty
                : stockStatus == '2' || boardType == "1" ? "买入风险警示证券，请注意投资风险"
                : boardType == "3" ? "买入科创板证券，请注意投资风险" : string.Empty;
            return new RiskWarnMsg { Success = message.Length > 0, Message = message, singleExecMsg = message };
        }
    }

    /// <summary>Dictionary numbers of the basic-data dictionaries.</summary>
    public enum DictionarySys
    {
        委托价格类型 = 610088
    }

    public static class H5Extend
    {
        /// <summary>The price of a price rule (dictionary 400006): '1' last, '2' bid 1, '3' ask 1,
        /// '7' up limit (as the 打包下单 dialog codes it); a zero price, or another rule, falls back
        /// to the last price when asked.</summary>
        public static double GetH5Price(IQuotationCache q, int direction, char rule, bool useLast, int digits = 0, bool keep = false)
        {
            if (q == null || q.IsNull())
            {
                return 0;
            }
            double price = rule == '2' ? q.BidPrice1 : rule == '3' ? q.SalePrice1 : rule == '7' ? q.UplimitedPrice : rule == '1' ? q.LastPrice : 0;
            return price > 0 || !useLast ? price : q.LastPrice;
        }
    }

    public static class SingleInsComm
    {
        public static InsBusinessEntity GetBusiness(int marketNo, int stockType, int direct, string blockType)
        {
            return BusinessComm.GetInsBusiness(marketNo, stockType, direct, blockType);
        }
    }

    public static class StockTypeComm
    {
        /// <summary>The trade settings of a market's security type; null when there are none.</summary>
        public static ISpotTradeStockTypeCache GetBusiness(int marketNo, int stockType)
        {
            return GContext.Get<TradingServer>().RowsOf<SpotTradeStockTypeRow>().FirstOrDefault(r => r.MarketNo == marketNo && r.StockType == stockType);
        }
    }
}
