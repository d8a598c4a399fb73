// Stand-in for the host framework's equity helpers (BRITEREX.EquityCommon: CommFunc, InsComm,
// SpotEntrustEntity): boards, entrust units and prices taken from quotes.
using System;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.GlobalContext;

namespace BRITEREX.EquityCommon
{
    /// <summary>How an entrust is counted: its amount unit.</summary>
    public class SpotEntrustEntity
    {
        public string NumUnit { get; set; }
    }

    public static class CommFunc
    {
        /// <summary>Board of US-listed depositary receipts (none in the data).</summary>
        public const string BLOCK_TYPE_US = "U";

        /// <summary>The board of a security: "0" main, "1" risk warning (ST), "2" ChiNext, "3" STAR.</summary>
        public static string getBlockType(string reportCode, int marketNo)
        {
            IStockCache stock = GContext.Get<IClientCacheReader>().Stock.GetPK(reportCode, marketNo, false);
            return stock.IsNull() || string.IsNullOrEmpty(stock.BoardType) ? "0" : stock.BoardType;
        }

        public static bool isKcbStock(string reportCode, int marketNo)
        {
            return marketNo == 1 && reportCode != null && reportCode.StartsWith("688");
        }

        public static bool isCYBStock(string reportCode, int marketNo)
        {
            return marketNo == 2 && reportCode != null && reportCode.StartsWith("300");
        }

        /// <summary>Amount unit of an entrust: Hong Kong Connect and bonds count in their own units.</summary>
        public static SpotEntrustEntity GetEntrustInfo(string marketNo, string stockType, string direction, string blockType)
        {
            return new SpotEntrustEntity { NumUnit = marketNo == "35" || marketNo == "36" ? "股" : (stockType == "2" ? "张" : "股") };
        }

        /// <summary>The amount an entrust may take: under one lot as asked; otherwise whole lots
        /// (StockNumberMode.One and All keep odd amounts, Auto rounds to the nearest lot); a sell
        /// that reaches the holding takes the holding, odd lot included.</summary>
        public static long GetEntrustNum(int minVol, int direct, long holdNum, long num, StockNumberMode numformat, bool needHold)
        {
            if (num <= 0)
            {
                return 0;
            }
            if (IsSellDirection(direct) && needHold && num >= holdNum)
            {
                return Math.Max(0, holdNum);
            }
            if (minVol <= 0 || num < minVol || numformat == StockNumberMode.One || numformat == StockNumberMode.All)
            {
                return num;
            }
            long lots = numformat == StockNumberMode.Auto ? (long)Math.Round((double)num / minVol, MidpointRounding.AwayFromZero) : num / minVol;
            return Math.Max(1, lots) * minVol;
        }

        /// <summary>As above against what the instruction has left; when the value left
        /// (insRemain * lastPrice) is within compareBalance, the rest is taken at once, odd lot included.</summary>
        public static long GetEntrustNum(int minVol, int direct, long insRemain, long num, double compareBalance, double lastPrice, StockNumberMode numformat, bool needHold)
        {
            num = needHold ? Math.Min(num, insRemain) : num;
            if (num > 0 && compareBalance > 0 && lastPrice > 0 && insRemain * lastPrice <= compareBalance)
            {
                return insRemain;
            }
            return Math.Min(GetEntrustNum(minVol, direct, insRemain, num, numformat, false), needHold ? insRemain : long.MaxValue);
        }

        public static bool IsBuyDirection(int direction)
        {
            return direction == (int)DirectFlag.Buy;
        }

        public static bool IsSellDirection(int direction)
        {
            return direction == (int)DirectFlag.Sell;
        }

        public static bool DoubleEqual(double a, double b, int digits)
        {
            return Math.Abs(a - b) < Math.Pow(10, -digits) / 2;
        }

        /// <summary>Price of a level of the book: level 0 is the last price; a buy reads the bid side.</summary>
        public static double GetH5Price(IQuotationCache q, int direct, int level, bool useLast = false, double defaultPrice = 0)
        {
            if (q == null || q.IsNull())
            {
                return defaultPrice;
            }
            double[] bid = { q.LastPrice, q.BidPrice1, q.BidPrice2, q.BidPrice3, q.BidPrice4, q.BidPrice5 };
            double[] ask = { q.LastPrice, q.SalePrice1, q.SalePrice2, q.SalePrice3, q.SalePrice4, q.SalePrice5 };
            double price = (IsBuyDirection(direct) ? bid : ask)[Math.Max(0, Math.Min(5, level))];
            return price > 0 ? price : (useLast && q.LastPrice > 0 ? q.LastPrice : defaultPrice);
        }

        /// <summary>Price of a level on the opposite side of the book: a buy reads the ask side.</summary>
        public static double GetH5OppPlate(IQuotationCache q, int direct, int level, bool useLast = false, double defaultPrice = 0)
        {
            return GetH5Price(q, IsBuyDirection(direct) ? (int)DirectFlag.Sell : (int)DirectFlag.Buy, level, useLast, defaultPrice);
        }

        /// <summary>The up limit for a buy, the down limit for a sell.</summary>
        public static double GetTopDownPrice(IQuotationCache q, int direct)
        {
            return q == null || q.IsNull() ? 0 : (IsBuyDirection(direct) ? q.UplimitedPrice : q.DownlimitedPrice);
        }

