// Stand-in for the host framework's trading constants and small helpers the order tab uses
// (BRITEREX.EquityCommon): entrust directions, market numbers, price-type codes, limit-price
// kinds, trading status, the security white list, the embedded template files and the stock name
// lookup. Numbers follow the seed data: market 1 沪A, 2 深A, 35/36 港股通; direction 1 buy, 2 sell.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;

namespace BRITEREX.EquityCommon
{
    /// <summary>Entrust directions (numbers).</summary>
    public static class Direct
    {
        public const int Buy = 1;
        public const int Sell = 2;
        public const int ConvertibleGeneralBonds = 30;
        public const int ConvertibleRepurchaseBonds = 31;
    }

    public enum OrderDirection
    {
        Buy = 1,
        Sell = 2,
    }

    /// <summary>Operation kinds by entrust direction.</summary>
    public enum OpAction
    {
        Sell = 2,
        ETFSellContrastPublish = 21,
        FuturesSell = 32,
        OptionSell = 42,
    }

    public enum EntrustDirectionEnum
    {
        DirectBuy = 1,
        IPO = 3,
    }

    /// <summary>Fund subscription / redemption directions.</summary>
    public enum EntrustDirection
    {
        NCPurchase = 50,
        NCRedemption = 51,
    }

    /// <summary>Market numbers (ints).</summary>
    public static class MarketDefine
    {
        public const int 上海A股 = 1;
        public const int 深圳A股 = 2;
        public const int 香港A股 = 35;
        public const int 香港创业板 = 36;
    }

    public enum ExchangeMarketNoEnum
    {
        上海A股 = 1,
        深圳A股 = 2,
        上海B股 = 3,
        深圳B股 = 4,
        深证B股债 = 5,
    }

    public enum MarketType
    {
        MarketNo_SA = 1,
        MarketNo_SZ = 2,
    }

    /// <summary>Market kinds the limit-up / limit-down filters skip.</summary>
    public enum MarketNo
    {
        基金市场 = 6,
        创业板市场 = 7,
    }

    public enum StockTypeEnum
    {
        A股 = 1,
    }

    /// <summary>Limit-price kinds (the numbers of the limit-price type list).</summary>
    public enum LimitPriceType
    {
        ProtectedPrice = 1,
        LastPrice = 2,
        UpWith = 3,
        OffTo = 4,
        AddPrice = 5,
        ReducePrice = 6,
        Normal = 7,
    }

    /// <summary>
    /// Price-type codes of the batch price-type list (限价委托 2, 市价委托 1, 盘口 A..e, 动态 4),
    /// by the reference price each stands for.
    /// </summary>
    public static class OrderParam
    {
        public const string 最新价 = "2";
        public const string 买一价 = "1";
        public const string 买一 = "A";
        public const string 买二 = "a";
        public const string 买三 = "B";
        public const string 卖一 = "c";
        public const string 卖二 = "D";
        public const string 卖三 = "d";
        public const string 最优一档买入 = "b";
        public const string 最优一档卖出 = "C";
        public const string 最优五档买入 = "E";
        public const string 最优五档卖出 = "e";
        public const string 保护限价 = "4";
    }

    public static class ImportParameterConstant
    {
        public const string CURRENCY = "CNY";
        public const string HKCURRENCY = "HKD";
    }

    public static class GlobalDesktop
    {
        /// <summary>The rule id of the stock price notice rule (lower case).</summary>
        public static string DefaultNoticeStockPriceRule = "4.1";
    }

    /// <summary>A white-listed security.</summary>
    public class WhiteListStock
    {
        public string StockCode { get; set; }

        public int MarketNo { get; set; }
    }

    /// <summary>The security white list (none is kept here: not enabled, empty).</summary>
    public class WhiteListStockRecord
    {
        private static readonly WhiteListStockRecord localInstance = new WhiteListStockRecord();

        public WhiteListStockRecord()
        {
            whiteListStock = new List<WhiteListStock>();
        }

        public static WhiteListStockRecord Instance
        {
            get { return localInstance; }
        }

        public bool isEnable { get; set; }

        public List<WhiteListStock> whiteListStock { get; set; }
    }

    public static class BizWFHelper
    {
        /// <summary>The security's name from the client cache, or "" when unknown.</summary>
        public static string GetStockName(int marketNo, string reportCode)
        {
            IStockCache stock = GContext.Get<IClientCacheReader>().Stock.GetPK(reportCode, marketNo);
            return stock == null || stock.IsNull() ? string.Empty : stock.StockName;
        }
    }

    /// <summary>
    /// The host's business files: each is a resource shipped by a loaded assembly (the plug-in
    /// ships the basket import templates "TR_BatchOrderConvertCSV" and "TR_BatchOrderConvertX").
    /// </summary>
    public static class BizFiles
    {
        /// <summary>A business file shipped by a loaded assembly as a resource of that name.</summary>
        public static MemoryStream GetStream(string name)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic)
                {
                    continue;
                }
                using (Stream resource = assembly.GetManifestResourceStream(name))
                {
                    if (resource != null)
                    {
                        MemoryStream stream = new MemoryStream();
                        resource.CopyTo(stream);
                        stream.Position = 0;
                        return stream;
                    }
                }
            }
            throw new FileNotFoundException("没有找到业务文件", name);
        }
    }
}

namespace BRITEREX.EquityCommon
{
    public static class DoubleExtensions
    {
        /// <summary>Whether the number is 0 (within 1e-7).</summary>
        public static bool DoubleEqualZero(this double value)
        {
            return Math.Abs(value) < 0.0000001;
        }
    }
}
