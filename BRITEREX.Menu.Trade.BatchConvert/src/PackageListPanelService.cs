/*
 * Sends batch operations on lightweight strategy plans and batch cancellations of instructions to
 * the LSControllerEQ service. Each strategy method collects strategy serial numbers from the
 * incoming rows and makes one service call with the session operator's company id. Only when the
 * reply's ErrorNo is 0 does it build one result per incoming row, adding display names read from
 * the client cache. The two instruction-cancel methods set an advise flag from the order mode they
 * are given and return the service output unchanged.
 */
using System.Collections.Generic;
using BRITEREX.Service.EQ;
using BRITEREX.BaseControlWF.GridControl;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Stateless apart from the order mode chosen at construction; every call builds its own
    /// service input and reads the cache and session through GContext.
    /// </summary>
    public class PackageListPanelService
    {
        /// <summary>
        /// Set only by the constructors. The two instruction-cancel methods take their own
        /// orderMode argument rather than reading this field.
        /// </summary>
        private BatchConvertOrderMode localOrderMode;
        /// <summary>
        /// Chains to the main constructor with BatchConvertOrderMode.Trade, so a panel built
        /// without arguments uses trade mode.
        /// </summary>
        public PackageListPanelService()
            : this(BatchConvertOrderMode.Trade)
        { }
        public PackageListPanelService(BatchConvertOrderMode orderMode)
        {
            localOrderMode = orderMode;
        }

        #region 轻量策略操作
        /// <summary>
        /// Activates the strategy plans behind the given rows with a single service call and
        /// returns one result row per incoming row, or an empty list if the call reports an error.
        /// </summary>
        public List<StrategyAcitivateyResult> StrategyAcitivate(List<StrategyOperaParam> comingList)
        {
            List<StrategyAcitivateyResult> returnList = new List<StrategyAcitivateyResult>();
            // The cache reader is fetched once here for the fund, asset and combi lookups; the
            // stock, market and direction lookups fetch it again through GContext on each row.
            IClientCacheReader cache = GContext.Get<IClientCacheReader>();
            LSINPUT_轻量策略方案_现货轻量级策略方案激活 input = new LSINPUT_轻量策略方案_现货轻量级策略方案激活();
            qyqlcl_strategy_serial_no subItem;
            foreach (StrategyOperaParam item in comingList)
            {
                // Removes duplicate serial numbers with a linear scan, so rows with serials A, A,
                // B send only A and B. The result loop below still walks comingList, so those
                // three rows still produce three results.
                if (input.QyqlclStrategySerialNo.Exists(p => p.StrategySerialNo == item.StrategySerialNo) == false)
                {
                    subItem = new qyqlcl_strategy_serial_no();
                    subItem.StrategySerialNo = item.StrategySerialNo;
                    input.QyqlclStrategySerialNo.Add(subItem);
                }
            }
            // The whole batch goes out in one call, tagged with the company id of the operator in
            // the current session.
            LSOUTPUT_轻量策略方案_现货轻量级策略方案激活 response =
                GContext.Get<LSControllerEQ>().LS_轻量策略方案_现货轻量级策略方案激活.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

            // A nonzero ErrorNo skips result building entirely. The method then returns an empty
            // list and the error number is not passed back to the caller.
            if (response.ErrorNo == 0)
            {
                // Indexes comingList, not the deduplicated input, so each incoming row yields
                // exactly one result in its original order.
                for (int i = 0; i < comingList.Count; i++)
                {
                    StrategyAcitivateyResult subItem2 = new StrategyAcitivateyResult();
                    subItem2.InsBatchSerialNo = comingList[i].InsBatchSerialNo;
                    subItem2.StratageTypeName = comingList[i].StratageTypeName;
                    subItem2.InsId = comingList[i].InsId;
                    subItem2.ReportCode = comingList[i].ReportCode;
                    // A stock is keyed by its report code together with its market number, since
                    // the same code can be listed in more than one market.
                    subItem2.StockName = GContext.Get<IClientCacheReader>().Stock.GetPK(comingList[i].ReportCode, comingList[i].MarketNo, false).StockName;
                    subItem2.MarketNo = comingList[i].MarketNo;
                    subItem2.MarketName = GContext.Get<IClientCacheReader>().Market.GetPK(comingList[i].MarketNo, false).MarketName;
                    subItem2.EntrustDirection = comingList[i].EntrustDirection;
                    subItem2.EntrustDirectionName = GContext.Get<IClientCacheReader>().EntrustDirectionDefine.GetPK(comingList[i].EntrustDirection, false).EntrustDirectionName;
                    // Fund, asset and combi names come from the reader fetched at the top; each id
                    // is looked up on its own primary key.
                    subItem2.FundName = cache.Fund.GetPK(comingList[i].FundId, false).FundName;
                    subItem2.AssetName = cache.Asset.GetPK(comingList[i].AssetId, false).AssetName;
                    subItem2.CombiName = cache.Combi.GetPK(comingList[i].CombiId, false).CombiName;
                    subItem2.ErrorNo = response.QymdclDetailErrorinfo[0].ErrorNo;
                    subItem2.ErrorInfo = response.QymdclDetailErrorinfo[0].ErrorInfo;
                    returnList.Add(subItem2);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Pauses the strategy plans behind the given rows. Input building, the success check and
        /// result building are the same as in StrategyAcitivate, but the pause service is called.
        /// </summary>
        public List<StrategyPauseResult> StrategyPause(List<StrategyOperaParam> comingList)
        {
            List<StrategyPauseResult> returnList = new List<StrategyPauseResult>();
            IClientCacheReader cache = GContext.Get<IClientCacheReader>();
            LSINPUT_轻量策略方案_现货轻量级策略方案暂停 input = new LSINPUT_轻量策略方案_现货轻量级策略方案暂停();
            qyqlcl_strategy_serial_no subItem;
            foreach (StrategyOperaParam item in comingList)
            {
                // Same duplicate check as in activation: each serial number is sent once, however
                // many rows share it.
                if (input.QyqlclStrategySerialNo.Exists(p => p.StrategySerialNo == item.StrategySerialNo) == false)
                {
                    subItem = new qyqlcl_strategy_serial_no();
                    subItem.StrategySerialNo = item.StrategySerialNo;
                    input.QyqlclStrategySerialNo.Add(subItem);
                }
            }
            LSOUTPUT_轻量策略方案_现货轻量级策略方案暂停 response =
                GContext.Get<LSControllerEQ>().LS_轻量策略方案_现货轻量级策略方案暂停.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

            // When the call fails, the result is an empty list, the same as for an empty input
            // batch.
            if (response.ErrorNo == 0)
            {
                for (int i = 0; i < comingList.Count; i++)
                {
                    StrategyPauseResult subItem2 = new StrategyPauseResult();
                    subItem2.InsBatchSerialNo = comingList[i].InsBatchSerialNo;
                    subItem2.StratageTypeName = comingList[i].StratageTypeName;
                    subItem2.InsId = comingList[i].InsId;
                    subItem2.ReportCode = comingList[i].ReportCode;
                    subItem2.StockName = GContext.Get<IClientCacheReader>().Stock.GetPK(comingList[i].ReportCode, comingList[i].MarketNo, false).StockName;
                    subItem2.MarketNo = comingList[i].MarketNo;
                    subItem2.MarketName = GContext.Get<IClientCacheReader>().Market.GetPK(comingList[i].MarketNo, false).MarketName;
                    subItem2.EntrustDirection = comingList[i].EntrustDirection;
                    subItem2.EntrustDirectionName = GContext.Get<IClientCacheReader>().EntrustDirectionDefine.GetPK(comingList[i].EntrustDirection, false).EntrustDirectionName;
                    subItem2.FundName = cache.Fund.GetPK(comingList[i].FundId, false).FundName;
                    subItem2.AssetName = cache.Asset.GetPK(comingList[i].AssetId, false).AssetName;
                    subItem2.CombiName = cache.Combi.GetPK(comingList[i].CombiId, false).CombiName;
                    subItem2.ErrorNo = response.QymdclDetailErrorinfo[0].ErrorNo;
                    subItem2.ErrorInfo = response.QymdclDetailErrorinfo[0].ErrorInfo;
                    returnList.Add(subItem2);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Cancels the strategy plans behind the given rows and returns one StrategyCancelResult
        /// per row, or an empty list on failure.
        /// </summary>
        public List<StrategyCancelResult> StrategyAllCancel(List<StrategyOperaParam> comingList)
        {
            List<StrategyCancelResult> returnList = new List<StrategyCancelResult>();
            IClientCacheReader cache = GContext.Get<IClientCacheReader>();
            LSINPUT_轻量策略方案_现货轻量级策略方案撤销 input = new LSINPUT_轻量策略方案_现货轻量级策略方案撤销();
            qyqlcl_strategy_serial_no subItem;
            // There is no duplicate check here, so input entry i always comes from comingList[i].
            // That keeps positions aligned with the detail entries read below.
            foreach (StrategyOperaParam item in comingList)
            {
                subItem = new qyqlcl_strategy_serial_no();
                subItem.StrategySerialNo = item.StrategySerialNo;
                input.QyqlclStrategySerialNo.Add(subItem);
            }
            LSOUTPUT_轻量策略方案_现货轻量级策略方案撤销 response =
                GContext.Get<LSControllerEQ>().LS_轻量策略方案_现货轻量级策略方案撤销.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

            if (response.ErrorNo == 0)
            {
                for (int i = 0; i < comingList.Count; i++)
                {
                    StrategyCancelResult subItem2 = new StrategyCancelResult();
                    subItem2.InsBatchSerialNo = comingList[i].InsBatchSerialNo;
                    subItem2.StratageTypeName = comingList[i].StratageTypeName;
                    subItem2.InsId = comingList[i].InsId;
                    subItem2.ReportCode = comingList[i].ReportCode;
                    subItem2.StockName = GContext.Get<IClientCacheReader>().Stock.GetPK(comingList[i].ReportCode, comingList[i].MarketNo, false).StockName;
                    subItem2.MarketNo = comingList[i].MarketNo;
                    subItem2.MarketName = GContext.Get<IClientCacheReader>().Market.GetPK(comingList[i].MarketNo, false).MarketName;
                    subItem2.EntrustDirection = comingList[i].EntrustDirection;
                    subItem2.EntrustDirectionName = GContext.Get<IClientCacheReader>().EntrustDirectionDefine.GetPK(comingList[i].EntrustDirection, false).EntrustDirectionName;
                    subItem2.FundName = cache.Fund.GetPK(comingList[i].FundId, false).FundName;
                    subItem2.AssetName = cache.Asset.GetPK(comingList[i].AssetId, false).AssetName;
                    subItem2.CombiName = cache.Combi.GetPK(comingList[i].CombiId, false).CombiName;
                    // Reads the detail entry at the same position as the row. The reply must carry
                    // at least comingList.Count entries, in the order the serial numbers were
                    // sent.
                    subItem2.ErrorNo = response.QymdclDetailErrorinfo[i].ErrorNo;
                    subItem2.ErrorInfo = response.QymdclDetailErrorinfo[i].ErrorInfo;
                    returnList.Add(subItem2);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Same as StrategyAllCancel, including the one-entry-per-row input and the positional
        /// detail lookup, but it calls the investment-advice variant of the cancel service.
        /// </summary>
        public List<StrategyCancelResult> AdviceStrategyAllCancel(List<StrategyOperaParam> comingList)
        {
            List<StrategyCancelResult> returnList = new List<StrategyCancelResult>();
            IClientCacheReader cache = GContext.Get<IClientCacheReader>();
            LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销 input = new LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销();
            qyqlcl_strategy_serial_no subItem;
            foreach (StrategyOperaParam item in comingList)
            {
                subItem = new qyqlcl_strategy_serial_no();
                subItem.StrategySerialNo = item.StrategySerialNo;
                input.QyqlclStrategySerialNo.Add(subItem);
            }
            LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销 response =
                GContext.Get<LSControllerEQ>().LS_轻量策略方案_投资建议_现货轻量级策略方案撤销.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

            if (response.ErrorNo == 0)
            {
                for (int i = 0; i < comingList.Count; i++)
                {
                    StrategyCancelResult subItem2 = new StrategyCancelResult();
                    subItem2.InsBatchSerialNo = comingList[i].InsBatchSerialNo;
                    subItem2.StratageTypeName = comingList[i].StratageTypeName;
                    subItem2.InsId = comingList[i].InsId;
                    subItem2.ReportCode = comingList[i].ReportCode;
                    subItem2.StockName = GContext.Get<IClientCacheReader>().Stock.GetPK(comingList[i].ReportCode, comingList[i].MarketNo, false).StockName;
                    subItem2.MarketNo = comingList[i].MarketNo;
                    subItem2.MarketName = GContext.Get<IClientCacheReader>().Market.GetPK(comingList[i].MarketNo, false).MarketName;
                    subItem2.EntrustDirection = comingList[i].EntrustDirection;
                    subItem2.EntrustDirectionName = GContext.Get<IClientCacheReader>().EntrustDirectionDefine.GetPK(comingList[i].EntrustDirection, false).EntrustDirectionName;
                    subItem2.FundName = cache.Fund.GetPK(comingList[i].FundId, false).FundName;
                    subItem2.AssetName = cache.Asset.GetPK(comingList[i].AssetId, false).AssetName;
                    subItem2.CombiName = cache.Combi.GetPK(comingList[i].CombiId, false).CombiName;
                    // Positional lookup: the i-th detail entry of the advice cancel reply is taken
                    // as the outcome of the i-th row.
                    subItem2.ErrorNo = response.QymdclDetailErrorinfo[i].ErrorNo;
                    subItem2.ErrorInfo = response.QymdclDetailErrorinfo[i].ErrorInfo;
                    returnList.Add(subItem2);
                }
            }
            return returnList;
        }
        #endregion

        #region 取消指令撤销合同
        /// <summary>
        /// 取消指令
        /// </summary>
        /// <param name="args"></param>
        /// <param name="cancelReason"></param>
        /// <param name="orderMode"></param>
        /// <returns></returns>
        public LSOUTPUT_沪深公共_沪深竞价指令批量撤销 InsCancel(List<IEquityInsCache> args, string cancelReason, BatchConvertOrderMode orderMode)
        {
            // Builds a single batch-cancel request for auction instructions; the service output is
            // returned to the caller without any checking.
            LSINPUT_沪深公共_沪深竞价指令批量撤销 input = new LSINPUT_沪深公共_沪深竞价指令批量撤销();
            // Advise and Decide both set the flag to '1', and any other mode gives '0'. For
            // example, Trade sends '0' and Advise sends '1'.
            input.AdviseFlag = (orderMode == BatchConvertOrderMode.Advise || orderMode == BatchConvertOrderMode.Decide) ? '1' : '0';
            zlpub_oinscancelbatch item;
            // Adds one entry per cached instruction with the same cancel reason. Duplicate
            // instruction ids are not merged, and an empty args list still sends a request with no
            // entries.
            foreach (IEquityInsCache rowItem in args)
            {
                item = new zlpub_oinscancelbatch();
                item.InsId = rowItem.InsId;
                item.CancelReason = cancelReason;
                input.ZlpubOinscancelbatch.Add(item);
            }
            // Passes -1 in the place where the strategy methods pass the session company id.
            // Callers must inspect ErrorNo and the detail on the returned output themselves.
            return GContext.Get<LSControllerEQ>().LS_沪深公共_沪深竞价指令批量撤销.Call(input, -1);
        }

        /// <summary>
        /// 取消港股通指令
        /// </summary>
        /// <param name="args"></param>
        /// <param name="orderMode"></param>
        /// <returns></returns>
        public LSOUTPUT_港股通指令_港股通指令批量撤销 InsexchCancel(List<IEquityInsCache> args, BatchConvertOrderMode orderMode)
        {
            // Builds the equivalent batch-cancel request for Stock Connect instructions through
            // that service's own input type.
            LSINPUT_港股通指令_港股通指令批量撤销 input = new LSINPUT_港股通指令_港股通指令批量撤销();
            // Uses the same mapping as InsCancel: Advise or Decide gives '1', and every other mode
            // gives '0'.
            input.AdviseFlag = (orderMode == BatchConvertOrderMode.Advise || orderMode == BatchConvertOrderMode.Decide) ? '1' : '0';
            zlpub_oinscancelbatch item;
            foreach (IEquityInsCache rowItem in args)
            {
                item = new zlpub_oinscancelbatch();
                item.InsId = rowItem.InsId;
                // This method takes no reason parameter, so every entry goes out with an empty
                // cancel reason.
                item.CancelReason = string.Empty;
                input.ZlpubOinscancelbatch.Add(item);
            }
            // Sent with -1 like InsCancel, and the raw service output is handed back for the
            // caller to check.
            return GContext.Get<LSControllerEQ>().LS_港股通指令_港股通指令批量撤销.Call(input, -1);
        }
        #endregion
    }
}
