/*
 * Drives the package stock detail panel from background work. It refreshes two client caches from
 * the server, and it sends confirmed entrust rows to the service either as basket entrust orders
 * or as basket investment-advice entrust orders, depending on the order mode. Requests from the
 * view run through one AsyncManager, and results, cursor changes and failures go back to the view
 * through CallView. Entrust rows are split into groups and each group is sent as one service call.
 * Every input row yields one result row, so the view receives one combined list after all groups
 * are processed.
 */
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Service;
using BRITEREX.Service.EQ;
using BRITEREX.TaskWF;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// The presenter interface is implemented explicitly, so RefreshData and EntrustOrder can only
    /// be reached through an IPackageStockDetailPresenter reference.
    /// </summary>
    public class PackageStockDetailPanelPresenter : IPackageStockDetailPresenter
    {
        /// <summary>
        /// Passed to HelperClass.RandomGroup with every entrust list; each group it returns becomes
        /// one service call.
        /// </summary>
        private const int MAX_COUNT = 800;

        /// <summary>
        /// All three are set once in the constructor and shared by the worker methods; the async
        /// manager is built with the view's FailHanlder.
        /// </summary>
        private IPackageStockDetailPanel localView = null;
        private AsyncManager localAsync = null;
        private PackageStockDetailService localService = null;

        /// <summary>
        /// Defaults to BatchConvertOrderMode.Trade, so orders go through BasketEntrustOrder.
        /// </summary>
        public PackageStockDetailPanelPresenter(IPackageStockDetailPanel view)
            : this(view, BatchConvertOrderMode.Trade)
        {
        }

        public PackageStockDetailPanelPresenter(IPackageStockDetailPanel view, BatchConvertOrderMode orderMode)
        {
            localView = view;
            localAsync = new AsyncManager(localView.FailHanlder);
            // The service keeps the order mode, and EntrustOrder reads it back through OrderMode
            // to choose the worker.
            localService = new PackageStockDetailService(orderMode);
        }


        #region IPackageStockDetailPresenter Members

        void IPackageStockDetailPresenter.RefreshData()
        {
            // A refresh already in progress is left alone, and the new request is dropped rather
            // than queued.
            if (localAsync.IsRunning(refreshData)) return;
            localAsync.BeginInvoke(refreshData);
        }

        void IPackageStockDetailPresenter.EntrustOrder(List<PackageSotckDetailEntrustConfirm> list)
        {
            // Trade mode uses the plain basket entrust; every other mode uses the
            // investment-advice entrust.
            if (localService.OrderMode == BatchConvertOrderMode.Trade)
            {
                // Unlike a refresh, a running entrust of the same kind is asked to stop before the
                // new list is started.
                if (localAsync.IsRunning<List<PackageSotckDetailEntrustConfirm>>(entrustOrder))
                    localAsync.StopInvoke<List<PackageSotckDetailEntrustConfirm>>(entrustOrder);
                localAsync.BeginInvoke<List<PackageSotckDetailEntrustConfirm>>(entrustOrder, list);
            }
            else
            {
                if (localAsync.IsRunning<List<PackageSotckDetailEntrustConfirm>>(AdviceentrustOrder))
                    localAsync.StopInvoke<List<PackageSotckDetailEntrustConfirm>>(AdviceentrustOrder);
                localAsync.BeginInvoke<List<PackageSotckDetailEntrustConfirm>>(AdviceentrustOrder, list);
            }
        }

        #endregion


        #region 线程操作函数

        private void refreshData(AsyncContext context)
        {
            try
            {
                // Refreshes the equity instrument stock cache and then the spot strategy cache; if
                // the first throws, the second is not refreshed.
                IClientCacheReader read = GContext.Get<IClientCacheReader>();
                read.EquityInsStock.RefreshFromServer();
                read.SpotStrategy.RefreshFromServer();
            }
            catch (Exception ex)
            {
                // Any refresh failure is wrapped in an OException, with the original as the inner
                // exception, and rethrown out of the worker.
                throw new OException(OMessage.DMTLC10664, ex, false);
            }
            finally
            {
                // Runs whether or not the refresh failed, so the view's cursor is set back to
                // Cursors.Default in both cases.
                localAsync.CallView<Cursor>(localView.ViewCursorSet, Cursors.Default);
            }
        }

        private void entrustOrder(AsyncContext context, List<PackageSotckDetailEntrustConfirm> list)
        {
            List<PackageStockDetailEntrustResult> resultList = new List<PackageStockDetailEntrustResult>();
            // Each returned group is sent as its own request, so a failure in one group does not
            // stop the later groups.
            List<List<PackageSotckDetailEntrustConfirm>> resultListList = HelperClass.RandomGroup(list, MAX_COUNT);
            foreach (var d in resultListList)
            {
                try
                {
                    LSOUTPUT_篮子交易_委托下达 result = localService.BasketEntrustOrder(d, false);
                    // A null reply is treated as an error: errorNo becomes -1 and the DMTL9282
                    // message is used. The detail array is never read in that case, because
                    // errorNo is not 0.
                    int errorNo = result == null ? -1 : result.ErrorNo;
                    string errorInfo = result == null ? OMessage.DMTL9282 : result.ErrorInfo;
                    int count = 0;
                    foreach (var j in d)
                    {
                        PackageStockDetailEntrustResult p = new PackageStockDetailEntrustResult();
                        // With errorNo 0, the detail at index count is matched to the input row at
                        // the same position, so the reply details must follow the order of d.
                        // Otherwise the batch error is copied to every row; for example, a group
                        // of 3 rows with ErrorNo 5 yields 3 results with ErrorNo -1 and the
                        // reply's ErrorInfo.
                        p.ErrorNo = errorNo == 0 ? result.HslzEntrustdetail[count].ErrorNo : -1;
                        p.ErrorInfo = errorNo == 0 ? result.HslzEntrustdetail[count].ErrorInfo : errorInfo;
                        p.AssetName = j.AssetName;
                        p.CombiId = j.CombiId;
                        p.CombiName = j.CombiName;
                        p.EntrustAmount = j.EntrustAmount;
                        p.EntrustDirection = j.EntrustDirection;
                        p.EntrustDirectionStr = j.EntrustDirectionStr;
                        // EntrustPrice receives the display string and EntrustPriceValue the
                        // numeric price.
                        p.EntrustPrice = j.EntrustPriceStr;
                        p.EntrustPriceValue = j.EntrustPrice;
                        p.FundName = j.FundName;
                        p.KeyId = j.KeyId;
                        p.MarketName = j.MarketName;
                        p.ParentId = j.ParentId;
                        p.ReportCode = j.ReportCode;
                        p.StockName = j.StockName;
                        resultList.Add(p);
                        count++;
                    }
                }
                catch (Exception ex)
                {
                    // When the call throws, every row in the group still gets a result, marked -1
                    // with the exception message, so the result list keeps one entry per input
                    // row.
                    foreach (var j in d)
                    {
                        PackageStockDetailEntrustResult p = new PackageStockDetailEntrustResult();
                        p.ErrorNo = -1;
                        p.ErrorInfo = OMessage.DMTL9279 + ex.Message;
                        p.AssetName = j.AssetName;
                        p.CombiId = j.CombiId;
                        p.CombiName = j.CombiName;
                        p.EntrustAmount = j.EntrustAmount;
                        p.EntrustDirection = j.EntrustDirection;
                        p.EntrustDirectionStr = j.EntrustDirectionStr;
                        p.EntrustPrice = j.EntrustPriceStr;
                        p.EntrustPriceValue = j.EntrustPrice;
                        p.FundName = j.FundName;
                        p.KeyId = j.KeyId;
                        p.MarketName = j.MarketName;
                        p.ParentId = j.ParentId;
                        p.ReportCode = j.ReportCode;
                        p.StockName = j.StockName;
                        resultList.Add(p);
                    }
                    // The view is notified once per failed group, before the combined results are
                    // shown.
                    localAsync.CallView<OException>(localView.FailHanlder, new OException(OMessage.DMTL9276, ex, false));
                }
            }
            // Shown once, after all groups have been sent, and it includes the rows from failed
            // groups.
            localAsync.CallView<List<PackageStockDetailEntrustResult>>(localView.ShowResult, resultList);
        }

        /// <summary>
        /// Uses the same grouping and result mapping as entrustOrder, but calls
        /// BasketAdviceEntrustOrder and reads per-row outcomes from HslzAdviseEntrustdetailOut.
        /// </summary>
        private void AdviceentrustOrder(AsyncContext context, List<PackageSotckDetailEntrustConfirm> list)
        {
            List<PackageStockDetailEntrustResult> resultList = new List<PackageStockDetailEntrustResult>();
            List<List<PackageSotckDetailEntrustConfirm>> resultListList = HelperClass.RandomGroup(list, MAX_COUNT);
            foreach (var d in resultListList)
            {
                try
                {
                    LSOUTPUT_篮子交易_投资建议委托 result = localService.BasketAdviceEntrustOrder(d, false);
                    int errorNo = result == null ? -1 : result.ErrorNo;
                    string errorInfo = result == null ? OMessage.DMTL9282 : result.ErrorInfo;
                    int count = 0;
                    foreach (var j in d)
                    {
                        PackageStockDetailEntrustResult p = new PackageStockDetailEntrustResult();
                        // Rows are matched to the reply details by position, as in entrustOrder; a
                        // nonzero or null reply marks every row -1 with the batch message.
                        p.ErrorNo = errorNo == 0 ? result.HslzAdviseEntrustdetailOut[count].ErrorNo : -1;
                        p.ErrorInfo = errorNo == 0 ? result.HslzAdviseEntrustdetailOut[count].ErrorInfo : errorInfo;
                        p.AssetName = j.AssetName;
                        p.CombiId = j.CombiId;
                        p.CombiName = j.CombiName;
                        p.EntrustAmount = j.EntrustAmount;
                        p.EntrustDirection = j.EntrustDirection;
                        p.EntrustDirectionStr = j.EntrustDirectionStr;
                        p.EntrustPrice = j.EntrustPriceStr;
                        p.EntrustPriceValue = j.EntrustPrice;
                        p.FundName = j.FundName;
                        p.KeyId = j.KeyId;
                        p.MarketName = j.MarketName;
                        p.ParentId = j.ParentId;
                        p.ReportCode = j.ReportCode;
                        p.StockName = j.StockName;
                        resultList.Add(p);
                        count++;
                    }
                }
                catch (Exception ex)
                {
                    // Each row of the failed group gets the same -1 result and exception text,
                    // keeping the one-to-one count with the input.
                    foreach (var j in d)
                    {
                        PackageStockDetailEntrustResult p = new PackageStockDetailEntrustResult();
                        p.ErrorNo = -1;
                        p.ErrorInfo = OMessage.DMTL9279 + ex.Message;
                        p.AssetName = j.AssetName;
                        p.CombiId = j.CombiId;
                        p.CombiName = j.CombiName;
                        p.EntrustAmount = j.EntrustAmount;
                        p.EntrustDirection = j.EntrustDirection;
                        p.EntrustDirectionStr = j.EntrustDirectionStr;
                        p.EntrustPrice = j.EntrustPriceStr;
                        p.EntrustPriceValue = j.EntrustPrice;
                        p.FundName = j.FundName;
                        p.KeyId = j.KeyId;
                        p.MarketName = j.MarketName;
                        p.ParentId = j.ParentId;
                        p.ReportCode = j.ReportCode;
                        p.StockName = j.StockName;
                        resultList.Add(p);
                    }
                    // Each failed group reports its own failure, and the remaining groups are
                    // still submitted.
                    localAsync.CallView<OException>(localView.FailHanlder, new OException(OMessage.DMTL9276, ex, false));
                }
            }
            // All rows, successful and failed, are handed to the view in a single call.
            localAsync.CallView<List<PackageStockDetailEntrustResult>>(localView.ShowResult, resultList);
        }
        #endregion
    }
}
