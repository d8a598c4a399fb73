using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControl.Spot;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    partial class BatchConvertMonitorView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchConvertMonitorView));
            this.oTabControl1 = new BRITEREX.BaseControlWF.OTabControl();
            this.pageStock = new System.Windows.Forms.TabPage();
            this.pagePending = new System.Windows.Forms.TabPage();
            this.spotPendingTreePanel = new BRITEREX.BizControl.Spot.SpotEntrustTreePanel();
            this.pageEntrust = new System.Windows.Forms.TabPage();
            this.spotEntrustTreePanel1 = new BRITEREX.BizControl.Spot.SpotEntrustTreePanel();
            this.pageDeal = new System.Windows.Forms.TabPage();
            this.spotDealPanel1 = new BRITEREX.BizControl.Spot.DealTreePanel();
            this.lblCancelTip = new BRITEREX.BaseControlWF.OLabel();
            this.oSplitContainer1 = new BRITEREX.BaseControlWF.OSplitContainer();
            this.packageListPanel1 = new PackageListPanel();
            this.batchConvertMonitorDetailView1 = new BatchConvertMonitorDetailView();
            ((System.ComponentModel.ISupportInitialize)(this.oTabControl1)).BeginInit();
            this.oTabControl1.SuspendLayout();
            this.pageStock.SuspendLayout();
            this.pagePending.SuspendLayout();
            this.pageEntrust.SuspendLayout();
            this.pageDeal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oSplitContainer1)).BeginInit();
            this.oSplitContainer1.Panel1.SuspendLayout();
            this.oSplitContainer1.Panel2.SuspendLayout();
            this.oSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // oTabControl1
            // 
            this.oTabControl1.Controls.Add(this.pageStock);
            this.oTabControl1.Controls.Add(this.pagePending);
            this.oTabControl1.Controls.Add(this.pageEntrust);
            this.oTabControl1.Controls.Add(this.pageDeal);
            this.oTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oTabControl1.Location = new System.Drawing.Point(0, 0);
            this.oTabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.oTabControl1.MenuName2 = null;
            this.oTabControl1.MenuName3 = null;
            this.oTabControl1.Name = "oTabControl1";
            this.oTabControl1.SelectedIndex = 0;
            this.oTabControl1.Size = new System.Drawing.Size(1015, 700);
            this.oTabControl1.TabIndex = 2;
            this.oTabControl1.SelectedIndexChanged += new System.EventHandler(this.oTabControl1_SelectedIndexChanged);
            // 
            // pageStock
            // 
            this.pageStock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.pageStock.Controls.Add(this.batchConvertMonitorDetailView1);
            this.pageStock.Location = new System.Drawing.Point(0, 27);
            this.pageStock.Name = "pageStock";
            this.pageStock.Size = new System.Drawing.Size(1015, 673);
            this.pageStock.TabIndex = 0;
            this.pageStock.Text = "整体";
            // 
            // pagePending
            // 
            this.pagePending.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.pagePending.Controls.Add(this.spotPendingTreePanel);
            this.pagePending.Location = new System.Drawing.Point(0, 27);
            this.pagePending.Name = "pagePending";
            this.pagePending.Size = new System.Drawing.Size(1015, 673);
            this.pagePending.TabIndex = 5;
            this.pagePending.Text = "当前委托";
            // 
            // spotPendingTreePanel
            // 
            this.spotPendingTreePanel.CommonShowBtnCondition = false;
            this.spotPendingTreePanel.CommonShowPnlFilter = false;
            this.spotPendingTreePanel.CommonShowPnlSum = false;
            this.spotPendingTreePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spotPendingTreePanel.DoubleCancelOrder = true;
            this.spotPendingTreePanel.EntrustDirect = "";
            this.spotPendingTreePanel.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.spotPendingTreePanel.GridHeaderLineColor = System.Drawing.Color.Empty;
            this.spotPendingTreePanel.GridHeaderLineColor2 = System.Drawing.Color.Empty;
            this.spotPendingTreePanel.InsFilter = BRITEREX.BizControl.Spot.InsFilter.None;
            this.spotPendingTreePanel.InsId = 0;
            this.spotPendingTreePanel.IsBasket = true;
            this.spotPendingTreePanel.IsDrawHeaderLine = false;
            this.spotPendingTreePanel.IsDrawHeaderLine2 = false;
            this.spotPendingTreePanel.isGdShowTip = true;
            this.spotPendingTreePanel.IsShowChkAlgo = false;
            this.spotPendingTreePanel.isShowConfirm = true;
            this.spotPendingTreePanel.IsShowInsNo = false;
            this.spotPendingTreePanel.isShowTip = true;
            this.spotPendingTreePanel.Location = new System.Drawing.Point(0, 0);
            this.spotPendingTreePanel.Margin = new System.Windows.Forms.Padding(0);
            this.spotPendingTreePanel.MarketNo = 0;
            this.spotPendingTreePanel.MarketNoList = "";
            this.spotPendingTreePanel.MenuId = "";
            this.spotPendingTreePanel.MenuIdList = "";
            this.spotPendingTreePanel.Name = "spotPendingTreePanel";
            this.spotPendingTreePanel.ReportCode = "";
            this.spotPendingTreePanel.ShcemeCode = "";
            this.spotPendingTreePanel.ShowPendingField = true;
            this.spotPendingTreePanel.Size = new System.Drawing.Size(1015, 673);
            this.spotPendingTreePanel.SockTypeList = "";
            this.spotPendingTreePanel.Status = "";
            this.spotPendingTreePanel.StatusFilter = BRITEREX.BizControl.Spot.EntustStatusFilter.AllOK;
            this.spotPendingTreePanel.StrategyFilter = BRITEREX.BizControl.Spot.StrategyFilter.None;
            this.spotPendingTreePanel.SumMode = BRITEREX.BizControl.Spot.EntrustSumMode.Total;
            this.spotPendingTreePanel.TabIndex = 0;
            this.spotPendingTreePanel.TreeListName = "BatchConvertMonitorView";
            // 
            // pageEntrust
            // 
            this.pageEntrust.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.pageEntrust.Controls.Add(this.spotEntrustTreePanel1);
            this.pageEntrust.Location = new System.Drawing.Point(0, 27);
            this.pageEntrust.Name = "pageEntrust";
            this.pageEntrust.Size = new System.Drawing.Size(1015, 673);
            this.pageEntrust.TabIndex = 1;
            this.pageEntrust.Text = "委托";
            // 
            // spotEntrustTreePanel1
            // 
            this.spotEntrustTreePanel1.CommonShowBtnCancel = false;
            this.spotEntrustTreePanel1.CommonShowBtnCancelAll = false;
            this.spotEntrustTreePanel1.CommonShowBtnChange = false;
            this.spotEntrustTreePanel1.CommonShowBtnCondition = false;
            this.spotEntrustTreePanel1.CommonShowPnlSum = false;
            this.spotEntrustTreePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spotEntrustTreePanel1.DoubleCancelOrder = true;
            this.spotEntrustTreePanel1.EntrustDirect = "";
            this.spotEntrustTreePanel1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.spotEntrustTreePanel1.GridHeaderLineColor = System.Drawing.Color.Empty;
            this.spotEntrustTreePanel1.GridHeaderLineColor2 = System.Drawing.Color.Empty;
            this.spotEntrustTreePanel1.InsFilter = BRITEREX.BizControl.Spot.InsFilter.None;
            this.spotEntrustTreePanel1.InsId = 0;
            this.spotEntrustTreePanel1.IsBasket = true;
            this.spotEntrustTreePanel1.IsDrawHeaderLine = false;
            this.spotEntrustTreePanel1.IsDrawHeaderLine2 = false;
            this.spotEntrustTreePanel1.isGdShowTip = true;
            this.spotEntrustTreePanel1.IsShowChkAlgo = false;
            this.spotEntrustTreePanel1.isShowConfirm = true;
            this.spotEntrustTreePanel1.IsShowInsNo = false;
            this.spotEntrustTreePanel1.isShowTip = true;
            this.spotEntrustTreePanel1.Location = new System.Drawing.Point(0, 0);
            this.spotEntrustTreePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.spotEntrustTreePanel1.MarketNo = 0;
            this.spotEntrustTreePanel1.MarketNoList = "";
            this.spotEntrustTreePanel1.MenuId = "";
            this.spotEntrustTreePanel1.MenuIdList = "";
            this.spotEntrustTreePanel1.Name = "spotEntrustTreePanel1";
            this.spotEntrustTreePanel1.ReportCode = "";
            this.spotEntrustTreePanel1.ShcemeCode = "";
            this.spotEntrustTreePanel1.Size = new System.Drawing.Size(1015, 673);
            this.spotEntrustTreePanel1.SockTypeList = "";
            this.spotEntrustTreePanel1.Status = "";
            this.spotEntrustTreePanel1.StatusFilter = BRITEREX.BizControl.Spot.EntustStatusFilter.AllOK;
            this.spotEntrustTreePanel1.StrategyFilter = BRITEREX.BizControl.Spot.StrategyFilter.None;
            this.spotEntrustTreePanel1.SumMode = BRITEREX.BizControl.Spot.EntrustSumMode.Total;
            this.spotEntrustTreePanel1.TabIndex = 0;
            this.spotEntrustTreePanel1.TreeListName = "BatchConvertMonitorView";
            this.spotEntrustTreePanel1.CancelOrderBefore += new BRITEREX.BizControl.Spot.SpotEntrustTreePanel.CancelEntrustBefore(this.spotEntrustTreePanel1_CancelOrderBefore);
            this.spotEntrustTreePanel1.CancelEntrustOrder += new BRITEREX.BizControl.Spot.SpotEntrustTreePanel.CancelEntrustDate(this.spotEntrustTreePanel1_CancelEntrustOrder);
            // 
            // pageDeal
            // 
            this.pageDeal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.pageDeal.Controls.Add(this.spotDealPanel1);
            this.pageDeal.Location = new System.Drawing.Point(0, 27);
            this.pageDeal.Name = "pageDeal";
            this.pageDeal.Size = new System.Drawing.Size(1015, 673);
            this.pageDeal.TabIndex = 2;
            this.pageDeal.Text = "成交";
            // 
            // spotDealPanel1
            // 
            this.spotDealPanel1.CommonShowPnlSum = true;
            this.spotDealPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spotDealPanel1.EntrustDirect = "";
            this.spotDealPanel1.FilterByAsset = -1;
            this.spotDealPanel1.FilterByCombi = -1;
            this.spotDealPanel1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.spotDealPanel1.InsFilter = BRITEREX.BizControl.Spot.InsFilter.Stock;
            this.spotDealPanel1.InsId = 0;
            this.spotDealPanel1.IsDrawHeaderLine = false;
            this.spotDealPanel1.IsDrawHeaderLine2 = false;
            this.spotDealPanel1.IsShowChkAlgo = false;
            this.spotDealPanel1.IsShowEntrustBatchNo = true;
            this.spotDealPanel1.IsShowInsNo = false;
            this.spotDealPanel1.Location = new System.Drawing.Point(0, 0);
            this.spotDealPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.spotDealPanel1.MarketNo = 0;
            this.spotDealPanel1.MarketNoList = "";
            this.spotDealPanel1.MenuIdList = "";
            this.spotDealPanel1.Name = "spotDealPanel1";
            this.spotDealPanel1.ReportCode = "";
            this.spotDealPanel1.ShcemeCode = "";
            this.spotDealPanel1.ShowAlgorDeal = false;
            this.spotDealPanel1.ShowInsType = BRITEREX.BizControl.Spot.ShowIns.AllIns;
            this.spotDealPanel1.ShowrbtEntrustBatchNo = true;
            this.spotDealPanel1.ShowSchemeType = BRITEREX.BizControl.Spot.ShowScheme.Basket;
            this.spotDealPanel1.Size = new System.Drawing.Size(1015, 673);
            this.spotDealPanel1.SockTypeList = "";
            this.spotDealPanel1.Status = "";
            this.spotDealPanel1.StatusFilter = BRITEREX.BizControl.Spot.EntustStatusFilter.AllOK;
            this.spotDealPanel1.StrategyFilter = BRITEREX.BizControl.Spot.StrategyFilter.None;
            this.spotDealPanel1.SumMode = BRITEREX.BizControl.Spot.EntrustSumMode.Total;
            this.spotDealPanel1.TabIndex = 0;
            this.spotDealPanel1.TreeListName = "BatchConvertMonitorView";
            // 
            // lblCancelTip
            // 
            this.lblCancelTip.AutoSize = true;
            this.lblCancelTip.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCancelTip.Location = new System.Drawing.Point(510, 214);
            this.lblCancelTip.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblCancelTip.Name = "lblCancelTip";
            this.lblCancelTip.Size = new System.Drawing.Size(189, 20);
            this.lblCancelTip.TabIndex = 127;
            this.lblCancelTip.Text = "委托撤销中，请稍等";
            this.lblCancelTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCancelTip.Visible = false;
            // 
            // oSplitContainer1
            // 
            this.oSplitContainer1._minSize = 0;
            this.oSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.oSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oSplitContainer1.DoubleBuffered = true;
            this.oSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.oSplitContainer1.MouseHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.oSplitContainer1.MouseNoHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.oSplitContainer1.Name = "oSplitContainer1";
            // 
            // oSplitContainer1.Panel1
            // 
            this.oSplitContainer1.Panel1.Controls.Add(this.packageListPanel1);
            // 
            // oSplitContainer1.Panel2
            // 
            this.oSplitContainer1.Panel2.Controls.Add(this.oTabControl1);
            this.oSplitContainer1.percentPanel1 = new double?(0D);
            this.oSplitContainer1.Size = new System.Drawing.Size(1366, 700);
            this.oSplitContainer1.SpliterPanelState = HSUCF.Controls.SplitContainer.hsSpliterPanelState.Panel1HighPriority;
            this.oSplitContainer1.SplitterDistance = 350;
            this.oSplitContainer1.SplitterWidth = 1;
            this.oSplitContainer1.TabIndex = 1;
            this.oSplitContainer1.TabStop = false;
            // 
            // packageListPanel1
            // 
            this.packageListPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.packageListPanel1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.packageListPanel1.Location = new System.Drawing.Point(0, 0);
            this.packageListPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.packageListPanel1.Name = "packageListPanel1";
            this.packageListPanel1.OrderMode = BatchConvertOrderMode.Trade;
            this.packageListPanel1.Size = new System.Drawing.Size(350, 700);
            this.packageListPanel1.TabIndex = 0;
            this.packageListPanel1.FocusedRowChangeEvent += new System.Action<object, PackageListFocusedRowChangedEventArgs>(this.packageListPanel1_FocusedRowChangeEvent);
            this.packageListPanel1.PackageListCancelingEvent += new System.Action<object, PackageListCancelingEventArgs>(this.packageListPanel1_PackageListCancelingEvent);
            this.packageListPanel1.PackageListCanceledEvent += new System.Action<object, PackageListCanceledEventArgs>(this.packageListPanel1_PackageListCanceledEvent);
            this.packageListPanel1.SizeChanged += new System.EventHandler(this.packageListPanel1_SizeChanged);
            // 
            // batchConvertMonitorDetailView1
            // 
            this.batchConvertMonitorDetailView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batchConvertMonitorDetailView1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.batchConvertMonitorDetailView1.Location = new System.Drawing.Point(0, 0);
            this.batchConvertMonitorDetailView1.Margin = new System.Windows.Forms.Padding(0);
            this.batchConvertMonitorDetailView1.MenuIdList = "";
            this.batchConvertMonitorDetailView1.Name = "batchConvertMonitorDetailView1";
            this.batchConvertMonitorDetailView1.OrderMode = BatchConvertOrderMode.Trade;
            this.batchConvertMonitorDetailView1.Size = new System.Drawing.Size(1015, 673);
            this.batchConvertMonitorDetailView1.TabIndex = 0;
            // 
            // BatchConvertMonitorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCancelTip);
            this.Controls.Add(this.oSplitContainer1);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BatchConvertMonitorView";
            this.Size = new System.Drawing.Size(1366, 700);
            ((System.ComponentModel.ISupportInitialize)(this.oTabControl1)).EndInit();
            this.oTabControl1.ResumeLayout(false);
            this.pageStock.ResumeLayout(false);
            this.pagePending.ResumeLayout(false);
            this.pageEntrust.ResumeLayout(false);
            this.pageDeal.ResumeLayout(false);
            this.oSplitContainer1.Panel1.ResumeLayout(false);
            this.oSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oSplitContainer1)).EndInit();
            this.oSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private OSplitContainer oSplitContainer1;
        private OTabControl oTabControl1;
        private TabPage pageStock;
        private TabPage pagePending;
        private TabPage pageEntrust;
        private TabPage pageDeal;
        private SpotEntrustTreePanel spotEntrustTreePanel1;
        private DealTreePanel spotDealPanel1;
        private OLabel lblCancelTip;
        private SpotEntrustTreePanel spotPendingTreePanel;
        private PackageListPanel packageListPanel1;
        private BatchConvertMonitorDetailView batchConvertMonitorDetailView1;
    }
}
