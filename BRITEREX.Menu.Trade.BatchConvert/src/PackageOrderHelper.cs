/*
 * Runs a batch order in three stages: it builds one result row per allowed stock, issues one
 * basket instruction for each allowed batch, then sends trade strategies or investment-advice
 * strategies for the baskets that passed. All stages share one dictionary of result rows keyed by
 * combination id plus market and report code, and each stage overwrites the error number and text
 * of the rows it touches. OrderProcess fixes the order: resultCreat must run first, because later
 * stages look rows up by key and do not add them. insOrder also stamps instruction ids onto the
 * input entities and records the baskets that passed, and the strategy stage reads those.
 * convertResult then flattens the rows into RelustList, grouped by instruction id and marked
 * success or failure from the final error number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.Service.EQ;
using BRITEREX.TaskWF;
using BRITEREX.TaskWF.Json;
using BRITEREX.Common;
using BRITEREX.EquityCommon.Tz;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 打包下单
    /// </summary>
    public class PackageOrderHelper
    {
        private const int cnsNumberOfEachGroup = 800;

        /// <summary>
        /// Stage reached by the current run. It is set to 指令下达 once a basket is attempted and to
        /// 策略下达 once a strategy call is built, and OrderProcess resets it to 初始化 after reading it.
        /// </summary>
        private OrderProcessStatus localProcessStatus;
        /// <summary>
        /// Result rows keyed "{CombiId}_{MarketNo + ReportCode}". Every stage rebuilds the key with
        /// the same expression, so a change to the format must be made at every lookup.
        /// </summary>
        private Dictionary<string, PackageTradeResult> localDicRelust;
        /// <summary>
        /// Flattened, grouped copy of the dictionary values, rebuilt by convertResult at the end of
        /// each run.
        /// </summary>
        private List<PackageTradeResult> localRelust;
        private BatchConvertService localService;
        /// <summary>
        /// Baskets whose instruction had no error row and no blocking risk row; only these are
        /// turned into strategy parameters.
        /// </summary>
        private List<InsBatchOrderInEntity> localEntrustDataList;
        /// <summary>
        /// Receives wrapped exceptions from the instruction and strategy stages. When it is null,
        /// the wrapped exception is thrown instead and OrderProcess ends early.
        /// </summary>
        private Action<System.Exception> localAction;

        /// <summary>
        /// 运行结果
        /// </summary>
        public List<PackageTradeResult> RelustList
        {
            // Holds the results of the last run that reached convertResult; a run that throws
            // leaves it unchanged.
            get { return localRelust; }
        }

        /// <summary>
        /// The callback may be null, in which case stage failures propagate to the caller.
        /// </summary>
        public PackageOrderHelper(Action<Exception> action)
        {
            localDicRelust = new Dictionary<string, PackageTradeResult>();
            localRelust = new List<PackageTradeResult>();
            localEntrustDataList = new List<InsBatchOrderInEntity>();

            localAction = action;
            localService = new BatchConvertService();
        }

        /// <summary>
        /// 处理批量订单
        /// </summary>
        /// <param name="context"></param>
        /// <param name="insEntityList"></param>
        /// <param name="isJkd"></param>
        /// <returns></returns>
        public OrderProcessStatus OrderProcess(AsyncContext context, List<InsBatchOrderInEntity> insEntityList, bool isJkd)
        {
            // Baskets recorded by an earlier run must not be sent to the strategy stage again.
            localEntrustDataList.Clear();

            // Creates the rows first, because insOrder, initResult and converToResult index the
            // dictionary directly and throw on a missing key.
            resultCreat(context, insEntityList);

            // The status is read once this run ends, so the value returned is the stage reached
            // by this run, and the field is then reset to 初始化.
            //插入指令
            insOrder(context, insEntityList);

            //投资建议下达策略
            if (insEntityList[0].OrderMode == BatchConvertOrderMode.Trade)
            {
                // The first batch's OrderMode decides the path for the whole list, so the list
                // must not be empty at this point.
                strategyOrder(context, insEntityList);
            }
            else
            {
                AdvicestrategyOrder(context, insEntityList);
            }

            // With this ordering, the returned status is 初始化 when no allowed batch was attempted,
            // 指令下达 when no basket passed, and 策略下达 otherwise.
            convertResult();
            OrderProcessStatus currentProcess = localProcessStatus;
            localProcessStatus = OrderProcessStatus.初始化;
            return currentProcess;
        }

        /// <summary>
        /// 先初始化运行结果
        /// </summary>
        /// <param name="context"></param>
        /// <param name="insEntityList"></param>
        private void resultCreat(AsyncContext context, List<InsBatchOrderInEntity> insEntityList)
        {
            // Rows from the previous run are dropped. Only stocks with AllowOrder get a row, so
            // later stages must skip disallowed stocks the same way.
            localDicRelust.Clear();
            PackageTradeResult tempResult;
            foreach (InsBatchOrderInEntity insBatchEntity in insEntityList)
            {
                // Stopping here leaves rows only for the batches already visited.
                if (context.NeedStop)
                {
                    return;
                }

                foreach (InsOrderStockInEntity insStock in insBatchEntity.InsStockList)
                {
                    if (insStock.AllowOrder)
                    {
                        // Each row starts as "not issued" with ErrorNo -1. convertResult reports
                        // any row that no later stage updates as a failure.
                        tempResult = new PackageTradeResult()
                        {
                            FundName = insBatchEntity.FundName,
                            AssetName = insBatchEntity.AssetName,
                            CombiName = insBatchEntity.CombiName,
                            FundId = insStock.FundId,
                            AssetId = insStock.AssetId,
                            CombiId = insStock.CombiId,
                            Direction = insStock.EntrustDirection,
                            EntrustAmount = insStock.EntrusValue,
                            EntrustDirection = insStock.EntrustDirection == 1 ? "买入" : "卖出",
                            ErrorInfo = "未下达指令",
                            ErrorNo = -1,
                            InsAmount = insStock.EntrusValue,
                            InsBalance = insStock.InsBalance,
                            InsPrice = string.Format("委托价格：{0}，状态", insStock.EntrustPrice),
                            KeyId = string.Format("{0}_{1}", insStock.CombiId, insStock.MarketNo + insStock.ReportCode),
                            StockCode = insStock.ReportCode,
                            StockName = insStock.StockName,
                            InsMarketNo = insStock.MarketName,
                            MarketNo = insStock.MarketNo,
                        };
                        // Two stocks with the same combination, market and code share one key, and
                        // the later one replaces the earlier row.
                        localDicRelust[tempResult.KeyId] = tempResult;
                    }
                }
            }
        }

        /// <summary>
        /// 下达指令
        /// </summary>
        /// <param name="context"></param>
        /// <param name="insEntityList"></param>
        private void insOrder(AsyncContext context, List<InsBatchOrderInEntity> insEntityList)
        {
            // Each allowed batch is sent as one basket, so an error on one stock affects every
            // stock in that basket.
            foreach (InsBatchOrderInEntity temp in insEntityList)
            {
                if (context.NeedStop)
                {
                    return;
                }

                // A batch that is not allowed keeps its initial "not issued" rows.
                if (!temp.AllowOrder)
                {
                    continue;
                }
                localProcessStatus = OrderProcessStatus.指令下达;
                try
                {
                    LSOUTPUT_调仓_篮子指令批量下达 paramOut = localService.BasketInsOrder(temp, false);
                    // With no response, each allowed stock's row is set to -1 with a message
                    // pointing to the position instruction view, and the basket is not recorded.
                    if (paramOut == null)
                    {
                        initResult(temp, "没有得到指令结果，请到持仓指令查看", false, -1);
                        continue;
                    }

                    //重新定义指令返回错误信息
                    foreach (crossbus_ins_dealdetail tempIns in paramOut.CrossbusInsDealdetail)
                    {
                        // The rewrite runs before the rows are copied into results, so the
                        // replaced wording is what the user sees.
                        if (tempIns.ErrorNo == 710013)
                        {
                            tempIns.ErrorInfo = tempIns.ErrorInfo.Replace("冻结", "交收");
                        }
                        else if (tempIns.ErrorNo == 710002)
                        {
                            tempIns.ErrorInfo = tempIns.ErrorInfo.Replace("买入金额", "委托金额");
                        }
                    }

                    // The first counter holds detail rows with a nonzero ErrorNo, and the second
                    // holds risk rows with WarnOperation 2. Either being nonzero withholds the
                    // whole basket from the strategy stage.
                    int instrategyNumber = 0;
                    int instwarnCount = 0;
                    int index = 0;

                    //系统错误数量
                    instrategyNumber = paramOut.CrossbusInsDealdetail.Count(tempEnable => tempEnable.ErrorNo != 0);
                    //风控拦截数量
                    instwarnCount = paramOut.CrossbusInsriskdetail.Count(tempEnable => tempEnable.WarnOperation == 2);
                    // Stocks are walked in input order, which must match the order the service
                    // numbered them in.
                    foreach (InsOrderStockInEntity stock in temp.InsStockList)
                    {
                        if (!stock.AllowOrder)
                        {
                            continue;
                        }
                        // index is the 1-based position among allowed stocks. For example, with
                        // stocks A (allowed), B (not allowed) and C (allowed), A gets 1 and C gets
                        // 2. It is matched against InsStockId in the response rows.
                        index++;
                        PackageTradeResult tempResult = localDicRelust[string.Format("{0}_{1}", stock.CombiId, stock.MarketNo + stock.ReportCode)];
                        // Errors take priority over risk blocks. A stock with no error row of its
                        // own is marked -1, because another stock in the basket failed.
                        if (instrategyNumber != 0)
                        {
                            crossbus_ins_dealdetail tempout = paramOut.CrossbusInsDealdetail.Find(tempEnable => tempEnable.InsStockId == index);

                            tempResult.ErrorNo = tempout == null ? -1 : tempout.ErrorNo;
                            tempResult.ErrorInfo = tempout == null ? "同篮子其他证券指令下达失败，未下达策略" : tempout.ErrorInfo;
                            tempResult.Result = tempout == null ? string.Empty : ResultStatus.失败;
                            tempResult.SuccStatus = tempout == null ? SuccStatus.None : SuccStatus.Fail;
                        }
                        else if (instwarnCount != 0)
                        {
                            crossbus_insriskdetail tempWarn = paramOut.CrossbusInsriskdetail.Find(tempEnable => tempEnable.InsStockId == index);

                            // Only WarnOperation 2 counts as a block; a stock without a blocking
                            // row is marked -1 because its basket is withheld, and the rule id
                            // stands in as the error number of a blocked stock.
                            tempResult.ErrorNo = tempWarn == null || tempWarn.WarnOperation != 2 ? -1 : tempWarn.RuleId;
                            tempResult.ErrorInfo = tempWarn == null || tempWarn.WarnOperation != 2 ? "同篮子其他证券被风控拦截，未下达策略" : getRuleDitelInfo(tempWarn);
                            tempResult.Result = tempWarn == null || tempWarn.WarnOperation != 2 ? string.Empty : ResultStatus.失败;
                            tempResult.SuccStatus = tempWarn == null || tempWarn.WarnOperation != 2 ? SuccStatus.None : SuccStatus.Fail;
                        }
                        else
                        {
                            // A clean basket resets the row to ErrorNo 0. Result and SuccStatus
                            // set here are interim, because convertResult recomputes both from
                            // ErrorNo.
                            tempResult.ErrorNo = 0;
                            tempResult.ErrorInfo = string.Empty;
                            tempResult.Result = string.Empty;
                            tempResult.SuccStatus = SuccStatus.None;
                        }

                        tempResult.InsStockId = index;
                        // The first detail row's InsId is used as the basket's instruction id. It
                        // is copied onto the row, the stock and the batch, and
                        // converToStrategyParamIn later reads the batch copy as scheme.InsId.
                        tempResult.InsId = paramOut.CrossbusInsDealdetail[0].InsId;
                        stock.InsId = paramOut.CrossbusInsDealdetail[0].InsId;
                        stock.InsStockId = index;
                        temp.InsId = paramOut.CrossbusInsDealdetail[0].InsId;
                    }
                   //如果指令下达成功，记录下
                    if (instrategyNumber == 0 && instwarnCount == 0)
                    {
                        // Only baskets with no error rows and no blocking risk rows go on to
                        // strategy issue.
                        localEntrustDataList.Add(temp);
                    }
                }
                catch (Exception ex)
                {
                    // Every allowed stock of the failing basket gets -1 and the exception text,
                    // and the basket is not recorded.
                    initResult(temp, "指令行情下达程序错误：" + ex.Message, false, -1);
                    BRITEREX.Common.OException oex = new BRITEREX.Common.OException("指令行情下达程序错误", ex, false);
                    // With a callback the loop continues with the next batch. Without one, the
                    // throw skips the remaining batches, the strategy stage and convertResult.
                    if (localAction != null)
                    {
                        localAction(oex);
                    }
                    else
                    {
                        throw oex;
                    }
                }
            }
        }

        /// <summary>
        /// 策略下达
        /// </summary>
        /// <param name="context"></param>
        /// <param name="insEntityList"></param>
        private void strategyOrder(AsyncContext context, List<InsBatchOrderInEntity> insEntityList)
        {
            // Returns without calling the service when no basket passed the instruction stage, so
            // the status stays at 指令下达.
            if (localEntrustDataList.Count <= 0)
            {
                return;
            }

            Dictionary<string, InsOrderStockInEntity> paramInDic = new Dictionary<string, InsOrderStockInEntity>();
            // Builds one scheme per allowed stock of each passing basket. paramInDic maps
            // "{CombiId}_{MarketNo}_{ReportCode}" back to the stock, which is needed to rebuild
            // the result key.
            List<qytccl_scheme_new> listNew = converToStrategyParamIn(localEntrustDataList, ref paramInDic);
            localProcessStatus = OrderProcessStatus.策略下达;
            try
            {
                // The first batch's RiskWarning applies to the whole request.
                LSOUTPUT_组合调仓策略_方案新建 paramOut = localService.BatchConvertOrder(listNew, insEntityList[0].RiskWarning);
                converToResult(paramOut, listNew, paramInDic, ref localDicRelust);
            }
            catch (Exception ex)
            {
                // Any exception marks every sent stock -1, because the single call covers all of
                // them.
                foreach (qytccl_scheme_new paramIn in listNew)
                {
                    InsOrderStockInEntity inEntity = paramInDic[string.Format("{0}_{1}_{2}", paramIn.CombiId, paramIn.MarketNo, paramIn.ReportCode)];
                    PackageTradeResult tempResult = localDicRelust[string.Format("{0}_{1}", paramIn.CombiId, inEntity.MarketNo + inEntity.ReportCode)];
                    tempResult.ErrorNo = -1;
                    tempResult.ErrorInfo = "策略下达网络错误:" + ex.Message;
                }

                // As in insOrder, a null callback makes this throw out of OrderProcess before
                // convertResult runs.
                BRITEREX.Common.OException oex = new BRITEREX.Common.OException("策略下达程序错误", ex, false);
                if (localAction != null)
                {
                    localAction(oex);
                }
                else
                {
                    throw oex;
                }
            }
        }

        /// <summary>
        /// 投资建议下达
        /// </summary>
        /// <param name="context"></param>
        /// <param name="insEntityList"></param>
        private void AdvicestrategyOrder(AsyncContext context, List<InsBatchOrderInEntity> insEntityList)
        {
            // Same flow as strategyOrder, but it calls the investment-advice service and uses its
            // response type.
            if (localEntrustDataList.Count <= 0)
            {
                return;
            }

            Dictionary<string, InsOrderStockInEntity> paramInDic = new Dictionary<string, InsOrderStockInEntity>();
            // Builds the same scheme parameters as the trade path.
            List<qytccl_scheme_new> listNew = converToStrategyParamIn(localEntrustDataList, ref paramInDic);
            localProcessStatus = OrderProcessStatus.策略下达;
            try
            {
                // The response is read by the overload of converToResult that takes the advice
                // response type.
                LSOUTPUT_组合调仓策略_投资建议_方案新建 paramOut = localService.AdviseBatchConvertOrder(listNew, insEntityList[0].RiskWarning);
                converToResult(paramOut, listNew, paramInDic, ref localDicRelust);
            }
            catch (Exception ex)
            {
                // Any exception marks every sent stock -1 with the network error text, as in the
                // trade path.
                foreach (qytccl_scheme_new paramIn in listNew)
                {
                    InsOrderStockInEntity inEntity = paramInDic[string.Format("{0}_{1}_{2}", paramIn.CombiId, paramIn.MarketNo, paramIn.ReportCode)];
                    PackageTradeResult tempResult = localDicRelust[string.Format("{0}_{1}", paramIn.CombiId, inEntity.MarketNo + inEntity.ReportCode)];
                    tempResult.ErrorNo = -1;
                    tempResult.ErrorInfo = "策略下达网络错误:" + ex.Message;
                }

                BRITEREX.Common.OException oex = new BRITEREX.Common.OException("策略下达程序错误", ex, false);
                if (localAction != null)
                {
                    localAction(oex);
                }
                else
                {
                    throw oex;
                }
            }
        }

        /// <summary>
        /// 转换为直接显示结果
        /// </summary>
        private void convertResult()
        {
            // Cleared first, so a run with no rows leaves RelustList empty.
            localRelust.Clear();
            if (localDicRelust.Count == 0)
            {
                return;
            }

            localRelust.AddRange(localDicRelust.Values.ToList());

            List<PackageTradeResult> testList = new List<PackageTradeResult>();

            // GroupBy returns the groups in the order each InsId first appears in the dictionary
            // values, so stocks of one instruction end up together.
            IEnumerable<IGrouping<int, PackageTradeResult>> gorupList = localRelust.GroupBy(temp => temp.InsId);
            foreach (IGrouping<int, PackageTradeResult> item in gorupList)
            {
                List<PackageTradeResult> tempList = item.ToList();
                // Sorting by ErrorNo descending puts higher codes first. For example, rows with 0,
                // 710002 and -1 become 710002, 0, -1; the sort is stable, so equal codes keep
                // their order.
                tempList = tempList.OrderByDescending(p => p.ErrorNo).ToList();
                // This is the single place where Result and SuccStatus are settled. ErrorNo 0
                // becomes 成功, and any other value, including -1, becomes 失败. For the example
                // above, that gives 失败, 成功, 失败.
                tempList.ForEach(temp =>
                {
                    if (temp.ErrorNo == 0)
                    {
                        temp.Result = ResultStatus.成功;
                        temp.SuccStatus = SuccStatus.Success;
                    }
                    else
                    {
                        temp.Result = ResultStatus.失败;
                        temp.SuccStatus = SuccStatus.Fail;
                    }
                });
                testList.AddRange(tempList);
            }

            // The ungrouped copy is replaced by the grouped, sorted list.
            localRelust.Clear();
            localRelust.AddRange(testList);
        }

        /// <summary>
        /// 初始化数据操作结果
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="isEntrust"></param>
        /// <param name="errorInfo"></param>
        private void initResult(InsBatchOrderInEntity temp, string errorInfo, bool isEntrust = false, int errorNo = -1)
        {
            PackageTradeResult tempResult;
            // Applies one error to every allowed stock of a batch, skipping disallowed stocks,
            // which have no row.
            foreach (InsOrderStockInEntity stock in temp.InsStockList)
            {
                if (!stock.AllowOrder)
                {
                    continue;
                }

                // The key matches the one built in resultCreat.
                tempResult = localDicRelust[string.Format("{0}_{1}", stock.CombiId, stock.MarketNo + stock.ReportCode)];
                if (tempResult != null)
                {
                    tempResult.ErrorNo = errorNo;
                    tempResult.ErrorInfo = errorInfo;
                }
            }
        }

        /// <summary>
        /// 转换为后台调仓策略参数
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="paramInDic"></param>
        /// <returns></returns>
        private List<qytccl_scheme_new> converToStrategyParamIn(List<InsBatchOrderInEntity> dataList, ref Dictionary<string, InsOrderStockInEntity> paramInDic)
        {
            // The output order is significant: converToResult pairs the i-th scheme with the i-th
            // row of the service response.
            List<qytccl_scheme_new> listNew = new List<qytccl_scheme_new>();
            qytccl_scheme_new scheme = null;
            foreach (InsBatchOrderInEntity temp in dataList)
            {
                foreach (InsOrderStockInEntity stock in temp.InsStockList)
                {
                    if (!stock.AllowOrder)
                    {
                        continue;
                    }

                    scheme = new qytccl_scheme_new();
                    scheme.FundId = temp.FundId;
                    scheme.AssetId = temp.AssetId;
                    scheme.CombiId = temp.CombiId;
                    scheme.MarketNo = stock.MarketNo;
                    scheme.ReportCode = stock.ReportCode;
                    scheme.EntrustDirection = stock.EntrustDirection;
                    scheme.InvestType = stock.InvestType;
                    scheme.EntrustAmount = stock.EntrusValue;
                    scheme.StockholderId = stock.StockholderId;
                    scheme.TradeSeat = stock.TradeSeat;
                    scheme.BusinessProperty = '0';
                    scheme.EntrustPrice = stock.EntrustPrice;
                    // This is overwritten below with the instruction id stamped on the batch by
                    // insOrder.
                    scheme.InsId = 0;
                    scheme.TradeInterfaceType = temp.TradeInterfaceType;
                    scheme.EntrustBalance = stock.InsBalance;
                    scheme.TriggerType = temp.TriggerType;
                    scheme.TriggerValue = temp.TriggerValue;
                    scheme.OrderArbitrage = temp.OrderArbitrage;
                    scheme.EachFinishedPercent = temp.EachFinishedPercent;
                    scheme.SecondFlagTriggerPercent = temp.SecondFlagTriggerPercent;
                    scheme.EntrustPriceType = stock.EntrustPriceType;
                    scheme.AlgoEntrustPriceType = stock.AlgoEntrustPriceType;
                    scheme.AlgoEntrustPriceInterval = temp.StockPriceInterval;
                    scheme.LimitPriceType = temp.LimitPriceType;
                    // '0' sends 0, '3' sends the stock's absolute LimitPrice, and '1' or '2' send
                    // its LimitPriceRatio. Any other type leaves LimitPrice unset.
                    if (scheme.LimitPriceType == '0')
                    {
                        scheme.LimitPrice = 0D;
                    }
                    else if (scheme.LimitPriceType == '3')
                    {
                        scheme.LimitPrice = stock.LimitPrice;
                    }
                    else if (scheme.LimitPriceType == '1' || scheme.LimitPriceType == '2')
                    {
                        scheme.LimitPrice = stock.LimitPriceRatio;
                    }
                    // temp.InsId comes from the first detail row of the basket's instruction
                    // response.
                    scheme.InsId = temp.InsId;
                    scheme.ReentrustTimeEx = temp.ReentrustTimeEx;
                    scheme.EntrustIntervalEx = temp.EntrustIntervalEx;
                    scheme.SchemeType = temp.SchemeType;
                    // RunFlag is '1' only when EntrustTime is 2, and '0' otherwise.
                    scheme.RunFlag = temp.EntrustTime == 2 ? '1' : '0';
                    // A nonzero UpDownLimit turns on the control flag and passes the limit as
                    // RiseFallRatio. Otherwise the flag is '0' and RiseFallRatio is not set.
                    if (temp.UpDownLimit != 0D)
                    {
                        scheme.PlmtControlFlag = '1';
                        scheme.RiseFallRatio = temp.UpDownLimit;
                    }
                    else
                    {
                        scheme.PlmtControlFlag = '0';
                    }

                    scheme.OpensetRateLimit = temp.GapRatio;

                    listNew.Add(scheme);
                    // The key uses the batch's CombiId, while result rows use the stock's CombiId.
                    // The later lookups rebuild the result key from the scheme's CombiId, so the
                    // two must be equal.
                    paramInDic[string.Format("{0}_{1}_{2}", temp.CombiId, stock.MarketNo, stock.ReportCode)] = stock;
                }
            }

            return listNew;
        }

        /// <summary>
        /// 转换成为直接显示
        /// </summary>
        /// <param name="paramOut"></param>
        /// <param name="paramIn"></param>
        /// <param name="paramInDic"></param>
        /// <param name="result"></param>
        private void converToResult(LSOUTPUT_组合调仓策略_方案新建 paramOut, List<qytccl_scheme_new> paramIn, Dictionary<string, InsOrderStockInEntity> paramInDic, ref Dictionary<string, PackageTradeResult> result)
        {
            //服务错误
            if (paramOut == null || paramOut.ErrorNo != 0)
            {
                // A null response or a nonzero overall ErrorNo applies to every scheme. A null
                // response gives -1 with a network error text, and an error response copies the
                // service's error number and text onto each stock.
                foreach (qytccl_scheme_new tempIn in paramIn)
                {
                    InsOrderStockInEntity inEntity = paramInDic[string.Format("{0}_{1}_{2}", tempIn.CombiId, tempIn.MarketNo, tempIn.ReportCode)];
                    PackageTradeResult tempResult = result[string.Format("{0}_{1}", tempIn.CombiId, inEntity.MarketNo + inEntity.ReportCode)];
                    if (paramOut == null)
                    {
                        tempResult.ErrorNo = -1;
                        tempResult.ErrorInfo = "策略下达网络错误";
                    }
                    else
                    {
                        tempResult.ErrorNo = paramOut.ErrorNo;
                        tempResult.ErrorInfo = paramOut.ErrorInfo;
                    }
                }
                return;
            }

            // Rows are matched by position, so the response must list at least one detail row per
            // scheme, in request order.
            for (int i = 0; i < paramIn.Count; i++)
            {
                qytccl_scheme_newretdetail retDetail = paramOut.QytcclSchemeNewretdetail[i];
                qytccl_scheme_new tempIn = paramIn[i];
                InsOrderStockInEntity inEntity = paramInDic[string.Format("{0}_{1}_{2}", tempIn.CombiId, tempIn.MarketNo, tempIn.ReportCode)];
                PackageTradeResult tempResult = result[string.Format("{0}_{1}", tempIn.CombiId, inEntity.MarketNo + inEntity.ReportCode)];
                tempResult.ErrorNo = retDetail.ErrorNo;
                tempResult.ErrorInfo = retDetail.ErrorInfo;
                if (retDetail.ErrorNo != 0)
                {
                    // For a failed stock, this finds the first risk row with the same report code
                    // whose market number maps through the cached dictionary to the same market
                    // name as the row.
                    qyclpub_riskreturndetail tempRuleReturn = paramOut.QyclpubRiskreturndetail.Find(p => p.ReportCode == tempResult.StockCode && (BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().Dictionary.GetPK(610400, p.MarketNo.ToString(), false).SubDicName == tempResult.InsMarketNo));
                    if (tempRuleReturn != null)
                    {
                        // The risk text replaces the service's error text rather than appending to
                        // it, and ends with a newline.
                        tempResult.ErrorInfo = string.Format("风控拦截明细：{0}{1}", getRuleDitelInfo(tempRuleReturn), Environment.NewLine);
                    }
                }
            }
        }

        /// <summary>
        /// 转换为直接显示
        /// </summary>
        /// <param name="paramOut"></param>
        /// <param name="paramIn"></param>
        /// <param name="paramInDic"></param>
        /// <param name="result"></param>
        private void converToResult(LSOUTPUT_组合调仓策略_投资建议_方案新建 paramOut, List<qytccl_scheme_new> paramIn, Dictionary<string, InsOrderStockInEntity> paramInDic, ref Dictionary<string, PackageTradeResult> result)
        {
            //服务错误
            if (paramOut == null || paramOut.ErrorNo != 0)
            {
                // Same handling as the trade overload: a null response gives -1 and the network
                // error text, and an error response copies its number and text.
                foreach (qytccl_scheme_new tempIn in paramIn)
                {
                    InsOrderStockInEntity inEntity = paramInDic[string.Format("{0}_{1}_{2}", tempIn.CombiId, tempIn.MarketNo, tempIn.ReportCode)];
                    PackageTradeResult tempResult = result[string.Format("{0}_{1}", tempIn.CombiId, inEntity.MarketNo + inEntity.ReportCode)];
                    if (paramOut == null)
                    {
                        tempResult.ErrorNo = -1;
                        tempResult.ErrorInfo = "策略下达网络错误";
                    }
                    else
                    {
                        tempResult.ErrorNo = paramOut.ErrorNo;
                        tempResult.ErrorInfo = paramOut.ErrorInfo;
                    }
                }
                return;
            }

            // As in the trade overload, detail rows are paired with schemes by index.
            for (int i = 0; i < paramIn.Count; i++)
            {
                // The advice response carries its per-scheme results in a differently typed list.
                qytccl_scheme_adviseretdet retDetail = paramOut.QytcclSchemeAdviseretdet[i];
                qytccl_scheme_new tempIn = paramIn[i];
                InsOrderStockInEntity inEntity = paramInDic[string.Format("{0}_{1}_{2}", tempIn.CombiId, tempIn.MarketNo, tempIn.ReportCode)];
                PackageTradeResult tempResult = result[string.Format("{0}_{1}", tempIn.CombiId, inEntity.MarketNo + inEntity.ReportCode)];
                tempResult.ErrorNo = retDetail.ErrorNo;
                tempResult.ErrorInfo = retDetail.ErrorInfo;
                if (retDetail.ErrorNo != 0)
                {
                    // Same risk-row lookup as the trade overload, matched by report code and the
                    // market name mapped from the cached dictionary.
                    qyclpub_riskreturndetail tempRuleReturn = paramOut.QyclpubRiskreturndetail.Find(p => p.ReportCode == tempResult.StockCode && (BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().Dictionary.GetPK(610400, p.MarketNo.ToString(), false).SubDicName == tempResult.InsMarketNo));
                    if (tempRuleReturn != null)
                    {
                        tempResult.ErrorInfo = string.Format("风控拦截明细：{0}{1}", getRuleDitelInfo(tempRuleReturn), Environment.NewLine);
                    }
                }
            }
        }

        /// <summary>
        /// 将police中一条检查结果组装为string
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        private string getRuleDitelInfo(qyclpub_riskreturndetail rule)
        {
            // Values 1 to 4 choose a comparison word, and any other value leaves the condition
            // empty.
            int direction = Convert.ToInt32(rule.CompareDirection);
            string conditionStr = string.Empty;
            switch (direction)
            {
                case 1: conditionStr = "大于"; break;
                case 2: conditionStr = "等于"; break;
                case 3: conditionStr = "小于"; break;
                case 4: conditionStr = "不等于"; break;
                default: break;
            }
            // The format uses RuleId as {0}, RuleSummary as {1}, CalcValue as {2}, the comparison
            // word as {3} and SetValue as {4}. For example, RuleId 15, summary S, calc 0.3,
            // direction 1 and set 0.2 give " 规则15-S：规则值为[0.2],计算值[0.3],风控拦截设置[S大于0.2]".
            return string.Format(" 规则{0:d}-{1}：规则值为[{4}],计算值[{2}],风控拦截设置[{1}{3}{4}]", rule.RuleId, rule.RuleSummary, rule.CalcValue, conditionStr, rule.SetValue);
        }

        /// <summary>
        /// Builds the same text from an instruction-stage risk row; insOrder calls it for a stock
        /// whose row has WarnOperation 2.
        /// </summary>
        private string getRuleDitelInfo(crossbus_insriskdetail rule)
        {
            int direction = Convert.ToInt32(rule.CompareDirection);
            string conditionStr = string.Empty;
            switch (direction)
            {
                case 1: conditionStr = "大于"; break;
                case 2: conditionStr = "等于"; break;
                case 3: conditionStr = "小于"; break;
                case 4: conditionStr = "不等于"; break;
                default: break;
            }
            // The format and placeholder order are the same as in the other overload, so both
            // stages show blocks in one form.
            return string.Format(" 规则{0:d}-{1}：规则值为[{4}],计算值[{2}],风控拦截设置[{1}{3}{4}]", rule.RuleId, rule.RuleSummary, rule.CalcValue, conditionStr, rule.SetValue);
        }
    }
}
