/*
 * A WinForms user control that places an order-entry panel on the left of a fixed splitter and a
 * preview panel on the right, and relays between the two. When the asset, stock, entrust amount,
 * price or limit price changes on the order panel, the panel raises an event carrying a
 * StockConvertOrderInEntity. The view stores that entity, hands it to the preview and sets the
 * matching changed flag there. Order clicks are forwarded to the preview, the preview's
 * order-enable state is pushed back to the order panel, and its tab-change request is re-raised as
 * TabPageNeedChange. The preview is created and the handlers are wired only in OnLoad, outside
 * design mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControl;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

using DevExpress.XtraTreeList.Nodes;
using BRITEREX.BizControlWF;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 股票现金类别转换委托单
    /// </summary>
    [ToolboxItem(true)]
    public class StockConvertOrderView : OUserControl
    {
        #region  局部变量  

        /// <summary>
        /// Set once by the constructor and copied to both child panels in OnLoad.
        /// </summary>
        private BatchConvertOrderMode localOrderMode;

        /// <summary>
        /// 输入Entity
        /// </summary>
        private StockConvertOrderInEntity _orderInEntity;

        /// <summary>
        /// 委托预览控件
        /// </summary>
        private StockConvertPreviewPanel _previewPnl = null;

        /// <summary>
        /// Kept here so that an option given to SetParam before OnLoad is still applied to both
        /// panels when OnLoad wires them up.
        /// </summary>
        private BatchConvertOrderOption _Option;

        /// <summary>
        /// 界面需要跳转事件
        /// </summary>
        private Action localTabPageNeedChange = null;

        /// <summary>
        /// 界面需要跳转事件
        /// </summary>
        [Category("杂项")]
        [Browsable(true)]
        [Description("界面需要跳转事件")]
        public event Action TabPageNeedChange
        {
            // Subscribers are held in the private delegate so that _previewPnl_TabPageNeedChange
            // can invoke them when the preview asks for a tab change.
            add { localTabPageNeedChange += value; }
            remove { localTabPageNeedChange -= value; }
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private BRITEREX.BaseControlWF.OSplitContainer oSplitContainer1;
        private BRITEREX.BaseControlWF.OPanel pnlPreview;
        private StockConvertOrderPanel stockConvertOrderPanel1;

        public StockConvertOrderView(BatchConvertOrderMode orderMode)
            : base()
        {
            
            #region  初始化开放接口  

            // Gives _orderInEntity a non-null value before the first change event from the order
            // panel replaces it.
            _orderInEntity = new StockConvertOrderInEntity();
            #endregion
            this.localOrderMode = orderMode;
            InitializeComponent();
            

            if (FormHelper.IsDesignMode())
            {
                return;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer, the preview is never built and no handlers are attached, so
            // _previewPnl stays null and none of the handlers that use it can run.
            if (FormHelper.IsDesignMode())
            {
                return;
            }

#region  初始化子控件
            // The preview is built here rather than in InitializeComponent, and it reads Option
            // and OrderMode from the fields, so earlier SetParam calls still take effect.
            _previewPnl = new StockConvertPreviewPanel();
            this._previewPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._previewPnl.Font = new System.Drawing.Font("宋体", 9F);
            this._previewPnl.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this._previewPnl.Location = new System.Drawing.Point(0, 0);
            this._previewPnl.Margin = new System.Windows.Forms.Padding(0);
            this._previewPnl.Name = "preview";
            this._previewPnl.TabIndex = 0;
            this._previewPnl.BtnOrderEnableChangedEvent += this._previewPnl_BtnOrderEnableChangedEvent;
            this._previewPnl.TabPageNeedChange += this._previewPnl_TabPageNeedChange;
            _previewPnl.Option = this._Option;
            _previewPnl.OrderMode = this.localOrderMode;
            pnlPreview.Controls.Add(this._previewPnl);

            // Replaces the null Option that InitializeComponent assigns with the current _Option.
            this.stockConvertOrderPanel1.Option = this._Option;
            stockConvertOrderPanel1.OrderMode = this.localOrderMode;
            stockConvertOrderPanel1.OrderEvent += this.stockConvertOrderPanel1_OrderEvent;
            stockConvertOrderPanel1.AssetChangedEvent += this.stockConvertOrderPanel1_AssetChangedEvent;
            stockConvertOrderPanel1.StockChangedEvent += this.stockConvertOrderPanel1_StockChangedEvent;
            stockConvertOrderPanel1.EntrustAmountChangedEvent += this.stockConvertOrderPanel1_EntrustAmountChangedEvent;
            stockConvertOrderPanel1.PriceChangedEvent += this.stockConvertOrderPanel1_PriceChangedEvent;
            stockConvertOrderPanel1.LimitPriceChangedEvent += this.stockConvertOrderPanel1_LimitPriceChangedEvent;
#endregion

        }

        /// <summary>
        /// 关闭控制开启线程
        /// </summary>
        public void Close()
        {
            // The null check covers Close being called before OnLoad or in design mode, when the
            // preview was never created.
            if (this._previewPnl != null)
            {
                this._previewPnl.BtnOrderEnableChangedEvent -= this._previewPnl_BtnOrderEnableChangedEvent;
                _previewPnl.Close();
            }
            if (this.stockConvertOrderPanel1 != null)
            {
                this.stockConvertOrderPanel1.OrderEvent -= this.stockConvertOrderPanel1_OrderEvent;
                this.stockConvertOrderPanel1.AssetChangedEvent -= this.stockConvertOrderPanel1_AssetChangedEvent;
                this.stockConvertOrderPanel1.StockChangedEvent -= this.stockConvertOrderPanel1_StockChangedEvent;
                this.stockConvertOrderPanel1.EntrustAmountChangedEvent -= this.stockConvertOrderPanel1_EntrustAmountChangedEvent;
                this.stockConvertOrderPanel1.PriceChangedEvent -= this.stockConvertOrderPanel1_PriceChangedEvent;
                this.stockConvertOrderPanel1.LimitPriceChangedEvent -= this.stockConvertOrderPanel1_LimitPriceChangedEvent;

                
            }
        }

        /// <summary>
        /// Mirrors the preview's decision on whether ordering is allowed onto the order panel's
        /// order button.
        /// </summary>
        void _previewPnl_BtnOrderEnableChangedEvent(bool enable)
        {
            this.stockConvertOrderPanel1.SetBtnOrderEnable(enable);
        }

        /// <summary>
        /// Submitting on the order panel does not place anything here; the entity is handed to the
        /// preview's OrderClick.
        /// </summary>
        private void stockConvertOrderPanel1_OrderEvent(StockConvertOrderInEntity orderIn)
        {
            this._previewPnl.OrderClick(orderIn);
        }

        /// <summary>
        /// Each of the five change handlers keeps the latest entity, passes it to the preview and
        /// sets the flag naming the changed input; this view only ever sets these flags to true.
        /// </summary>
        private void stockConvertOrderPanel1_AssetChangedEvent(StockConvertOrderInEntity orderIn)
        {
            this._orderInEntity = orderIn;
            this._previewPnl.OrderInEntity = orderIn;
            this._previewPnl.IsAssetChanged = true;
        }

        private void stockConvertOrderPanel1_StockChangedEvent(StockConvertOrderInEntity orderIn)
        {
            this._orderInEntity = orderIn;
            this._previewPnl.OrderInEntity = orderIn;
            this._previewPnl.IsStockChanged = true;
        }

        private void stockConvertOrderPanel1_EntrustAmountChangedEvent(StockConvertOrderInEntity orderIn)
        {
            this._orderInEntity = orderIn;
            this._previewPnl.OrderInEntity = orderIn;
            this._previewPnl.IsEntrustAmountChanged = true;
        }

        private void stockConvertOrderPanel1_PriceChangedEvent(StockConvertOrderInEntity orderIn)
        {
            this._orderInEntity = orderIn;
            this._previewPnl.OrderInEntity = orderIn;
            this._previewPnl.IsPriceChanged = true;
        }
        private void stockConvertOrderPanel1_LimitPriceChangedEvent(StockConvertOrderInEntity orderIn)
        {
            this._orderInEntity = orderIn;
            this._previewPnl.OrderInEntity = orderIn;
            this._previewPnl.IsLimitPriceChanged = true;
        }
        /// <summary>
        /// The null check skips the call when no one has subscribed to TabPageNeedChange.
        /// </summary>
        void _previewPnl_TabPageNeedChange()
        {
            if (localTabPageNeedChange != null)
                localTabPageNeedChange();
        }

        /// <summary>
        /// May be called before or after load; before OnLoad the preview is null, and only the
        /// stored field and the order panel are updated.
        /// </summary>
        public void SetParam(BatchConvertOrderOption option)
        {
            this._Option = option;
            if (stockConvertOrderPanel1 != null)
            {
                stockConvertOrderPanel1.Option = option;
            }
            if (this._previewPnl != null)
            {
                _previewPnl.Option = option;
            }
        }

        /// <summary>
        /// Disposes the components container if it exists, then lets the base class dispose the
        /// control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panel1 is fixed at 388 pixels with a locked splitter, so resizing only widens the
        /// preview side; pnlPreview stays empty until OnLoad adds the preview.
        /// </summary>
        private void InitializeComponent()
        {
            this.oSplitContainer1 = new BRITEREX.BaseControlWF.OSplitContainer();
            this.pnlPreview = new BRITEREX.BaseControlWF.OPanel();
            this.stockConvertOrderPanel1 = new StockConvertOrderPanel();
            ((System.ComponentModel.ISupportInitialize)(this.oSplitContainer1)).BeginInit();
            this.oSplitContainer1.Panel1.SuspendLayout();
            this.oSplitContainer1.Panel2.SuspendLayout();
            this.oSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // oSplitContainer1
            // 
            this.oSplitContainer1._minSize = 0;
            this.oSplitContainer1.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.oSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.oSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oSplitContainer1.DoubleBuffered = true;
            this.oSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.oSplitContainer1.IsSplitterFixed = true;
            this.oSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.oSplitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.oSplitContainer1.MouseHoverColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.oSplitContainer1.MouseNoHoverColor = System.Drawing.Color.Red;
            this.oSplitContainer1.Name = "oSplitContainer1";
            this.oSplitContainer1.Panel1.Controls.Add(this.stockConvertOrderPanel1);
            this.oSplitContainer1.Panel1MinSize = 388;
            this.oSplitContainer1.Panel2.Controls.Add(this.pnlPreview);
            this.oSplitContainer1.percentPanel1 = 0D;
            this.oSplitContainer1.Size = new System.Drawing.Size(1326, 580);
            this.oSplitContainer1.SpliterPanelState = HSUCF.Controls.SplitContainer.hsSpliterPanelState.Expanded;
            this.oSplitContainer1.SplitterDistance = 388;
            this.oSplitContainer1.SplitterWidth = 1;
            this.oSplitContainer1.TabIndex = 1;
            this.oSplitContainer1.TabStop = false;
            // 
            // pnlPreview
            // 
            this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPreview.Location = new System.Drawing.Point(0, 0);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(937, 580);
            this.pnlPreview.TabIndex = 0;
            // 
            // stockConvertOrderPanel1
            // 
            this.stockConvertOrderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockConvertOrderPanel1.Location = new System.Drawing.Point(0, 0);
            this.stockConvertOrderPanel1.Name = "stockConvertOrderPanel1";
            this.stockConvertOrderPanel1.Option = null;
            this.stockConvertOrderPanel1.Size = new System.Drawing.Size(388, 580);
            this.stockConvertOrderPanel1.TabIndex = 0;
            // 
            // StockConvertOrderView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oSplitContainer1);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.Name = "StockConvertOrderView";
            this.Size = new System.Drawing.Size(1326, 580);
            this.oSplitContainer1.Panel1.ResumeLayout(false);
            this.oSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oSplitContainer1)).EndInit();
            this.oSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
