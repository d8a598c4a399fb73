/*
 * Cancels investment advice and instruction rows for a batch-convert panel on a background worker
 * and hands the per-row results back to the view. The explicit interface methods pass work to an
 * AsyncManager that runs cancelByEntrustNew, cancelByInsNew or refreshData. A running cancel is
 * stopped before a new one of the same kind starts, while a refresh request is ignored if a
 * refresh is already running. The cancel workers pick a 沪深 or 港股通 service call from the market
 * number of the first row. They then map the service reply onto the grid rows in showDataList and
 * push the list to ShowCancelResult through CallView; exceptions are wrapped in OException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.Service.EQ;
using BRITEREX.TaskWF;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;
using BRITEREX.GlobalContext;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class PackageAdviseDetailPanlePresenter : IPackageAdviseDetailPanelPresenter
    {
        /// <summary>
        /// Target of every CallView marshal; results and the cursor reset reach the panel only
        /// through it.
        /// </summary>
        private IPackageAdviseDetailPanel localView;
        /// <summary>
        /// One service instance per presenter; every cancel call goes through it.
        /// </summary>
        private PackageAdviseDetailService localService;

        /// <summary>
        /// Built with the view's FailHanlder and keyed by worker delegate, so IsRunning, StopInvoke
        /// and BeginInvoke must use the same method group and generic argument list.
        /// </summary>
        private AsyncManager localAsync;

        public PackageAdviseDetailPanlePresenter(IPackageAdviseDetailPanel view)
        {
            this.localView = view;
            this.localService = new PackageAdviseDetailService();

            this.localAsync = new AsyncManager(this.localView.FailHanlder);
        }

        #region IPackageAdviseDetailPanelPresenter 成员

        /// <summary>
        /// Stop-then-begin means a second cancel request replaces the one in flight rather than
        /// running beside it. Results from the stopped run should therefore not be relied on.
        /// </summary>
        void IPackageAdviseDetailPanelPresenter.AdviseCancelByEntrust(List<PackageAdviseDetailModel> dataList, List<IPackageAdviseModel> showDataList, BatchConvertOrderMode orderMode)
        {
            if (this.localAsync.IsRunning<List<PackageAdviseDetailModel>, List<IPackageAdviseModel>, BatchConvertOrderMode>(this.cancelByEntrustNew))
            {
                this.localAsync.StopInvoke<List<PackageAdviseDetailModel>, List<IPackageAdviseModel>, BatchConvertOrderMode>(this.cancelByEntrustNew);
            }

            this.localAsync.BeginInvoke(this.cancelByEntrustNew, dataList, showDataList, orderMode);
        }

        /// <summary>
        /// Same replace-the-running-job rule as the entrust cancel, but applied to the instruction
        /// worker with its own generic signature.
        /// </summary>
        void IPackageAdviseDetailPanelPresenter.AdviseCancelByIns(List<IPackageAdviseModel> dataList, bool isCancelAdvise, List<IPackageAdviseModel> showDataList)
        {
            if (this.localAsync.IsRunning<List<IPackageAdviseModel>, bool, List<IPackageAdviseModel>>(this.cancelByInsNew))
            {
                this.localAsync.StopInvoke<List<IPackageAdviseModel>, bool, List<IPackageAdviseModel>>(this.cancelByInsNew);
            }

            this.localAsync.BeginInvoke(this.cancelByInsNew, dataList, isCancelAdvise, showDataList);
        }

        /// <summary>
        /// Unlike the cancels, a refresh already in flight absorbs a new request instead of being
        /// restarted.
        /// </summary>
        void IPackageAdviseDetailPanelPresenter.RefreshData()
        {
            if (this.localAsync.IsRunning(this.refreshData))
            { return; }
            this.localAsync.BeginInvoke(this.refreshData);
        }

        #endregion

        #region 委托撤单
        private void cancelByEntrust(AsyncContext context, List<PackageAdviseDetailModel> dataList, List<IPackageAdviseModel> showDataList)
        {
            try
            {
                // 撤单返回值
                LSOUTPUT_沪深公共_按委托序号撤单 result = this.localService.AdviseCancelByEntrust(dataList);
                List<AdviseCancelResult> list = new List<AdviseCancelResult>();

                DoPackageAdviseModel(dataList, showDataList, result, list);

                DoAdviseCancelResult(list);

                //回显
                this.localAsync.CallView<List<AdviseCancelResult>>(this.localView.ShowCancelResult, list);

            }
            catch (Exception ex)
            {
                throw new OException(ErrorCode_TORREBEX.cancelAdviceErr, ex, true);
            }
        }

        /// <summary>
        /// The whole batch is routed by the market of dataList[0] only. If the first row's MarketNo
        /// is 沪港通 or 深港通, every row goes to HsAdviseCancelByEntrustHKT, even if later rows belong
        /// to another market. An empty list falls through to the 沪深 call.
        /// </summary>
        private void cancelByEntrustNew(AsyncContext context, List<PackageAdviseDetailModel> dataList, List<IPackageAdviseModel> showDataList, BatchConvertOrderMode orderMode)
        {
            try
            {
                if (dataList.Count > 0)
                {
                    if (dataList[0].MarketNo == (int)EMarketNo.沪港通 || dataList[0].MarketNo == (int)EMarketNo.深港通)
                    {
                        // 港股通 投资建议撤单返回值
                        LSOUTPUT_港股通投资建议_港股通投资建议撤销 hktResult = this.localService.HsAdviseCancelByEntrustHKT(dataList);
                        List<AdviseCancelResult> hktList = new List<AdviseCancelResult>();

                        DoPackageAdviseModelHKT(dataList, showDataList, hktResult, hktList);

                        DoAdviseCancelResult(hktList);

                        //回显
                        this.localAsync.CallView<List<AdviseCancelResult>>(this.localView.ShowCancelResult, hktList);

                        // Returning here keeps the 沪深 cancel from also being sent for a batch
                        // already cancelled through the 港股通 call.
                        return;
                    }
                }

                // 沪深 投资建议撤单返回值
                LSOUTPUT_沪深公共_按投资建议序号撤销 result = this.localService.HsAdviseCancelByEntrust(dataList);
                List<AdviseCancelResult> list = new List<AdviseCancelResult>();

                // Builds results first, then lets DoAdviseCancelResult roll child failures into
                // group rows; the rollup needs the full list, so the order matters.
                DoPackageAdviseModel(dataList, showDataList, result, list);

                DoAdviseCancelResult(list);

                //回显
                this.localAsync.CallView<List<AdviseCancelResult>>(this.localView.ShowCancelResult, list);
            }
            catch (Exception ex)
            {
                // The error code follows orderMode: Advise gives cancelAdviceErr, anything else
                // gives cancelInsErr. Only ex.Message is carried into the OException, not the
                // exception itself.
                throw new OException(orderMode == BatchConvertOrderMode.Advise ? ErrorCode_TORREBEX.cancelAdviceErr : ErrorCode_TORREBEX.cancelInsErr, ex.Message, true);
            }
        } 
        #endregion

        #region Get 投资建议 单个撤单 返回值

        /// <summary>
        /// 组装市场类型对应的撤单返回值
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="showDataList"></param>
        /// <param name="result"></param>
        /// <param name="list"></param>
        private static void DoPackageAdviseModel(List<PackageAdviseDetailModel> dataList, 
            List<IPackageAdviseModel> showDataList, 
            LSOUTPUT_沪深公共_按委托序号撤单 result, 
            List<AdviseCancelResult> list)
        {
            //撤单成功仓位集合, 从grid中获取
            foreach (var tempData in dataList)
            {
                if (!list.Exists(temp => temp.AdviseId == tempData.AdviseId))
                {
                    List<IPackageAdviseModel> tempGridList = showDataList.FindAll(temp => temp.AdviseId == tempData.AdviseId);
                    foreach (var adviseTemp in tempGridList)
                    {
                        if (adviseTemp is PackageAdviseDetailModel)
                        {
                            // 匹配 撤单结果
                            qypub_osecupubcanentreturn returnItem = result.ErrorNo != 0 ? null : result.QypubOsecupubcanentreturn.Find(temp => temp.EntrustSerialNo == ((PackageAdviseDetailModel)adviseTemp).AdviseStockCache.EntrustSerialNo);

                            if (returnItem != null || result.ErrorNo != 0)
                            {
                                AdviseCancelResult resultItem = new AdviseCancelResult(adviseTemp);

                                resultItem.ErrorNo = returnItem == null ? result.ErrorNo : returnItem.ErrorNo;
                                resultItem.ErrorInfo = returnItem == null ? result.ErrorInfo : returnItem.ErrorInfo;

                                resultItem.SuccStatus = resultItem.ErrorNo == 0 ? SuccStatus.Succ : SuccStatus.Fail;

                                list.Add(resultItem);
                            }
                        }
                        else if (adviseTemp is PackageAdviseGroupModel)
                        {
                            //创建错误信息对象
                            AdviseCancelResult resultRow = new AdviseCancelResult(adviseTemp);

                            if (result.ErrorNo != 0)
                            {
                                resultRow.ErrorNo = result.ErrorNo;
                                resultRow.ErrorInfo = result.ErrorInfo;
                                resultRow.SuccStatus = SuccStatus.Fail;
                            }
                            else
                            {
                                resultRow.ErrorNo = result.ErrorNo;
                                resultRow.ErrorInfo = result.ErrorInfo;
                                resultRow.SuccStatus = SuccStatus.Succ;
                            }

                            //添加到结果集对象中
                            list.Add(resultRow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 组装市场类型对应的撤单返回值
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="showDataList"></param>
        /// <param name="result"></param>
        /// <param name="list"></param>
        private static void DoPackageAdviseModel(List<PackageAdviseDetailModel> dataList, 
            List<IPackageAdviseModel> showDataList, 
            LSOUTPUT_沪深公共_按投资建议序号撤销 result, 
            List<AdviseCancelResult> list)
        {
            //撤单成功仓位集合, 从grid中获取
            foreach (var tempData in dataList)
            {
                // Skips an AdviseId whose rows are already in the result list, so selecting
                // several details of one advice yields a single set of result rows.
                if (!list.Exists(temp => temp.AdviseId == tempData.AdviseId))
                {
                    // Pulls every grid row sharing the AdviseId, group row and all details. The
                    // results therefore cover the whole advice, not just the rows passed in
                    // dataList.
                    List<IPackageAdviseModel> tempGridList = showDataList.FindAll(temp => temp.AdviseId == tempData.AdviseId);
                    foreach (var adviseTemp in tempGridList)
                    {
                        if (adviseTemp is PackageAdviseDetailModel)
                        {
                            // 匹配 撤单结果
                            hspub_advisecancelreturn returnItem = result.ErrorNo != 0 ? null : result.HspubAdvisecancelreturn.Find(temp => temp.EntrustSerialNo == ((PackageAdviseDetailModel)adviseTemp).AdviseStockCache.EntrustSerialNo);

                            // On a successful call, a detail with no matching return item gets no
                            // result row. Example: if the reply holds serials 1001 and 1002 and
                            // the grid has 1001, 1002 and 1003, then 1003 is left out.
                            if (returnItem != null || result.ErrorNo != 0)
                            {
                                AdviseCancelResult resultItem = new AdviseCancelResult(adviseTemp);

                                resultItem.ErrorNo = returnItem == null ? result.ErrorNo : returnItem.ErrorNo;
                                resultItem.ErrorInfo = returnItem == null ? result.ErrorInfo : returnItem.ErrorInfo;

                                // Status follows whichever ErrorNo was chosen above, so a per-row
                                // error inside a successful call still shows as Fail.
                                resultItem.SuccStatus = resultItem.ErrorNo == 0 ? SuccStatus.Succ : SuccStatus.Fail;

                                list.Add(resultItem);
                            }
                        }
                        else if (adviseTemp is PackageAdviseGroupModel)
                        {
                            //创建错误信息对象
                            AdviseCancelResult resultRow = new AdviseCancelResult(adviseTemp);

                            // The group row reflects only the call-level outcome here;
                            // DoAdviseCancelResult later downgrades it if any of its children
                            // failed.
                            if (result.ErrorNo != 0)
                            {
                                resultRow.ErrorNo = result.ErrorNo;
                                resultRow.ErrorInfo = result.ErrorInfo;
                                resultRow.SuccStatus = SuccStatus.Fail;
                            }
                            else
                            {
                                resultRow.ErrorNo = result.ErrorNo;
                                resultRow.ErrorInfo = result.ErrorInfo;
                                resultRow.SuccStatus = SuccStatus.Succ;
                            }

                            //添加到结果集对象中
                            list.Add(resultRow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 组装市场类型对应的撤单返回值
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="showDataList"></param>
        /// <param name="result"></param>
        /// <param name="list"></param>
        private static void DoPackageAdviseModelHKT(List<PackageAdviseDetailModel> dataList,
            List<IPackageAdviseModel> showDataList,
            LSOUTPUT_港股通投资建议_港股通投资建议撤销 result,
            List<AdviseCancelResult> list)
        {
            //撤单成功仓位集合, 从grid中获取
            foreach (var tempData in dataList)
            {
                // Same matching rules as the 沪深 overload, but return items come from
                // HkadvSparamCancelout.
                if (!list.Exists(temp => temp.AdviseId == tempData.AdviseId))
                {
                    List<IPackageAdviseModel> tempGridList = showDataList.FindAll(temp => temp.AdviseId == tempData.AdviseId);
                    foreach (var adviseTemp in tempGridList)
                    {
                        if (adviseTemp is PackageAdviseDetailModel)
                        {
                            // 匹配 撤单结果
                            hkadv_sparam_cancelout returnItem = result.ErrorNo != 0 ? null : result.HkadvSparamCancelout.Find(temp => temp.EntrustSerialNo == ((PackageAdviseDetailModel)adviseTemp).AdviseStockCache.EntrustSerialNo);

                            if (returnItem != null || result.ErrorNo != 0)
                            {
                                AdviseCancelResult resultItem = new AdviseCancelResult(adviseTemp);

                                resultItem.ErrorNo = returnItem == null ? result.ErrorNo : returnItem.ErrorNo;
                                resultItem.ErrorInfo = returnItem == null ? result.ErrorInfo : returnItem.ErrorInfo;

                                resultItem.SuccStatus = resultItem.ErrorNo == 0 ? SuccStatus.Succ : SuccStatus.Fail;

                                list.Add(resultItem);
                            }
                        }
                        else if (adviseTemp is PackageAdviseGroupModel)
                        {
                            //创建错误信息对象
                            AdviseCancelResult resultRow = new AdviseCancelResult(adviseTemp);

                            // Group status mirrors the call-level ErrorNo; both branches copy
                            // ErrorNo and ErrorInfo unchanged.
                            if (result.ErrorNo != 0)
                            {
                                resultRow.ErrorNo = result.ErrorNo;
                                resultRow.ErrorInfo = result.ErrorInfo;
                                resultRow.SuccStatus = SuccStatus.Fail;
                            }
                            else
                            {
                                resultRow.ErrorNo = result.ErrorNo;
                                resultRow.ErrorInfo = result.ErrorInfo;
                                resultRow.SuccStatus = SuccStatus.Succ;
                            }

                            //添加到结果集对象中
                            list.Add(resultRow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 显示统计信息
        /// </summary>
        /// <param name="list"></param>
        private static void DoAdviseCancelResult(List<AdviseCancelResult> list)
        {
            // Children are found by ParentId equal to the group's KeyId, counting only children
            // present in this list. Example: a group with 3 children, 1 of them failed, gets
            // ReportCode "(3)", ErrorNo -1, SuccStatus Two and ErrorInfo "出错(1)". If all 3 failed,
            // SuccStatus becomes Fail instead.
            foreach (var cancelResult in list)
            {
                if (cancelResult.IsGroupRow())
                {
                    // 组的总个数
                    int count = list.Count(temp => temp.ParentId == cancelResult.KeyId);

                    cancelResult.ReportCode = string.Format("({0})", count);

                    // 失败个数
                    int failCount = list.Count(temp => temp.ParentId == cancelResult.KeyId && temp.ErrorNo != 0);
                    // Only a group that itself reported success is overwritten, so a group already
                    // carrying a call-level error keeps its own error number and text.
                    if (cancelResult.ErrorNo == 0 && failCount != 0)
                    {
                        cancelResult.ErrorNo = -1;
                        cancelResult.SuccStatus = failCount == count ? SuccStatus.Fail : SuccStatus.Two;

                        cancelResult.ErrorInfo = string.Format(@"出错({0})", failCount);
                    }
                }
            }
        } 
        #endregion

        #region Get 投资指令 单个撤单 返回值
        private void cancelByIns(AsyncContext context, List<IPackageAdviseModel> dataList, bool isCancelAdvise, List<IPackageAdviseModel> showDataList)
        {

        }

        /// <summary>
        /// The market is read from the client cache's AdviseStock entries for the first row's
        /// AdviseId. A null or empty dataList, or no cached stock, leaves isHongKongMarket false
        /// and sends the batch to the 沪深 call.
        /// </summary>
        private void cancelByInsNew(AsyncContext context, List<IPackageAdviseModel> dataList, bool isCancelAdvise, List<IPackageAdviseModel> showDataList)
        {
            try
            {
                bool isHongKongMarket = false;    // 是否是香港市场
                if (dataList != null && dataList.Count > 0)
                {
                    List<IAdviseStockCache> adviseStockCaches = GContext.Get<IClientCacheReader>().AdviseStock.Get1(dataList[0].AdviseId);
                    if (adviseStockCaches != null && adviseStockCaches.Count > 0)
                    {
                        isHongKongMarket = (adviseStockCaches[0].MarketNo == (int)EMarketNo.沪港通 || adviseStockCaches[0].MarketNo == (int)EMarketNo.深港通);
                    }
                }

                if (isHongKongMarket)
                {
                    // 撤销指令
                    LSOUTPUT_港股通指令_港股通指令批量撤销 hktResutlTable = this.localService.AdviseCancelByInsHKT(dataList, isCancelAdvise);

                    List<AdviseCancelResult> hktList = new List<AdviseCancelResult>();
                    // Each returned instruction result is applied to every grid row with the same
                    // InsId, AdviseRelateType AdviseMemo and AdviseType Ins. Grid rows matching no
                    // returned InsId get no result.
                    foreach (var resutlRow in hktResutlTable.HkinsInscancelresult)
                    {
                        // 获取当前投资指令关联的仓位
                        List<IPackageAdviseModel> gridList = showDataList.FindAll(temp => temp.AdviseCache.InsId == resutlRow.InsId
                            && temp.AdviseCache.AdviseRelateType == (int)EAdviseRelateType.AdviseMemo
                            && temp.AdviseType == (int)EAdviseType.Ins);
                        // No group rollup runs on this path, so group counts and 出错 summaries are
                        // not produced for instruction cancels.
                        foreach (var temp in gridList)
                        {
                            AdviseCancelResult tempClear = new AdviseCancelResult(temp);

                            tempClear.ErrorNo = resutlRow.ErrorNo;
                            tempClear.SuccStatus = resutlRow.ErrorNo == 0 ? SuccStatus.Succ : SuccStatus.Fail;
                            tempClear.ErrorInfo = resutlRow.ErrorInfo;

                            hktList.Add(tempClear);
                        }
                    }

                    //回显
                    this.localAsync.CallView<List<AdviseCancelResult>>(this.localView.ShowCancelResult, hktList);
                }
                else
                {
                    // The 沪深 branch applies the same InsId matching and result copying as the 港股通
                    // branch, against HspubOpubinscancelreturn.
                    LSOUTPUT_沪深公共_沪深竞价指令批量撤销 resutlTable = this.localService.AdviseCancelByIns(dataList, isCancelAdvise);
                    List<AdviseCancelResult> list = new List<AdviseCancelResult>();
                    foreach (var resutlRow in resutlTable.HspubOpubinscancelreturn)
                    {
                        // 获取当前投资指令关联的仓位
                        List<IPackageAdviseModel> gridList = showDataList.FindAll(temp => temp.AdviseCache.InsId == resutlRow.InsId
                            && temp.AdviseCache.AdviseRelateType == (int)EAdviseRelateType.AdviseMemo
                            && temp.AdviseType == (int)EAdviseType.Ins);
                        foreach (var temp in gridList)
                        {
                            AdviseCancelResult tempClear = new AdviseCancelResult(temp);

                            tempClear.ErrorNo = resutlRow.ErrorNo;
                            tempClear.SuccStatus = resutlRow.ErrorNo == 0 ? SuccStatus.Succ : SuccStatus.Fail;
                            tempClear.ErrorInfo = resutlRow.ErrorInfo;

                            list.Add(tempClear);
                        }
                    }

                    //回显
                    this.localAsync.CallView<List<AdviseCancelResult>>(this.localView.ShowCancelResult, list);
                }
            }
            catch (Exception ex)
            {
                // The error code is cancelAdviceErr whatever isCancelAdvise says, and the original
                // exception is kept as the inner exception.
                throw new OException(ErrorCode_TORREBEX.cancelAdviceErr, ex, true);
            }
        }
        #endregion

        #region view

        /// <summary>
        /// Reloads the Advise cache and then the AdviseStock cache from the server through their
        /// ICacheInfo casts.
        /// </summary>
        private void refreshData(AsyncContext context)
        {
            try
            {
                ((ICacheInfo)GContext.Get<IClientCacheReader>().Advise).RefreshFromServer();
                ((ICacheInfo)GContext.Get<IClientCacheReader>().AdviseStock).RefreshFromServer();
            }
            finally
            {
                // Running in finally, the cursor is reset to Default even when a refresh throws;
                // the exception then still leaves the worker.
                this.localAsync.CallView<Cursor>(this.localView.ViewCursorSet, Cursors.Default);
            }
        }
        #endregion
    }
}
