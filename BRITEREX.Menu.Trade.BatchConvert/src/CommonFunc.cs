/*
 * Provides cached business-rule, exchange-rate and date lookups for batch conversion. Entrust
 * amounts are found by mapping a market and shareholder type to a trade platform, finding the
 * matching row in a lazily filled static business list, and applying that row's minimum volume
 * through the shared equity helper. GetEntrustNum relies on GetInsBusiness, which relies on
 * GetBusiness and the InsBuIntance list. That list keeps only the market and platform pairs the
 * mapping yields, so other markets find no row. The other helpers read shareholder types, the HKD
 * to CNY rate, a cached system parameter and the business date, mostly returning a fallback
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.Service;


namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class CommonFunc
    { 
        #region 判断输入的股东账号是否为其他系统股东账号
        /// <summary>
        /// 判断输入的股东账号是否为其他系统股东账号
        /// </summary>
        /// <param name="judge">股东账号</param>
        /// <returns></returns>
        public static bool CheckOrgStockTypeIn(string judge)
        {
            // The two sources are joined as text before splitting on commas, so a match needs
            // judge to equal one comma-separated entry exactly; string == compares ordinally and
            // is case-sensitive.
            string jude = EquityCommon.Resources.ShareHolderOrgType + ComboComm.GetOrgStockTypes();
            string[] orgStockTypes = jude.Split(',');
            for (int i = 0; i < orgStockTypes.Length; i++)
            {
                if (judge == orgStockTypes[i])
                {
                    return true;
                }
            }
            return false;
        }
        #endregion


        #region 获取股东类型列表
        /// <summary>
        /// 获取股东类型列表
        /// </summary>
        /// <returns>股东类型列表</returns>
        public static string GetStockTypes()
        {
            try
            {
                return ComboComm.GetStockTypes();
            }
            catch
            {
                // Any failure of the shared lookup yields an empty string rather than an
                // exception.
                return string.Empty;
            }
        }
        #endregion

        #region 获取下单数量
        /// <summary>
        /// 获取下单数量
        /// </summary>
        /// <param name="reportCode"></param>
        /// <param name="marketNo"></param>
        /// <param name="stockType"></param>
        /// <param name="direct"></param>
        /// <param name="innerType"></param>
        /// <returns></returns>
        public static int GetMinVolume(string reportCode, int marketNo, int stockType, int direct,ImportType innerType)
        {
            try
            {
                // A Hong Kong Connect import on market 2 with direct 30 gets a minimum of 1
                // without reading the business table.
                if (innerType == ImportType.港股通 && marketNo == 2)
                {
                    if (direct == 30)
                    {
                        return 1;
                    }
                }
                string blockType = CommFunc.getBlockType(reportCode, marketNo);
                BusinessEntity b = ComboComm.GetBusiness(marketNo, stockType, direct, blockType);
                return b.MinVolume;
            }
            catch
            {
                // Any exception, such as a failing lookup or reading MinVolume from a missing row,
                // falls back to 100.
                return 100;
            }
        }
        #endregion

        #region 获取委托数量
        /// <summary>
        /// 获取委托数量
        /// </summary>
        /// <param name="marketid"></param>
        /// <param name="stocktype"></param>
        /// <param name="direct"></param>
        /// <param name="holdnum"></param>
        /// <param name="num"></param>
        /// <param name="blocktype"></param>
        /// <param name="numformat"></param>
        /// <returns></returns>
        public static long GetEntrustNum(int marketid, int stocktype, int direct, long holdnum, long num, string blocktype = "", StockNumberMode numformat = StockNumberMode.One, Boolean needHold = true)
        {
            InsBusinessEntity a = GetInsBusiness(marketid, stocktype, direct, blocktype);
            // With no matching row or a zero minimum, the requested amount passes through
            // unchanged, and a negative request becomes 0.
            if (a == null || a.MinVolume == 0)
            {
                if (num >= 0)
                    return num;
                return 0;
            }
            long retvalue = CommFunc.GetEntrustNum(a.MinVolume, direct, holdnum, num, numformat, needHold);
            bool isReimbursement = blocktype == "1";
            bool isDebtConvertibleReimbursement = blocktype == "3";
            // Block type "1" overrides the rounded amount with fixed thresholds of 200. For direct
            // 2, a holding of 150 gives 150, and a holding of 500 with num 120 gives 200. For
            // direct 1, num 250 gives 250, num 150 gives 0, and num exactly 200 keeps the rounded
            // result.
            if (isReimbursement && direct == 2 && holdnum < 200 )
                retvalue = holdnum;
            if (isReimbursement && direct == 2 && holdnum >= 200 && num < 200)
                retvalue = 200;
            if (isReimbursement && direct == 1 && num > 200)
                retvalue = num;
            if (isReimbursement && direct == 1 && num < 200)
                retvalue = 0;

            // Block type "3" on direct 1 drops requests under 100 to 0. Its business row is the
            // one with an empty block type, because GetBusiness keeps only "1" as its own block.
            if (isDebtConvertibleReimbursement && direct == 1 && num < 100)
                retvalue = 0;
            return retvalue;
        }
        #endregion

        #region 获取业务表记录
        /// <summary>
        /// 获取业务表记录
        /// </summary>
        /// <param name="marketNo">市场</param>
        /// <param name="stockType">股东</param>
        /// <param name="direct">买卖方向</param>
        /// <param name="blocktype">板块</param>
        /// <returns></returns>
        public static InsBusinessEntity GetInsBusiness(int marketNo, int stockType, int direct, string blocktype)
        {
            // Each market maps to its trade platform: market 1 to 1, or 2 when the shareholder
            // type is 56; market 2 to 4, or 5 when the type is 56; markets 35 and 36 to 15. Any
            // other market keeps 0. Platforms 2 and 5 are in the cached list, so type 56 on
            // markets 1 and 2 looks up its own rows.
            int tp = 0;
            if (marketNo == 1)
                tp = 1;
            if (marketNo == 2)
                tp = 4;
            if (marketNo == 35)
                tp = 15;
            if (marketNo == 36)
                tp = 15;
            if (marketNo == 2)
            {
                if (stockType == 56)
                {
                    tp = 5;
                }
                else
                    tp = 4;
            }
            if (marketNo == 1)
            {
                if (stockType == 56)
                {
                    tp = 2;
                }
                else
                    tp = 1;
            }
            // The lookup passes both market and platform, so a row must match both.
            return GetBusiness(marketNo, tp, stockType, direct, blocktype);
        }

        #endregion

        #region 获取业务表记录
        /// <summary>
        /// 获取业务表记录
        /// </summary>
        /// <param name="marketNo">市场</param>
        /// <param name="tradePlatform">交易平台</param>
        /// <param name="stockType">股东</param>
        /// <param name="direct">买卖方向</param>
        /// <param name="blockType">板块</param>
        /// <returns></returns>
        public static InsBusinessEntity GetBusiness(int marketNo, int tradePlatform, int stockType, int direct, string blockType)
        {
            // Returns null when the cached list is empty; GetEntrustNum treats null as having no
            // volume rule.
            if (InsBuIntance == null || InsBuIntance.Count == 0)
                return null;
            // Only block type "1" has its own rows. Every other block, including "0", "2" or "3",
            // matches rows whose BlockType is empty.
            if (blockType!="1")
            {
                blockType = string.Empty;
            }
            // When several rows match, the first one in list order wins; rows with a null
            // BlockType never match.
            return InsBuIntance.Where(item => item.MarketNo == marketNo 
                && item.StockType == stockType 
                && item.EntrustDirection ==direct
                && item.TradePlatform == tradePlatform
                && (item.BlockType == blockType || (blockType == string.Empty && item.BlockType == ""))).FirstOrDefault();
            
        }

        #endregion

        #region 获取业务表集合
        /// <summary>
        /// The backing field is filled on first access and then kept for the life of the process;
        /// nothing here refreshes it.
        /// </summary>
        static List<InsBusinessEntity> _InsBuintance;
        /// <summary>
        /// 获取业务表集合
        /// </summary>
        public static List<InsBusinessEntity> InsBuIntance
        {
            get
            {
                if (_InsBuintance == null)
                {
                    try
                    {
                        // Keeps only the six market and platform pairs that GetInsBusiness can
                        // produce.
                        _InsBuintance = BusinessComm.InsIntance.FindAll(item => ((item.MarketNo == 1) && (item.TradePlatform == 1))
                                                            || ((item.MarketNo == 1) && (item.TradePlatform == 2))
                                                            || ((item.MarketNo == 2) && (item.TradePlatform == 4))
                                                            || ((item.MarketNo == 2) && (item.TradePlatform == 5))
                                                          || ((item.MarketNo == 35) && (item.TradePlatform == 15))
                                                            || ((item.MarketNo == 36) && (item.TradePlatform == 15))).ToList();
                    }
                    catch
                    {
                        // Any failure becomes an exception with the resource message, and the
                        // field stays null, so the next access tries again.
                        throw new Exception(Resources.GetBusinessList);
                    }

                }
                return _InsBuintance;
            }
        }
        #endregion
        #region 获取港股汇率信息
        /// <summary>
        /// 获取港股汇率信息
        /// </summary>
        /// <returns></returns>
        public static LSOUTPUT_基础信息_汇率信息获取 GetHKTExchangeRate()
        {
            LSINPUT_基础信息_汇率信息获取 input = new LSINPUT_基础信息_汇率信息获取();
            // Asks for the HKD to CNY rate under rate set 0. Only the first returned row is used,
            // and a null or empty result gives null.
            input.ExrateSetNo = 0;
            input.SourceCurrencyNo = "HKD";
            input.TargetCurrencyNo = "CNY";
            var queryList = BRITEREX.GlobalContext.GContext.Get<LSController>().LS_基础信息_汇率信息获取.Call(input, -1);
            if (queryList == null || queryList.Count == 0)
                return null;
            return queryList[0];   
        }
        #endregion
        #region 读取汇率规则
        /// <summary>
        /// 读取汇率规则
        /// </summary>
        /// <returns></returns>
        public static string getRateRuleByCache()
        {
            BRITEREX.Cache.ISysParamValueCacheTable tableCache = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.IClientCacheReader>().SysParamValue;
            // A missing cache or missing parameter row yields an empty rule string. The parameter
            // is read twice, once to test it and once to return its value.
            if (tableCache == null || tableCache.GetPK(861386, false) == null)
                return "";
            return tableCache.GetPK(861386, false).ParamValue; 
        }

        #endregion
        #region 获取业务日期
        /// <summary>
        /// 获取业务日期
        /// </summary>
        /// <returns></returns>

        public static int GetBusinessDate()
        {
            int businessDate = 0;
            // Prefers the Shanghai business date, then the general business date; a value of 0 or
            // less counts as unset.
            businessDate = BRITEREX.GlobalContext.GContext.Get<BRITEREX.GlobalContext.IAppSession>().BizDate.ShBizDate;
            if (businessDate > 0)
            {
                return businessDate;
            }
            businessDate = BRITEREX.GlobalContext.GContext.Get<BRITEREX.GlobalContext.IAppSession>().BizDate.BusinessDate;
            if (businessDate > 0)
            {
                return businessDate;
            }
            // The last fallback is the local machine date as a yyyyMMdd integer.
            return Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));
        }
        #endregion
    }
}
