/*
 * Runs a batch order for basket component stocks in the background, with a risk pre-check first;
 * the order is placed only if the check neither fails nor is declined. OrderPackage restarts the
 * background job orderIns, which first calls PackageIns. PackageIns sends each basket's stocks to
 * the risk pre-check and collects the output rows. If any row is a hard error, it shows per-stock
 * results and stops; otherwise it asks the view to confirm warnings and marks the matching stocks
 * as not allowed to order. When PackageIns returns false, PackageOrderHelper places the order and
 * its result list goes to the view; failures set the view to its fail state before an OException
 * is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.EquityCommon;
using BRITEREX.Service.EQ;
using BRITEREX.Service;
using BRITEREX.Common;
using BRITEREX.TaskWF;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 篮子成分券交易Presenter
    /// </summary>
    public class StockConvertPresenter : IStockConvertOrderPresenter
    {
        /// <summary>
        /// Service that runs the basket risk pre-check; it is created once per presenter and reused
        /// for every order.
        /// </summary>
        BatchConvertService _service;
        IStockConvertPreView localView;
        /// <summary>
        /// Runs orderIns in the background and routes calls back to the view; its failures go to
        /// the view's FailHandle.
        /// </summary>
        AsyncManager localAsync;

        /// <summary>
        /// 篮子成分券交易下单处理
        /// </summary>
        PackageOrderHelper localOrderHelper;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="view"></param>
        public StockConvertPresenter(IStockConvertPreView view)
        {
            _service = new BatchConvertService();
            localView = view;
            // The async manager and the order helper both report failures through the same view
            // handler, so errors from either path reach the view the same way.
            localAsync = new AsyncManager(localView.FailHandle);
            localOrderHelper = new PackageOrderHelper(localView.FailHandle);
        }

        /// <summary>
        /// 下单入口
        /// </summary>
        void IStockConvertOrderPresenter.OrderPackage(List<InsBatchOrderInEntity> insEntityList)
        {
            //判断是否运行中，如果运行则stop;
            if (localAsync.IsRunning<List<InsBatchOrderInEntity>>(orderIns))
                localAsync.StopInvoke<List<InsBatchOrderInEntity>>(orderIns);
            // A run still in progress is stopped above, so a new request replaces it; the list is
            // handed to orderIns unchanged.
            localAsync.BeginInvoke<List<InsBatchOrderInEntity>>(orderIns, insEntityList);
        }

        /// <summary>
        /// 成分券交易下单
        /// </summary>
        /// <param name="insEntityList"></param>
        void orderIns(AsyncContext context, List<InsBatchOrderInEntity> insEntityList)
        {
            // PackageIns returns true when it has already ended the flow, so no order is placed.
            // This happens when results were shown for a failed check, when warnings were
            // declined, or when nothing is left to order.
            if (PackageIns(insEntityList))
                return;

            try
            {
                // The third argument is passed as false here; the helper fills RelustList, which
                // is then sent to the view's success handler.
                localOrderHelper.OrderProcess(context, insEntityList, false);
                localAsync.CallView<List<PackageTradeResult>>(localView.OrderSuccess, localOrderHelper.RelustList);
            }
            catch (Exception e)
            {
                // The view is switched to its fail state before rethrowing. An OException passes
                // through as is, and any other exception is wrapped with a false flag, unlike the
                // true flag used in PackageIns.
                localAsync.CallView(localView.SetViewToOrderFail);
                if (e is OException)
                {
                    throw e;
                }
                else
                {
                    throw new OException("市场交易失败", e, false);
                }
            }

        }

        /// <summary>
        /// 交易下单
        /// </summary>
        /// <param name="insEntityList">一个篮子成分券交易list</param>
        /// <returns></returns>
        bool PackageIns(List<InsBatchOrderInEntity> insEntityList)
        {
            // resultList and ruleList live only for this call. HasReturn starts false and can only
            // become true through TriggeredAirControl, because RiskTrialCalculation takes it by
            // value.
            List<PackageTradeResult> resultList = new List<PackageTradeResult>();
            List<RuleInfo> ruleList = new List<RuleInfo>();
            bool HasReturn = false;

            //本次试算期间内的风控联动数据
            List<hslz_ins_riskdetail_out> riskdetailListOut;
            //本次试算重新获取的风控数据
            List<hslz_insriskdetail> insriskOutList;

            try
            {
                riskdetailListOut = new List<hslz_ins_riskdetail_out>();
                insriskOutList = new List<hslz_insriskdetail>();
                foreach (var insTemp in insEntityList)
                {
                    LSINPUT_篮子交易_指令风控试算 inputChecking = new LSINPUT_篮子交易_指令风控试算();
                    var riskList = basketconvertRiskParamIn(insTemp);
                    // An entity with no stocks produces no pre-check rows and is skipped, so it
                    // also adds no rows to the collected outputs.
                    if (riskList.Count == 0)
                        continue;
                    inputChecking.HslzInsRiskprecheckIn.AddRange(riskList);

                    // One service call is made per basket, and the outputs are appended in basket
                    // order. RiskTrialCalculation and convertRuleInfo later rely on that order to
                    // match rows back to stocks by position.
                    LSOUTPUT_篮子交易_指令风控试算 LSOut_Checking = _service.BasketRisk(inputChecking);

                    //避免报不同篮子试算结果的bug
                    LSOut_Checking.HslzInsRiskdetailOut.ForEach(tempRisk => { tempRisk.InsId = insTemp.CombiId; });
                    LSOut_Checking.HslzInsriskdetail.ForEach(tempRisk => { tempRisk.InsId = insTemp.CombiId; });

                    riskdetailListOut.AddRange(LSOut_Checking.HslzInsRiskdetailOut);
                    insriskOutList.AddRange(LSOut_Checking.HslzInsriskdetail);
                }

                //有试算失败的数据，直接返回结果
                if (RiskTrialCalculation(insEntityList, resultList, riskdetailListOut, HasReturn))
                    return true;

                // Rows with WarnOperation 2 send the flow to the view's risk confirmation; without
                // any such row HasReturn stays false and ordering proceeds.
                if (insriskOutList.Where(temp => temp.WarnOperation == 2).Count() > 0)//触发风控
                    TriggeredAirControl(insEntityList, ref ruleList, riskdetailListOut, insriskOutList, ref HasReturn);
                return HasReturn;                
            }
            catch (Exception ex)
            {
                localAsync.CallView(localView.SetViewToOrderFail);
                // Any exception here is reported as a main-account failure with the flag set to
                // true, including index errors from the positional matching in the helpers below.
                throw new OException("主账户交易失败", ex, true);
            }      
        }

        /// <summary>
        /// 风控交易试算
        /// </summary>
        /// <param name="insIn">结构体</param>
        /// <returns>风控结构体list</returns>
        List<hslz_ins_riskprecheck_in> basketconvertRiskParamIn(InsBatchOrderInEntity insIn)
        {
            // Builds one pre-check row per stock, copying the basket-level ids and target type
            // plus the stock's direction, value, price and codes; both date fields are set to 0.
            List<hslz_ins_riskprecheck_in> ListPreCheckIn = new List<hslz_ins_riskprecheck_in>();
            hslz_ins_riskprecheck_in tempIn;
            foreach (var stockTemp in insIn.InsStockList)
            {
                tempIn = new hslz_ins_riskprecheck_in()
                {
                    AssetId = insIn.AssetId,
                    CombiId = insIn.CombiId,
                    EntrustDirection = stockTemp.EntrustDirection,
                    FundId = insIn.FundId,
                    InstrTargetValue = stockTemp.EntrusValue,
                    InsPrice = stockTemp.EntrustPrice,
                    InsTargetType = insIn.TargetType,
                    ReportCode = stockTemp.ReportCode,                    
                    MarketNo = stockTemp.MarketNo,
                    InvestType = stockTemp.InvestType,
                    InsBeginDate = 0,
                    InsEndDate = 0
                };
                ListPreCheckIn.Add(tempIn);
            }
            return ListPreCheckIn;
        }

        /// <summary>
        /// 风控联动的试算，有试算失败的数据时返回结果
        /// </summary>
        /// <param name="insList"></param>
        /// <param name="resultList"></param>
        /// <param name="riskdeatilListOut"></param>
        /// <param name="HasReturn"></param>
        /// <returns></returns>
        bool RiskTrialCalculation(List<InsBatchOrderInEntity> insList, List<PackageTradeResult> resultList, List<hslz_ins_riskdetail_out> riskdeatilListOut, bool HasReturn)
        {
            // Only error rows whose RiskWarningFlag is not '1' count as failures; an error row
            // flagged '1' does not stop the flow here.
            if (riskdeatilListOut.Exists(temp => temp.ErrorNo != 0 && temp.RiskWarningFlag != '1'))//有试算失败的数据
            {
                // i walks the collected outputs in step with the stocks of every basket, which
                // assumes exactly one output row per stock in the same order. For example, baskets
                // with 2 and 3 stocks read rows 0–1 and 2–4.
                int i = 0;
                foreach (var ins in insList)
                {
                    foreach (var insstock in ins.InsStockList)
                    {
                        hslz_ins_riskdetail_out tempDeatil = riskdeatilListOut[i++];
                        // A result is built for every stock, not only the failed ones. A row with
                        // ErrorNo 0 gets an empty ErrorInfo and ErrorNo -1, so the view can tell
                        // it apart from real errors.
                        PackageTradeResult result = new PackageTradeResult()
                        {
                            //标的名称
                            AssetName = ins.AssetName,
                            //主账户名称
                            CombiName = ins.CombiName,
                            //标的id
                            AssetId = ins.AssetId,
                            //主账户id
                            CombiId = ins.CombiId,
                            //买卖方向
                            Direction = insstock.EntrustDirection,
                            EntrustDirection = insstock.EntrustDirection == 1 ? "买入" : "卖出",
                            ErrorInfo = tempDeatil.ErrorNo == 0 ? "" : "风控调用出错：" + tempDeatil.ErrorInfo,
                            ErrorNo = tempDeatil.ErrorNo == 0 ? -1 : tempDeatil.ErrorNo,
                            FundName = ins.FundName,
                            FundId = ins.FundId,
                            //指令数量
                            InsAmount = insstock.EntrusValue,
                            //交易金额
                            InsBalance = insstock.InsBalance,
                            PackageIdStr = insstock.InsId.ToString(),
                            InsPrice = string.Format("{0:N2}", insstock.EntrustPrice),
                            KeyId = string.Format("{0}{1}", ins.CombiId, insstock.MarketNo + insstock.ReportCode),
                            StockCode = insstock.ReportCode,
                            StockName = insstock.StockName,
                            InsMarketNo = insstock.MarketName,
                            MarketNo = insstock.MarketNo
                        };
                        resultList.Add(result);
                    }
                }
                // The per-stock results go to the view's success handler, so the user sees which
                // stocks failed the check while no order is placed.
                localAsync.CallView<List<PackageTradeResult>>(localView.OrderSuccess, resultList);
                HasReturn = true;
                return HasReturn;
            }
            // With no failure, the incoming HasReturn is returned unchanged.
            return HasReturn;
        }

        /// <summary>
        /// 联动风控试算，触发预警，先进行风控
        /// </summary>
        /// <param name="insList"></param>
        /// <param name="ruleList"></param>
        /// <param name="riskdeatilListOut"></param>
        /// <param name="insriskOutList"></param>
        /// <param name="HasReturn"></param>
        void TriggeredAirControl(List<InsBatchOrderInEntity> insList, ref List<RuleInfo> ruleList, List<hslz_ins_riskdetail_out> riskdeatilListOut, List<hslz_insriskdetail> insriskOutList, ref bool HasReturn)
        {
            ruleList = convertRuleInfo(insriskOutList, riskdeatilListOut, insList);
            // The view decides whether to go on despite the warnings; declining sets the fail
            // state and ends the flow through HasReturn.
            if (!localView.OrderRiskConfirm(ruleList))
            {
                localAsync.CallView(localView.SetViewToOrderFail);
                HasReturn = true;
                return;
            }
            foreach (var temp in ruleList)
            {
                // Each warning is matched back to its basket by combination, fund and asset ids,
                // then to stocks by report code and market. Those stocks are excluded by clearing
                // their AllowOrder.
                InsBatchOrderInEntity inTemp = insList.Find(tempIns => tempIns.CombiId == temp.CombiID && tempIns.FundId == temp.FundID && tempIns.AssetId == temp.AssetID);
                if (inTemp != null)
                {
                    List<InsOrderStockInEntity> stockList = inTemp.InsStockList.FindAll(tempStock => tempStock.ReportCode == temp.ReportCode && tempStock.MarketNo == temp.MarketNo);
                    stockList.ForEach(stock => stock.AllowOrder = false);
                }
            }
            // If no basket entity still reports AllowOrder, there is nothing to place and the flow
            // ends in the fail state.
            if (!insList.Exists(temp => temp.AllowOrder))
            {
                localAsync.CallView(localView.SetViewToOrderFail);
                HasReturn = true;
            }
        }

        /// <summary>
        /// 转化成预警提示格式
        /// </summary>
        /// <param name="insriskOutList">风控联动预警数据</param>
        /// <param name="paramIn">一篮子参数列表</param>
        /// <returns>预警信息</returns>
        List<RuleInfo> convertRuleInfo(List<hslz_insriskdetail> insriskOutList, List<hslz_ins_riskdetail_out> riskdeatilListOut, List<InsBatchOrderInEntity> paramIn)
        {
            List<RuleInfo> riskInfoList = new List<RuleInfo>();
            // If either list is empty, no rules are produced.
            if (insriskOutList.Count == 0 || riskdeatilListOut.Count == 0)
                return riskInfoList;

            // Flattening all stocks in basket order gives a list that lines up row by row with
            // riskdeatilListOut, the same alignment RiskTrialCalculation uses.
            List<InsOrderStockInEntity> stockList = new List<InsOrderStockInEntity>();
            foreach (var temp in paramIn)
            {
                stockList.AddRange(temp.InsStockList);
            }
            foreach (var temp in insriskOutList)
            {
                if (temp.WarnOperation == 2)
                {
                    // Rows are matched by stock id and InsId, which PackageIns set to the basket's
                    // CombiId. If no row matches, FindIndex gives -1 and the indexing below
                    // throws, which PackageIns wraps.
                    int u = riskdeatilListOut.FindIndex(tempDeatil => tempDeatil.InsStockId == temp.InsStockId && tempDeatil.InsId == temp.InsId);
                    var stockTemp = stockList[u];
                    string blockType = CommFunc.getBlockType(stockTemp.ReportCode, stockTemp.MarketNo);
                    SpotEntrustEntity spot = CommFunc.GetEntrustInfo(((int)stockTemp.MarketNo).ToString(), stockTemp.StockType.ToString(), stockTemp.EntrustDirection.ToString(), blockType);
                    // When no entrust info is found for the stock, the amount unit falls back to a
                    // fixed text instead of the entrust unit.
                    string calCulateAmountUnit = spot == null ? "bug" : spot.NumUnit;
                    // Ids, amount, direction, price and codes come from the stock, while rule
                    // values, summary and warn operation come from the warning row. The price unit
                    // is fixed.
                    RuleInfo tempInfo = new RuleInfo()
                    {
                        AssetID = stockTemp.AssetId,
                        CalcValue = temp.CalcValue,
                        CombiID = stockTemp.CombiId,
                        CompareDirection = temp.CompareDirection.ToString(),
                        DisplayUnit = temp.DisplayUnit,
                        EntrustAmount = stockTemp.EntrusValue,
                        EntrustAmountUnit = calCulateAmountUnit,
                        EntrustDirection = stockTemp.EntrustDirection,
                        EntrustPrice = stockTemp.EntrustPrice,
                        EntrustPriceCurrencyNo = stockTemp.CurrencyNo,
                        EntrustPriceUnit = "元",
                        FundID = stockTemp.FundId,
                        MarketNo = stockTemp.MarketNo,
                        Remark = temp.RemarkShort,
                        ReportCode = stockTemp.ReportCode,
                        RiskSerialNo = temp.RiskSerialNo,
                        RuleID = temp.RuleId,
                        RuleSummary = temp.RuleSummary,
                        RuleType = temp.RuleType,
                        SetValue = temp.SetValue,
                        WarnOperation = temp.WarnOperation
                    };
                    riskInfoList.Add(tempInfo);
                }
            }
            return riskInfoList;
        }
    }
}
