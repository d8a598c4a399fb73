/*
 * Sends a basket of order rows to the entrust service and shows the outcome for each row in a
 * dialog, using a spot or HK variant and a direct trade or advice form. EntrustOrder works out a
 * numeric form value from the order mode and strategy id, picks one of four worker methods and
 * starts it through the AsyncManager. Each worker calls the service with true and turns any rule
 * hits into RuleInfo rows through ConverToRuleInfo. If there are hits, it asks the view to confirm
 * and then repeats the call with false. The reply is checked for null or an error code, and
 * converToResult maps it to EntrustResultForm rows, which reach the view through CallView. Any
 * exception inside a worker resets the view with SetViewByFail and is rethrown wrapped in an
 * OException.
 */
using System;
using System.Collections.Generic;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.EquityCommon.Command;
using BRITEREX.Service.EQ;
using BRITEREX.TaskWF;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Links the dialog view to the entrust service; its only state is the view, the async runner
    /// and the service, all set once in the constructor, so each EntrustOrder call works only from
    /// its arguments.
    /// </summary>
    public class PackageOrderDialogPresenter : IPackageOrderDialogPresenter
    {
        /// <summary>
        /// Receives risk confirmation prompts, result lists and the failure reset; it also supplies
        /// FailHandle, which the constructor hands to the AsyncManager.
        /// </summary>
        private IPackageOrderDialog localView;

        /// <summary>
        /// One instance runs all four workers, so the IsRunning and StopInvoke checks in
        /// EntrustOrder see every run this presenter started; ShowResult and SetViewByFail reach
        /// the view through its CallView.
        /// </summary>
        private AsyncManager localAsync;

        /// <summary>
        /// Built with the order mode given at construction; EntrustOrder reads OrderMode back from
        /// this service instead of keeping its own copy.
        /// </summary>
        private PackageEntrustOrderService localService;

        /// <summary>
        /// The view must be non-null here, because its FailHandle is bound into a delegate straight
        /// away; orderMode decides, through the service, which pair of form values and which
        /// entrust types EntrustOrder uses.
        /// </summary>
        public PackageOrderDialogPresenter(IPackageOrderDialog view, BatchConvertOrderMode orderMode)
        {
            this.localView = view;
            // The AsyncManager gets the view's FailHandle as its Action<Exception>; the workers
            // rethrow after resetting the view, so their exceptions go on to this manager rather
            // than being swallowed.
            this.localAsync = new AsyncManager(new Action<Exception>(this.localView.FailHandle));
            this.localService = new PackageEntrustOrderService(orderMode);
        }

        /// <summary>
        /// The tradeFormType passed to the worker follows this table: Direct mode gives 161 for the
        /// quantity strategy id and 162 for any other id, Advise mode gives 163 or 164, and any
        /// other mode gives 165 or 166. Direct mode maps to a trade entrust type and every other
        /// mode to an advice type, with isHKT choosing the HK variant. Example: Advise mode, a
        /// non-quantity strategy and isHKT true give 164 and HkAdviceEntrustOrder.
        /// </summary>
        void IPackageOrderDialogPresenter.EntrustOrder(List<PackageOrderParamInModel> data, bool isHKT, string stratageTypeId)
        {
            // Only a non-null, non-empty list starts a worker; otherwise nothing is sent and the
            // view is not touched.
            if (data != null && data.Count > 0)
            {
                // These defaults match the Direct, non-HK, quantity-strategy case; every path
                // below overwrites both entrustType and stampType, so the defaults matter only if
                // the branches are changed.
                var entrustType = EntrustType.SpotTrade;
                var header = data[0];
                var stampType = 161;
                // action starts as the spot trade worker, so if an entrust type were left out of
                // the switch below, entrustOrder would run instead of action being null.
                Action<AsyncContext, List<PackageOrderParamInModel>, int> action = entrustOrder;
                // Direct is the only mode that produces trade entrust types; every other mode goes
                // through the advice branch.
                if (this.localService.OrderMode == BatchConvertOrderMode.Direct)
                {
                    // The strategy id is compared to the quantity constant by string equality, so
                    // a null or unknown id takes the else branch.
                    if (stratageTypeId == Define.QUANTITY_STRATAGE_ID)
                    {
                        stampType = 161;
                    }
                    else
                    {
                        stampType = 162;
                    }

                    if (!isHKT)
                    {
                        entrustType = EntrustType.SpotTrade;
                    }
                    else
                    {
                        entrustType = EntrustType.HKTrade;
                    }
                }
                else
                {
                    // Advise mode has its own pair of form values; any mode other than Direct and
                    // Advise shares the advice entrust types but uses 165 or 166.
                    if (this.localService.OrderMode == BatchConvertOrderMode.Advise)
                    {
                        if (stratageTypeId == Define.QUANTITY_STRATAGE_ID)
                        {
                            stampType = 163;
                        }
                        else
                        {
                            stampType = 164;
                        }
                    }
                    else
                    {
                        if (stratageTypeId == Define.QUANTITY_STRATAGE_ID)
                        {
                            stampType = 165;
                        }
                        else
                        {
                            stampType = 166;
                        }
                    }

                    // Here isHKT only chooses between the two advice entrust types; the form value
                    // picked above is kept.
                    if (!isHKT)
                    {
                        entrustType = EntrustType.SpotAdvice;
                    }
                    else
                    {
                        entrustType = EntrustType.HKAdvice;
                    }
                }

                // Picks the worker for the entrust type; the workers differ only in the service
                // method they call and the reply type they convert, and share the pre-check,
                // confirm and result steps.
                switch (entrustType)
                {
                    case EntrustType.SpotTrade:
                        action = entrustOrder;
                        break;
                    case EntrustType.SpotAdvice:
                        action = AdviceentrustOrder;
                        break;
                    case EntrustType.HKTrade:
                        action = HkentrustOrder;
                        break;
                    case EntrustType.HKAdvice:
                        action = HkAdviceEntrustOrder;
                        break;
                }

                // Only this same worker is checked: if the manager reports it as running, it is
                // told to stop before the new run starts; a run of a different worker is left as
                // it is.
                if (this.localAsync.IsRunning(action))
                {
                    this.localAsync.StopInvoke(action);
                }

                // The worker's signature takes an AsyncContext first, then these two values as
                // data and tradeFormType.
                this.localAsync.BeginInvoke(action, data, stampType);
            }
        }

        /// <summary>
        /// Spot trade worker, run off the UI thread. The first service call passes true and acts as
        /// the compliance pre-check. Only when that reply carries rule hits and the user confirms
        /// them is the call repeated with false. When there are no hits, the first reply is carried
        /// on to the checks and the result display below; when the user declines, the dialog is
        /// set back and nothing more is sent.
        /// </summary>
        private void entrustOrder(AsyncContext context, List<PackageOrderParamInModel> data, int tradeFormType)
        {
            try
            {
                // Holds the rule hits from the pre-check reply; ConverToRuleInfo only appends to
                // it, so a new list for each run keeps hits from different runs apart.
                List<RuleInfo> ruleList = new List<RuleInfo>();

                // 委托下达
                LSOUTPUT_篮子交易_委托下达 paramOut = this.localService.BasketEntrustOreder(data, true, tradeFormType);
                // This is true only when the reply is non-null, has ErrorNo 0 and carries at least
                // one risk detail; a null or failed pre-check reply skips the prompt and is then
                // rejected by the checks below as an entrust failure.
                if (ConverToRuleInfo(paramOut, data, ref ruleList))
                {
                    // 合规检查
                    if (localView.RiskConfirm(ruleList, data.Count))
                    {
                        // The confirmed call's reply replaces the pre-check reply, so the null and
                        // error checks and the result mapping below apply to this second reply.
                        paramOut = this.localService.BasketEntrustOreder(data, false, tradeFormType);
                    }
                    else
                    {
                        // Declined: nothing was placed by the pre-check, so the dialog stays open.
                        this.localAsync.CallView(new Action(this.localView.SetViewByFail));
                        return;
                    }
                }

                // These throws are inside the try, so the catch below also resets the view for
                // them and wraps them again in a further OException.
                if (paramOut == null)
                {
                    throw new OException(Define.ENTRUST_FAIL, Define.ENTRUST_RETURN_NULL, true);
                }

                // A non-zero ErrorNo here fails the whole basket; errors on single rows are copied
                // into each EntrustResultForm by converToResult and shown with the results
                // instead.
                if (paramOut.ErrorNo != 0)
                {
                    throw new OException(Define.ENTRUST_FAIL, paramOut.ErrorInfo, true);
                }

                // The mapping runs on the worker; only the finished list is handed to ShowResult
                // through CallView.
                List<EntrustResultForm> resultList = this.converToResult(paramOut, data);
                this.localAsync.CallView<List<EntrustResultForm>>(new Action<List<EntrustResultForm>>(this.localView.ShowResult), resultList);
            }
            catch (Exception ex)
            {
                // The reset comes before the rethrow so the dialog is restored even though the
                // exception ends the worker; the caught exception, including an OException thrown
                // above, is passed into the new OException.
                this.localAsync.CallView(new Action(this.localView.SetViewByFail));
                throw new OException(Define.ENTRUST_FAIL, ex, true);
            }
        }

        /// <summary>
        /// HK trade worker: the same pre-check, confirm, check and display steps as entrustOrder,
        /// using HkBasketEntrustOreder and its reply type. Its converToResult overload pairs reply
        /// rows with input rows by position, not by ExternalOrdid, and takes the amounts from the
        /// input.
        /// </summary>
        private void HkentrustOrder(AsyncContext context, List<PackageOrderParamInModel> data, int tradeFormType)
        {
            try
            {
                // 委托下达
                List<RuleInfo> ruleList = new List<RuleInfo>();
                LSOUTPUT_港股通篮子_委托下达 paramOut = this.localService.HkBasketEntrustOreder(data, true, tradeFormType);
                // The HK overload reads this reply type's Hklz risk and entrust lists; otherwise
                // the rule-hit test is the same as for spot.
                if (ConverToRuleInfo(paramOut, data, ref ruleList))
                {
                    // 合规检查
                    if (localView.RiskConfirm(ruleList, data.Count))
                    {
                        // As in entrustOrder, the call with false happens only after the user
                        // confirms, and its reply is the one that is checked and displayed.
                        paramOut = this.localService.HkBasketEntrustOreder(data, false, tradeFormType);
                    }
                    else
                    {
                        // Declined: nothing was placed by the pre-check, so the dialog stays open.
                        this.localAsync.CallView(new Action(this.localView.SetViewByFail));
                        return;
                    }
                }

                if (paramOut == null)
                {
                    throw new OException(Define.ENTRUST_FAIL, Define.ENTRUST_RETURN_NULL, true);
                }

                if (paramOut.ErrorNo != 0)
                {
                    throw new OException(Define.ENTRUST_FAIL, paramOut.ErrorInfo, true);
                }

                List<EntrustResultForm> resultList = this.converToResult(paramOut, data);
                this.localAsync.CallView<List<EntrustResultForm>>(new Action<List<EntrustResultForm>>(this.localView.ShowResult), resultList);
            }
            catch (Exception ex)
            {
                this.localAsync.CallView(new Action(this.localView.SetViewByFail));
                throw new OException(Define.ENTRUST_FAIL, ex, true);
            }
        }

        /// <summary>
        /// Spot advice worker: the same steps as entrustOrder using BasketAdviceEntrustOreder; its
        /// reply carries the HslzAdvise lists, and converToResult finds each input row by
        /// ExternalOrdid.
        /// </summary>
        private void AdviceentrustOrder(AsyncContext context, List<PackageOrderParamInModel> data, int tradeFormType)
        {
            try
            {
                List<RuleInfo> ruleList = new List<RuleInfo>();

                // 委托下达
                LSOUTPUT_篮子交易_投资建议委托 paramOut = this.localService.BasketAdviceEntrustOreder(data, true, tradeFormType);
                if (ConverToRuleInfo(paramOut, data, ref ruleList))
                {
                    // 合规检查
                    if (localView.RiskConfirm(ruleList, data.Count))
                    {
                        // The second call passes false only after confirmation; its reply replaces
                        // the pre-check reply before the checks below.
                        paramOut = this.localService.BasketAdviceEntrustOreder(data, false, tradeFormType);
                    }
                    else
                    {
                        // Declined: nothing was placed by the pre-check, so the dialog stays open.
                        this.localAsync.CallView(new Action(this.localView.SetViewByFail));
                        return;
                    }
                }

                if (paramOut == null)
                {
                    throw new OException(Define.ENTRUST_FAIL, Define.ENTRUST_RETURN_NULL, true);
                }

                if (paramOut.ErrorNo != 0)
                {
                    throw new OException(Define.ENTRUST_FAIL, paramOut.ErrorInfo, true);
                }

                List<EntrustResultForm> resultList = this.converToResult(paramOut, data);
                this.localAsync.CallView<List<EntrustResultForm>>(new Action<List<EntrustResultForm>>(this.localView.ShowResult), resultList);
            }
            catch (Exception ex)
            {
                this.localAsync.CallView(new Action(this.localView.SetViewByFail));
                throw new OException(Define.ENTRUST_FAIL, ex, true);
            }
        }

        /// <summary>
        /// HK advice worker: the same steps using HkBasketAdviceEntrustOreder, with the Hklz advice
        /// reply lists and input rows found by ExternalOrdid.
        /// </summary>
        private void HkAdviceEntrustOrder(AsyncContext context, List<PackageOrderParamInModel> data, int tradeFormType)
        {
            try
            {
                // 委托下达
                List<RuleInfo> ruleList = new List<RuleInfo>();
                LSOUTPUT_港股通篮子_投资建议委托 paramOut = this.localService.HkBasketAdviceEntrustOreder(data, true, tradeFormType);
                if (ConverToRuleInfo(paramOut, data, ref ruleList))
                {
                    // 合规检查
                    if (localView.RiskConfirm(ruleList, data.Count))
                    {
                        paramOut = this.localService.HkBasketAdviceEntrustOreder(data, false, tradeFormType);
                    }
                    else
                    {
                        // Declined: nothing was placed by the pre-check, so the dialog stays open.
                        this.localAsync.CallView(new Action(this.localView.SetViewByFail));
                        return;
                    }
                }

                if (paramOut == null)
                {
                    throw new OException(Define.ENTRUST_FAIL, Define.ENTRUST_RETURN_NULL, true);
                }

                if (paramOut.ErrorNo != 0)
                {
                    throw new OException(Define.ENTRUST_FAIL, paramOut.ErrorInfo, true);
                }

                List<EntrustResultForm> resultList = this.converToResult(paramOut, data);
                // Results reach the view only when the reply's overall ErrorNo is 0; single rows
                // in the list may still carry their own ErrorNo.
                this.localAsync.CallView<List<EntrustResultForm>>(new Action<List<EntrustResultForm>>(this.localView.ShowResult), resultList);
            }
            catch (Exception ex)
            {
                this.localAsync.CallView(new Action(this.localView.SetViewByFail));
                throw new OException(Define.ENTRUST_FAIL, ex, true);
            }
        }

        #region 转换数据

        /// <summary>
        /// 转换
        /// </summary>
        public bool ConverToRuleInfo(BRITEREX.Service.EQ.LSOUTPUT_篮子交易_委托下达 paramOut,
            List<PackageOrderParamInModel> paramIn, ref List<RuleInfo> ruleList)
        {
            // A null reply, a non-zero ErrorNo or an empty risk list each return false and leave
            // ruleList untouched, and the caller then skips the confirmation prompt.
            if (paramOut == null)
            {
                return false;
            }
            if (paramOut.ErrorNo != 0)
            {
                return false;
            }
            if (paramOut.HslzRiskdetail.Count == 0)
            {
                return false;
            }

            // Entrust detail i is paired with paramIn[i], so the reply's entrust rows must be in
            // input order and no more numerous than the input, or the indexing fails. Each row is
            // compared with every risk detail by RiskSerialNo: if rows 0 and 1 both carry serial 7
            // and two risk details also carry 7, four RuleInfo entries are added.
            for (int i = 0; i < paramOut.HslzEntrustdetail.Count; i++)
            {
                foreach (BRITEREX.Service.EQ.hslz_riskdetail paramGroupUnitOut in paramOut.HslzRiskdetail)
                {
                    if (paramOut.HslzEntrustdetail[i].RiskSerialNo == paramGroupUnitOut.RiskSerialNo)
                    {
                        // The block type and entrust info are looked up only for matched rows, and
                        // again for each further risk detail that matches the same row.
                        var blockType = CommFunc.getBlockType(paramIn[i].ReportCode, paramIn[i].MarketNo);
                        var spotEntrust = CommFunc.GetEntrustInfo(paramIn[i].MarketNo.ToString(), paramIn[i].InsStockCache.StockType.ToString(), paramIn[i].EntrustDirection.ToString(), blockType);
                        // When GetEntrustInfo finds no entry, the counting unit falls back to the
                        // literal 股.
                        string entrustAmountUnit = spotEntrust == null ? "股" : spotEntrust.NumUnit;//计数单位

                        // Each RuleInfo joins the order side from the input row (account ids,
                        // code, market, price, amount, direction) with the rule side from the risk
                        // detail (rule id, type, values, compare direction as text, short remark,
                        // warn operation, display unit).
                        ruleList.Add(new RuleInfo()
                        {
                            AssetID = paramIn[i].InsStockCache.AssetId,
                            CalcValue = paramGroupUnitOut.CalcValue,
                            CombiID = paramIn[i].InsStockCache.CombiId,
                            CompareDirection = paramGroupUnitOut.CompareDirection.ToString(),
                            EntrustAmount = paramIn[i].EntrustAmount,
                            EntrustDirection = paramIn[i].EntrustDirection,
                            EntrustPrice = paramIn[i].EntrustPrice,
                            FundID = paramIn[i].InsStockCache.FundId,
                            MarketNo = paramIn[i].MarketNo,
                            Remark = paramGroupUnitOut.RemarkShort,
                            ReportCode = paramIn[i].ReportCode,
                            RiskSerialNo = paramGroupUnitOut.RiskSerialNo,
                            RuleID = paramGroupUnitOut.RuleId,
                            RuleSummary = paramGroupUnitOut.RuleSummary,
                            RuleType = paramGroupUnitOut.RuleType,
                            SetValue = paramGroupUnitOut.SetValue,
                            WarnOperation = paramGroupUnitOut.WarnOperation,
                            DisplayUnit = paramGroupUnitOut.DisplayUnit,
                            EntrustAmountUnit = entrustAmountUnit
                        });
                    }
                }
            }

            // Returns true whenever risk details exist, even when no serial number matched and
            // ruleList gained nothing; the caller still asks the view to confirm in that case.
            return true;
        }

        /// <summary>
        /// 转换
        /// </summary>
        public bool ConverToRuleInfo(BRITEREX.Service.EQ.LSOUTPUT_篮子交易_债券委托下达 paramOut,
            List<PackageOrderParamInModel> paramIn, ref List<RuleInfo> ruleList)
        {
            // Bond basket overload: the same steps and field mapping as the spot overload, reading
            // the same Hslz risk and entrust lists from the bond reply type.
            if (paramOut == null)
            {
                return false;
            }
            if (paramOut.ErrorNo != 0)
            {
                return false;
            }
            if (paramOut.HslzRiskdetail.Count == 0)
            {
                return false;
            }

            // As in the spot overload, reply row i must match paramIn[i] by position.
            for (int i = 0; i < paramOut.HslzEntrustdetail.Count; i++)
            {
                foreach (BRITEREX.Service.EQ.hslz_riskdetail paramGroupUnitOut in paramOut.HslzRiskdetail)
                {
                    if (paramOut.HslzEntrustdetail[i].RiskSerialNo == paramGroupUnitOut.RiskSerialNo)
                    {
                        var blockType = CommFunc.getBlockType(paramIn[i].ReportCode, paramIn[i].MarketNo);
                        var spotEntrust = CommFunc.GetEntrustInfo(paramIn[i].MarketNo.ToString(), paramIn[i].InsStockCache.StockType.ToString(), paramIn[i].EntrustDirection.ToString(), blockType);
                        string entrustAmountUnit = spotEntrust == null ? "股" : spotEntrust.NumUnit;//计数单位

                        ruleList.Add(new RuleInfo()
                        {
                            AssetID = paramIn[i].InsStockCache.AssetId,
                            CalcValue = paramGroupUnitOut.CalcValue,
                            CombiID = paramIn[i].InsStockCache.CombiId,
                            CompareDirection = paramGroupUnitOut.CompareDirection.ToString(),
                            EntrustAmount = paramIn[i].EntrustAmount,
                            EntrustDirection = paramIn[i].EntrustDirection,
                            EntrustPrice = paramIn[i].EntrustPrice,
                            FundID = paramIn[i].InsStockCache.FundId,
                            MarketNo = paramIn[i].MarketNo,
                            Remark = paramGroupUnitOut.RemarkShort,
                            ReportCode = paramIn[i].ReportCode,
                            RiskSerialNo = paramGroupUnitOut.RiskSerialNo,
                            RuleID = paramGroupUnitOut.RuleId,
                            RuleSummary = paramGroupUnitOut.RuleSummary,
                            RuleType = paramGroupUnitOut.RuleType,
                            SetValue = paramGroupUnitOut.SetValue,
                            WarnOperation = paramGroupUnitOut.WarnOperation,
                            DisplayUnit = paramGroupUnitOut.DisplayUnit,
                            EntrustAmountUnit = entrustAmountUnit
                        });
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 转换
        /// </summary>
        public bool ConverToRuleInfo(BRITEREX.Service.EQ.LSOUTPUT_港股通篮子_委托下达 paramOut,
            List<PackageOrderParamInModel> paramIn, ref List<RuleInfo> ruleList)
        {
            // HK overload: the same false cases and positional pairing, over the Hklz risk and
            // entrust lists.
            if (paramOut == null)
            {
                return false;
            }
            if (paramOut.ErrorNo != 0)
            {
                return false;
            }
            if (paramOut.HklzRiskdetail.Count == 0)
            {
                return false;
            }

            // An input row whose RiskSerialNo matches no risk detail adds no RuleInfo.
            for (int i = 0; i < paramOut.HklzEntrustdetail.Count; i++)
            {
                foreach (BRITEREX.Service.EQ.hklz_riskdetail paramGroupUnitOut in paramOut.HklzRiskdetail)
                {
                    if (paramOut.HklzEntrustdetail[i].RiskSerialNo == paramGroupUnitOut.RiskSerialNo)
                    {
                        var blockType = CommFunc.getBlockType(paramIn[i].ReportCode, paramIn[i].MarketNo);
                        var spotEntrust = CommFunc.GetEntrustInfo(paramIn[i].MarketNo.ToString(), paramIn[i].InsStockCache.StockType.ToString(), paramIn[i].EntrustDirection.ToString(), blockType);
                        string entrustAmountUnit = spotEntrust == null ? "股" : spotEntrust.NumUnit;//计数单位

                        ruleList.Add(new RuleInfo()
                        {
                            AssetID = paramIn[i].InsStockCache.AssetId,
                            CalcValue = paramGroupUnitOut.CalcValue,
                            CombiID = paramIn[i].InsStockCache.CombiId,
                            CompareDirection = paramGroupUnitOut.CompareDirection.ToString(),
                            EntrustAmount = paramIn[i].EntrustAmount,
                            EntrustDirection = paramIn[i].EntrustDirection,
                            EntrustPrice = paramIn[i].EntrustPrice,
                            FundID = paramIn[i].InsStockCache.FundId,
                            MarketNo = paramIn[i].MarketNo,
                            Remark = paramGroupUnitOut.RemarkShort,
                            ReportCode = paramIn[i].ReportCode,
                            RiskSerialNo = paramGroupUnitOut.RiskSerialNo,
                            RuleID = paramGroupUnitOut.RuleId,
                            RuleSummary = paramGroupUnitOut.RuleSummary,
                            RuleType = paramGroupUnitOut.RuleType,
                            SetValue = paramGroupUnitOut.SetValue,
                            WarnOperation = paramGroupUnitOut.WarnOperation,
                            DisplayUnit = paramGroupUnitOut.DisplayUnit,
                            EntrustAmountUnit = entrustAmountUnit
                        });
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 转换
        /// </summary>
        public bool ConverToRuleInfo(BRITEREX.Service.EQ.LSOUTPUT_篮子交易_投资建议委托 paramOut,
            List<PackageOrderParamInModel> paramIn, ref List<RuleInfo> ruleList)
        {
            // Advice overload: the same checks and pairing over the HslzAdvise risk and entrust
            // lists, whose entries supply the same fields used here.
            if (paramOut == null)
            {
                return false;
            }
            if (paramOut.ErrorNo != 0)
            {
                return false;
            }
            if (paramOut.HslzAdviseRiskdetailOut.Count == 0)
            {
                return false;
            }

            for (int i = 0; i < paramOut.HslzAdviseEntrustdetailOut.Count; i++)
            {
                foreach (BRITEREX.Service.EQ.hslz_advise_riskdetail_out paramGroupUnitOut in paramOut.HslzAdviseRiskdetailOut)
                {
                    if (paramOut.HslzAdviseEntrustdetailOut[i].RiskSerialNo == paramGroupUnitOut.RiskSerialNo)
                    {
                        var blockType = CommFunc.getBlockType(paramIn[i].ReportCode, paramIn[i].MarketNo);
                        var spotEntrust = CommFunc.GetEntrustInfo(paramIn[i].MarketNo.ToString(), paramIn[i].InsStockCache.StockType.ToString(), paramIn[i].EntrustDirection.ToString(), blockType);
                        string entrustAmountUnit = spotEntrust == null ? "股" : spotEntrust.NumUnit;//计数单位

                        ruleList.Add(new RuleInfo()
                        {
                            AssetID = paramIn[i].InsStockCache.AssetId,
                            CalcValue = paramGroupUnitOut.CalcValue,
                            CombiID = paramIn[i].InsStockCache.CombiId,
                            CompareDirection = paramGroupUnitOut.CompareDirection.ToString(),
                            EntrustAmount = paramIn[i].EntrustAmount,
                            EntrustDirection = paramIn[i].EntrustDirection,
                            EntrustPrice = paramIn[i].EntrustPrice,
                            FundID = paramIn[i].InsStockCache.FundId,
                            MarketNo = paramIn[i].MarketNo,
                            Remark = paramGroupUnitOut.RemarkShort,
                            ReportCode = paramIn[i].ReportCode,
                            RiskSerialNo = paramGroupUnitOut.RiskSerialNo,
                            RuleID = paramGroupUnitOut.RuleId,
                            RuleSummary = paramGroupUnitOut.RuleSummary,
                            RuleType = paramGroupUnitOut.RuleType,
                            SetValue = paramGroupUnitOut.SetValue,
                            WarnOperation = paramGroupUnitOut.WarnOperation,
                            DisplayUnit = paramGroupUnitOut.DisplayUnit,
                            EntrustAmountUnit = entrustAmountUnit
                        });
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 转换
        /// </summary>
        public bool ConverToRuleInfo(BRITEREX.Service.EQ.LSOUTPUT_篮子交易_债券投资建议委托 paramOut,
            List<PackageOrderParamInModel> paramIn, ref List<RuleInfo> ruleList)
        {
            // Bond advice overload, reading the same HslzAdvise lists as the spot advice overload,
            // with the same false cases and pairing.
            if (paramOut == null)
            {
                return false;
            }
            if (paramOut.ErrorNo != 0)
            {
                return false;
            }
            if (paramOut.HslzAdviseRiskdetailOut.Count == 0)
            {
                return false;
            }

            for (int i = 0; i < paramOut.HslzAdviseEntrustdetailOut.Count; i++)
            {
                foreach (BRITEREX.Service.EQ.hslz_advise_riskdetail_out paramGroupUnitOut in paramOut.HslzAdviseRiskdetailOut)
                {
                    if (paramOut.HslzAdviseEntrustdetailOut[i].RiskSerialNo == paramGroupUnitOut.RiskSerialNo)
                    {
                        var blockType = CommFunc.getBlockType(paramIn[i].ReportCode, paramIn[i].MarketNo);
                        var spotEntrust = CommFunc.GetEntrustInfo(paramIn[i].MarketNo.ToString(), paramIn[i].InsStockCache.StockType.ToString(), paramIn[i].EntrustDirection.ToString(), blockType);
                        string entrustAmountUnit = spotEntrust == null ? "股" : spotEntrust.NumUnit;//计数单位

                        ruleList.Add(new RuleInfo()
                        {
                            AssetID = paramIn[i].InsStockCache.AssetId,
                            CalcValue = paramGroupUnitOut.CalcValue,
                            CombiID = paramIn[i].InsStockCache.CombiId,
                            CompareDirection = paramGroupUnitOut.CompareDirection.ToString(),
                            EntrustAmount = paramIn[i].EntrustAmount,
                            EntrustDirection = paramIn[i].EntrustDirection,
                            EntrustPrice = paramIn[i].EntrustPrice,
                            FundID = paramIn[i].InsStockCache.FundId,
                            MarketNo = paramIn[i].MarketNo,
                            Remark = paramGroupUnitOut.RemarkShort,
                            ReportCode = paramIn[i].ReportCode,
                            RiskSerialNo = paramGroupUnitOut.RiskSerialNo,
                            RuleID = paramGroupUnitOut.RuleId,
                            RuleSummary = paramGroupUnitOut.RuleSummary,
                            RuleType = paramGroupUnitOut.RuleType,
                            SetValue = paramGroupUnitOut.SetValue,
                            WarnOperation = paramGroupUnitOut.WarnOperation,
                            DisplayUnit = paramGroupUnitOut.DisplayUnit,
                            EntrustAmountUnit = entrustAmountUnit
                        });
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 转换
        /// </summary>
        public bool ConverToRuleInfo(BRITEREX.Service.EQ.LSOUTPUT_港股通篮子_投资建议委托 paramOut,
            List<PackageOrderParamInModel> paramIn, ref List<RuleInfo> ruleList)
        {
            // HK advice overload over the HklzAdvise lists, with the same false cases, positional
            // pairing with paramIn and 股 fallback.
            if (paramOut == null)
            {
                return false;
            }
            if (paramOut.ErrorNo != 0)
            {
                return false;
            }
            if (paramOut.HklzAdviseRiskdetailOut.Count == 0)
            {
                return false;
            }

            for (int i = 0; i < paramOut.HklzAdviseEntrustdetailOut.Count; i++)
            {
                foreach (BRITEREX.Service.EQ.hklz_advise_riskdetail_out paramGroupUnitOut in paramOut.HklzAdviseRiskdetailOut)
                {
                    if (paramOut.HklzAdviseEntrustdetailOut[i].RiskSerialNo == paramGroupUnitOut.RiskSerialNo)
                    {
                        var blockType = CommFunc.getBlockType(paramIn[i].ReportCode,paramIn[i].MarketNo);
                        var spotEntrust = CommFunc.GetEntrustInfo(paramIn[i].MarketNo.ToString(), paramIn[i].InsStockCache.StockType.ToString(), paramIn[i].EntrustDirection.ToString(), blockType);
                        string entrustAmountUnit = spotEntrust == null ? "股" : spotEntrust.NumUnit;//计数单位

                        ruleList.Add(new RuleInfo()
                        {
                            AssetID = paramIn[i].InsStockCache.AssetId,
                            CalcValue = paramGroupUnitOut.CalcValue,
                            CombiID = paramIn[i].InsStockCache.CombiId,
                            CompareDirection = paramGroupUnitOut.CompareDirection.ToString(),
                            EntrustAmount = paramIn[i].EntrustAmount,
                            EntrustDirection = paramIn[i].EntrustDirection,
                            EntrustPrice = paramIn[i].EntrustPrice,
                            FundID = paramIn[i].InsStockCache.FundId,
                            MarketNo = paramIn[i].MarketNo,
                            Remark = paramGroupUnitOut.RemarkShort,
                            ReportCode = paramIn[i].ReportCode,
                            RiskSerialNo = paramGroupUnitOut.RiskSerialNo,
                            RuleID = paramGroupUnitOut.RuleId,  
                            RuleSummary = paramGroupUnitOut.RuleSummary,
                            RuleType = paramGroupUnitOut.RuleType,
                            SetValue = paramGroupUnitOut.SetValue,
                            WarnOperation = paramGroupUnitOut.WarnOperation,
                            DisplayUnit = paramGroupUnitOut.DisplayUnit,
                            EntrustAmountUnit = entrustAmountUnit
                        });
                    }
                }
            }

            // ruleList is the caller's list passed by ref and is never reassigned, so entries are
            // appended in place to the list the worker holds.
            return true;
        }

        /// <summary>
        /// Builds one result row for each entrust detail in the reply, in reply order.
        /// ExternalOrdid is used as a 1-based position in paramIn: ExternalOrdid 3 reads
        /// paramIn[2], while 0 or a value above paramIn.Count fails with an index error. Value is
        /// the amount the reply returns, and Amount is that amount times the input price, so 1000
        /// at 12.5 gives 12500.
        /// </summary>
        private List<EntrustResultForm> converToResult(LSOUTPUT_篮子交易_委托下达 paramOut, List<PackageOrderParamInModel> paramIn)
        {
            List<EntrustResultForm> resulList = new List<EntrustResultForm>();

            int num = 0;
            foreach (var paramUnitOut in paramOut.HslzEntrustdetail)
            {
                var tempParamIn = paramIn[paramUnitOut.ExternalOrdid - 1];

                EntrustResultForm temp = new EntrustResultForm();
                temp.Amount = paramUnitOut.EntrustAmount * tempParamIn.EntrustPrice;
                temp.AssetID = tempParamIn.InsStockCache.AssetId;
                temp.CombiID = tempParamIn.InsStockCache.CombiId;
                temp.EntrustDirection = tempParamIn.EntrustDirection;
                // ErrorNo and ErrorInfo for each row come from the reply detail, so a basket that
                // passed the worker's ErrorNo check can still list failed rows.
                temp.ErrorInfo = paramUnitOut.ErrorInfo;
                temp.ErrorNo = paramUnitOut.ErrorNo;
                temp.FundID = tempParamIn.InsStockCache.FundId;
                temp.Id = paramUnitOut.EntrustSerialNo;
                temp.MarkerNo = tempParamIn.MarketNo;
                temp.Price = tempParamIn.EntrustPrice;
                temp.PriceType = tempParamIn.PriceType;
                temp.ReportCode = tempParamIn.ReportCode;
                temp.StockType = tempParamIn.InsStockCache.StockType;
                temp.Value = paramUnitOut.EntrustAmount;
                num++;

                EntrustCache cache = new EntrustCache();
                resulList.Add(temp);
            }

            return resulList;
        }

        /// <summary>
        /// Bond overload: pairs reply rows with input rows by position (num), not by ExternalOrdid,
        /// so the reply must list rows in input order. Value and Amount use the input EntrustAmount
        /// rather than the reply's, so an input of 200 at 101.5 gives Amount 20300.
        /// </summary>
        private List<EntrustResultForm> converToResult(LSOUTPUT_篮子交易_债券委托下达 paramOut, List<PackageOrderParamInModel> paramIn)
        {
            List<EntrustResultForm> resulList = new List<EntrustResultForm>();

            int num = 0;
            foreach (var paramUnitOut in paramOut.HslzEntrustdetail)
            {
                var tempParamIn = paramIn[num];

                EntrustResultForm temp = new EntrustResultForm();
                temp.Amount = tempParamIn.EntrustAmount * tempParamIn.EntrustPrice;
                temp.AssetID = tempParamIn.InsStockCache.AssetId;
                temp.CombiID = tempParamIn.InsStockCache.CombiId;
                temp.EntrustDirection = tempParamIn.EntrustDirection;
                temp.ErrorInfo = paramUnitOut.ErrorInfo;
                temp.ErrorNo = paramUnitOut.ErrorNo;
                temp.FundID = tempParamIn.InsStockCache.FundId;
                temp.Id = paramUnitOut.EntrustSerialNo;
                temp.MarkerNo = tempParamIn.MarketNo;
                temp.Price = tempParamIn.EntrustPrice;
                temp.PriceType = tempParamIn.PriceType;
                temp.ReportCode = tempParamIn.ReportCode;
                temp.StockType = tempParamIn.InsStockCache.StockType;
                temp.Value = tempParamIn.EntrustAmount;

                // For entrust direction 30 or 31, Amount is set to 0 after it is computed, while
                // Value keeps the input amount.
                if (tempParamIn.EntrustDirection == 30 || tempParamIn.EntrustDirection == 31)
                {
                    temp.Amount = 0;
                }
                // num advances once for each reply row and is the only link between a reply row
                // and its input row here.
                num++;

                EntrustCache cache = new EntrustCache();
                resulList.Add(temp);
            }

            return resulList;
        }

        /// <summary>
        /// HK overload: pairs rows by position like the bond overload and takes amounts from the
        /// input, but has no direction 30/31 override; a reply with more rows than paramIn fails on
        /// the index.
        /// </summary>
        private List<EntrustResultForm> converToResult(LSOUTPUT_港股通篮子_委托下达 paramOut, List<PackageOrderParamInModel> paramIn)
        {
            List<EntrustResultForm> resulList = new List<EntrustResultForm>();

            int num = 0;
            foreach (var paramUnitOut in paramOut.HklzEntrustdetail)
            {
                var tempParamIn = paramIn[num];

                EntrustResultForm temp = new EntrustResultForm();
                temp.Amount = tempParamIn.EntrustAmount * tempParamIn.EntrustPrice;
                temp.AssetID = tempParamIn.InsStockCache.AssetId;
                temp.CombiID = tempParamIn.InsStockCache.CombiId;
                temp.EntrustDirection = tempParamIn.EntrustDirection;
                temp.ErrorInfo = paramUnitOut.ErrorInfo;
                temp.ErrorNo = paramUnitOut.ErrorNo;
                temp.FundID = tempParamIn.InsStockCache.FundId;
                temp.Id = paramUnitOut.EntrustSerialNo;
                temp.MarkerNo = tempParamIn.MarketNo;
                temp.Price = tempParamIn.EntrustPrice;
                temp.PriceType = tempParamIn.PriceType;
                temp.ReportCode = tempParamIn.ReportCode;
                temp.StockType = tempParamIn.InsStockCache.StockType;
                temp.Value = tempParamIn.EntrustAmount;
                num++;

                EntrustCache cache = new EntrustCache();
                resulList.Add(temp);
            }

            return resulList;
        }

        /// <summary>
        /// Spot advice overload: the same mapping as the spot trade overload, finding input rows by
        /// ExternalOrdid - 1 and taking the amount from the reply.
        /// </summary>
        private List<EntrustResultForm> converToResult(LSOUTPUT_篮子交易_投资建议委托 paramOut, List<PackageOrderParamInModel> paramIn)
        {
            List<EntrustResultForm> resulList = new List<EntrustResultForm>();

            int num = 0;
            foreach (var paramUnitOut in paramOut.HslzAdviseEntrustdetailOut)
            {
                var tempParamIn = paramIn[paramUnitOut.ExternalOrdid - 1];

                EntrustResultForm temp = new EntrustResultForm();
                temp.Amount = paramUnitOut.EntrustAmount * tempParamIn.EntrustPrice;
                temp.AssetID = tempParamIn.InsStockCache.AssetId;
                temp.CombiID = tempParamIn.InsStockCache.CombiId;
                temp.EntrustDirection = tempParamIn.EntrustDirection;
                temp.ErrorInfo = paramUnitOut.ErrorInfo;
                temp.ErrorNo = paramUnitOut.ErrorNo;
                temp.FundID = tempParamIn.InsStockCache.FundId;
                temp.Id = paramUnitOut.EntrustSerialNo;
                temp.MarkerNo = tempParamIn.MarketNo;
                temp.Price = tempParamIn.EntrustPrice;
                temp.PriceType = tempParamIn.PriceType;
                temp.ReportCode = tempParamIn.ReportCode;
                temp.StockType = tempParamIn.InsStockCache.StockType;
                temp.Value = paramUnitOut.EntrustAmount;
                num++;

                EntrustCache cache = new EntrustCache();
                resulList.Add(temp);
            }

            return resulList;
        }

        /// <summary>
        /// Bond advice overload: ExternalOrdid lookup and reply amount as in the advice overload,
        /// plus the direction 30/31 Amount override used by the bond trade overload.
        /// </summary>
        private List<EntrustResultForm> converToResult(LSOUTPUT_篮子交易_债券投资建议委托 paramOut, List<PackageOrderParamInModel> paramIn)
        {
            List<EntrustResultForm> resulList = new List<EntrustResultForm>();

            int num = 0;
            foreach (var paramUnitOut in paramOut.HslzAdviseEntrustdetailOut)
            {
                var tempParamIn = paramIn[paramUnitOut.ExternalOrdid - 1];

                EntrustResultForm temp = new EntrustResultForm();
                temp.Amount = paramUnitOut.EntrustAmount * tempParamIn.EntrustPrice;
                temp.AssetID = tempParamIn.InsStockCache.AssetId;
                temp.CombiID = tempParamIn.InsStockCache.CombiId;
                temp.EntrustDirection = tempParamIn.EntrustDirection;
                temp.ErrorInfo = paramUnitOut.ErrorInfo;
                temp.ErrorNo = paramUnitOut.ErrorNo;
                temp.FundID = tempParamIn.InsStockCache.FundId;
                temp.Id = paramUnitOut.EntrustSerialNo;
                temp.MarkerNo = tempParamIn.MarketNo;
                temp.Price = tempParamIn.EntrustPrice;
                temp.PriceType = tempParamIn.PriceType;
                temp.ReportCode = tempParamIn.ReportCode;
                temp.StockType = tempParamIn.InsStockCache.StockType;
                temp.Value = paramUnitOut.EntrustAmount;

                // For directions 30 and 31, Amount is zeroed after the multiplication, while Value
                // keeps the reply amount.
                if (tempParamIn.EntrustDirection == 30 || tempParamIn.EntrustDirection == 31)
                {
                    temp.Amount = 0;
                }
                num++;

                EntrustCache cache = new EntrustCache();
                resulList.Add(temp);
            }

            return resulList;
        }

        /// <summary>
        /// HK advice overload: ExternalOrdid lookup and reply amount, with no direction override.
        /// </summary>
        private List<EntrustResultForm> converToResult(LSOUTPUT_港股通篮子_投资建议委托 paramOut, List<PackageOrderParamInModel> paramIn)
        {
            List<EntrustResultForm> resulList = new List<EntrustResultForm>();

            int num = 0;
            foreach (var paramUnitOut in paramOut.HklzAdviseEntrustdetailOut)
            {
                var tempParamIn = paramIn[paramUnitOut.ExternalOrdid - 1];

                EntrustResultForm temp = new EntrustResultForm();
                temp.Amount = paramUnitOut.EntrustAmount * tempParamIn.EntrustPrice;
                temp.AssetID = tempParamIn.InsStockCache.AssetId;
                temp.CombiID = tempParamIn.InsStockCache.CombiId;
                temp.EntrustDirection = tempParamIn.EntrustDirection;
                temp.ErrorInfo = paramUnitOut.ErrorInfo;
                temp.ErrorNo = paramUnitOut.ErrorNo;
                temp.FundID = tempParamIn.InsStockCache.FundId;
                temp.Id = paramUnitOut.EntrustSerialNo;
                temp.MarkerNo = tempParamIn.MarketNo;
                temp.Price = tempParamIn.EntrustPrice;
                temp.PriceType = tempParamIn.PriceType;
                temp.ReportCode = tempParamIn.ReportCode;
                temp.StockType = tempParamIn.InsStockCache.StockType;
                temp.Value = paramUnitOut.EntrustAmount;
                num++;

                EntrustCache cache = new EntrustCache();
                resulList.Add(temp);
            }

            return resulList;
        }

        #endregion 转换数据

        /// <summary>
        /// A private selector used only by EntrustOrder to pick one of the four workers; its
        /// numeric values are not passed on, which is why the form value is chosen separately.
        /// </summary>
        private enum EntrustType : int
        {
            SpotTrade = 1,
            SpotAdvice = 2,
            HKTrade = 3,
            HKAdvice = 4,
        }
    }
}
