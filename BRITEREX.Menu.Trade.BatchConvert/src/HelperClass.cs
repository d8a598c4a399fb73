/*
 * Works out Hong Kong Connect order prices from a quote cache and sizes order quantities from
 * cached business rules. GetHkInPriceDirection turns an order direction and price-type character
 * into a quote side and level, asks GetHkInPrice for that price, then shifts it by a multiple of
 * the price interval at that price. The quantity overloads of GetEntrustNum resolve a business row
 * through GetInsBusiness and GetBusiness over the lazily filtered InsBuIntance list. They pass its
 * minimum volume to CommFunc or NumberHelper and then apply block-type overrides. The rest are
 * standalone helpers for number display, random grouping and int-array comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Service.EQ;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Stateless static helpers; the only shared state is the lazily loaded business list behind
    /// InsBuIntance.
    /// </summary>
    public class HelperClass
    {
        /// <summary>
        /// 前台卖出委托时的转换买入的卖出买入的方向
        /// </summary>
        /// <param name="indexDirection">买卖方向</param>
        /// <param name="PriceTypeChar">报价方式</param>
        /// <param name="QuotationCache">行情缓存</param>
        /// <param name="stockType">类型</param>
        /// <param name="marketno">市场</param>
        /// <param name="reportcode">代码</param>
        /// <param name="incerase">百分比</param>
        /// <returns></returns>
        public static double GetHkInPriceDirection(int indexDirection,char PriceTypeChar,
            IQuotationCache QuotationCache,int stockType,int marketno,string reportcode,
            double incerase = 0)
        {
            // Both stay -1 when indexDirection is neither 1 nor 2 or the character is unmatched.
            // GetHkInPrice then matches no side and returns 0 for a usable quote, so the offset is
            // worked out around a price of 0.
            int buyorsell = -1;
            int buysellnum = -1;
            // For direction 2, '1' picks level 0 (the last-price path), '2'..'6' pick side 0 at
            // levels 1..5, and '7'..'b' pick side 1 at levels 1..5. For example, direction 2 with
            // '8' gives side 1, level 2, the price one step on from SalePrice1.
            if (indexDirection == 2)
            {
                switch (PriceTypeChar)
                {
                    case '1':
                        buyorsell = 0;
                        buysellnum = 0;
                        break;
                    case '2':
                        buyorsell = 0;
                        buysellnum = 1;
                        break;
                    case '3':
                        buyorsell = 0;
                        buysellnum = 2;
                        break;
                    case '4':
                        buyorsell = 0;
                        buysellnum = 3;
                        break;
                    case '5':
                        buyorsell = 0;
                        buysellnum = 4;
                        break;
                    case '6':
                        buyorsell = 0;
                        buysellnum = 5;
                        break;
                    case '7':
                        buyorsell = 1;
                        buysellnum = 1;
                        break;
                    case '8':
                        buyorsell = 1;
                        buysellnum = 2;
                        break;
                    case '9':
                        buyorsell = 1;
                        buysellnum = 3;
                        break;
                    case 'a':
                        buyorsell = 1;
                        buysellnum = 4;
                        break;
                    case 'b':
                        buyorsell = 1;
                        buysellnum = 5;
                        break;
                }
            }
                //买入
            else if (indexDirection == 1)
            {


                // Direction 1 mirrors direction 2: each character keeps its level but takes the
                // opposite side. So '3' here gives side 1, level 2, whereas under direction 2 it
                // gives side 0, level 2.
                switch (PriceTypeChar)
                {
                    case '1':
                        buyorsell = 1;
                        buysellnum = 0;
                        break;
                    case '2':
                        buyorsell = 1;
                        buysellnum = 1;
                        break;
                    case '3':
                        buyorsell = 1;
                        buysellnum = 2;
                        break;
                    case '4':
                        buyorsell = 1;
                        buysellnum = 3;
                        break;
                    case '5':
                        buyorsell = 1;
                        buysellnum = 4;
                        break;
                    case '6':
                        buyorsell = 1;
                        buysellnum = 5;
                        break;
                    case '7':
                        buyorsell = 0;
                        buysellnum = 1;
                        break;
                    case '8':
                        buyorsell = 0;
                        buysellnum = 2;
                        break;
                    case '9':
                        buyorsell = 0;
                        buysellnum = 3;
                        break;
                    case 'a':
                        buyorsell = 0;
                        buysellnum = 4;
                        break;
                    case 'b':
                        buyorsell = 0;
                        buysellnum = 5;
                        break;

                }

            }

            // A result of 0 means no price could be found, but the interval lookup and offset
            // below still run on it.
            double newprice = HelperClass.GetHkInPrice(buyorsell, buysellnum, QuotationCache, stockType, marketno, reportcode);
            double minPice = 0;
            minPice = Convert.ToDouble( HKTIntervalsHelperService.GetHongKongPriceInterval(newprice, reportcode, marketno));
            // The offset is incerase intervals, trimmed by MinPriceCut against one interval. For
            // example, a 10.00 price with a 0.01 interval and incerase 3 gives 0.03 before
            // trimming. With the default incerase of 0 the raw offset is 0.
            double incerasePrice = minPice * incerase;
            incerasePrice = NumberHelper.MinPriceCut(incerasePrice,minPice);

            // Direction 1 moves the price up by the offset; every other direction, 2 included,
            // moves it down. So the example above gives 10.03 for direction 1 and 9.97 otherwise.
            if (indexDirection != 1)
            {
                return newprice - incerasePrice;
            }
                return newprice + incerasePrice;
        }
        /// <summary>
        /// 根据港股通的 买卖方向和买卖盘口获取的价格
        /// </summary>
        /// <param name="buyorsell">买卖 0买 1卖</param>
        /// <param name="buysellnum">买卖档位 0第一 1第二</param>
        /// <param name="QuotationCache">行情缓存</param>
        /// <param name="stockType">类型</param>
        /// <param name="marketno">市场</param>
        /// <param name="reportcode">代码</param>
        /// <returns></returns>
        public static double GetHkInPrice(int buyorsell,int buysellnum,IQuotationCache QuotationCache,int stockType,int marketno,string reportcode)
        {
            // Returning 0 here is the same no-price value that every failed path below uses.
            if (QuotationCache == null || QuotationCache.IsNull())
            {
                return 0;
            }

            // Level 0 ignores side and returns a last price. When the cache has no LastPrice or no
            // PreClosePrice, a stock query record is tried first: its LastPrice if non-zero, else
            // its YesterdayClosePrice. Only when that record is null or empty does it fall back to
            // the cache's LastPrice, or PreClosePrice when LastPrice is 0.
            if (buysellnum == 0)
            {
                if (QuotationCache.LastPrice == 0 || QuotationCache.PreClosePrice == 0)
                {
                    IStockQueryCache query = GContext.Get<IClientCacheReader>().StockQuery.GetPK(marketno, reportcode,true);
                    if (query != null && !query.IsNull())
                    {
                        if (!InsComm.DoubleEqualZero(query.LastPrice))
                        {
                            return query.LastPrice;
                        }
                        //首次调接口数据不对
                        return query.YesterdayClosePrice;
                    }
                }

                if (QuotationCache.LastPrice == 0)
                {
                    return QuotationCache.PreClosePrice;
                }
                return QuotationCache.LastPrice;
            }
            // Side 0 starts at BidPrice1 and side 1 at SalePrice1. Each further level feeds the
            // previous price to GetHongKongNextPrice, with false for side 0 and true for side 1.
            // Level 3, for example, needs two calls: level 1 to level 2, then level 2 to level 3.
            if (buyorsell == 0)
            {
                //买盘
                if (QuotationCache.BidPrice1 == 0)
                {
                    return 0;
                }
                if (buysellnum == 1)
                {
                    return QuotationCache.BidPrice1;
                }
                double sale2 = HKTIntervalsHelperService.GetHongKongNextPrice(QuotationCache.BidPrice1, false, stockType, marketno);
                // Any step that yields 0 or less ends the walk with 0 rather than returning a
                // partial level.
                if (sale2 <= 0)
                {
                    return 0;
                }
                if (buysellnum == 2)
                {
                    return sale2;
                }
                double sale3 = HKTIntervalsHelperService.GetHongKongNextPrice(sale2, false, stockType, marketno);
                if (sale3 <= 0)
                {
                    return 0;
                }
                if (buysellnum == 3)
                {
                    return sale3;
                }
                double sale4 = HKTIntervalsHelperService.GetHongKongNextPrice(sale3, false, stockType, marketno);
                if (sale4 <= 0)
                {
                    return 0;
                }
                if (buysellnum == 4)
                {
                    return sale4;
                }
                double sale5 = HKTIntervalsHelperService.GetHongKongNextPrice(sale4, false, stockType, marketno);
                if (sale5 <= 0)
                {
                    return 0;
                }
                if (buysellnum == 5)
                {
                    return sale5;
                }
                // Levels above 5 still compute all five steps and then return 0. A side other than
                // 0 or 1 also gives 0.
                return 0;

            }
            if (buyorsell == 1)
            {
                //卖盘
                if (QuotationCache.SalePrice1 == 0)
                {
                    return 0;
                }
                if (buysellnum == 1)
                {
                    return QuotationCache.SalePrice1;
                }
                double sale2 = HKTIntervalsHelperService.GetHongKongNextPrice(QuotationCache.SalePrice1, true, stockType, marketno);
                if (sale2 <= 0)
                {
                    return 0;
                }
                if (buysellnum == 2)
                {
                    return sale2;
                }
                double sale3 = HKTIntervalsHelperService.GetHongKongNextPrice(sale2, true, stockType, marketno);
                if (sale3 <= 0)
                {
                    return 0;
                }
                if (buysellnum == 3)
                {
                    return sale3;
                }
                double sale4 = HKTIntervalsHelperService.GetHongKongNextPrice(sale3, true, stockType, marketno);
                if (sale4 <= 0)
                {
                    return 0;
                }
                if (buysellnum == 4)
                {
                    return sale4;
                }
                double sale5 = HKTIntervalsHelperService.GetHongKongNextPrice(sale4, true, stockType, marketno);
                if (sale5 <= 0)
                {
                    return 0;
                }
                if (buysellnum == 5)
                {
                    return sale5;
                }
                return 0;
            }
            return 0;
        }


        #region 格式化数量
        /// <summary>
        /// Formats with DisplayMoney to two decimals. Below 10000 in absolute value the whole
        /// string is returned and unit stays empty. From 10000 up, the last character of the
        /// formatted string is split off into unit and the rest is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string NumberToString(double number, RoundMode round, out string unit)
        {
            {
                unit = string.Empty;
                string result = NumberHelper.DisplayMoney(Convert.ToDecimal(number), MoneyShowStyle.MillimeticDigit, 2, round);
                if (Math.Abs(number) < 10000)
                {
                    return result;
                }
                else
                {
                    unit = result.Substring(result.Length - 1, 1);
                    return result.Substring(0, result.Length - 1);
                }
            }
        }

        /// <summary>
        /// A zero minVol skips all sizing: a positive num is returned as is and anything else
        /// becomes 0. Otherwise CommFunc sizes it with the holding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long GetEntrustNum4HKT(int minVol, int direct, long holdnum, long num, StockNumberMode numformat = StockNumberMode.Auto, bool needHold = true)
        {
            if (minVol == 0)
            {
                if (num > 0)
                {
                    return num;
                }
                return 0;
            }
            return CommFunc.GetEntrustNum(minVol, direct, holdnum, num, numformat, needHold);            
        }

        /// <summary>
        /// 股票数量化
        /// 根据最小下单量，方向，已持仓，数量获取单笔可委托数量
        /// 如果num小于minVol返回num
        /// 如果minVol为0则获取不到持仓，不判断持仓
        /// </summary>
        /// <param name="marketid"></param>
        /// <param name="stocktype"></param>
        /// <param name="direct"></param>
        /// <param name="holdnum"></param>
        /// <param name="num"></param>
        /// <param name="numformat"></param>
        /// <param name="blocktype"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long GetEntrustNum(int marketid, int stocktype, int direct, long holdnum, long num
            , string blocktype = "", StockNumberMode numformat = StockNumberMode.Auto, bool needHold = true)
        {
            // The raw blocktype is passed on. GetBusiness treats anything other than "0" as "1",
            // but the overrides below still test the raw value.
            InsBusinessEntity ins = GetInsBusiness(marketid, stocktype, direct, blocktype);

            // With no business row or a zero MinVolume the quantity is not sized: a positive num
            // passes through and anything else becomes 0.
            if (ins == null || ins.MinVolume == 0)
            {
                if (num > 0)
                {
                    return num;
                }
                return 0;
            }
            long newnum = CommFunc.GetEntrustNum(ins.MinVolume, direct, holdnum, num, numformat, needHold);
            // Block type "1" and "3" rules override CommFunc's result. For block type "1", a sell
            // from a holding under 200 takes the whole holding, so 150 held with num 100 gives
            // 150. A sell of under 200 from a holding of 200 or more becomes 200. A buy above 200
            // keeps num unrounded, and a buy under 200 becomes 0. For block type "3", a buy under
            // 100 becomes 0.
            bool isst = blocktype == '1'.ToString();
            bool iskcb = blocktype == '3'.ToString();

            if (isst && direct == (int)DirectFlag.Sell && holdnum < 200)
                newnum = holdnum;
            if (isst && direct == (int)DirectFlag.Sell && holdnum >= 200 && num < 200)
                newnum = 200;
            if (isst && direct == (int)DirectFlag.Buy && num > 200)
                newnum = num;
            if (isst && direct == (int)DirectFlag.Buy && num < 200)
                newnum = 0;

            if (iskcb && direct == (int)DirectFlag.Buy && num < 100)
                newnum = 0;

            return newnum;
        }
        #endregion

        #region 格式化数量

        /// <summary>
        /// Backing field for InsBuIntance; it stays null until the first successful load.
        /// </summary>
        private static List<InsBusinessEntity> _InsBuintance = null;
        public static List<InsBusinessEntity> InsBuIntance
        {
            get
            {
                // Loaded once and cached for the process lifetime. Only the market/platform
                // pairs listed are kept, so lookups for other markets return null. The field is
                // set without locking, and a failed load throws and leaves it null so the next
                // access retries.
                if (_InsBuintance == null)
                {
                    try
                    {
                        // Keeps only rows for the market and platform pairs that GetInsBusiness
                        // can produce. Platform 0, which it yields for other markets, is never
                        // kept.
                        _InsBuintance = BusinessComm.InsIntance.FindAll(item =>
                            (item.MarketNo == 1 && item.TradePlatform == 1) ||
                            (item.MarketNo == 1 && item.TradePlatform == 2) ||
                            (item.MarketNo == 2 && item.TradePlatform == 4) ||
                            (item.MarketNo == 2 && item.TradePlatform == 5) ||
                            (item.MarketNo == 35 && item.TradePlatform == 15) ||
                            (item.MarketNo == 36 && item.TradePlatform == 15)).ToList();
                    }
                    catch
                    {
                        throw new Exception("获取股票业务信息出错");
                    }

                }
                return _InsBuintance;
            }
        }

        /// <summary>
        /// Chooses a trade platform from the market number and, for markets 1 and 2, the stock
        /// type, then delegates the row search to GetBusiness. Unlisted markets keep platform 0,
        /// find no row, and make callers fall back to the unsized quantity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static InsBusinessEntity GetInsBusiness(int marketNo, int stockType, int direct, string blocktype)
        {
            //1.1 经纪业务汇总证券类型表
            //1.2 经纪业务证券交易类别	
            //1.3 经纪业务交易板块信息表
            int tradePlatform = 0;
            if (marketNo == 1)//上海=》网上交易A股交易
                tradePlatform = 1;
            if (marketNo == 2)//深圳=》网上交易深圳A股
                tradePlatform = 4;
            if (marketNo == 35)//沪市=》OpenAPI A股通
                tradePlatform = 15;
            if (marketNo == 36)//深圳=》OpenAPI A股通
                tradePlatform = 15;
            // For market 2 this replaces the value set above: stock type 56 gives platform 5 and
            // every other type gives 4.
            if (marketNo == 2)//深圳=》股票 + 创业板
            {
                if (stockType == 56)
                    //创业板
                    tradePlatform = 5;
                else
                    tradePlatform = 4;
            }
            // This block does the same for market 1: stock type 56 maps to platform 2, and
            // anything else maps to 1. The cached list also holds these type-56 platforms, so
            // their rows can be found.
            if (marketNo == 1)//上海=》股票 + 科创板
            {
                if (stockType == 56)
                    //科创板
                    tradePlatform = 2;
                else
                    tradePlatform = 1;
            }
            return GetBusiness(marketNo, tradePlatform, stockType, direct, blocktype);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static InsBusinessEntity GetBusiness(int marketNo, int tradePlatform, int stockType, int direct, string blockType)
        {
            // An empty list returns null, the same as no match.
            if (InsBuIntance == null || InsBuIntance.Count == 0)
            {
                return null;
            }
            // Anything other than "0", including "" and null, is normalised to "1". A "1" then
            // matches rows whose BlockType is "1" or empty. So the default "" or a "3" looks up
            // the same rows as "1", and only "0" matches exactly.
            if (blockType != '0'.ToString())
                blockType = '1'.ToString();
            // When several rows match, the first in list order is used.
            return InsBuIntance.Where(item =>
                item.MarketNo == marketNo &&
                item.StockType == stockType &&
                item.EntrustDirection == direct &&
                item.TradePlatform == tradePlatform &&
                (item.BlockType == blockType || (blockType == '1'.ToString() && item.BlockType == "")))
                .FirstOrDefault();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long GetEntrustNum(int marketid, int stocktype, int direct, long num, StockNumberMode numformat = StockNumberMode.Auto, string blocktype = "")
        {
            // Unlike the other overloads, this one has no holding or block-type rules. A zero
            // MinVolume is still handed to StockNumberFormat rather than short-circuited.
            InsBusinessEntity ins = GetInsBusiness(marketid, stocktype, direct, blocktype);
            // As with the other overloads, a missing business row leaves the quantity unsized.
            if (ins == null)
            {
                if (num > 0)
                {
                    return num;
                }
                return 0;
            }
            return NumberHelper.StockNumberFormat(num, numformat, ins.MinVolume);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long GetEntrustNum(int marketid, int stocktype, int direct, long insRemainNum, long num, double compareBalance, double lastPrice
            , string blocktype = "", StockNumberMode numformat = StockNumberMode.Auto, bool needHold = true)
        {
            // Same flow as the holding-based overload, but insRemainNum replaces holdnum both in
            // the CommFunc call and in the block-type rules. compareBalance and lastPrice go only
            // to CommFunc.
            InsBusinessEntity ins = GetInsBusiness(marketid, stocktype, direct, blocktype);

            if (ins == null || ins.MinVolume == 0)
            {
                if (num > 0)
                {
                    return num;
                }
                return 0;
            }
            long newnum = CommFunc.GetEntrustNum(ins.MinVolume, direct, insRemainNum, num, compareBalance, lastPrice, numformat, needHold);
            bool isst = blocktype == '1'.ToString();
            bool iskcb = blocktype == '3'.ToString();

            if (isst && direct == (int)DirectFlag.Sell && insRemainNum < 200)
                newnum = insRemainNum;
            if (isst && direct == (int)DirectFlag.Sell && insRemainNum >= 200 && num < 200)
                newnum = 200;
            if (isst && direct == (int)DirectFlag.Buy && num > 200)
                newnum = num;
            if (isst && direct == (int)DirectFlag.Buy && num < 200)
                newnum = 0;

            if (iskcb && direct == (int)DirectFlag.Buy && num < 100)
                newnum = 0;

            return newnum;
        }
        #endregion

        /// <summary>
        /// 随机分组每组maxNumberOfEachGroup个
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="listParamIn">传入参数</param>
        /// <param name="maxNumberOfEachGroup">最大分组数量</param>
        /// <returns>List<List<T>></returns>
        public static List<List<T>> RandomGroup<T>(List<T> listParamIn,int maxNumberOfEachGroup)
        {
            // The input list is copied, so the caller's list is not changed.
            Random rd = new Random();
            List<T> copyOfListParamIn = new List<T>();
            copyOfListParamIn.AddRange(listParamIn);
            List<List<T>> listResult = new List<List<T>>();
            // The group count is the item count divided by the maximum, rounded up. An empty input
            // yields no groups and an empty result.
            int temp = (int)Math.Ceiling(copyOfListParamIn.Count()/(double)maxNumberOfEachGroup);
            while(temp-- != 0)
            {
                listResult.Add(new List<T>());
            }
            int j = 0;
            // Items are drawn at random and dealt round-robin, so groups differ in size by at most
            // one. For example, 7 items with a maximum of 3 make 3 groups of 3, 2 and 2.
            while(copyOfListParamIn.Count !=0)
            {
                int nextRand = rd.Next(copyOfListParamIn.Count);
                listResult[j%listResult.Count].Add(copyOfListParamIn[nextRand]);
                copyOfListParamIn.RemoveAt(nextRand);
                j++;
            }
            return listResult;
        }

        public static bool IntArrayEqual(int[] array1, int[] array2)
        {
            // Null on either side counts as unequal, even when both are null.
            if (array1 == null || array2 == null) return false;
            if (array1.Count() != array2.Count()) return false;

            // Element order is ignored, so {1,2,3} and {3,2,1} compare equal.
            return array1.Intersect(array2).Count() == array1.Count();
        }
    }

}
