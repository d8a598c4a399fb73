/*
 * Shows a package list on the left and, for the focused package, tabs on the right with its other
 * constituents, stock detail, pending orders, orders and deals, all set to Advise mode. When the
 * focused row changes, the handler collects the package's InsId values and pushes them into every
 * right-hand panel. Cancel events from the package list, the detail view and the order panel add
 * or remove the package's InsBatchSerialNo in localCancelPackageList and call setViewEnabled,
 * which locks the right-hand panels and shows lblCancelTip while a cancel for the focused package
 * is in flight. Cancel prompt settings live in PackageParamIntance.Intance and are copied into
 * both order tree panels by SetTip and by the no-more-tip handler. OnLoad builds
 * localTabPageArray, which setViewEnabled and the tab handler read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControl.Spot;
using BRITEREX.Common;
using BRITEREX.EquityCommon;

namespace BRITEREX.Menu.Trade.BatchConvert
{
	public class BatchConvertMonitorAdviseView : OUserControl
	{
		#region 私有变量

		/// <summary>
		/// Tip text for a cancel of individual orders; setViewEnabled picks it whenever isInsCancel
		/// is false.
		/// </summary>
		const string cnsEntrustCanceling = "委托撤销中，请稍等";
		/// <summary>
		/// Tip text for a cancel of a whole package; setViewEnabled picks it whenever isInsCancel
		/// is true.
		/// </summary>
		const string cnsPackageCanceling = "篮子撤销中，请稍等";

		/// <summary>
		/// Mirrors the last value passed to setViewEnabled, so a tab switch knows whether a cancel
		/// is still locking the view.
		/// </summary>
		bool localEnabled = true;
		/// <summary>
		/// The tabs on which lblCancelTip may appear, the stock detail tab and the order tab;
		/// OnLoad fills it in.
		/// </summary>
		TabPage[] localTabPageArray;
		/// <summary>
		/// Batch serial numbers of packages with a cancel in flight. It is a List, not a set: each
		/// Add appends an entry and each Remove takes out only the first match, so a package counts
		/// as canceling while any entry for it remains.
		/// </summary>
		List<int> localCancelPackageList = new List<int> ();
		/// <summary>
		/// Holds the arguments of the latest focused-row change whose view model was not null.
		/// </summary>
		PackageListFocusedRowChangedEventArgs localFocusedRowArgs = new PackageListFocusedRowChangedEventArgs ();

		/// <summary>
		/// Both options arrive through SetParam and are forwarded to the detail view.
		/// </summary>
		BatchConvertOrderOption _BatchConvertOption;
		BatchConvertOrderOption _StockConvertOption;

		#endregion

		#region 构造函数
		public BatchConvertMonitorAdviseView()
		{
			InitializeComponent ();
			FormHelper.IsDesignMode();
		}
		#endregion

		#region UI of Load

		protected override void OnLoad (EventArgs e)
		{
			base.OnLoad (e);

			// In the designer the runtime setup below is skipped, so none of the panels are
			// switched to Advise mode or wired to cancel events.
			if (FormHelper.IsDesignMode ())
				return;
			spotDealPanel1.GetColumsName ();

			// Places the cancel tip before any resize event has fired.
			setLabelLocation ();

			localTabPageArray = new TabPage[]{pageStock, pageEntrust};
			// The designer sets Trade mode on the list and detail view; these lines switch both to
			// Advise, with the list's mode assigned before InitPub is called.
			packageListPanel1.OrderMode = BatchConvertOrderMode.Advise;
			packageListPanel1.InitPub ();

			batchConvertMonitorDetailView1.OrderMode = BatchConvertOrderMode.Advise;
			// Cancel events from the detail view are wired here rather than in
			// InitializeComponent, so they attach only after a runtime load.
			batchConvertMonitorDetailView1.PackageStockCanceledEvent += new Action<object, BatchConvertMonitorDetailView.PackageStockCanceledEventArgs> (batchConvertMonitorView1_PackageStockCanceledEvent);
			batchConvertMonitorDetailView1.PackageStockCancelingEvent += new Action<object, BatchConvertMonitorDetailView.PackageStockCancelingEventArgs> (batchConvertMonitorView1_PackageStockCancelingEvent);

			// All three order and deal panels get the advise flag and the advise menu list.
			spotPendingTreePanel.IsAdvice = true;
			spotPendingTreePanel.MenuIdList = MenuEx.EquClientAdvise;
			spotEntrustTreePanel1.IsAdvice = true;
			spotEntrustTreePanel1.MenuIdList = MenuEx.EquClientAdvise;
			spotDealPanel1.IsAdvice = true;
			spotDealPanel1.MenuIdList = MenuEx.EquClientAdvise;

			tpAdviseDecide.Text = "其他成分项";
		}
		#endregion

		#region WinForm 事件

		/// <summary>
		/// The tip label is centred over the right-hand pane, so it must be moved whenever this
		/// control or the left list changes size.
		/// </summary>
		protected override void OnSizeChanged (EventArgs e)
		{
			base.OnSizeChanged (e);
			setLabelLocation ();
		}
		void packageListPanel1_SizeChanged (object sender, EventArgs e)
		{
			setLabelLocation ();
		}

		/// <summary>
		/// Refreshes the prompt settings for the newly selected tab. While a cancel locks the view,
		/// the tip follows the tab: with a cancel in flight, switching to the deal tab hides the
		/// label and switching back to the order tab shows it again.
		/// </summary>
		void oTabControl1_SelectedIndexChanged (object sender, EventArgs e)
		{
			SetTip ();

            if(localEnabled == false)
            {
                lblCancelTip.Visible = localTabPageArray.Contains(oTabControl1.SelectedTab);
            }
		}

        /// <summary>
        /// Acts only when the order tab or the pending tab is selected; on any other tab it does
        /// nothing. It copies the three saved prompt flags into that tab's panel so each panel
        /// reflects settings changed while it was hidden.
        /// </summary>
        public void SetTip()
        {
            if (spotEntrustTreePanel1 != null && oTabControl1.SelectedTab == pageEntrust)
            {
                PackageParamIntance.OrderMode = BatchConvertOrderMode.Advise;
                spotEntrustTreePanel1.isShowConfirm = PackageParamIntance.Intance.EntrustCancelNeedConfirm;
                spotEntrustTreePanel1.isShowTip = PackageParamIntance.Intance.EntrustCancelNeedTip;
                spotEntrustTreePanel1.isGdShowTip = PackageParamIntance.Intance.GdNeedTip;
                // Removing before adding keeps exactly one subscription, however often the tab is
                // reselected; removing a handler that is not attached does nothing.
                spotEntrustTreePanel1.NoMoreTipChangedEvent -= spotEntrustTreePanel1_NoMoreTipChangedEvent;
                spotEntrustTreePanel1.NoMoreTipChangedEvent += spotEntrustTreePanel1_NoMoreTipChangedEvent;
            }
            else if (spotPendingTreePanel != null && oTabControl1.SelectedTab == pagePending)
            {
                PackageParamIntance.OrderMode = BatchConvertOrderMode.Advise;
                spotPendingTreePanel.isShowConfirm = PackageParamIntance.Intance.EntrustCancelNeedConfirm;
                spotPendingTreePanel.isShowTip = PackageParamIntance.Intance.EntrustCancelNeedTip;
                spotPendingTreePanel.isGdShowTip = PackageParamIntance.Intance.GdNeedTip;
                // The pending panel shares the order panel's handler, so turning a prompt off in
                // either panel updates both.
                spotPendingTreePanel.NoMoreTipChangedEvent -= spotEntrustTreePanel1_NoMoreTipChangedEvent;
                spotPendingTreePanel.NoMoreTipChangedEvent += spotEntrustTreePanel1_NoMoreTipChangedEvent;
            }
        }

        /// <summary>
        /// Runs when a panel reports a change to a "don't show again" choice; only args false,
        /// meaning the prompt was turned off, has any effect, so prompts are never switched back on
        /// here. The type string picks the flag: the first matches EntrustCancelNeedConfirm, the
        /// second EntrustCancelNeedTip, the third GdNeedTip.
        /// </summary>
        void spotEntrustTreePanel1_NoMoreTipChangedEvent (string type, bool args)
        {
            if (args == false)
            {
                PackageParamIntance.OrderMode = BatchConvertOrderMode.Advise;
                if (type == "委托撤单确认")
                {
                    // Saves only when the flag actually changes, so repeated events for the same
                    // prompt do not save again.
                    if (PackageParamIntance.Intance.EntrustCancelNeedConfirm)
                    {
                        PackageParamIntance.Intance.EntrustCancelNeedConfirm = false;
                        PackageParamIntance.Intance.Save();
                    }
                }
                else if (type == "委托撤单提示")
                {
                    if (PackageParamIntance.Intance.EntrustCancelNeedTip)
                    {
                        PackageParamIntance.Intance.EntrustCancelNeedTip = false;
                        PackageParamIntance.Intance.Save();
                    }
                }
                else if (type == "广发统一委托撤单")
                {
                    if (PackageParamIntance.Intance.GdNeedTip)
                    {
                        PackageParamIntance.Intance.GdNeedTip = false;
                        PackageParamIntance.Intance.Save();
                    }
                }
                // The updated flags go to both panels whichever one raised the event, keeping them
                // in step. An unmatched type string saves nothing but still recopies the current
                // values.
                if (spotEntrustTreePanel1 != null)
                {
                    spotEntrustTreePanel1.isShowConfirm = PackageParamIntance.Intance.EntrustCancelNeedConfirm;
                    spotEntrustTreePanel1.isShowTip = PackageParamIntance.Intance.EntrustCancelNeedTip;
                    spotEntrustTreePanel1.isGdShowTip = PackageParamIntance.Intance.GdNeedTip;
                }
                if (spotPendingTreePanel != null)
                {
                    spotPendingTreePanel.isShowConfirm = PackageParamIntance.Intance.EntrustCancelNeedConfirm;
                    spotPendingTreePanel.isShowTip = PackageParamIntance.Intance.EntrustCancelNeedTip;
                    spotPendingTreePanel.isGdShowTip = PackageParamIntance.Intance.GdNeedTip;
                }
            }
        }

		#endregion

		#region 撤单

		/// <summary>
		/// Locks the view with the order-cancel text before looking up the focused package. With no
		/// focused row the view stays locked and nothing is recorded for release.
		/// </summary>
		void batchConvertMonitorView1_PackageStockCancelingEvent (object arg1, BatchConvertMonitorDetailView.PackageStockCancelingEventArgs arg2)
		{
			setViewEnabled (false, false);

			var model = packageListPanel1.GetFocusedRowData ();
			if (model == null)
				return;
			localCancelPackageList.Add (model.InsBatchSerialNo);
		}

		/// <summary>
		/// Releases a cancel begun through the detail view. Mark must parse as the package's batch
		/// number; a non-numeric mark is ignored and the view keeps its state.
		/// </summary>
		void batchConvertMonitorView1_PackageStockCanceledEvent (object arg1, BatchConvertMonitorDetailView.PackageStockCanceledEventArgs arg2)
		{
			if (arg2 == null)
				return;

			int batchNo = 0;
			if (int.TryParse (arg2.Mark, out batchNo) == false)
				return;

			localCancelPackageList.Remove (batchNo);

			var model = packageListPanel1.GetFocusedRowData ();
			if (model == null)
				return;
			// Unlocks only if the finished package is still the focused one. Example: a cancel
			// starts on 101, the user focuses 205, and the focus handler unlocks because 205 is
			// not recorded; when 101 finishes it is removed and the view is left alone, since 205
			// differs from 101.
			if (batchNo == model.InsBatchSerialNo)
				setViewEnabled (true, false);
		}

		/// <summary>
		/// The order panel's counterpart of the detail view's canceled handler: it parses mark as
		/// the batch number, removes it and unlocks only if that package is still focused.
		/// </summary>
		void spotEntrustTreePanel1_CancelEntrustOrder (string mark)
		{
			int batchNo = 0;
			if (int.TryParse (mark, out batchNo) == false)
				return;

			localCancelPackageList.Remove (batchNo);

			var model = packageListPanel1.GetFocusedRowData ();
			if (model == null)
				return;
			if (batchNo == model.InsBatchSerialNo)
				setViewEnabled (true, false);
		}

		/// <summary>
		/// The order panel's counterpart of the detail view's canceling handler; it locks first and
		/// records the focused package if there is one.
		/// </summary>
		void spotEntrustTreePanel1_CancelOrderBefore ()
		{
			setViewEnabled (false, false);

			var model = packageListPanel1.GetFocusedRowData ();
			if (model == null)
				return;
			localCancelPackageList.Add (model.InsBatchSerialNo);
		}

		/// <summary>
		/// Records the package named in the event, which need not be the focused one, and locks the
		/// view with the package text only when it is the focused row.
		/// </summary>
		void packageListPanel1_PackageListCancelingEvent (object arg1, PackageListCancelingEventArgs arg2)
		{            
		    localCancelPackageList.Add(arg2.InsModel.InsBatchSerialNo);
			if (arg2.IsFocusedRow) setViewEnabled(false, true);
		}

		/// <summary>
		/// Drops one record of the package and unlocks with the package text only if it is the
		/// focused row; a package finishing in the background leaves the view as it is.
		/// </summary>
		void packageListPanel1_PackageListCanceledEvent (object arg1, PackageListCanceledEventArgs arg2)
		{
			localCancelPackageList.Remove (arg2.InsModel.InsBatchSerialNo);

			if (arg2.IsFocusedRow)
				setViewEnabled (true, true);
		}

		#endregion

		#region 行切换之后的数据刷新

		/// <summary>
		/// Null arguments or a null view model leave every panel showing the previous package.
		/// </summary>
		void packageListPanel1_FocusedRowChangeEvent (object arg1, PackageListFocusedRowChangedEventArgs arg2)
		{
			if (arg2 == null) return;
			if (arg2.PacakageListViewMode == null) return;

			localFocusedRowArgs = arg2;
            batchConvertMonitorDetailView1.InsListModel = arg2.PacakageListViewMode;
            // The InsId of each cached item of the package forms the id list that every right-hand
            // panel is loaded with.
            List<int> insIdList = arg2.PacakageListViewMode.InsCacheList.Select(temp => temp.InsId).ToList();

			// Index 0 is tpAdviseDecide, the first tab added in InitializeComponent, so each new
			// package opens on that tab.
			oTabControl1.SelectedIndex = 0;
            
            batchConvertMonitorDetailView1.CanOperate = arg2.CanOperate;
			batchConvertMonitorDetailView1.InsIdInit (insIdList.ToArray ());

            if (packageAdviseDetailPanel1 != null)
            {
                packageAdviseDetailPanel1.CanOperate = arg2.CanOperate;
                packageAdviseDetailPanel1.BtnCanOperator = arg2.BtnCanOperator;
                packageAdviseDetailPanel1.DataInit(insIdList.ToArray());
			}

			// Both order panels receive the package's batch serial number as a string along with
			// the ids.
			spotEntrustTreePanel1.AsynInitInsEntrust (insIdList,arg2.PacakageListViewMode.InsBatchSerialNo.ToString()); 
            spotPendingTreePanel.AsynInitInsEntrust(insIdList, arg2.PacakageListViewMode.InsBatchSerialNo.ToString()); 
			spotDealPanel1.AsynInitInsDeal (insIdList);

			// The view stays locked for a package that still has a recorded cancel. Example: if
			// 101 is in the list, focusing 101 gives canCancel false and the package tip; focusing
			// 205 gives true.
			bool canCancel = localCancelPackageList.Contains (arg2.PacakageListViewMode.InsBatchSerialNo) == false;
			setViewEnabled (canCancel, true);
		}

		/// <summary>
		/// Refreshes the list, the detail view, both order panels, the deal panel and, if present,
		/// the advise detail panel.
		/// </summary>
		public void RefreshData ()
		{
			packageListPanel1.RefreshData ();
			batchConvertMonitorDetailView1.RefreshData ();
			spotEntrustTreePanel1.RefreshData ();
			spotPendingTreePanel.RefreshData ();

			spotDealPanel1.RefreshData ();
			if (packageAdviseDetailPanel1 != null)
			{
                packageAdviseDetailPanel1.RefreshData();
            }
		}

		/// <summary>
		/// Closes the deal panel, detail view, package list and advise detail panel.
		/// </summary>
		public void Close ()
		{
			if (spotDealPanel1 != null) spotDealPanel1.Close ();
			batchConvertMonitorDetailView1.Close ();
			packageListPanel1.Close ();
            if (packageAdviseDetailPanel1 != null) packageAdviseDetailPanel1.Close();
		}

		#endregion

		#region 公共接口

		/// <summary>
		/// Passes the request straight to the package list.
		/// </summary>
		public void FocusedRowAtLast ()
		{
			packageListPanel1.FocusedRowAtLast ();
		}

		/// <summary>
		/// Stores both options and forwards them to the detail view. InitializeComponent creates
		/// that view in the constructor, so after construction the forward always happens.
		/// </summary>
		public void SetParam (BatchConvertOrderOption batchConvertOption, BatchConvertOrderOption stockConvertOption)
		{
			_BatchConvertOption = batchConvertOption;
			_StockConvertOption = stockConvertOption;
			if (batchConvertMonitorDetailView1 != null)
			{
				batchConvertMonitorDetailView1.BatchConvertOption = _BatchConvertOption;
				batchConvertMonitorDetailView1.StockConvertOption = _StockConvertOption;
			}
		}
		#endregion
        

		#region 私有接口
		/// <summary>
		/// Locks or unlocks the right-hand panels and the list's operate panel. Off the UI thread
		/// it re-posts itself with BeginInvoke and returns at once, so the change lands later and
		/// in posting order.
		/// </summary>
		void setViewEnabled (bool enabled, bool isInsCancel)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke (new Action<bool, bool> (setViewEnabled), enabled, isInsCancel);
				return;
			}

			if (packageAdviseDetailPanel1 != null) packageAdviseDetailPanel1.Enabled = enabled;
			batchConvertMonitorDetailView1.Enabled = enabled;
			spotEntrustTreePanel1.Enabled = enabled;
			spotPendingTreePanel.Enabled = enabled;
			packageListPanel1.SetOperatePanelEnabled (enabled);
			// The tip text is set even while enabling, but the label is then hidden.
			lblCancelTip.Text = isInsCancel == true ? cnsPackageCanceling : cnsEntrustCanceling;

			localEnabled = enabled;
			// Visible only while locked and on a tab in localTabPageArray. Example: locked on the
			// deal tab, the text is set but the label stays hidden.
			lblCancelTip.Visible = localTabPageArray.Contains (oTabControl1.SelectedTab) ? !enabled : false;
		}

		/// <summary>
		/// Centres the tip over the area right of the splitter. Example at the designer sizes:
		/// width = 1366 - 350 - 189 = 827, so X = 350 + 413 = 763; height = 700 - 20 = 680, so Y =
		/// 340.
		/// </summary>
		void setLabelLocation ()
		{
			int width = (Width - oSplitContainer1.SplitterDistance - lblCancelTip.Width);
			int height = (Height - lblCancelTip.Height);
			lblCancelTip.Location = new System.Drawing.Point (oSplitContainer1.SplitterDistance + width / 2, height / 2);	
		}
		/// <summary>
		/// Disposes the designer container when disposing is true, then lets the base class release
		/// the child controls.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

	    #endregion

		#region 组件设计器生成的代码

		private System.ComponentModel.IContainer components = null;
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
		private TabPage tpAdviseDecide;
		private PackageAdviseDetailPanel packageAdviseDetailPanel1;

		/// <summary>
		/// Builds the split layout: the package list in the left pane, the tab control in the right
		/// pane and the tip label floating over both.
		/// </summary>
		private void InitializeComponent ()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (BatchConvertMonitorAdviseView));
			this.oTabControl1 = new OTabControl ();
			this.tpAdviseDecide = new TabPage ();
			this.packageAdviseDetailPanel1 = new PackageAdviseDetailPanel ();
			this.pageStock = new TabPage ();
			this.batchConvertMonitorDetailView1 = new BatchConvertMonitorDetailView ();
			this.pagePending = new TabPage ();
			this.spotPendingTreePanel = new SpotEntrustTreePanel ();
			this.pageEntrust = new TabPage ();
			this.spotEntrustTreePanel1 = new SpotEntrustTreePanel ();
			this.pageDeal = new TabPage ();
			this.spotDealPanel1 = new DealTreePanel ();
			this.lblCancelTip = new OLabel ();
			this.oSplitContainer1 = new OSplitContainer ();
			this.packageListPanel1 = new PackageListPanel ();
			((System.ComponentModel.ISupportInitialize)(this.oTabControl1)).BeginInit ();
			this.oTabControl1.SuspendLayout ();
			this.tpAdviseDecide.SuspendLayout ();
			this.pageStock.SuspendLayout ();
			this.pagePending.SuspendLayout ();
			this.pageEntrust.SuspendLayout ();
			this.pageDeal.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(this.oSplitContainer1)).BeginInit ();
			this.oSplitContainer1.Panel1.SuspendLayout ();
			this.oSplitContainer1.Panel2.SuspendLayout ();
			this.oSplitContainer1.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// oTabControl1
			// 
			this.oTabControl1.Controls.Add (this.tpAdviseDecide);
			this.oTabControl1.Controls.Add (this.pageStock);
			this.oTabControl1.Controls.Add (this.pagePending);
			this.oTabControl1.Controls.Add (this.pageEntrust);
			this.oTabControl1.Controls.Add (this.pageDeal);
			this.oTabControl1.Dock = DockStyle.Fill;
			this.oTabControl1.Location = new System.Drawing.Point (0, 0);
			this.oTabControl1.Margin = new Padding (0);
			this.oTabControl1.MenuName2 = null;
			this.oTabControl1.MenuName3 = null;
			this.oTabControl1.Name = "oTabControl1";
			this.oTabControl1.SelectedIndex = 0;
			this.oTabControl1.Size = new System.Drawing.Size (1015, 700);
			this.oTabControl1.TabIndex = 2;
			this.oTabControl1.SelectedIndexChanged += new EventHandler (this.oTabControl1_SelectedIndexChanged);
			// 
			// tpAdviseDecide
			// 
			this.tpAdviseDecide.BackColor = System.Drawing.Color.FromArgb (15, 15, 15);
			this.tpAdviseDecide.Controls.Add (this.packageAdviseDetailPanel1);
			this.tpAdviseDecide.Location = new System.Drawing.Point (0, 27);
			this.tpAdviseDecide.Name = "tpAdviseDecide";
			this.tpAdviseDecide.Size = new System.Drawing.Size (1015, 673);
			this.tpAdviseDecide.TabIndex = 6;
			this.tpAdviseDecide.Text = "其他成分项";
			// 
			// packageAdviseDetailPanel1
			// 
			this.packageAdviseDetailPanel1.BtnCanOperator = false;
			this.packageAdviseDetailPanel1.CanOperate = false;
			this.packageAdviseDetailPanel1.Dock = DockStyle.Fill;
			this.packageAdviseDetailPanel1.Location = new System.Drawing.Point (0, 0);
			this.packageAdviseDetailPanel1.Margin = new Padding (0);
			this.packageAdviseDetailPanel1.Name = "packageAdviseDetailPanel1";
			this.packageAdviseDetailPanel1.Size = new System.Drawing.Size (1015, 673);
			this.packageAdviseDetailPanel1.TabIndex = 0;
			// 
			// pageStock
			// 
			this.pageStock.BackColor = System.Drawing.Color.FromArgb (15, 15, 15);
			this.pageStock.Controls.Add (this.batchConvertMonitorDetailView1);
			this.pageStock.Location = new System.Drawing.Point (0, 27);
			this.pageStock.Name = "pageStock";
			this.pageStock.Size = new System.Drawing.Size (1015, 673);
			this.pageStock.TabIndex = 0;
			// 
			// batchConvertMonitorDetailView1
			// 
			this.batchConvertMonitorDetailView1.Dock = DockStyle.Fill;
			this.batchConvertMonitorDetailView1.Location = new System.Drawing.Point (0, 0);
			this.batchConvertMonitorDetailView1.Margin = new Padding (0);
			this.batchConvertMonitorDetailView1.MenuIdList = "";
			this.batchConvertMonitorDetailView1.Name = "batchConvertMonitorDetailView1";
			this.batchConvertMonitorDetailView1.OrderMode = BatchConvertOrderMode.Trade;
			this.batchConvertMonitorDetailView1.Size = new System.Drawing.Size (1015, 673);
			this.batchConvertMonitorDetailView1.TabIndex = 0;
			// 
			// pagePending
			// 
			this.pagePending.BackColor = System.Drawing.Color.FromArgb (15, 15, 15);
			this.pagePending.Controls.Add (this.spotPendingTreePanel);
			this.pagePending.Location = new System.Drawing.Point (0, 27);
			this.pagePending.Name = "pagePending";
			this.pagePending.Size = new System.Drawing.Size (1015, 673);
			this.pagePending.TabIndex = 5;
			// 
			// spotPendingTreePanel
			// 
			this.spotPendingTreePanel.CommonShowBtnCondition = false;
			this.spotPendingTreePanel.CommonShowPnlFilter = false;
			this.spotPendingTreePanel.CommonShowPnlSum = false;
			this.spotPendingTreePanel.Dock = DockStyle.Fill;
			this.spotPendingTreePanel.DoubleCancelOrder = true;
			this.spotPendingTreePanel.EntrustDirect = "";
			this.spotPendingTreePanel.GridHeaderLineColor = System.Drawing.Color.Empty;
			this.spotPendingTreePanel.GridHeaderLineColor2 = System.Drawing.Color.Empty;
			this.spotPendingTreePanel.InsFilter = InsFilter.All;
			this.spotPendingTreePanel.InsId = 0;
			this.spotPendingTreePanel.IsBasket = true;
			this.spotPendingTreePanel.IsDrawHeaderLine = false;
			this.spotPendingTreePanel.IsDrawHeaderLine2 = false;
			this.spotPendingTreePanel.isGdShowTip = true;
			this.spotPendingTreePanel.IsShowChkAlgo = false;
			this.spotPendingTreePanel.isShowConfirm = true;
			this.spotPendingTreePanel.IsShowInsNo = false;
			this.spotPendingTreePanel.isShowTip = true;
			this.spotPendingTreePanel.Location = new System.Drawing.Point (0, 0);
			this.spotPendingTreePanel.Margin = new Padding (0);
			this.spotPendingTreePanel.MarketNo = 0;
			this.spotPendingTreePanel.MarketNoList = "";
			this.spotPendingTreePanel.MenuId = "";
			this.spotPendingTreePanel.Name = "spotPendingTreePanel";
			this.spotPendingTreePanel.ReportCode = "";
			this.spotPendingTreePanel.ShcemeCode = "";
			this.spotPendingTreePanel.ShowPendingField = true;
			this.spotPendingTreePanel.Size = new System.Drawing.Size (1015, 673);
			this.spotPendingTreePanel.Status = "";
			this.spotPendingTreePanel.StatusFilter = EntustStatusFilter.All;
			this.spotPendingTreePanel.StrategyFilter = StrategyFilter.NoStrategy;
			this.spotPendingTreePanel.SumMode = EntrustSumMode.None;
			this.spotPendingTreePanel.TabIndex = 0;
			// 
			// pageEntrust
			// 
			this.pageEntrust.BackColor = System.Drawing.Color.FromArgb (15, 15, 15);
			this.pageEntrust.Controls.Add (this.spotEntrustTreePanel1);
			this.pageEntrust.Location = new System.Drawing.Point (0, 27);
			this.pageEntrust.Name = "pageEntrust";
			this.pageEntrust.Size = new System.Drawing.Size (1015, 673);
			this.pageEntrust.TabIndex = 1;
			// 
			// spotEntrustTreePanel1
			// 
			this.spotEntrustTreePanel1.CommonShowBtnCancel = false;
			this.spotEntrustTreePanel1.CommonShowBtnCancelAll = false;
			this.spotEntrustTreePanel1.CommonShowBtnChange = false;
			this.spotEntrustTreePanel1.CommonShowBtnCondition = false;
			this.spotEntrustTreePanel1.CommonShowPnlSum = false;
			this.spotEntrustTreePanel1.Dock = DockStyle.Fill;
			this.spotEntrustTreePanel1.DoubleCancelOrder = true;
			this.spotEntrustTreePanel1.EntrustDirect = "";
			this.spotEntrustTreePanel1.GridHeaderLineColor = System.Drawing.Color.Empty;
			this.spotEntrustTreePanel1.GridHeaderLineColor2 = System.Drawing.Color.Empty;
			this.spotEntrustTreePanel1.InsFilter = InsFilter.All;
			this.spotEntrustTreePanel1.InsId = 0;
			this.spotEntrustTreePanel1.IsBasket = true;
			this.spotEntrustTreePanel1.IsDrawHeaderLine = false;
			this.spotEntrustTreePanel1.IsDrawHeaderLine2 = false;
			this.spotEntrustTreePanel1.isGdShowTip = true;
			this.spotEntrustTreePanel1.IsShowChkAlgo = false;
			this.spotEntrustTreePanel1.isShowConfirm = true;
			this.spotEntrustTreePanel1.IsShowInsNo = false;
			this.spotEntrustTreePanel1.isShowTip = true;
			this.spotEntrustTreePanel1.Location = new System.Drawing.Point (0, 0);
			this.spotEntrustTreePanel1.Margin = new Padding (0);
			this.spotEntrustTreePanel1.MarketNo = 0;
			this.spotEntrustTreePanel1.MarketNoList = "";
			this.spotEntrustTreePanel1.MenuId = "";
			this.spotEntrustTreePanel1.Name = "spotEntrustTreePanel1";
			this.spotEntrustTreePanel1.ReportCode = "";
			this.spotEntrustTreePanel1.ShcemeCode = "";
			this.spotEntrustTreePanel1.Size = new System.Drawing.Size (1015, 673);
			this.spotEntrustTreePanel1.Status = "";
			this.spotEntrustTreePanel1.StatusFilter = EntustStatusFilter.All;
			this.spotEntrustTreePanel1.StrategyFilter = StrategyFilter.NoStrategy;
			this.spotEntrustTreePanel1.SumMode = EntrustSumMode.None;
			this.spotEntrustTreePanel1.TabIndex = 0;
			// Only the order panel's cancel events are wired here; they feed
			// localCancelPackageList like the detail view's events.
			this.spotEntrustTreePanel1.CancelOrderBefore += new SpotEntrustTreePanel.CancelEntrustBefore (this.spotEntrustTreePanel1_CancelOrderBefore);
			this.spotEntrustTreePanel1.CancelEntrustOrder += new SpotEntrustTreePanel.CancelEntrustDate (this.spotEntrustTreePanel1_CancelEntrustOrder);
			// 
			// pageDeal
			// 
			this.pageDeal.BackColor = System.Drawing.Color.FromArgb (15, 15, 15);
			this.pageDeal.Controls.Add (this.spotDealPanel1);
			this.pageDeal.Location = new System.Drawing.Point (0, 27);
			this.pageDeal.Name = "pageDeal";
			this.pageDeal.Size = new System.Drawing.Size (1015, 673);
			this.pageDeal.TabIndex = 2;
			// 
			// spotDealPanel1
			// 
			this.spotDealPanel1.CommonShowPnlSum = true;
			this.spotDealPanel1.Dock = DockStyle.Fill;
			this.spotDealPanel1.EntrustDirect = "";
			this.spotDealPanel1.FilterByAsset = -1;
			this.spotDealPanel1.FilterByCombi = -1;
			this.spotDealPanel1.InsFilter = InsFilter.InsOnly;
			this.spotDealPanel1.InsId = 0;
			this.spotDealPanel1.IsDrawHeaderLine = false;
			this.spotDealPanel1.IsDrawHeaderLine2 = false;
			this.spotDealPanel1.IsShowChkAlgo = false;
			this.spotDealPanel1.IsShowEntrustBatchNo = true;
			this.spotDealPanel1.IsShowInsNo = false;
			this.spotDealPanel1.Location = new System.Drawing.Point (0, 0);
			this.spotDealPanel1.Margin = new Padding (0);
			this.spotDealPanel1.MarketNo = 0;
			this.spotDealPanel1.MarketNoList = "";
			this.spotDealPanel1.Name = "spotDealPanel1";
			this.spotDealPanel1.ReportCode = "";
			this.spotDealPanel1.ShcemeCode = "";
			this.spotDealPanel1.ShowAlgorDeal = false;
			this.spotDealPanel1.ShowInsType = ShowIns.All;
			this.spotDealPanel1.ShowrbtEntrustBatchNo = true;
			this.spotDealPanel1.ShowSchemeType = ShowScheme.None;
			this.spotDealPanel1.Size = new System.Drawing.Size (1015, 673);
			this.spotDealPanel1.Status = "";
			this.spotDealPanel1.StatusFilter = EntustStatusFilter.All;
			this.spotDealPanel1.StrategyFilter = StrategyFilter.NoStrategy;
			this.spotDealPanel1.SumMode = EntrustSumMode.None;
			this.spotDealPanel1.TabIndex = 0;
			// 
			// lblCancelTip
			// 
			this.lblCancelTip.AutoSize = true;
			this.lblCancelTip.Location = new System.Drawing.Point (510, 214);
			this.lblCancelTip.Margin = new Padding (5, 0, 0, 0);
			this.lblCancelTip.Name = "lblCancelTip";
			this.lblCancelTip.Size = new System.Drawing.Size (189, 20);
			this.lblCancelTip.TabIndex = 127;
			this.lblCancelTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCancelTip.Visible = false;
			// 
			// oSplitContainer1
			// 
			this.oSplitContainer1._minSize = 0;
			this.oSplitContainer1.Cursor = Cursors.Default;
			this.oSplitContainer1.Dock = DockStyle.Fill;
			this.oSplitContainer1.DoubleBuffered = true;
			this.oSplitContainer1.Location = new System.Drawing.Point (0, 0);
			this.oSplitContainer1.MouseHoverColor = System.Drawing.Color.FromArgb (221, 221, 221);
			this.oSplitContainer1.MouseNoHoverColor = System.Drawing.Color.FromArgb (102, 102, 102);
			this.oSplitContainer1.Name = "oSplitContainer1";
			// The left pane holds the package list and the right pane the tab control, so
			// SplitterDistance is the left edge of the tabs that setLabelLocation centres over.
			this.oSplitContainer1.Panel1.Controls.Add (this.packageListPanel1);
			this.oSplitContainer1.Panel2.Controls.Add (this.oTabControl1);
			this.oSplitContainer1.percentPanel1 = 0D;
			this.oSplitContainer1.Size = new System.Drawing.Size (1366, 700);
			this.oSplitContainer1.SpliterPanelState = HSUCF.Controls.SplitContainer.hsSpliterPanelState.Expand;
			this.oSplitContainer1.SplitterDistance = 350;
			this.oSplitContainer1.SplitterWidth = 1;
			this.oSplitContainer1.TabIndex = 1;
			this.oSplitContainer1.TabStop = false;
			// 
			// packageListPanel1
			// 
			this.packageListPanel1.Dock = DockStyle.Fill;
			this.packageListPanel1.Location = new System.Drawing.Point (0, 0);
			this.packageListPanel1.Margin = new Padding (0);
			this.packageListPanel1.Name = "packageListPanel1";
			this.packageListPanel1.OrderMode = BatchConvertOrderMode.Trade;
			this.packageListPanel1.Size = new System.Drawing.Size (350, 700);
			this.packageListPanel1.TabIndex = 0;
			// The package list drives the view: focus changes reload the right-hand panels, cancel
			// events lock and unlock them, and resizing moves the tip.
			this.packageListPanel1.FocusedRowChangeEvent += new Action<object, PackageListFocusedRowChangedEventArgs> (this.packageListPanel1_FocusedRowChangeEvent);
			this.packageListPanel1.PackageListCancelingEvent += new Action<object, PackageListCancelingEventArgs> (this.packageListPanel1_PackageListCancelingEvent);
			this.packageListPanel1.PackageListCanceledEvent += new Action<object, PackageListCanceledEventArgs> (this.packageListPanel1_PackageListCanceledEvent);
			this.packageListPanel1.SizeChanged += new EventHandler (this.packageListPanel1_SizeChanged);
			// 
			// BatchConvertMonitorAdviseView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (8F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			// The label is added before the split container, so it sits in front of it in the
			// z-order and can float over the tabs.
			this.Controls.Add (this.lblCancelTip);
			this.Controls.Add (this.oSplitContainer1);
			this.Margin = new Padding (0);
			this.Name = "BatchConvertMonitorAdviseView";
			this.Size = new System.Drawing.Size (1366, 700);
			((System.ComponentModel.ISupportInitialize)(this.oTabControl1)).EndInit ();
			this.oTabControl1.ResumeLayout (false);
			this.tpAdviseDecide.ResumeLayout (false);
			this.pageStock.ResumeLayout (false);
			this.pagePending.ResumeLayout (false);
			this.pageEntrust.ResumeLayout (false);
			this.pageDeal.ResumeLayout (false);
			this.oSplitContainer1.Panel1.ResumeLayout (false);
			this.oSplitContainer1.Panel2.ResumeLayout (false);
			((System.ComponentModel.ISupportInitialize)(this.oSplitContainer1)).EndInit ();
			this.oSplitContainer1.ResumeLayout (false);
			this.ResumeLayout (false);
			this.PerformLayout ();
		}

		#endregion
	}
}
