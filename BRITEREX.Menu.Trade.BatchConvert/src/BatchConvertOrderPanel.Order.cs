/*
 * Turns the panel's settings into an order request and reports failures that happen before an
 * order is placed. On each click of the order button, the numeric fields and radio selections are
 * copied into the shared _orderInEntity, which is then passed to the subscribed _orderEvent
 * handler. Failure callbacks are moved onto the UI thread, where they re-enable the order button
 * and show the exception. When the panel is disposed, the last browsed input path is saved to
 * BatchConvertOrderLastRecord.
 */
using System;
using System.Windows.Forms;
using BRITEREX.Authority.Biz.Filter;
using BRITEREX.Authority.Biz.Service;
using BRITEREX.EquityCommon;
using BRITEREX.BaseControlWF;
using BRITEREX.EquityCommon.CommonlyUsedStocks.Biz;
using BRITEREX.TaskWF;
using BRITEREX.TaskWF.Task;
using BRITEREX.Authority.Client.Event;
using BRITEREX.GlobalContext;
using BRITEREX.Cache.DataFile;
using BRITEREX.Cache.BlockCache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Service.EQ.DataFileHandle;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public partial class BatchConvertOrderPanel : OUserControl, IBatchConvertOrderView
    {
        /// <summary>
        /// 委托前失败回调处理
        /// </summary>
        /// <param name="ex"></param>
        void IBatchConvertOrderView.FailHandle(Exception ex)
        {
            // BeginInvoke queues InnerFailHandle on the control's own thread without waiting,
            // because the callback may arrive from another thread and WinForms controls must only
            // be touched on the thread that created them.
            this.BeginInvoke(new Action<Exception>(InnerFailHandle), new object[] { ex });
        }

        /// <summary>
        /// UI线程添加此方法是由于报错
        /// </summary>
        /// <param name="ex"></param>
        private void InnerFailHandle(Exception ex)
        {
            this.btnOrder.Enabled = true;
            OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
        }

        /// <summary>
        /// 设置委托按钮是否可委托
        /// </summary>
        /// <param name="enable"></param>
        public void SetBtnOrderEnable(bool enable)
        {
            this.btnOrder.Enabled = enable;
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
            double triggerValue = 0;
            // "不套利" reads nudTriggerValue1, while the other two modes read nudTriggerValue2 and
            // also store the second-flag percent divided by 100 (for example, 30 becomes 0.3). If
            // no label matches, OrderArbitrage keeps its earlier value and triggerValue stays 0.
            switch (this.rblstOrderArbitrage.SelectedItem.ToString())
            {

                case "不套利":
                    _orderInEntity.OrderArbitrage = "1";
                    triggerValue = Convert.ToDouble(this.nudTriggerValue1.Value);
                    break;
                case "主次套利":
                    _orderInEntity.OrderArbitrage = "2";
                    triggerValue = Convert.ToDouble(this.nudTriggerValue2.Value);
                    _orderInEntity.SecondFlagTriggerPercent = Convert.ToDouble(this.nudSecondFlagTriggerPercent.Value) / 100;
                    break;
                case "顺序套利":
                    _orderInEntity.OrderArbitrage = "3";
                    triggerValue = Convert.ToDouble(this.nudTriggerValue2.Value);
                    _orderInEntity.SecondFlagTriggerPercent = Convert.ToDouble(this.nudSecondFlagTriggerPercent.Value) / 100;
                    break;
            }

            // In amount mode the input is scaled by 10000 (for example, 5 becomes 50000), and in
            // ratio mode it is stored unchanged. If neither button is checked, TriggerType and
            // TriggerValue keep their earlier values.
            if (this.rbTriggerTypeAmount.Checked)
            {
                _orderInEntity.TriggerType = "1";
                _orderInEntity.TriggerValue = triggerValue * 10000;
            }
            else if (this.rbTriggerTypeRatio.Checked)
            {
                _orderInEntity.TriggerType = "2";
                _orderInEntity.TriggerValue = triggerValue;
            }
            _orderInEntity.CancelIntervals = Convert.ToInt32(this.nudCancelIntervals.Value);
            _orderInEntity.EntrustIntervalEx = Convert.ToInt32(this.nudEntrustIntervalEx.Value);
            // The decimal is divided before conversion, so 50 becomes 0.5.
            _orderInEntity.EachFinishedPercent = Convert.ToDouble(this.nudEachFinishedPercent.Value / 100);
            switch (this.rbtlstEntrustTime.SelectedItem.ToString())
            {
                case "当日有效":
                    _orderInEntity.EntrustTime = 1;
                    break;
                case "本周有效":
                    _orderInEntity.EntrustTime = 2;
                    break;
            }

            _orderInEntity.StratageId = this.cmbStratageTemplate.Value;

            // The same entity instance is reused on every click, so any field not set above
            // carries over from earlier clicks. Without a handler, an error box is shown and
            // nothing is sent.
            if (_orderEvent != null)
                _orderEvent(_orderInEntity);
            else
                OMsgBoxUtility.ShowError(this.FindForm(), "轮巡绑定的设置转换委托事件不能为空！", true);
        }

        private void BatchConvertOrderPanel_Disposed(object sender, EventArgs e)
        {
            // Stores the browse path so that a later panel can start from it.
            BatchConvertOrderLastRecord.Instance.LastFilePath = this._browseInPath;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
