/*
 * Sends basket combo orders and strategy rebalancing orders through BatchConvertService on
 * background calls managed by localAsync, and returns each result to a view callback.
 * InsComboOrder and BatchConvertOrder each stop any run of their worker that localAsync reports as
 * running, then start a new one with the given entity. The combo-order worker rewrites certain
 * per-item error texts before the view sees them. The strategy worker picks one of two service
 * calls and view callbacks from TradeInterfaceType. An exception in either worker is wrapped in an
 * OException and sent to its own failure callback on the view.
 */
using BRITEREX.Common;
using BRITEREX.Service.EQ;
using BRITEREX.Service.EQ.EQGeneratedService;
using BRITEREX.TaskWF;
using System;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class BatchConvertPresenter : IBatchConvertOrderPresenter
    {
        private BatchConvertService _service;
        private IBatchConvertPreView localView;
        private AsyncManager localAsync;
        public BatchConvertPresenter(IBatchConvertPreView view)
        {
            _service = new BatchConvertService();
            localView = view;
            localAsync = new AsyncManager(localView.FailHandle);
        }

        #region 编辑
        /// <summary>
        /// 组合委托
        /// </summary>	
        void IBatchConvertOrderPresenter.InsComboOrder(InsBatchOrderInEntity entity)
        {
            // Same pattern as the strategy path: stop an InsBatchConvertOrder run that is reported
            // as running, then start it for this entity.
            if (localAsync.IsRunning<InsBatchOrderInEntity>(InsBatchConvertOrder))
            {
                localAsync.StopInvoke<InsBatchOrderInEntity>(InsBatchConvertOrder);
            }
            localAsync.BeginInvoke<InsBatchOrderInEntity>(InsBatchConvertOrder, entity);
        }
        /// <summary>
        /// 组合委托(内部）自主成交失败
        /// </summary>
        private void InsBatchConvertOrder(AsyncContext context, InsBatchOrderInEntity entity)
        {
            try
            {
                InsOrderOutEntity output = _service.BasketInsComboOrder(entity);
                // Each item's ErrorInfo is edited in place. A null AvailableShortList, or a null
                // ErrorInfo on a matched item, throws, and the catch below turns that into a
                // FailIns call.
                foreach (var item in output.AvailableShortList)
                {
                    if (item.ErrorNo == 710013)
                    {
                        // For error 710013, the PErrorMessage resource text is replaced by
                        // PErrorMessage1, and the rest of ErrorInfo is kept.
                        item.ErrorInfo = item.ErrorInfo.Replace(Properties.Resources.PErrorMessage,Properties.Resources.PErrorMessage1);
                    }
                    else if (item.ErrorNo == 710002)
                    {
                        // For 710002, the colon after "Ag" is removed at every occurrence, e.g.
                        // "Ag:xyz" becomes "Agxyz".
                        item.ErrorInfo = item.ErrorInfo.Replace(@"Ag:", @"Ag");
                    }
                }
                // The view receives both the original request and the edited output.
                localAsync.CallView<InsBatchOrderInEntity, InsOrderOutEntity>(localView.InsComboOrder, entity, output);
            }
            catch (Exception ex)
            {
                localAsync.CallView<Exception>(localView.FailIns, new OException(Properties.Resources.PErrorInsOrder, ex, true));
            }
        }
        #endregion

        #region 策略调仓
        /// <summary>
        /// 战略调仓委托
        /// </summary>
        void IBatchConvertOrderPresenter.BatchConvertOrder(InsBatchOrderInEntity entity)
        {
            if (localAsync.IsRunning<InsBatchOrderInEntity>(batchConvertOrder))
            {
                localAsync.StopInvoke<InsBatchOrderInEntity>(batchConvertOrder);
            }
            localAsync.BeginInvoke<InsBatchOrderInEntity>(batchConvertOrder, entity);
        }
        /// <summary>
        /// 战略调仓委托
        /// </summary>
        private void batchConvertOrder(AsyncContext context, InsBatchOrderInEntity req)
        {
            try
            {
                // Only the value 161 selects BatchConvertOrder; every other value, including 0,
                // goes to AdviseBatchConvertOrder.
                if (req.TradeInterfaceType == 161)
                {
                    //非投研版本
                    var output = _service.BatchConvertOrder(req);
                    localAsync.CallView<LSOUTPUT_组合调仓策略_方案新建>(localView.StrategyComboOrder, output);
                }  
                else
                {
                    //投研版本
                    var output = _service.AdviseBatchConvertOrder(req);
                    // This branch returns a different output type, so it needs its own view
                    // callback.
                    localAsync.CallView<LSOUTPUT_组合调仓策略_投资建议_方案新建>(localView.AdviceStrategyComboOrder, output);
                }
            }
            catch (Exception ex)
            {
                // Both branches share this handler and the PErrorStrategyOrder message.
                localAsync.CallView<Exception>(localView.FailEntustStrategy, new OException(Properties.Resources.PErrorStrategyOrder, ex, true));
            }
        }
        #endregion
    }
}
