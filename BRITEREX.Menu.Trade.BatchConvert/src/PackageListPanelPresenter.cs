/*
 * Shows batches of equity instructions grouped by batch serial number and runs cancel, strategy
 * activate, pause, cancel and change actions on them in the background. dataInit polls the client
 * caches until they are ready, registers change callbacks and fills localViewModelList. The
 * callbacks then keep that list current, each write locking the list itself, and close removes the
 * callbacks. Each public action starts a worker through AsyncManager. Workers filter a batch's
 * cached rows by status, pair each strategy with its instruction and stock rows, call the
 * services, and pass results or failures to the view through CallView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.TaskWF;
using BRITEREX.Cache.EquityCache;
using BRITEREX.GlobalContext;
using System.Windows.Forms;
using BRITEREX.Common;
using DevExpress.XtraEditors;
using BRITEREX.Cache;
using BRITEREX.EquityCommon;
using BRITEREX.Service.EQ;
using BRITEREX.QuotationService;
namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Built by the view, which then calls through the explicit interface members. The order mode
    /// chosen at construction fixes for the presenter's life which instructions are listed (display
    /// type 59, 60 or 61), whether the Advise cache is awaited and registered, and which
    /// strategy-cancel service is called.
    /// </summary>
    public class PackageListPanelPresenter : IPackageListPanelPresenter
    {
        #region 字段

        //as包装可交易的品种类型
        readonly char[] cnsPackageTradeInsTypes = new char[] { '4', '5' };

        //as包装可显示的品种标志
        readonly int[] cnsPackageInsDisplayTypes = new Int32[] { 59, 60, 61 };

        //as 品种状态数组
        readonly char[] localInsStatusArray = new char[] { '3' };

        //as 策略不可撤销状态数组
        readonly char[] localStrategyUnCacanle = new char[] { '9', 'a', 'b', 'c', 'd' };

        //as 策略不可暂停状态数组
        readonly char[] localStrategyUnPause = new char[] { '4', '5', '9', 'a', 'b', 'c', 'd' };

        //as 策略可激活状态数组
        readonly char[] localStrategyAcitivate = new char[] { '4', '5', 'E' };

        //as 可撤销 可修改品种状态
        readonly char[] localPackageTradeInsStatus = new char[] { '3', '6', '7' };

        //as 策略可变更状态数组
        readonly char[] localStrategyChange = new char[] { '2', 'E', '5' };

        /// <summary>
        /// Load progress from 等待加载 to 加载中, then to 部分加载 or 加载完成. Only dataInit writes it.
        /// DataAsyncInit starts a load only while it is still 等待加载, so each presenter loads at most
        /// once.
        /// </summary>
        DataInitStatus localDataInitStatus;

        /// <summary>
        /// Operator number read once from the session in the constructor. Advise and Decide
        /// filtering compare against this copy; Trade filtering reads the session again on each
        /// call.
        /// </summary>
        int localOperatorNo;

        /// <summary>
        /// Live list of batch models shared by the loader thread and the cache callbacks. Every
        /// write in this class locks on the list object itself, so any other code touching it
        /// should take the same lock.
        /// </summary>
        readonly List<PackageListInsModel> localViewModelList = new List<PackageListInsModel>();

        IPackageListPanel localView;

        PackageListPanelService localService;

        BatchConvertService localBatchConvertService;

        /// <summary>
        /// Runs every worker in this class and carries results back to the view through CallView;
        /// it also answers IsRunning and StopInvoke, keyed by the worker delegate and its parameter
        /// types.
        /// </summary>
        AsyncManager localAsync;

        /// <summary>
        /// Fixed at construction; read by filterDataSource, dataInit and packageStrategyCancel, and
        /// passed to PackageListPanelService.
        /// </summary>
        BatchConvertOrderMode localOrderMode;

        /// <summary>
        /// Returns the live list itself, not a copy, so a caller enumerating it can see changes
        /// made by the cache callbacks unless it locks on the list.
        /// </summary>
        public List<PackageListInsModel> ViewModelList
        {
            get { return localViewModelList; }
        }
        #endregion

        #region 构造
        /// <summary>
        /// Defaults to Trade mode, which lists only display type 59 instructions and does not wait
        /// for the Advise cache.
        /// </summary>
        public PackageListPanelPresenter(IPackageListPanel view)
            : this(view, BatchConvertOrderMode.Trade)
        {
        }
        public PackageListPanelPresenter(IPackageListPanel view,BatchConvertOrderMode orderMode)
        {

            localOrderMode = orderMode;
            localService = new PackageListPanelService(orderMode);
            localBatchConvertService = new BatchConvertService();
            localView = view;
            // The view's failure handler is given to AsyncManager here; the strategy change
            // workers also pass their wrapped errors to the same handler directly.
            localAsync = new AsyncManager(localView.FialHanlder);

            // Reads the session at construction, so the session must already hold operator
            // information when the view creates this presenter.
            localOperatorNo = GContext.Get<IAppSession>().OperatorInfo.OperatorNo;
        }

        #endregion

        #region IPackageListPanelPresenter
        /// <summary>
        /// Starts the one-time cache load. A second call while the load runs, or after it has left
        /// 等待加载, does nothing.
        /// </summary>
        void IPackageListPanelPresenter.DataAsyncInit()
        {
            if (localAsync.IsRunning(dataInit))
            {
                return;
            }
            if (localDataInitStatus != DataInitStatus.等待加载)
            {
                return;
            }
            localAsync.BeginInvoke(dataInit);
        }

        void IPackageListPanelPresenter.Close()
        {
            close();
        }

        /// <summary>
        /// Unlike the operation methods below, the refresh methods ignore a new request while one
        /// is running instead of stopping it and starting again.
        /// </summary>
        void IPackageListPanelPresenter.RefreshInsCacheData()
        {

            if (localAsync.IsRunning(refreshInsCacheData))
            {
                return;
            }
            localAsync.BeginInvoke(refreshInsCacheData);

        }

        void IPackageListPanelPresenter.RefreshCacheData()
        {

            if (localAsync.IsRunning(refreshCacheData))
            {
                return;
            }
            localAsync.BeginInvoke(refreshCacheData);

        }

        /// <summary>
        /// For each operation, a running worker with the same delegate signature is stopped with
        /// StopInvoke before the new one starts. Workers test context.NeedStop at set points, so a
        /// stopped worker may already have sent its request.
        /// </summary>
        void IPackageListPanelPresenter.PackageInsCancel(PackageListInsModel data, BatchConvertOrderMode orderMode)
        {

            if (localAsync.IsRunning<PackageListInsModel, BatchConvertOrderMode>(packageInsCancel))
            {
                localAsync.StopInvoke<PackageListInsModel, BatchConvertOrderMode>(packageInsCancel);
            }
            localAsync.BeginInvoke(packageInsCancel, data, orderMode);
        }

        /// <summary>
        /// The list overload has its own IsRunning key because the generic parameter types differ,
        /// so a running single-batch cancel is not stopped by a list cancel, nor the reverse.
        /// </summary>
        void IPackageListPanelPresenter.PackageInsCancel(List<PackageListInsModel> datas, BatchConvertOrderMode orderMode)
        {

            if (localAsync.IsRunning<List<PackageListInsModel>, BatchConvertOrderMode>(packageInsCancel))
            {
                localAsync.StopInvoke<List<PackageListInsModel>, BatchConvertOrderMode>(packageInsCancel);
            }
            localAsync.BeginInvoke(packageInsCancel, datas, orderMode);
        }

        /// <summary>
        /// Activation and pause take a list of batches; strategy cancel and change take a single
        /// batch.
        /// </summary>
        void IPackageListPanelPresenter.PackageStrategyAcitivate(List<PackageListInsModel> datas)
        {


            if (localAsync.IsRunning<List<PackageListInsModel>>(packageStrategyAcitivate))
            {
                localAsync.StopInvoke<List<PackageListInsModel>>(packageStrategyAcitivate);
            }
            localAsync.BeginInvoke(packageStrategyAcitivate, datas);

        }

        void IPackageListPanelPresenter.PackageStrategyPause(List<PackageListInsModel> datas)
        {

            if (localAsync.IsRunning<List<PackageListInsModel>>(packageStrategyPause))
            {
                localAsync.StopInvoke<List<PackageListInsModel>>(packageStrategyPause);
            }
            localAsync.BeginInvoke(packageStrategyPause, datas);

        }

        void IPackageListPanelPresenter.PackageStrategyCancel(PackageListInsModel data)
        {

            if (localAsync.IsRunning<PackageListInsModel>(packageStrategyCancel))
            {
                localAsync.StopInvoke<PackageListInsModel>(packageStrategyCancel);
            }
            localAsync.BeginInvoke(packageStrategyCancel, data);
        }

        /// <summary>
        /// The form argument goes on to the worker, which does not use it; results come back
        /// through the view's message methods.
        /// </summary>
        void IPackageListPanelPresenter.PackageStratageChange(PackageListInsModel data, StratageTemplateEntity entity, Form localForm)
        {
            if (localAsync.IsRunning<PackageListInsModel, StratageTemplateEntity, Form>(packageStratageChange))
            {
                localAsync.StopInvoke<PackageListInsModel, StratageTemplateEntity, Form>(packageStratageChange);
            }
            localAsync.BeginInvoke(packageStratageChange, data, entity,localForm);
        }

        void IPackageListPanelPresenter.PackageStratageChangeAdvise(PackageListInsModel data, StratageTemplateEntity entity, Form localForm)
        {
            if (localAsync.IsRunning<PackageListInsModel, StratageTemplateEntity, Form>(packageStratageChangeAdvise))
            {
                localAsync.StopInvoke<PackageListInsModel, StratageTemplateEntity, Form>(packageStratageChangeAdvise);
            }
            localAsync.BeginInvoke(packageStratageChangeAdvise, data, entity, localForm);
        }

        #endregion

        #region 重载查询
        /// <summary>
        /// Refreshes the instruction, instruction-stock, strategy and advise caches from the server
        /// one after another; a failure in any stops the rest. The error is rethrown wrapped in
        /// OException.
        /// </summary>
        void refreshCacheData(AsyncContext context)
        {

            try
            {
                BRITEREX.Cache.EquityCache.IClientCacheReader clientCacheReader = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>();
                clientCacheReader.EquityIns.RefreshFromServer();
                clientCacheReader.EquityInsStock.RefreshFromServer();
                clientCacheReader.SpotStrategy.RefreshFromServer();
                clientCacheReader.Advise.RefreshFromServer();
            }
            catch (Exception ex)
            {
                throw new OException("刷新数据操作发生错误！", ex);
            }
            finally
            {

                // Runs in finally, so the view's cursor goes back to the default whether the
                // refresh succeeded or threw.
                localAsync.CallView<Cursor>(localView.ViewCursorSet, Cursors.Default);

            }
        }

        /// <summary>
        /// Same as refreshCacheData but reloads only the instruction cache.
        /// </summary>
        void refreshInsCacheData(AsyncContext context)
        {
            try
            {
                BRITEREX.Cache.EquityCache.IClientCacheReader clientCacheReader = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>();
                clientCacheReader.EquityIns.RefreshFromServer();

                
            }
            catch (Exception ex)
            {
                throw new OException("刷新数据操作发生错误！", ex);
            }
            finally
            {

                localAsync.CallView<Cursor>(localView.ViewCursorSet, Cursors.Default);

            }
        }

        #endregion

        //as 包指令撤销
        void packageInsCancel(AsyncContext context, PackageListInsModel data, BatchConvertOrderMode orderMode)
        {
            List<IEquityInsCache> list;
            List<InsCancelResultModel> resultList;
            try
            {

                // Only instructions whose status is in localInsStatusArray are sent for cancel;
                // the others in the batch remain unchanged.
                list = data.InsCacheList.FindAll(
                    delegate(IEquityInsCache temp)
                    {
                        return localInsStatusArray.Contains(temp.InsStatus);
                    });

                // A stop request ends the worker before anything is sent; the finally block still
                // clears the batch's operating mark.
                if (context.NeedStop) { return; }

                Boolean isCreditInsType = false;

                resultList = new List<InsCancelResultModel>();

                // The counter is chosen from the batch's first instruction, whatever its status.
                // If its MarketNoList holds "35" or "36", the whole filtered list goes to
                // InsexchCancel; otherwise to InsCancel. An empty batch leaves the flag false and
                // uses InsCancel.
                if (data.InsCacheList.Count > 0)
                {
                    IEquityInsCache insEntity = data.InsCacheList[0];
                    if (insEntity.MarketNoList.Contains("35") || insEntity.MarketNoList.Contains("36"))
                    {
                        isCreditInsType = true;
                    }
                }
                //as 指令下发
                if (!isCreditInsType)//as 主柜台指令下发
                {
                    LSOUTPUT_沪深公共_沪深竞价指令批量撤销 result = localService.InsCancel(list, "",orderMode);

                    BRITEREX.Cache.IClientCacheReader clientCacheReader = GContext.Get<BRITEREX.Cache.IClientCacheReader>();
                    foreach (hspub_opubinscancelreturn paramOutTemp in result.HspubOpubinscancelreturn)
                    {


                        // Result rows whose `InsId` is not among the instructions sent are skipped. The
                        // sent list is used, as a cache push may already have taken them off the batch.
                        IEquityInsCache tempModel = list.Find(
                            delegate(IEquityInsCache temp)
                            {

                                return temp.InsId == paramOutTemp.InsId;

                            });
                        if (tempModel != null)
                        {

                            // Asset, combination and fund names are looked up in the general
                            // client cache by the instruction's ids; the error number and text
                            // come from the counter's row, and the strategy type and batch number
                            // from the batch model.
                            InsCancelResultModel model = new InsCancelResultModel
                            {
                                AssetName = clientCacheReader.Asset.GetPK(tempModel.AssetId).AssetName,
                                CombiName = clientCacheReader.Combi.GetPK(tempModel.CombiId).CombiName,
                                ErrorInfo = paramOutTemp.ErrorInfo,
                                ErrorNo = paramOutTemp.ErrorNo,
                                FundName = clientCacheReader.Fund.GetPK(tempModel.FundId).FundName,
                                StratageTypeName = data.StratageTypeName,
                                InsBatchSerialNo = data.InsBatchSerialNo
                            };

                            resultList.Add(model);
                        }
                    }
                }
                else
                {//as 港股通柜台指令下发

                    LSOUTPUT_港股通指令_港股通指令批量撤销 result = this.localService.InsexchCancel(list, orderMode);
                    BRITEREX.Cache.IClientCacheReader clientCacheReader = GContext.Get<BRITEREX.Cache.IClientCacheReader>();
                    foreach (hkins_inscancelresult paramOutTemp in result.HkinsInscancelresult)
                    {
                        IEquityInsCache tempModel = list.Find(
                             delegate(IEquityInsCache temp)
                             {

                                 return temp.InsId == paramOutTemp.InsId;

                             });
                        if (tempModel != null)
                        {

                            InsCancelResultModel model = new InsCancelResultModel
                            {
                                AssetName = clientCacheReader.Asset.GetPK(tempModel.AssetId).AssetName,
                                CombiName = clientCacheReader.Combi.GetPK(tempModel.CombiId).CombiName,
                                ErrorInfo = paramOutTemp.ErrorInfo,
                                ErrorNo = paramOutTemp.ErrorNo,
                                FundName = clientCacheReader.Fund.GetPK(tempModel.FundId).FundName,
                                StratageTypeName = data.StratageTypeName,
                                InsBatchSerialNo = data.InsBatchSerialNo
                            };

                            resultList.Add(model);

                        }
                    }
                }
                // Results reach the view only after every returned row has been matched; rows with
                // no matching sent instruction add nothing.
                localAsync.CallView<List<InsCancelResultModel>, PackageListInsModel>(localView.ShowInsCancelResult, resultList, data);
            }
            catch (Exception ex)
            {
                // The view is told first so it can restore the batch row; the error is then
                // rethrown wrapped, and the finally block still runs.
                localAsync.CallView<PackageListInsModel>(localView.SetViewByInsCancelFial, data);
                throw new OException("包指令撤销失败。", ex);

            }
            finally
            {
                // Runs on success, stop and failure alike, so the view never keeps the batch
                // marked as in progress.
                localAsync.CallView<Int32>(localView.OperatingRemove, data.InsBatchSerialNo);
            }
        }


        /// <summary>
        /// Cancels each batch in turn with the same counter choice and filtering as the
        /// single-batch version, gathers all result rows in one list, and shows them once at the
        /// end together with the whole input list.
        /// </summary>
        void packageInsCancel(AsyncContext context, List<PackageListInsModel> datas, BatchConvertOrderMode orderMode)
        {

            List<InsCancelResultModel> resultList = new List<InsCancelResultModel>();
            foreach (PackageListInsModel data in datas)
            {
                List<IEquityInsCache> list;
                try
                {
                    list = data.InsCacheList.FindAll(
                        delegate(IEquityInsCache temp)
                        {
                            return localInsStatusArray.Contains(temp.InsStatus);
                        });

                    // A stop returns from the whole method, so batches not yet reached are not
                    // sent and the combined result is not shown; batches already sent have had
                    // their operating marks cleared.
                    if (context.NeedStop) { return; }

                    Boolean isCreditInsType = false;


                    if (data.InsCacheList.Count > 0)
                    {
                        IEquityInsCache insEntity =  data.InsCacheList[0];
                        if (insEntity.MarketNoList.Contains("35") || insEntity.MarketNoList.Contains("36"))
                        {
                            isCreditInsType = true;
                        }
                    }
                    //as 指令下发
                    if (!isCreditInsType)//as 主柜台指令下发
                    {
                        LSOUTPUT_沪深公共_沪深竞价指令批量撤销 result = this.localService.InsCancel(list,"",orderMode);
                        BRITEREX.Cache.IClientCacheReader clientCacheReader = GContext.Get<BRITEREX.Cache.IClientCacheReader>();
                        foreach (hspub_opubinscancelreturn paramOutTemp in result.HspubOpubinscancelreturn)
                        {


                            IEquityInsCache tempModel = list.Find(
                                delegate(IEquityInsCache temp)
                                {

                                    return temp.InsId == paramOutTemp.InsId;

                                });
                            if (tempModel != null)
                            {

                                InsCancelResultModel model = new InsCancelResultModel
                                {
                                    AssetName = clientCacheReader.Asset.GetPK(tempModel.AssetId).AssetName,
                                    CombiName = clientCacheReader.Combi.GetPK(tempModel.CombiId).CombiName,
                                    ErrorInfo = paramOutTemp.ErrorInfo,
                                    ErrorNo = paramOutTemp.ErrorNo,
                                    FundName = clientCacheReader.Fund.GetPK(tempModel.FundId).FundName,
                                    StratageTypeName = data.StratageTypeName,
                                    InsBatchSerialNo = data.InsBatchSerialNo
                                };

                                resultList.Add(model);

                            }
                        }
                    }
                    else
                    {//as 港股通柜台指令下发

                        LSOUTPUT_港股通指令_港股通指令批量撤销 result = this.localService.InsexchCancel(list, orderMode);
                        BRITEREX.Cache.IClientCacheReader clientCacheReader = GContext.Get<BRITEREX.Cache.IClientCacheReader>();
                        foreach (hkins_inscancelresult paramOutTemp in result.HkinsInscancelresult)
                        {
                            IEquityInsCache tempModel = list.Find(
                                 delegate(IEquityInsCache temp)
                                 {

                                     return temp.InsId == paramOutTemp.InsId;

                                 });
                            if (tempModel != null)
                            {

                                InsCancelResultModel model = new InsCancelResultModel
                                {
                                    AssetName = clientCacheReader.Asset.GetPK(tempModel.AssetId).AssetName,
                                    CombiName = clientCacheReader.Combi.GetPK(tempModel.CombiId).CombiName,
                                    ErrorInfo = paramOutTemp.ErrorInfo,
                                    ErrorNo = paramOutTemp.ErrorNo,
                                    FundName = clientCacheReader.Fund.GetPK(tempModel.FundId).FundName,
                                    StratageTypeName = data.StratageTypeName,
                                    InsBatchSerialNo = data.InsBatchSerialNo
                                };

                                resultList.Add(model);

                            }
                        }
                    }                  
                }
                catch (Exception ex)
                {
                    // An error in one batch ends the loop: later batches are not sent and the
                    // combined result of earlier batches is not shown.
                    localAsync.CallView<PackageListInsModel>(localView.SetViewByInsCancelFial, data);
                    throw new OException("包指令撤销失败。", ex);

                }
                finally
                {
                    localAsync.CallView<Int32>(localView.OperatingRemove, data.InsBatchSerialNo);
                }
            }

            localAsync.CallView<List<InsCancelResultModel>, List<PackageListInsModel>>(localView.ShowInsCancelResult, resultList, datas);
        }

        /// <summary>
        /// Works in two passes over the batches. The first only checks that every batch has
        /// something to activate and stops at the first that does not, so nothing is sent in that
        /// case. The second pass rebuilds the same parameters, sends one activation call per batch
        /// and collects all results for a single display.
        /// </summary>
        void packageStrategyAcitivate(AsyncContext context, List<PackageListInsModel> datas)
        {
            List<StrategyAcitivateyResult> resultList = new List<StrategyAcitivateyResult>();

            foreach (PackageListInsModel data in datas)
            {
                try
                {
                    List<ISpotStrategyCache> strategyList =
                    data.StrategyCacheList.FindAll(
                        delegate(ISpotStrategyCache temp)
                        {
                            return localStrategyAcitivate.Contains(temp.SchemeStatus);
                        });

                    // A batch whose strategies are all outside localStrategyAcitivate shows a
                    // message naming its batch number and ends the whole method, before any batch
                    // is sent.
                    if (strategyList == null || strategyList.Count <= 0)
                    {
                        localAsync.CallView<string>(localView.ShowStrategyNotFind, "委托批次" + data.InsBatchSerialNo + "的策略状态均不允许激活！");
                        return;
                    }


                    List<StrategyOperaParam> localOperaParams = new List<StrategyOperaParam>();
                    //as 实例化存储策略对象集合
                    foreach (ISpotStrategyCache temp in strategyList)
                    {
                        // A strategy is used only if its instruction and its stock row are both in
                        // the batch. The stock row must match both InsId and InsStockId; for
                        // example a strategy with InsId 10 and InsStockId 3 needs a stock row
                        // carrying exactly 10 and 3.
                        IEquityInsCache insCache = data.InsCacheList.Find(
                            delegate(IEquityInsCache index)
                            {
                                return temp.InsId == index.InsId;
                            });

                        IEquityInsStockCache insStockCache = data.InsStockCacheList.Find(
                            delegate(IEquityInsStockCache index)
                            {
                                return index.InsId == temp.InsId && index.InsStockId == temp.InsStockId;
                            });

                        if (insCache != null && insStockCache != null)
                        {
                            StrategyOperaParam temEntity = new StrategyOperaParam(insCache, insStockCache, temp);
                            //as 备注信息传回界面
                            temEntity.StratageTypeName = data.StratageTypeName;
                            localOperaParams.Add(temEntity);
                        }
                    }

                    // Reached when every activatable strategy lacked its instruction or stock row
                    // in the batch model; this also stops the method before any batch is sent.
                    if (localOperaParams.Count == 0)
                    {
                        localAsync.CallView<string>(localView.ShowStrategyNotFind, "委托批次" + data.InsBatchSerialNo + "的策略状态均不允许激活(策略对应品种不在缓存中)！");
                        return;
                    }

                    if (context.NeedStop) { return; }
                }
                catch (Exception ex)
                {
                    localAsync.CallView<PackageListInsModel>(localView.SetViewByInsCancelFial, data);
                    throw new OException("包策略激活失败。", ex);
                }
            }

            // The lists can be changed by the cache callbacks between the passes, so the second
            // pass repeats the checks and skips a batch that now fails them instead of stopping.
            foreach (PackageListInsModel data in datas)
            {
                try
                {
                    List<ISpotStrategyCache> strategyList =
                    data.StrategyCacheList.FindAll(
                        delegate(ISpotStrategyCache temp)
                        {
                            return localStrategyAcitivate.Contains(temp.SchemeStatus);
                        });

                    if (strategyList == null || strategyList.Count <= 0)
                    {
                        continue;
                    }


                    List<StrategyOperaParam> localOperaParams = new List<StrategyOperaParam>();
                    //as 实例化存储策略对象集合
                    foreach (ISpotStrategyCache temp in strategyList)
                    {
                        IEquityInsCache insCache = data.InsCacheList.Find(
                            delegate(IEquityInsCache index)
                            {
                                return temp.InsId == index.InsId;
                            });

                        IEquityInsStockCache insStockCache = data.InsStockCacheList.Find(
                            delegate(IEquityInsStockCache index)
                            {
                                return index.InsId == temp.InsId && index.InsStockId == temp.InsStockId;
                            });

                        if (insCache != null && insStockCache != null)
                        {
                            StrategyOperaParam temEntity = new StrategyOperaParam(insCache, insStockCache, temp);
                            //as 备注信息传回界面
                            temEntity.StratageTypeName = data.StratageTypeName;
                            localOperaParams.Add(temEntity);
                        }
                    }

                    if (localOperaParams.Count == 0)
                    {
                        continue;
                    }

                    // Checked before each batch is sent, so a stop leaves earlier batches
                    // activated and later ones untouched, and the results gathered so far are not
                    // shown.
                    if (context.NeedStop) { return; }


                    //as 激活指令下发
                    resultList.AddRange(localService.StrategyAcitivate(localOperaParams));

                }
                catch (Exception ex)
                {
                    // A failing batch ends the loop; after the view is told and the finally block
                    // clears that batch's mark, the wrapped error is rethrown and the remaining
                    // batches are skipped.
                    localAsync.CallView<PackageListInsModel>(localView.SetViewByInsCancelFial, data);
                    throw new OException("包策略激活失败。", ex);
                }
                finally
                {
                    localAsync.CallView<Int32>(localView.OperatingRemove, data.InsBatchSerialNo);
                }

            }

            //as 激活结果界面展示
            localAsync.CallView<List<StrategyAcitivateyResult>>(localView.ShowStrategyAcitivateResult, resultList);
        }

        /// <summary>
        /// Follows the same two-pass pattern as activation, but selects strategies whose status is
        /// not in localStrategyUnPause and also leaves out stock rows that are fully dealt.
        /// </summary>
        void packageStrategyPause(AsyncContext context, List<PackageListInsModel> datas)
        {
            List<StrategyPauseResult> resultList = new List<StrategyPauseResult>();
            foreach (PackageListInsModel data in datas)
            {
                try
                {
                    List<ISpotStrategyCache> strategyList =
                    data.StrategyCacheList.FindAll(
                        delegate(ISpotStrategyCache temp)
                        {
                            return localStrategyUnPause.Contains(temp.SchemeStatus)==false;
                        });

                    if (strategyList == null || strategyList.Count <= 0)
                    {
                        localAsync.CallView<string>(localView.ShowStrategyNotFind, "委托批次" + data.InsBatchSerialNo + "的策略状态均不允许暂停！");
                        return;
                    }


                    List<StrategyOperaParam> localOperaParams = new List<StrategyOperaParam>();
                    //as 实例化存储策略对象集合
                    foreach (ISpotStrategyCache temp in strategyList)
                    {
                        IEquityInsCache insCache = data.InsCacheList.Find(
                            delegate(IEquityInsCache index)
                            {
                                return temp.InsId == index.InsId;
                            });

                        IEquityInsStockCache insStockCache = data.InsStockCacheList.Find(
                            delegate(IEquityInsStockCache index)
                            {
                                return index.InsId == temp.InsId && index.InsStockId == temp.InsStockId;
                            });
                        // A stock row is fully dealt when DealAmount plus TotalDealAmount equals
                        // InsAmount. For example with InsAmount 1000, DealAmount 300 and
                        // TotalDealAmount 700, the strategy is left out; with TotalDealAmount 600
                        // the sum is 900 and it is paused.
                        if (insCache != null && insStockCache != null && insStockCache.DealAmount + insStockCache.TotalDealAmount != insStockCache.InsAmount)
                        {
                            StrategyOperaParam temEntity = new StrategyOperaParam(insCache, insStockCache, temp);
                            //as 备注信息传回界面
                            temEntity.StratageTypeName = data.StratageTypeName;
                            localOperaParams.Add(temEntity);
                        }
                    }

                    // Covers both missing instruction or stock rows and every candidate being
                    // fully dealt; either way the method ends before any batch is sent.
                    if (localOperaParams.Count == 0)
                    {

                        localAsync.CallView<string>(localView.ShowStrategyNotFind, "委托批次" + data.InsBatchSerialNo + "的策略状态均不允许暂停(策略对应品种不在缓存中)！");
                        return;
                    }

                    if (context.NeedStop) { return; }
                }
                catch (Exception ex)
                {
                    throw new OException("包策略暂停失败。", ex);
                }
            }

            // Second pass: repeats the selection so that changes made by the callbacks since the
            // first pass are taken into account, and sends one pause call per batch that still has
            // candidates.
            foreach (PackageListInsModel data in datas)
            {
                try
                {
                    List<ISpotStrategyCache> strategyList =
                    data.StrategyCacheList.FindAll(
                        delegate(ISpotStrategyCache temp)
                        {
                            return localStrategyUnPause.Contains(temp.SchemeStatus) == false;
                        });

                    if (strategyList == null || strategyList.Count <= 0)
                    {
                        continue;
                    }


                    List<StrategyOperaParam> localOperaParams = new List<StrategyOperaParam>();
                    //as 实例化存储策略对象集合
                    foreach (ISpotStrategyCache temp in strategyList)
                    {
                        IEquityInsCache insCache = data.InsCacheList.Find(
                            delegate(IEquityInsCache index)
                            {
                                return temp.InsId == index.InsId;
                            });

                        IEquityInsStockCache insStockCache = data.InsStockCacheList.Find(
                            delegate(IEquityInsStockCache index)
                            {
                                return index.InsId == temp.InsId && index.InsStockId == temp.InsStockId;
                            });
                        if (insCache != null && insStockCache != null && insStockCache.DealAmount + insStockCache.TotalDealAmount != insStockCache.InsAmount)
                        {
                            StrategyOperaParam temEntity = new StrategyOperaParam(insCache, insStockCache, temp);
                            //as 备注信息传回界面
                            temEntity.StratageTypeName = data.StratageTypeName;
                            localOperaParams.Add(temEntity);
                        }
                    }

                    if (localOperaParams.Count == 0)
                    {
                        continue;
                    }

                    if (context.NeedStop) { return; }

                    //as 暂停指令下发
                    resultList.AddRange(localService.StrategyPause(localOperaParams));
                }
                catch (Exception ex)
                {
                    throw new OException("包策略暂停失败。", ex);
                }
                finally
                {
                    // Clears each batch's operating mark whether it was paused, skipped or failed.
                    localAsync.CallView<Int32>(localView.OperatingRemove, data.InsBatchSerialNo);
                }

            }

            //as 暂停结果界面展示
            localAsync.CallView<List<StrategyPauseResult>>(localView.ShowStrategyPauseResult, resultList);
        }

        /// <summary>
        /// Cancels the strategies of one batch. Strategies whose status is in
        /// localStrategyUnCacanle are left out, and each remaining one needs its instruction and
        /// matching stock row in the batch.
        /// </summary>
        void packageStrategyCancel(AsyncContext context, PackageListInsModel data)
        {

            try
            {

                List<ISpotStrategyCache> strategyList = data.StrategyCacheList.FindAll(
                                                               delegate(ISpotStrategyCache temp)
                                                               {
                                                                   return localStrategyUnCacanle.Contains(temp.SchemeStatus) == false;
                                                               });

                List<StrategyOperaParam> localOperaParams = new List<StrategyOperaParam>();

                foreach (ISpotStrategyCache temp in strategyList)
                {
                    IEquityInsCache insCache = data.InsCacheList.Find(
                                                            delegate(IEquityInsCache index)
                                                            {
                                                                return temp.InsId == index.InsId;
                                                            });
                    IEquityInsStockCache insStockCache = data.InsStockCacheList.Find(
                                                              delegate(IEquityInsStockCache index)
                                                              {
                                                                  return index.InsId == temp.InsId && index.InsStockId == temp.InsStockId;
                                                              });
                    if (insCache != null && insStockCache != null)
                    {
                        StrategyOperaParam temEntity = new StrategyOperaParam(insCache, insStockCache, temp);
                        //as 备注信息传回界面
                        temEntity.StratageTypeName = data.StratageTypeName;
                        localOperaParams.Add(temEntity);
                    }
                }

                // Checked after the parameters are built and before the service call, so a stop
                // sends nothing.
                if (context.NeedStop) { return; }

                List<StrategyCancelResult> resultList = new List<StrategyCancelResult>();
                // The presenter's own mode decides the service call, not the mode passed with the
                // request: Trade uses StrategyAllCancel and Advise or Decide uses
                // AdviceStrategyAllCancel.
                if (localOrderMode == BatchConvertOrderMode.Trade)
                {
                    resultList = localService.StrategyAllCancel(localOperaParams);
                }
                else
                {
                    resultList = localService.AdviceStrategyAllCancel(localOperaParams);
                }
                //as 撤销结果界面展示
                localAsync.CallView<List<StrategyCancelResult>, PackageListInsModel>(localView.ShowStrategyCancelResult, resultList, data);
            }
            catch (Exception ex)
            {
                throw new OException("策略撤销失败。", ex);

            }
            finally
            {
                // Clears the batch's operating mark after display, stop or failure.
                localAsync.CallView<Int32>(localView.OperatingRemove, data.InsBatchSerialNo);
            }
        }

        //as 转换为策略参数
        List<StrategyOperaParam> convertStrategyChangeParam(PackageListInsModel data, StratageTemplateEntity entity)
        {
            // Builds one change parameter per strategy whose status is in localStrategyChange and
            // whose instruction and stock rows are both in the batch. Prices and limits come from
            // the template entity and the current quotation; strategy identity, amount and times
            // come from the cached strategy.
            List<ISpotStrategyCache> strategyList = data.StrategyCacheList.FindAll(
                                                           delegate(ISpotStrategyCache temp)
                                                           {
                                                               return localStrategyChange.Contains(temp.SchemeStatus);
                                                           });
            List<StrategyOperaParam> localOperaParams = new List<StrategyOperaParam>();
            StrategyOperaParam temEntity = null;

            //as 实例化存储策略对象集合
            foreach (ISpotStrategyCache temp in strategyList)
            {
                IEquityInsCache insCache = data.InsCacheList.Find(
                                                            delegate(IEquityInsCache index)
                                                            {
                                                                return temp.InsId == index.InsId;
                                                            });

                IEquityInsStockCache insStockCache = data.InsStockCacheList.Find(
                                                        delegate(IEquityInsStockCache index)
                                                        {
                                                            return index.InsId == temp.InsId && index.InsStockId == temp.InsStockId;
                                                        });
                if (insCache != null && insStockCache != null)
                {
                    temEntity = new StrategyOperaParam(insCache, insStockCache, temp);

                    Double localEntrustPrice = 0.0;
                    // An L5 snapshot is fetched for every strategy even when the template price
                    // type does not use it; the protective-price branches check it for null before
                    // use.
                    IQuotationCache localQuotationCache = GContext.Get<IQuotationService>().GetSnapShot(temp.ReportCode, temp.MarketNo, true, ProxyQuotationType.L5, true);


                    //as 科创板板规则判断标识
                    bool blackstar = false;
                    // Computed once here and used twice: to pick the STAR price type for 保护限价 and
                    // to choose GetKcbProtectPrice for limit type "2".
                    blackstar = CommFunc.isKcbStock(temp.ReportCode, temp.MarketNo);

                    // AlgoEntrustPriceType keeps the template's own price type, while
                    // EntrustPriceType receives what is sent: '0' for every quote-based case and
                    // the market's order type for 保护限价.
                    temEntity.AlgoEntrustPriceType = entity.EntrustPriceType;
                    switch (entity.EntrustPriceType.ToString())
                    {
                        case PriceType.CNS_0_指定价:
                            temEntity.EntrustPriceType = '0';
                            // Direction 1 takes the template's BuyPrice and direction 2 its
                            // SellPrice; any other direction leaves the base price at 0.
                            if (temp.EntrustDirection == 1)
                            {
                                localEntrustPrice = entity.BuyPrice;
                            }
                            else if (temp.EntrustDirection == 2)
                            {
                                localEntrustPrice = entity.SellPrice;
                            }
                            break;
                        // The quote-based cases below differ only in which helper is called and
                        // the position argument passed to it; each sets EntrustPriceType to '0'.
                        case OrderParam.最新价: //as 跟随成交价
                            localEntrustPrice = CommFunc.GetH5Price(localQuotationCache, temp.EntrustDirection, 0);
                            temEntity.EntrustPriceType = '0';
                            break;
                        case OrderParam.买一价:
                            localEntrustPrice = CommFunc.GetH5OppPlate(localQuotationCache, temp.EntrustDirection, 1);
                            temEntity.EntrustPriceType = '0';
                            break;
                        case OrderParam.最优一档买入:
                            localEntrustPrice = CommFunc.GetH5OppPlate(localQuotationCache, temp.EntrustDirection, 2);
                            temEntity.EntrustPriceType = '0';
                            break;
                        case OrderParam.最优一档卖出:
                            localEntrustPrice = CommFunc.GetH5OppPlate(localQuotationCache, temp.EntrustDirection, 3);
                            temEntity.EntrustPriceType = '0';
                            break;
                        case OrderParam.最优五档买入:
                            localEntrustPrice = CommFunc.GetH5OppPlate(localQuotationCache, temp.EntrustDirection, 4);
                            temEntity.EntrustPriceType = '0';
                            break;
                        case OrderParam.最优五档卖出:
                            localEntrustPrice = CommFunc.GetH5OppPlate(localQuotationCache, temp.EntrustDirection, 5);
                            temEntity.EntrustPriceType = '0';
                            break;
                        case OrderParam.买一:
                            localEntrustPrice = CommFunc.GetH5Price(localQuotationCache, temp.EntrustDirection, 1);
                            temEntity.EntrustPriceType = '0';
                            break;
                        case OrderParam.卖一:
                            localEntrustPrice = CommFunc.GetH5Price(localQuotationCache, temp.EntrustDirection, 2);
                            temEntity.EntrustPriceType = '0';
                            break;
                        case OrderParam.买二:
                            localEntrustPrice = CommFunc.GetH5Price(localQuotationCache, temp.EntrustDirection, 3);
                            temEntity.EntrustPriceType = '0';
                            break;
                        case OrderParam.卖二:
                            localEntrustPrice = CommFunc.GetH5Price(localQuotationCache, temp.EntrustDirection, 4);
                            temEntity.EntrustPriceType = '0';
                            break;
                        case OrderParam.买三:
                            localEntrustPrice = CommFunc.GetH5Price(localQuotationCache, temp.EntrustDirection, 5);
                            temEntity.EntrustPriceType = '0';
                            break;
                        case OrderParam.保护限价:
                            {
                                String priceType = string.Empty;
                                // A STAR Market stock uses the STAR price type for either
                                // direction. Otherwise market 1 uses the Shanghai type and
                                // market 2 the Shenzhen type, as the order screens send them.
                                if (blackstar)
                                {
                                    priceType = entity.KCPriceType.ToString(); //as 市价/五档即时成交剩余转限价 
                                    temEntity.EntrustPriceType = entity.KCPriceType;
                                }
                                else if (temp.MarketNo == 1)
                                {
                                    priceType = entity.SHPriceType.ToString();//as 上海市价类型 
                                    temEntity.EntrustPriceType = entity.SHPriceType;
                                }
                                else if (temp.MarketNo == 2)
                                {
                                    priceType = entity.SZPriceType.ToString();//as 深圳市价类型 
                                    temEntity.EntrustPriceType = entity.SZPriceType;
                                }

                                // With no snapshot the base price is 0, so the sent price becomes
                                // just the tick shift. Otherwise direction 1 takes the up-limit
                                // price, direction 2 the down-limit price, and any other direction
                                // the last price.
                                if (localQuotationCache == null || localQuotationCache.IsNull())
                                {
                                    localEntrustPrice = 0;
                                }
                                else
                                {
                                    if (temp.EntrustDirection == 1)
                                    {
                                        localEntrustPrice = localQuotationCache.UplimitedPrice;
                                    }
                                    else if (temp.EntrustDirection == 2)
                                    {
                                        localEntrustPrice = localQuotationCache.DownlimitedPrice;
                                    }
                                    else
                                    {
                                        localEntrustPrice = localQuotationCache.LastPrice;
                                    }
                                }
                            }
                            break;

                        // An unknown template price type leaves the base price at 0 and
                        // EntrustPriceType as the StrategyOperaParam constructor set it.
                        default:
                            break;
                    }

                    // The stock's type is needed to look up the price step; both the entrust price
                    // and the limit price below use it.
                    IStockCache stockCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(temp.ReportCode, temp.MarketNo);
                    // The price is shifted by `PriceIntervals` ticks of the smallest price step.
                    // For example, with a base of 10.00, 2 ticks and a step of 0.01, the price is
                    // 10.02. Markets 35 and 36 look up the step in HKD and all others in CNY.
                    temEntity.EntrustPrice = localEntrustPrice + entity.PriceIntervals * GetPriceInterval(temp.MarketNo, stockCache.StockType, currencyNo: temp.MarketNo == 35 || temp.MarketNo == 36 ? "HKD" : "CNY");
                    // Amount, scheme code, serial number and times are taken unchanged from the
                    // cached strategy, so a change keeps the strategy's identity and quantity.
                    temEntity.EntrustAmount = temp.EntrustAmount;
                    temEntity.SchemeCode = temp.SchemeCode;
                    temEntity.SchemeInsCode = temp.SchemeInsSerialNo.ToString();
                    temEntity.SchemeStartTime = temp.SchemeStartTime;
                    temEntity.SchemeEndTime = temp.SchemeEndTime;
                    temEntity.TriggerType = Convert.ToChar(entity.TriggerType);
                    temEntity.TriggerValue = Convert.ToInt32(entity.TriggerValue);
                    temEntity.OrderArbitrage = Convert.ToChar(entity.OrderArbitrage);
                    temEntity.EachFinishedPercent = entity.EachFinishedPercent;
                    temEntity.SecondFlagTriggerPercent = entity.SecondFlagTriggerPercent;
                    temEntity.AlgoEntrustPriceInterval = entity.PriceIntervals;

                    // The template's limit type is mapped to the sent type: "1" to '0' with price
                    // 0, "2" to '3' with a computed protective price, "3" to '1' and "4" to '2'
                    // with the template's LimitPrice. Any other value leaves both fields as
                    // constructed.
                    switch (entity.LimitPriceType.ToString())
                    {
                        case "1":
                            temEntity.LimitPriceType = '0';
                            temEntity.LimitPrice = 0;
                            break;
                        case "2":
                            temEntity.LimitPriceType = '3';
                            Double localPrice=0D;
                            //as 科创板 委托方向--保护价
                            if (blackstar)
                            {
                                // STAR stocks take their protective price from GetKcbProtectPrice
                                // using the snapshot and direction.
                                localPrice = 
                                CommFunc.GetKcbProtectPrice(temp.ReportCode, temp.MarketNo
                                    , localQuotationCache, temp.EntrustDirection);
                            }
                            else
                            {
                                if (localQuotationCache == null)
                                {
                                    localPrice = 0D;
                                }
                                else
                                {
                                    // Takes the last price, or the previous close when the last
                                    // price is zero, as before the first trade of the day.
                                    localPrice = (NumberHelper.DoubleEqualZero(localQuotationCache.LastPrice)) ? localQuotationCache.PreClosePrice : localQuotationCache.LastPrice;
                                }
                                // Still zero means the snapshot had no usable prices, so the
                                // stock-quotation cache is tried next.
                                if (NumberHelper.DoubleEqualZero(localPrice))
                                {
                                    var stockQuotation = GContext.Get<BRITEREX.Cache.IClientCacheReader>().StockQuery.GetPK(temp.MarketNo, temp.ReportCode);
                                    // && binds before ||, so a forced lookup happens when the row
                                    // is missing, reports IsNull, or has both last and yesterday's
                                    // close at zero.
                                    if (stockQuotation == null || stockQuotation.IsNull() || InsComm.DoubleEqualZero(stockQuotation.LastPrice) && InsComm.DoubleEqualZero(stockQuotation.YesterdayClosePrice))
                                    {
                                        stockQuotation = GContext.Get<BRITEREX.Cache.IClientCacheReader>().StockQuery.GetPK(temp.MarketNo, temp.ReportCode, forced: true);
                                    }
                                    localPrice = InsComm.DoubleEqualZero(stockQuotation.LastPrice) ? stockQuotation.YesterdayClosePrice : stockQuotation.LastPrice;
                                }
                            }

                            // The protective price is cut to the stock's price step; for example a
                            // price of 10.037 with a step of 0.01 goes through MinPriceCut with
                            // 0.01.
                            temEntity.LimitPrice = NumberHelper.MinPriceCut(localPrice, GetPriceInterval(temp.MarketNo, stockCache.StockType, currencyNo: temp.MarketNo == 35 || temp.MarketNo == 36 ? "HKD" : "CNY"));
                            break;

                        case "3":
                            temEntity.LimitPriceType = '1';
                            temEntity.LimitPrice = entity.LimitPrice;
                            break;

                        case "4":
                            temEntity.LimitPriceType = '2';
                            temEntity.LimitPrice = entity.LimitPrice;
                            break;

                        default:
                            break;

                    }

                    //as 成交撤单间隔

                    temEntity.ReentrustTimeEx = entity.CancelIntervals;
                    //as 委托间隔
                    temEntity.EntrustIntervalEx = entity.EntrustIntervalEx;

                    // A nonzero UpDownLimit turns on the rise-fall control with that ratio; zero
                    // sets the flag to '0' and leaves RiseFallRatio as constructed.
                    if(entity.UpDownLimit!=0)
                    {
                        temEntity.PlmtControlFlag = '1';
                        temEntity.RiseFallRatio = entity.UpDownLimit;
                    }
                    else
                    {
                        temEntity.PlmtControlFlag = '0';
                    }
                    temEntity.OpensetRateLimit = entity.GapRatio;
                    localOperaParams.Add(temEntity);
                }

            }

            return localOperaParams;
        }

        /// <summary>
        /// Sends a strategy change for advise and decide batches through
        /// BatchConvertChangeStratageAdvise and reports one message to the view. Errors are not
        /// rethrown; they go to the view's failure handler.
        /// </summary>
        void packageStratageChangeAdvise(AsyncContext context, PackageListInsModel data, StratageTemplateEntity entity, Form frm)
        {
            try
            {
                String str = string.Empty;

                List<StrategyOperaParam> localOperaParams = convertStrategyChangeParam(data, entity);

                LSOUTPUT_组合调仓策略_投资建议_方案修改 result = localBatchConvertService.BatchConvertChangeStratageAdvise(localOperaParams);

                // The stop check comes after the service call, so a stop here only suppresses the
                // message; the change has already been sent.
                if (context.NeedStop) { return; }

                if (result != null)
                {
                    // A nonzero header error is shown with its code and text and ends the method.
                    if (result.ErrorNo != 0)
                    {
                        str = "策略变更失败。" + Environment.NewLine + "代码:" + result.ErrorNo + Environment.NewLine + "信息:" + result.ErrorInfo;
                        localAsync.CallView<String>(localView.ShowErrorMessage, str);

                        return;
                    }
                    if (result.ErrorNo == 0)
                    {
                        // With a header error of 0, success is shown when there are no detail rows
                        // or the first detail row has error 0. Only the first detail row is
                        // examined; for example rows with errors 0 and 5 still count as success.
                        if (result.QytcclSchemeAdviseretdet.Count == 0 || (result.QytcclSchemeAdviseretdet.Count > 0 && result.QytcclSchemeAdviseretdet[0].ErrorNo == 0))
                        {
                            String str1 = "策略变更成功。";
                             localAsync.CallView<String>(localView.ShowSuccessMessage, str1);
                        }
                        else
                        {
                            if (result.ErrorNo != 0)
                            {
                                str = "策略变更失败。" + Environment.NewLine + "代码:" + result.ErrorNo + Environment.NewLine + "信息:" + result.ErrorInfo;
                                localAsync.CallView<String>(localView.ShowErrorMessage, str);
                                return;
                            }

                            // Reached when the first detail row carries an error; that row's code
                            // and text are shown.
                            if (result.QytcclSchemeAdviseretdet != null && result.QytcclSchemeAdviseretdet.Count > 0)
                            {
                                if (result.QytcclSchemeAdviseretdet[0].ErrorNo != 0)
                                {
                                    str = "策略变更失败。" + Environment.NewLine + "代码:" + result.QytcclSchemeAdviseretdet[0].ErrorNo + Environment.NewLine + "信息:" + result.QytcclSchemeAdviseretdet[0].ErrorInfo;
                                    localAsync.CallView<String>(localView.ShowErrorMessage, str);
                                    return;
                                }
                            }
                        }

                    }
       
                }
            }
            catch (Exception ex)
            {
                // A null result shows nothing; an exception from building the parameters or from
                // the call is wrapped and passed to FialHanlder rather than rethrown.
                localAsync.CallView<Exception>(localView.FialHanlder, new OException("策略变更失败。",ex, true));
            }
        }

        /// <summary>
        /// Same flow as packageStratageChangeAdvise, but sends through BatchConvertChangeStratage
        /// and reads the QytcclSchemeNewretdetail rows.
        /// </summary>
        void packageStratageChange(AsyncContext context, PackageListInsModel data, StratageTemplateEntity entity, Form frm)
        {
            try
            {
                String str = string.Empty;

                List<StrategyOperaParam> localOperaParams = convertStrategyChangeParam(data, entity);

                LSOUTPUT_组合调仓策略_方案修改 result = localBatchConvertService.BatchConvertChangeStratage(localOperaParams);

                if (context.NeedStop) { return; }

                if (result != null)
                {
                    if (result.ErrorNo != 0)
                    {
                        str = "策略变更失败。" + Environment.NewLine + "代码:" + result.ErrorNo + Environment.NewLine + "信息:" + result.ErrorInfo;
                        localAsync.CallView<String>(localView.ShowErrorMessage, str);

                        return;
                    }
                    if (result.ErrorNo == 0)
                    {
                        // As in the advise version, only the first detail row decides between
                        // success and failure.
                        if (result.QytcclSchemeNewretdetail.Count == 0 || (result.QytcclSchemeNewretdetail.Count > 0 && result.QytcclSchemeNewretdetail[0].ErrorNo == 0))
                        {
                            String str1 = "策略变更成功。";
                            localAsync.CallView<String>(localView.ShowSuccessMessage, str1);
                        }
                        else
                        {
                            if (result.ErrorNo != 0)
                            {
                                str = "策略变更失败。" + Environment.NewLine + "代码:" + result.ErrorNo + Environment.NewLine + "信息:" + result.ErrorInfo;
                                localAsync.CallView<String>(localView.ShowErrorMessage, str);
                                return;
                            }

                            if (result.QytcclSchemeNewretdetail != null && result.QytcclSchemeNewretdetail.Count > 0)
                            {
                                if (result.QytcclSchemeNewretdetail[0].ErrorNo != 0)
                                {
                                    str = "策略变更失败。" + Environment.NewLine + "代码:" + result.QytcclSchemeNewretdetail[0].ErrorNo + Environment.NewLine + "信息:" + result.QytcclSchemeNewretdetail[0].ErrorInfo;
                                    localAsync.CallView<String>(localView.ShowErrorMessage, str);
                                    return;
                                }
                            }
                        }

                    }              
                }
            }
            catch (Exception ex)
            {
                // Errors are handed to the view here instead of being rethrown, so none reaches
                // AsyncManager from this worker.
                localAsync.CallView<Exception>(localView.FialHanlder, new OException("策略变更失败。",ex, true));
            }
        }
        #region private 工具方法

        /// <summary>
        /// as 获取最小价格刻度
        /// </summary>
        /// <param name="stockType">品种类型</param>
        /// <param name="marketNo">市场编号</param>
        /// <param name="futureKindId">商品期货种类ID</param>
        /// <param name="optionType">期权类型</param>
        /// <param name="currencyNo">币种</param>
        double GetPriceInterval(int marketNo,int stockType,int futureKindId = -1,int optionType = -1,string currencyNo="CNY")
        {

            // The cache is queried with currency before the futures kind and option type, an order
            // unlike this method's parameters. Callers here set only currencyNo, so futureKindId
            // and optionType stay -1.
            var priceIntervalList = GContext.Get<BRITEREX.Cache.IClientCacheReader>().PriceInterval.Get1(marketNo, stockType, currencyNo, futureKindId, optionType);
            if (priceIntervalList.Count > 0)
            {
                return priceIntervalList[0].PriceInterval;
            }
            // With no matching row the step falls back to 0.01; for example a market with no entry
            // shifts 3 ticks by 0.03.
            return 0.01;

        }

        #endregion
        #region 缓存数据加载

        void dataInit(AsyncContext context)
        {

            // Reports the starting status to the view before any waiting.
            localAsync.CallView<DataInitStatus>(localView.ViewStatusSet, localDataInitStatus);

            List<IEquityInsCache> listCache = new List<IEquityInsCache>();

            List<ISpotStrategyCache> strategyCacheList = new List<ISpotStrategyCache>();

            List<IEquityInsStockCache> insStockCacheList = new List<IEquityInsStockCache>();

            List<IAdviseCache> adviseCacheList = new List<IAdviseCache>();

            BRITEREX.Cache.EquityCache.IClientCacheReader localClientCacheReader = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>();

            // Polls every 50 ms, without a limit on tries, until the caches are ready. A cache
            // counts as ready when its status is Remote or Initializing.
            while (localDataInitStatus != DataInitStatus.加载完成)
            {
                // Full load needs the instruction, strategy and instruction-stock caches ready,
                // plus the Advise cache in Advise or Decide mode; Trade mode does not wait for
                // Advise.
                if ((localClientCacheReader.EquityIns.Status == CacheInitStatus.Remote || localClientCacheReader.EquityIns.Status == CacheInitStatus.Initializing)
                    && (localClientCacheReader.SpotStrategy.Status == CacheInitStatus.Remote || localClientCacheReader.SpotStrategy.Status == CacheInitStatus.Initializing)
                    && (localClientCacheReader.EquityInsStock.Status == CacheInitStatus.Remote || localClientCacheReader.EquityInsStock.Status == CacheInitStatus.Initializing)
                    && (localOrderMode == BatchConvertOrderMode.Trade || localClientCacheReader.Advise.Status == CacheInitStatus.Remote || localClientCacheReader.Advise.Status == CacheInitStatus.Initializing)
                    )
                {
                    // Skipped after a partial load, as the instruction rows and their callback are
                    // already in place from that step.
                    if (localDataInitStatus == DataInitStatus.等待加载)
                    {
                        localClientCacheReader.EquityIns.GetAllAndRegister(insCacheChange, ref listCache);
                    }

                    localDataInitStatus = DataInitStatus.加载中;
                    localClientCacheReader.SpotStrategy.GetAllAndRegister(strategyCacheChange, ref strategyCacheList);

                    localClientCacheReader.EquityInsStock.GetAllAndRegister(insStockCacheChange, ref insStockCacheList);

                    // The Advise callback is registered only in Advise and Decide modes, though
                    // close cancels it in every mode.
                    if (localOrderMode == BatchConvertOrderMode.Advise || localOrderMode == BatchConvertOrderMode.Decide)
                    {
                        localClientCacheReader.Advise.GetAllAndRegister(adviseCacheChange, ref adviseCacheList);
                    }               
                    //as 初始化界面元素
                    initInsToDataSource(listCache);

                    // Setting 加载完成 makes the continue end the loop; the final status is then sent
                    // to the view.
                    localDataInitStatus = DataInitStatus.加载完成;
                    continue;
                }
                else 
                {
                    // Partial load: once the instruction cache is ready but the strategy or stock
                    // cache is not, instructions are shown alone. For example instructions Remote
                    // and strategies not yet ready gives 部分加载; when strategies become ready the
                    // full branch runs and rebuilds the list.
                    if (localClientCacheReader.EquityIns.Status == CacheInitStatus.Remote || localClientCacheReader.EquityIns.Status == CacheInitStatus.Initializing)
                    {
                        if (localDataInitStatus == DataInitStatus.等待加载)
                        {
                            if ((localClientCacheReader.SpotStrategy.Status != CacheInitStatus.Remote && localClientCacheReader.SpotStrategy.Status != CacheInitStatus.Initializing) || (localClientCacheReader.EquityInsStock.Status != CacheInitStatus.Remote && localClientCacheReader.EquityInsStock.Status != CacheInitStatus.Initializing))
                            {
                                localDataInitStatus = DataInitStatus.加载中;
                                localClientCacheReader.EquityIns.GetAllAndRegister(insCacheChange, ref listCache);
                                initInsToDataSource(listCache);
                                localDataInitStatus = DataInitStatus.部分加载;
                                localAsync.CallView<DataInitStatus>(localView.ViewStatusSet, localDataInitStatus);
                                continue;
                            }

                        }
                    }
                }
                // Neither load step applied this round, so wait before checking the cache statuses
                // again.
                System.Threading.Thread.Sleep(50);
            }
            localAsync.CallView<DataInitStatus>(localView.ViewStatusSet, localDataInitStatus);
        }
        /// <summary>
        /// Rebuilds the batch list from the given instruction rows, keeping only rows that pass
        /// filterDataSource.
        /// </summary>
        void initInsToDataSource(List<IEquityInsCache> list)
        {
            // Cleared under the lock, as the callbacks registered just before insert under it.
            lock (localViewModelList)
            {
                localViewModelList.Clear();
            }

            foreach (IEquityInsCache cache in list)
            {
                // Null rows and rows reporting IsNull are skipped before filtering.
                if (cache != null && cache.IsNull() == false && filterDataSource(cache))
                {
                    viewDataInsert(cache);
                }
            }
        }

        /// <summary>
        /// Keeps the batch list in step with the instruction cache; called by the cache, possibly
        /// while the loader or a worker is reading the same models.
        /// </summary>
        void insCacheChange(IEquityInsCache insCache, CacheOperateType operate)
        {
            if (insCache == null || insCache.IsNull())
            {
                return;
            }

            // Rows failing the filter are ignored on Insert and Delete. Update is always let
            // through so a row that no longer matches, such as one whose status left '3', '6' and
            // '7', is removed below.
            if (filterDataSource(insCache) == false && operate != CacheOperateType.Update) { return; }

            switch (operate)
            {
                case CacheOperateType.Insert:
                    {
                        viewDataInsert(insCache);
                    }
                    break;
                // viewDataInsert adds nothing if the same instruction object is already in its
                // batch, so an Update of a shown row changes nothing in the list.
                case CacheOperateType.Update:
                    {
                        if (filterDataSource(insCache))
                        {
                            viewDataInsert(insCache);
                        }
                        else
                        {
                            viewDataDelete(insCache);
                        }

                    }
                    break;
                case CacheOperateType.Delete:
                    {
                        viewDataDelete(insCache);
                    }
                    break;
                // A cache reset empties the batch list; it is refilled only by later Insert or
                // Update calls.
                case CacheOperateType.FailReset:
                    {
                        lock (localViewModelList)
                        {
                            localViewModelList.Clear();
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Attaches a newly inserted stock row to the batch holding its instruction. Other
        /// operations are ignored; stock rows are removed together with their instruction in
        /// viewDataDelete.
        /// </summary>
        void insStockCacheChange(IEquityInsStockCache stockCache, CacheOperateType operate)
        {
            if (stockCache == null || stockCache.IsNull()) { return; }
            if (operate != CacheOperateType.Insert) { return; }

            lock (localViewModelList)
            {
                // The batch is found by looking for an instruction with the same InsId in any
                // batch; a row for an instruction not shown is dropped.
                PackageListInsModel tempModel = localViewModelList.Find(
                    delegate(PackageListInsModel temp)
                    {
                        return temp.InsCacheList.Exists(
                            delegate(IEquityInsCache index)
                            {
                                return index.InsId == stockCache.InsId;
                            });
                    });
                if (tempModel == null) { return; }
                // Guards against the row added at viewDataInsert time by Get1 being added a second
                // time by this callback.
                if (tempModel.InsStockCacheList.Contains(stockCache)) { return; }

                tempModel.InsStockCacheList.Add(stockCache);
            }
        }

        /// <summary>
        /// Same rule as insStockCacheChange for advise rows: only Insert is handled, matched by
        /// InsId and added once.
        /// </summary>
        void adviseCacheChange(IAdviseCache adviseCache, CacheOperateType operate)
        {
            if (adviseCache == null || adviseCache.IsNull()) { return; }
            if (operate != CacheOperateType.Insert) { return; }

            lock (localViewModelList)
            {
                PackageListInsModel tempModel = localViewModelList.Find(
                    delegate(PackageListInsModel temp)
                    {
                        return temp.InsCacheList.Exists(
                            delegate(IEquityInsCache index)
                            {
                                return index.InsId == adviseCache.InsId;
                            });
                    });
                if (tempModel == null) { return; }
                if (tempModel.AdviseCacheList.Contains(adviseCache)) { return; }

                tempModel.AdviseCacheList.Add(adviseCache);
            }
        }

        /// <summary>
        /// Same rule for strategy rows: only Insert is handled, matched by InsId and added once.
        /// </summary>
        void strategyCacheChange(ISpotStrategyCache strategyCache, CacheOperateType operate)
        {
            if (strategyCache == null || strategyCache.IsNull()) { return; }
            if (operate != CacheOperateType.Insert) { return; }

            lock (localViewModelList)
            {
                PackageListInsModel tempModel = localViewModelList.Find(
                    delegate(PackageListInsModel temp)
                    {
                        return temp.InsCacheList.Exists(
                            delegate(IEquityInsCache index)
                            {
                                return index.InsId == strategyCache.InsId;
                            });
                    });
                if (tempModel == null) { return; }
                if (tempModel.StrategyCacheList.Contains(strategyCache)) { return; }

                tempModel.StrategyCacheList.Add(strategyCache);
            }
        }

        /// <summary>
        /// Decides whether an instruction belongs in this list. It must have type '4' or '5',
        /// display type 59, 60 or 61, pass the rights or operator check, and end with status '3',
        /// '6' or '7'. For example type '4', display 60, Advise mode, own operator and status '6'
        /// is shown.
        /// </summary>
        bool filterDataSource(IEquityInsCache cache)
        {
            if (cache == null || cache.IsNull()) { return false; }

			if(!cnsPackageTradeInsTypes.Contains(cache.InsType)) return false;
			
            if (!cnsPackageInsDisplayTypes.Contains(cache.InsDisplayType)) { return false; }

            // When common trade rights are on, the asset and combination right replaces the
            // Trade-mode operator check, and Trade mode then accepts any of the three display
            // types.
            if (CommFunc.OpenTradeCommonRights())
            {
                if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
                    return false;
            }
            else if (this.localOrderMode == BatchConvertOrderMode.Trade)
            {
                // Trade mode without common rights keeps only the current session operator's
                // display type 59 instructions.
                if (cache.TradeOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo || cache.InsDisplayType!= 59)
                {
                    return false;
                }
            }

            // Advise and Decide are checked whatever the rights setting: the trade operator must
            // equal the operator captured at construction, with display type 60 or 61.
            if (this.localOrderMode == BatchConvertOrderMode.Advise)
            {
                if (cache.TradeOperator != this.localOperatorNo || cache.InsDisplayType != 60)
                {
                    return false; 
                }
            }
            if (this.localOrderMode == BatchConvertOrderMode.Decide)
            {
                if (cache.TradeOperator != this.localOperatorNo || cache.InsDisplayType != 61)
                {
                    return false; 
                }
            }
            return this.localPackageTradeInsStatus.Contains(cache.InsStatus);
        }

        /// <summary>
        /// Adds an instruction to the batch with its InsBatchSerialNo, creating the batch when none
        /// exists. With the instruction come its stock, strategy and advise rows, read from the
        /// caches by InsId.
        /// </summary>
        void viewDataInsert(IEquityInsCache cache)
        {
            BRITEREX.Cache.EquityCache.IClientCacheReader entityCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>();

            lock (localViewModelList)
            {
                // Batches are keyed only by InsBatchSerialNo, so instructions from different
                // sources that share a number fall into one batch.
                PackageListInsModel tempModel = localViewModelList.Find(
                    delegate(PackageListInsModel temp)
                    {
                        return temp.InsBatchSerialNo == cache.InsBatchSerialNo;
                    });
                if (tempModel == null)
                {
                    tempModel = new PackageListInsModel();
                    tempModel.InsCacheList.Add(cache);
                    tempModel.InsStockCacheList.AddRange(entityCache.EquityInsStock.Get1(cache.InsId));
                    tempModel.StrategyCacheList.AddRange(entityCache.SpotStrategy.Get1(cache.InsId));
                    tempModel.AdviseCacheList.AddRange(entityCache.Advise.Get1(cache.InsId));
                    localViewModelList.Add(tempModel);
                }
                else if (tempModel.InsCacheList.Contains(cache) == false)
                {
                    // A new instruction for an existing batch brings its own related rows; an
                    // instruction object already present adds nothing, which keeps repeated
                    // Updates from duplicating rows.
                    tempModel.InsCacheList.Add(cache);
                    tempModel.InsStockCacheList.AddRange(entityCache.EquityInsStock.Get1(cache.InsId));
                    tempModel.StrategyCacheList.AddRange(entityCache.SpotStrategy.Get1(cache.InsId));
                    tempModel.AdviseCacheList.AddRange(entityCache.Advise.Get1(cache.InsId));
                }
            }
        }

        /// <summary>
        /// Removes one instruction from its batch along with the stock and strategy rows that share
        /// its InsId.
        /// </summary>
        void viewDataDelete(IEquityInsCache cache)
        {

            lock (localViewModelList)
            {
                PackageListInsModel tempModel = localViewModelList.Find(
                    delegate(PackageListInsModel temp)
                    {
                        return temp.InsBatchSerialNo == cache.InsBatchSerialNo;
                    });
                if (tempModel == null) { return; }
                // Rows are removed by InsId, not by object, so a new object for the same
                // instruction is removed as well.
                tempModel.InsCacheList.RemoveAll(
                    delegate(IEquityInsCache temp)
                    {
                        return temp.InsId == cache.InsId;
                    });
                tempModel.InsStockCacheList.RemoveAll(
                    delegate(IEquityInsStockCache temp)
                    {
                        return temp.InsId == cache.InsId;
                    });
                tempModel.StrategyCacheList.RemoveAll(
                    delegate(ISpotStrategyCache temp)
                    {
                        return temp.InsId == cache.InsId;
                    });

                // A batch left with no instructions is dropped, so the view never shows an empty
                // batch.
                if (tempModel.InsCacheList.Count == 0)
                {
                    localViewModelList.Remove(tempModel);
                }
            }
        }
        /// <summary>
        /// as 关闭界面时取消缓存变更注册
        /// </summary>
        void close()
        {
            // Must run when the view closes; each callback registered in dataInit keeps this
            // presenter reachable from the caches until it is cancelled here.
            BRITEREX.Cache.EquityCache.IClientCacheReader clientCacheReader = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>();
            clientCacheReader.EquityIns.CancelRegister(insCacheChange);
            clientCacheReader.EquityInsStock.CancelRegister(insStockCacheChange);
            clientCacheReader.SpotStrategy.CancelRegister(strategyCacheChange);
            clientCacheReader.Advise.CancelRegister(adviseCacheChange);
        }
        #endregion
    }
}
