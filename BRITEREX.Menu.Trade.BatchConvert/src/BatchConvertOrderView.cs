/*
 * Hosts a batch convert order screen: an order-input panel on the left and a preview panel, built
 * in OnLoad, on the right, with a money bar above them. Each change event from the input panel
 * stores the latest BatchConvertOrderInEntity in _orderInEntity, hands it to the preview and sets
 * the matching Is...Changed flag on the preview. When the asset changes, the fund info behind the
 * money bar is also updated. The option from SetParam reaches both panels whether it is set before
 * or after load, and Close detaches the input panel's handlers and shuts down the preview and
 * money bar.
 */
using BRITEREX.Authority;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.Actions;
using BRITEREX.BizControlWF.Actions.Utils;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.BizControlWF.OrderControl;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.Common.Logger;
using BRITEREX.Common.Utilities;
using BRITEREX.Context;
using BRITEREX.EquityCommon;
using BRITEREX.Service.EQ;
using BRITEREX.TaskWF;
using BRITEREX.ThemeWF.Skin.Controls.StateButton;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    [ToolboxItem(true)]
    public partial class BatchConvertOrderView : BRITEREX.BaseControlWF.OUserControl
    {
        #region 公共属性
        /// <summary>
        /// 界面事件
        /// </summary>
        [Description("界面需要跳转事件"), Category("杂项"), Browsable(true)]
        public event Action TabPageNeedChange;
        #endregion

        #region 本地成员
        /// <summary>
        /// Mode given to the constructor and copied into both panels in OnLoad; it is never changed
        /// afterwards.
        /// </summary>
        private BatchConvertOrderMode localOrderMode;
        /// <summary>
        /// Created in the constructor and bound to moneyBar1 in OnLoad; refreshMoneyBar reads
        /// FundNo, NetValue and SumNetWorth from it.
        /// </summary>
        private BatchConvertFundInfoModel _fundInfo;
        /// <summary>
        /// Starts as an empty entity and is replaced by whatever the input panel sends with each
        /// change event; RefreshMoneyBarArgs reads it.
        /// </summary>
        private BatchConvertOrderInEntity _orderInEntity;
        /// <summary>
        /// Stays null if OnLoad returns early in design mode, so Close and SetParam check it for
        /// null before use.
        /// </summary>
        private BatchConvertPreviewPanel _previewPnl;
        /// <summary>
        /// Null until SetParam is called; OnLoad copies it into both panels, so an option set
        /// before load reaches them there.
        /// </summary>
        private EquityCommon.BatchConvertOrderOption _Option;
        #endregion

        #region 构造方法/加载

        /// <summary>
        /// 构造窗体
        /// </summary>
        public BatchConvertOrderView(BatchConvertOrderMode orderMode)
        {
            // Both objects exist before InitializeComponent, so nothing that runs later can find
            // them null.
            _fundInfo = new BatchConvertFundInfoModel();
            _orderInEntity = new BatchConvertOrderInEntity();


            localOrderMode = orderMode;

            InitializeComponent();



            BRITEREX.Common.FormHelper.IsDesignMode();

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer no preview is created and no handlers are attached, which leaves
            // _previewPnl null.
            if (BRITEREX.Common.FormHelper.IsDesignMode())
            {
                return;
            }


            //预览面板初始化

            _previewPnl = new BatchConvertPreviewPanel();

            this._previewPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._previewPnl.Font = new System.Drawing.Font("宋体", 9F);
            this._previewPnl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this._previewPnl.Location = new System.Drawing.Point(0, 0);
            this._previewPnl.Margin = new System.Windows.Forms.Padding(0);
            this._previewPnl.Name = "_previewPnl";

            this._previewPnl.TabIndex = 0;
            // The preview reports whether ordering is allowed, and the handler passes that on to
            // the input panel's order button.
            this._previewPnl.BtnOrderEnableChangedEvent += new Action<bool>(_previewPnl_BtnOrderEnableChangedEvent);
            this._previewPnl.TabPageNeedChange += new Action(_previewPnl_TabPageNeedChange);
            this._previewPnl.Option = this._Option;
            this._previewPnl.OrderMode = localOrderMode;
            this.pnlPreview.Controls.Add(this._previewPnl);

            // The money bar shows _fundInfo; RefreshMoneyBarArgs changes its AssetNo, and
            // refreshMoneyBar pushes its values into the bar.
            moneyBar1.DataSource = _fundInfo;
            // Two auto-run handlers are registered, one refreshing fund data and one copying
            // _fundInfo into the bar; RefreshFund can also be triggered by an asset change.
            this.RegisterVisibleAutoRunHandler(() =>
            {
                this.RefreshFund();

            }, 1000, true);
            this.RegisterVisibleAutoRunHandler(() =>
            {
                this.refreshMoneyBar();
            }, 1000, true);

            // Option and mode are set on the input panel before its change handlers are attached.
            this.batchConvertOrderPanel.Option = _Option;
            this.batchConvertOrderPanel.OrderMode = localOrderMode;

            // The change handlers below feed the preview, so _previewPnl must already exist at
            // this point.
            this.batchConvertOrderPanel.OrderEvent += new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_OrderEvent);
            this.batchConvertOrderPanel.AssetChangedEvent += new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_AssetChangedEvent);
            this.batchConvertOrderPanel.ImportFileChangedEvent += new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_ImportFileChangedEvent);
            this.batchConvertOrderPanel.EntrustRatioChangedEvent += new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_EntrustRatioChangedEvent);
            this.batchConvertOrderPanel.LimitPriceTypeChangedEvent += new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_LimitPriceTypeChangedEvent);
            this.batchConvertOrderPanel.LimitPriceRatioChangedEvent += new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_LimitPriceRatioChangedEvent);
            this.batchConvertOrderPanel.PriceTypeChangedEvent += new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_PriceTypeChangedEvent);
            this.batchConvertOrderPanel.PriceIntervalsChangedEvent += new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_PriceIntervalsChangedEvent);
            // The panel chose its fund and asset while loading, before these handlers were attached.
            this.batchConvertOrderPanel.cmbAsset_ValueChanged(null, null);


        }

        /// <summary>
        /// Releases the money bar and preview, then detaches the eight input-panel handlers
        /// attached in OnLoad; each part is checked for null first.
        /// </summary>
        public void Close()
        {
            if (moneyBar1 != null)
            {
                this.moneyBar1.Dispose();
            }

            if (_previewPnl != null)
            {
                this._previewPnl.BtnOrderEnableChangedEvent -= new Action<bool>(_previewPnl_BtnOrderEnableChangedEvent);
                this._previewPnl.Close();
            }

            if (this.batchConvertOrderPanel != null)
            {
                this.batchConvertOrderPanel.OrderEvent -= new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_OrderEvent);
                this.batchConvertOrderPanel.AssetChangedEvent -= new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_AssetChangedEvent);
                this.batchConvertOrderPanel.ImportFileChangedEvent -= new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_ImportFileChangedEvent);
                this.batchConvertOrderPanel.EntrustRatioChangedEvent -= new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_EntrustRatioChangedEvent);
                this.batchConvertOrderPanel.LimitPriceTypeChangedEvent -= new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_LimitPriceTypeChangedEvent);
                this.batchConvertOrderPanel.LimitPriceRatioChangedEvent -= new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_LimitPriceRatioChangedEvent);
                this.batchConvertOrderPanel.PriceTypeChangedEvent -= new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_PriceTypeChangedEvent);
                this.batchConvertOrderPanel.PriceIntervalsChangedEvent -= new Action<BatchConvertOrderInEntity>(batchConvertOrderPanel_PriceIntervalsChangedEvent);
            }
        }
        #endregion

        #region 货币条相关


        /// <summary>
        /// 刷新货币条参数
        /// </summary>
        private void RefreshMoneyBarArgs()
        {

            // The guard skips the refresh when there is no fund, or when neither an asset nor a
            // combination is chosen. For example, FundId=5, AssetId=0, CombiId=3 passes and sets
            // AssetNo to 0, while FundId=0 always returns.
            if ((this._orderInEntity.AssetId == 0 && this._orderInEntity.CombiId == 0) || this._orderInEntity.FundId == 0)
            {
                return;
            }

            // Only AssetId is copied into the fund info; CombiId is used solely in the guard
            // above.
            this._fundInfo.AssetNo = this._orderInEntity.AssetId;
            this._fundInfo.Refresh();
            this.RefreshFund();
        }

        /// <summary>
        /// 刷新货币条事件
        /// </summary>
        public void refreshMoneyBar()
        {
            // Copies the three fund values into the bar before UpdateDataSource, so the redraw
            // shows the latest _fundInfo.
            this.moneyBar1.FundNo = this._fundInfo.FundNo;
            this.moneyBar1.NetValue = this._fundInfo.NetValue;
            this.moneyBar1.SumNetWorth = this._fundInfo.SumNetWorth;
            this.moneyBar1.UpdateDataSource();
        }

        /// <summary>
        /// 异步刷新资金动态信息
        /// </summary>
        [AutoRunGroup(AutoRunGroup.FundStock)]
        public void RefreshFund()
        {
            // The attribute puts this method in the FundStock auto-run group; it is also called
            // directly from RefreshMoneyBarArgs.
            moneyBar1.RefreshBar(false);
        }

        #endregion

        #region 本地方法

        /// <summary>
        /// 预览面板按钮启用事件
        /// </summary>
        /// <param name="enable"></param>
        private void _previewPnl_BtnOrderEnableChangedEvent(bool enable)
        {
            this.batchConvertOrderPanel.SetBtnOrderEnable(enable);
        }

        /// <summary>
        /// 下单面板可用事件
        /// </summary>
        /// <param name="orderIn"></param>
        private void batchConvertOrderPanel_OrderEvent(BatchConvertOrderInEntity orderIn)
        {
            // The input panel only gathers parameters; the order itself is handed to the preview
            // together with the entity that was sent.
            this._previewPnl.OrderClick(orderIn);
        }

        /// <summary>
        /// 档位数改变事件
        /// </summary>
        /// <param name="orderIn"></param>
        private void batchConvertOrderPanel_PriceIntervalsChangedEvent(BatchConvertOrderInEntity orderIn)
        {

            // Like the other change handlers, this one stores the entity, gives it to the preview
            // and sets a single change flag.
            this._orderInEntity = orderIn;
            this._previewPnl.OrderInEntity = orderIn;
            this._previewPnl.IsPriceIntervalsChanged = true;
        }

        /// <summary>
        /// 价格类型改变事件
        /// </summary>
        /// <param name="orderIn"></param>
        private void batchConvertOrderPanel_PriceTypeChangedEvent(BatchConvertOrderInEntity orderIn)
        {

            this._orderInEntity = orderIn;
            this._previewPnl.OrderInEntity = orderIn;
            this._previewPnl.IsPriceTypeChanged = true;
        }

        /// <summary>
        /// 限价比例改变事件
        /// </summary>
        /// <param name="orderIn"></param>
        private void batchConvertOrderPanel_LimitPriceRatioChangedEvent(BatchConvertOrderInEntity orderIn)
        {

            this._orderInEntity = orderIn;
            this._previewPnl.OrderInEntity = orderIn;
            this._previewPnl.IsLimitPriceRatioChanged = true;
        }

        /// <summary>
        /// 限价方式修改
        /// </summary>
        /// <param name="orderIn"></param>
        private void batchConvertOrderPanel_LimitPriceTypeChangedEvent(BatchConvertOrderInEntity orderIn)
        {

            this._orderInEntity = orderIn;
            this._previewPnl.OrderInEntity = orderIn;
            this._previewPnl.IsLimitPriceTypeChanged = true;
        }

        /// <summary>
        /// 分仓比例事件
        /// </summary>
        /// <param name="orderIn"></param>
        private void batchConvertOrderPanel_EntrustRatioChangedEvent(BatchConvertOrderInEntity orderIn)
        {

            this._orderInEntity = orderIn;
            this._previewPnl.OrderInEntity = orderIn;
            this._previewPnl.IsEntrustRatioChanged = true;
        }

        /// <summary>
        /// 导入文件框改变事件
        /// </summary>
        /// <param name="orderIn"></param>
        private void batchConvertOrderPanel_ImportFileChangedEvent(BatchConvertOrderInEntity orderIn)
        {

            // A new import file sets both the import flag and the price-type flag on the preview.
            this._orderInEntity = orderIn;
            this._previewPnl.OrderInEntity = orderIn;
            this._previewPnl.IsImportFileChanged = true;
            this._previewPnl.IsPriceTypeChanged = true;
        }

        /// <summary>
        /// 组合/单元改变事件
        /// </summary>
        /// <param name="orderIn"></param>
        private void batchConvertOrderPanel_AssetChangedEvent(BatchConvertOrderInEntity orderIn)
        {

            // The entity has to be stored before RefreshMoneyBarArgs runs, because that method
            // reads its FundId, AssetId and CombiId from _orderInEntity.
            this._orderInEntity = orderIn;
            RefreshMoneyBarArgs();
            this._previewPnl.OrderInEntity = orderIn;
            this._previewPnl.IsAssetChanged = true;
        }


        /// <summary>
        /// Forwards the preview's request to whoever subscribes to TabPageNeedChange on this view.
        /// </summary>
        private void _previewPnl_TabPageNeedChange()
        {
            // The event is null when nobody has subscribed, and invoking it without this check
            // would throw.
            if (TabPageNeedChange != null)
            {
                this.TabPageNeedChange();
            }
        }
        #endregion

        #region 全局变量

        /// <summary>
        /// Can be called at any time after construction. The input panel always exists by then and
        /// receives the option at once, while the preview receives it only if OnLoad has already
        /// created it.
        /// </summary>
        public void SetParam(EquityCommon.BatchConvertOrderOption option)
        {
            this._Option = option;

            if (this.batchConvertOrderPanel != null)
            {
                this.batchConvertOrderPanel.Option = option;
            }
            if (this._previewPnl != null)
            {
                this._previewPnl.Option = option;
            }
        }

        #endregion
    }
}