        /// <summary>A price moved by a ratio (a fraction: 0.05 is 5 %), kept within the up/down limits; see IncPriceType.</summary>
        public static double GetIncreasedPrice(IQuotationCache q, IncPriceType type, double ratio, int direct, int marketNo, string reportCode)
        {
            if (q == null || q.IsNull())
            {
                return 0;
            }
            double basePrice = type == IncPriceType.Pre || q.LastPrice <= 0 ? q.PreClosePrice : q.LastPrice;
            double step = type == IncPriceType.Range ? (q.UplimitedPrice - q.DownlimitedPrice) / 2 : basePrice;
            int sign = type == IncPriceType.UpWith ? 1 : type == IncPriceType.OffTo ? -1 : (IsBuyDirection(direct) ? 1 : -1);
            double price = Math.Round(basePrice + sign * step * ratio, 2);
            return Math.Max(q.DownlimitedPrice, Math.Min(q.UplimitedPrice, price));
        }

        /// <summary>STAR market shares have no price limits in their first five trading days:
        /// seen here as a STAR share whose limits are not given.</summary>
        public static bool KcbFirst5Days(string reportCode, int marketNo)
        {
            if (!isKcbStock(reportCode, marketNo))
            {
                return false;
            }
            IStockQueryCache q = GContext.Get<IClientCacheReader>().StockQuery.GetPK(marketNo, reportCode, false);
            IQuotationCache quote = q as IQuotationCache;
            return quote != null && !quote.IsNull() && quote.UplimitedPrice <= 0;
        }

        /// <summary>False (and the reason) when a STAR market price is beyond its protect price.</summary>
        public static bool KcbProtectPriceOver(double price, string reportCode, int marketNo, IQuotationCache q, int direct, ref string message)
        {
            double protect = GetKcbProtectPrice(reportCode, marketNo, q, direct);
            bool within = !isKcbStock(reportCode, marketNo) || protect <= 0
                || (IsBuyDirection(direct) ? price <= protect + 0.000001 : price >= protect - 0.000001);
            if (!within)
            {
                message = string.Format("{0}委托价格{1}超出保护限价{2}", reportCode, price, protect);
            }
            return within;
        }

        /// <summary>True for a Shanghai security whose market orders need a protect price (STAR market).</summary>
        public static bool StockInfoCheck_SH(string reportCode, int marketNo)
        {
            return marketNo != 1 || !isKcbStock(reportCode, marketNo);
        }

        /// <summary>True for a buy of a Hong Kong Connect security moved from two-way to sell-only
        /// trading (StockStatus '6').</summary>
        public static bool IsDoubleTransferSingle(int marketNo, string reportCode, int direct)
        {
            return (marketNo == 35 || marketNo == 36) && IsBuyDirection(direct)
                && GContext.Get<IClientCacheReader>().Stock.GetPK(reportCode, marketNo, false).StockStatus == '6';
        }

        /// <summary>Whether operator rights are checked per unit and portfolio: the host grants all.</summary>
        public static bool OpenTradeCommonRights()
        {
            return false;
        }

        public static bool IsAssetCombiRightAvailable(int assetId, int combiId)
        {
            return !GContext.Get<IClientCacheReader>().Combi.GetPK(combiId, false).IsNull();
        }

        /// <summary>STAR market protect price: the reference price +2% for a buy, -2% for a sell.</summary>
        public static double GetKcbProtectPrice(string reportCode, int marketNo, IQuotationCache q, int direct)
        {
            if (q == null || q.IsNull())
            {
                return 0;
            }
            double reference = GetH5OppPlate(q, direct, 1, true);
            double price = Math.Round(reference * (IsBuyDirection(direct) ? 1.02 : 0.98), 2);
            return Math.Max(q.DownlimitedPrice, Math.Min(q.UplimitedPrice, price));
        }
    }

    public static class InsComm
    {
        public static bool DoubleEqualZero(double value)
        {
            return Math.Abs(value) < 0.0000001;
        }

        /// <summary>An instruction price as text: Hong Kong Connect with three decimals, others with two; 0 shows as "--".</summary>
        public static string ConvertInsPrice(int marketNo, int stockType, int direct, double price, bool market, int digits = 0)
        {
            if (DoubleEqualZero(price))
            {
                return "--";
            }
            return price.ToString(marketNo == 35 || marketNo == 36 ? "F3" : "F2");
        }
    }

    /// <summary>Hong Kong Connect price steps, from the price interval cache.</summary>
    public static class HKTIntervalsHelperService
    {
        public static double GetHongKongPriceInterval(double price, string reportCode, int marketNo)
        {
            IStockCache stock = GContext.Get<IClientCacheReader>().Stock.GetPK(reportCode, marketNo, false);
            return GetHongKongPriceInterval(marketNo, price, stock.StockType);
        }

        public static double GetHongKongPriceInterval(int marketNo, double price, int stockType)
        {
            foreach (IPriceIntervalCache step in GContext.Get<IClientCacheReader>().PriceInterval.Get1(marketNo, stockType, "HKD", -1, -1))
            {
                if (price >= step.BeginPrice && price < step.EndPrice)
                {
                    return step.PriceInterval;
                }
            }
            return 0.01;
        }

        /// <summary>The next price up or down by one step of the price's range.</summary>
        public static double GetHongKongNextPrice(double price, bool up, int stockType, int marketNo)
        {
            if (price <= 0)
            {
                return 0;
            }
            double step = GetHongKongPriceInterval(marketNo, up ? price : price - 0.0000001, stockType);
            return Math.Round(price + (up ? step : -step), 3);
        }
    }

    public static class HKTIntervalsHelper
    {
        public static double GetHongKongPriceInterval(double price, string reportCode, int marketNo)
        {
            return HKTIntervalsHelperService.GetHongKongPriceInterval(price, reportCode, marketNo);
        }
    }
}
