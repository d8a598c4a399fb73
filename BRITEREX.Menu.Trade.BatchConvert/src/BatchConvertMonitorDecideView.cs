/*
 * Shows a basket list on the left and, on the right, five tabs holding a PackageDecideDetailPanel,
 * a BatchConvertMonitorDetailView, two SpotEntrustTreePanel instances and a DealTreePanel. When a
 * basket gains focus, its instrument ids and serial number are pushed to every tab panel. A cancel
 * request from the list, the detail view or the entrust tree locks the right-hand panels and shows
 * a floating notice until the matching completion arrives. Baskets with a cancel in flight are
 * tracked by serial number in a shared list, so the lock follows focus. OnLoad must run first: it
 * sets Decide mode, fills the tab array the notice logic reads and attaches the detail view's
 * cancel handlers.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControl.Spot;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BRITEREX.EquityCommon;

namespace BRITEREX.Menu.Trade.BatchConvert
{
	public class BatchConvertMonitorDecideView : OUserControl
	{
		private const string cnsEntrustCanceling = "委托撤销中，请稍等";

		private const string cnsPackageCanceling = "篮子撤销中，请稍等";

		private const string cnsFont = "Microsoft YaHei UI";

		private IContainer components;

		private OSplitContainer oSplitContainer1;

		private OTabControl oTabControl1;

		private TabPage pageStock;

		private TabPage pagePending;

		private TabPage pageEntrust;

		private TabPage pageDeal;

		private SpotEntrustTreePanel spotEntrustTreePanel1;

		private DealTreePanel spotDealPanel1;

		private OLabel lblCancelTip;

		/// <summary>
		/// Mirrors the last state passed to setViewEnabled. The tab-change handler reads it to
		/// decide whether the notice should follow the newly selected tab.
		/// </summary>
		private bool localEnabled = true;

		private SpotEntrustTreePanel spotPendingTreePanel;

		private PackageListPanel packageListPanel1;

		private TabPage[] localTabPageArray;

		/// <summary>
		/// Serials of baskets whose cancel is in flight. The canceling and before-cancel handlers
		/// add entries; the canceled handlers remove them. It can hold duplicates, and it is
		/// consulted on every focus change.
		/// </summary>
		private List<int> localCancelPackageList = new List<int>();

		private PackageListFocusedRowChangedEventArgs localFocusedRowArgs = new PackageListFocusedRowChangedEventArgs();

		/// <summary>
		/// Kept so SetParam can hand the options to the detail view. The stock option field below
		/// works the same way.
		/// </summary>
		private BRITEREX.EquityCommon.BatchConvertOrderOption _BatchConvertOption;

		private BRITEREX.EquityCommon.BatchConvertOrderOption _StockConvertOption;

		private TabPage tpAdviseDecide;

		private BatchConvertMonitorDetailView batchConvertMonitorDetailView1;

		private PackageDecideDetailPanel packageDecideDetailPanel1;

		/// <summary>
		/// Static, so the InsId projection is created once and shared by every instance of this
		/// view.
		/// </summary>
		private static Func<IEquityInsCache, int> insIdSelector;

		public BatchConvertMonitorDecideView()
		{
			InitializeComponent();
			FormHelper.IsDesignMode();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// In design mode the child panels are not initialised and no handlers are attached.
			if (FormHelper.IsDesignMode()) return;
			spotDealPanel1.GetColumsName();
			// Placing the label here puts it in position before the first size change arrives.
			setLabelLocation();
			// These are the tabs on which the cancel notice may appear.
			localTabPageArray = new TabPage[2] {
				pageStock,
				pageEntrust
			};
			// OrderMode is set before InitPub so the list starts in Decide mode rather than the
			// Trade mode set in InitializeComponent.
			packageListPanel1.OrderMode = BatchConvertOrderMode.Decide;
			packageListPanel1.InitPub();
			batchConvertMonitorDetailView1.OrderMode = (BatchConvertOrderMode.Decide);
			// Unlike the list and entrust-tree handlers, which are wired in InitializeComponent,
			// these two detail-view handlers exist only after OnLoad has run.
			batchConvertMonitorDetailView1.PackageStockCanceledEvent += batchConvertMonitorDetailView1_PackageStockCanceledEvent;
			batchConvertMonitorDetailView1.PackageStockCancelingEvent += batchConvertMonitorDetailView1_PackageStockCancelingEvent;
			// The three tree panels get identical advice flags and menu list. OnLoad replaces the
			// menu list that InitializeComponent assigned.
			spotPendingTreePanel.IsAdvice = (true);
			spotPendingTreePanel.IsAdviceDecide = (true);
			spotPendingTreePanel.MenuIdList = ("都茶襥蒷鲧忑闏娪变");
			spotEntrustTreePanel1.IsAdvice = (true);
			spotEntrustTreePanel1.IsAdviceDecide = (true);
			spotEntrustTreePanel1.MenuIdList = ("都茶襥蒷鲧忑闏娪变");
			spotDealPanel1.IsAdvice = (true);
			spotDealPanel1.IsAdviceDecide = (true);
			spotDealPanel1.MenuIdList = ("都茶襥蒷鲧忑闏娪变");
			tpAdviseDecide.Text = ("集合投顾新事项决策");
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			setLabelLocation();
		}

		/// <summary>
		/// Only the active entrust-type tab is synced with the saved prompt flags. OrderMode is set
		/// before reading Intance so the Decide settings are read.
		/// </summary>
		public void SetTip()
		{
			if (spotEntrustTreePanel1 != null && oTabControl1.SelectedTab == pageEntrust)
			{
				PackageParamIntance.OrderMode = (BatchConvertOrderMode.Decide);
				spotEntrustTreePanel1.isShowConfirm = (PackageParamIntance.Intance.EntrustCancelNeedConfirm);
				spotEntrustTreePanel1.isShowTip = (PackageParamIntance.Intance.EntrustCancelNeedTip);
				spotEntrustTreePanel1.isGdShowTip = (PackageParamIntance.Intance.GdNeedTip);
				// Removing the handler before adding it stops repeated tab switches from attaching
				// it more than once. Otherwise one click would save several times.
				spotEntrustTreePanel1.NoMoreTipChangedEvent -= spotEntrustTreePanel1_NoMoreTipChangedEvent;
				spotEntrustTreePanel1.NoMoreTipChangedEvent += spotEntrustTreePanel1_NoMoreTipChangedEvent;
			}
			else if (spotPendingTreePanel != null && oTabControl1.SelectedTab == pagePending)
			{
				PackageParamIntance.OrderMode = (BatchConvertOrderMode.Decide);
				spotPendingTreePanel.isShowConfirm = (PackageParamIntance.Intance.EntrustCancelNeedConfirm);
				spotPendingTreePanel.isShowTip = (PackageParamIntance.Intance.EntrustCancelNeedTip);
				spotPendingTreePanel.isGdShowTip = (PackageParamIntance.Intance.GdNeedTip);
				spotPendingTreePanel.NoMoreTipChangedEvent -= spotEntrustTreePanel1_NoMoreTipChangedEvent;
				spotPendingTreePanel.NoMoreTipChangedEvent += spotEntrustTreePanel1_NoMoreTipChangedEvent;
			}
		}

		private void packageListPanel1_SizeChanged(object sender, EventArgs e)
		{
			setLabelLocation();
		}

		private void oTabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetTip();
			// When the view is unlocked, setViewEnabled has already hidden the label, so it only
			// needs updating while locked.
			if (!localEnabled)
				lblCancelTip.Visible = (localTabPageArray.Contains(oTabControl1.SelectedTab));
		}

		/// <summary>
		/// Only the "don't show again" case (args false) is handled. A flag is cleared and saved
		/// only if it is still set, so a repeat event does not write again.
		/// </summary>
		private void spotEntrustTreePanel1_NoMoreTipChangedEvent(string type, bool args)
		{
			if (args) return;
			PackageParamIntance.OrderMode = (BatchConvertOrderMode.Decide);
			// Each of the three type strings maps to one flag. An unknown type saves nothing, but
			// both trees are still refreshed below.
			if (type == ("入潧奍赟僙旼"))
			{
				if (PackageParamIntance.Intance.EntrustCancelNeedConfirm)
				{
					PackageParamIntance.Intance.EntrustCancelNeedConfirm = (false);
					PackageParamIntance.Intance.Save();
				}
			}
			else if (type == ("入潧奍赟僙敂"))
			{
				if (PackageParamIntance.Intance.EntrustCancelNeedTip)
				{
					PackageParamIntance.Intance.EntrustCancelNeedTip = (false);
					PackageParamIntance.Intance.Save();
				}
			}
			else if (type == ("乽徠晬倱")
				&& PackageParamIntance.Intance.GdNeedTip)
			{
				PackageParamIntance.Intance.GdNeedTip = (false);
				PackageParamIntance.Intance.Save();
			}
			// Both trees are refreshed from the saved flags, so a choice made on one tab applies
			// to the other as well.
			if (spotEntrustTreePanel1 != null)
			{
				spotEntrustTreePanel1.isShowConfirm = (PackageParamIntance.Intance.EntrustCancelNeedConfirm);
				spotEntrustTreePanel1.isShowTip = (PackageParamIntance.Intance.EntrustCancelNeedTip);
				spotEntrustTreePanel1.isGdShowTip = (PackageParamIntance.Intance.GdNeedTip);
			}
			if (spotPendingTreePanel != null)
			{
				spotPendingTreePanel.isShowConfirm = (PackageParamIntance.Intance.EntrustCancelNeedConfirm);
				spotPendingTreePanel.isShowTip = (PackageParamIntance.Intance.EntrustCancelNeedTip);
				spotPendingTreePanel.isGdShowTip = (PackageParamIntance.Intance.GdNeedTip);
			}
		}

		/// <summary>
		/// The serial number of the basket focused at this moment is recorded. The matching
		/// canceled event removes it by the serial carried in Mark, not by focus.
		/// </summary>
		private void batchConvertMonitorDetailView1_PackageStockCancelingEvent(object arg1, BatchConvertMonitorDetailView.PackageStockCancelingEventArgs arg2)
		{
			// isInsCancel is false here, so the notice shows the basket-wide text. If no row is
			// focused, the view is locked but no serial is recorded.
			setViewEnabled(enabled: false, isInsCancel: false);
			PackageListInsModel focusedRowData = packageListPanel1.GetFocusedRowData();
			if (focusedRowData != null)
			{
				localCancelPackageList.Add(focusedRowData.InsBatchSerialNo);
			}
		}

		/// <summary>
		/// A Mark that is not an integer leaves the list and the lock unchanged. The panels are
		/// re-enabled only if the finished basket is still the focused one.
		/// </summary>
		private void batchConvertMonitorDetailView1_PackageStockCanceledEvent(object arg1, BatchConvertMonitorDetailView.PackageStockCanceledEventArgs arg2)
		{
			if (arg2 == null) return;
			int result = 0;
			if (int.TryParse(arg2.Mark, out result))
			{
				// List.Remove drops just one occurrence. If the same basket was added twice, it
				// stays marked as cancelling until a second completion arrives.
				localCancelPackageList.Remove(result);
				PackageListInsModel focusedRowData = packageListPanel1.GetFocusedRowData();
				if (focusedRowData != null && result == focusedRowData.InsBatchSerialNo)
				{
					setViewEnabled(enabled: true, isInsCancel: false);
				}
			}
		}

		/// <summary>
		/// This mirrors the canceled handler for cancels started from the entrust tree. The mark
		/// string is parsed as the basket serial number.
		/// </summary>
		private void spotEntrustTreePanel1_CancelEntrustOrder(string mark)
		{
			int result = 0;
			if (int.TryParse(mark, out result))
			{
				localCancelPackageList.Remove(result);
				PackageListInsModel focusedRowData = packageListPanel1.GetFocusedRowData();
				if (focusedRowData != null && result == focusedRowData.InsBatchSerialNo)
				{
					setViewEnabled(enabled: true, isInsCancel: false);
				}
			}
		}

		/// <summary>
		/// Works like the detail view's canceling handler, for cancels started in the entrust tree.
		/// spotEntrustTreePanel1_CancelEntrustOrder is its completion counterpart.
		/// </summary>
		private void spotEntrustTreePanel1_CancelOrderBefore()
		{
			setViewEnabled(enabled: false, isInsCancel: false);
			PackageListInsModel focusedRowData = packageListPanel1.GetFocusedRowData();
			if (focusedRowData != null)
			{
				localCancelPackageList.Add(focusedRowData.InsBatchSerialNo);
			}
		}

		/// <summary>
		/// The serial is always recorded, but the view is locked only when the cancelled row is the
		/// focused one. Other rows are locked later, when they gain focus.
		/// </summary>
		private void packageListPanel1_PackageListCancelingEvent(object arg1, PackageListCancelingEventArgs arg2)
		{
			// Example: baskets 7 and 9 are both cancelling and 9 is focused. The list becomes [7,
			// 9], and only 9's event locks the view.
			localCancelPackageList.Add(arg2.InsModel.InsBatchSerialNo);
			if (arg2.IsFocusedRow)
			{
				setViewEnabled(enabled: false, isInsCancel: true);
			}
		}

		private void packageListPanel1_PackageListCanceledEvent(object arg1, PackageListCanceledEventArgs arg2)
		{
			// When the finished basket is not focused, only the list changes. Focusing that basket
			// later then finds it absent and unlocks the view.
			localCancelPackageList.Remove(arg2.InsModel.InsBatchSerialNo);
			if (arg2.IsFocusedRow)
			{
				setViewEnabled(enabled: true, isInsCancel: true);
			}
		}

		/// <summary>
		/// A null model is ignored, which keeps the previous basket and its lock state.
		/// </summary>
		private void packageListPanel1_FocusedRowChangeEvent(object arg1, PackageListFocusedRowChangedEventArgs arg2)
		{
			if (arg2 == null || arg2.PacakageListViewMode == null)
			{
				return;
			}
			localFocusedRowArgs = arg2;
			batchConvertMonitorDetailView1.InsListModel = (arg2.PacakageListViewMode);
			List<IEquityInsCache> insCacheList = arg2.PacakageListViewMode.InsCacheList;
			// The selector is filled on the first focus change.
			if (insIdSelector == null)
			{
				insIdSelector = ((IEquityInsCache temp) => temp.InsId);
			}
			// Example: a basket whose cache list holds instruments 11, 12 and 13 yields [11, 12,
			// 13]. The detail views get this as an array, the trees as a list.
			List<int> list = insCacheList.Select(insIdSelector).ToList();
			// The view jumps back to the first tab whenever a different basket gets focus.
			oTabControl1.SelectedIndex = (0);
			batchConvertMonitorDetailView1.CanOperate = (arg2.CanOperate);
			batchConvertMonitorDetailView1.InsIdInit(list.ToArray());
			if (packageDecideDetailPanel1 != null)
			{
				packageDecideDetailPanel1.CanOperate = (arg2.CanOperate);
				packageDecideDetailPanel1.BtnCanOperator = (arg2.BtnCanOperator);
				packageDecideDetailPanel1.DataInit(list.ToArray());
			}
			// Both entrust trees receive the basket serial as text along with the ids. The deal
			// panel gets only the ids.
			spotEntrustTreePanel1.AsynInitInsEntrust(list, arg2.PacakageListViewMode.InsBatchSerialNo.ToString());
			spotPendingTreePanel.AsynInitInsEntrust(list, arg2.PacakageListViewMode.InsBatchSerialNo.ToString());
			spotDealPanel1.AsynInitInsDeal(list);
			// The lock follows the newly focused basket. If that basket still has a cancel in
			// flight, the panels stay disabled; otherwise they reopen even if another basket is
			// still cancelling.
			setViewEnabled(!localCancelPackageList.Contains(arg2.PacakageListViewMode.InsBatchSerialNo), isInsCancel: true);
		}

		public void RefreshData()
		{
			// The list is refreshed first, then each right-hand panel in turn. The decide panel is
			// null-checked as elsewhere in this class.
			packageListPanel1.RefreshData();
			batchConvertMonitorDetailView1.RefreshData();
			spotEntrustTreePanel1.RefreshData();
			spotPendingTreePanel.RefreshData();
			spotDealPanel1.RefreshData();
			if (packageDecideDetailPanel1 != null)
			{
				packageDecideDetailPanel1.RefreshData();
			}
		}

		public void Close()
		{
			// Closes the deal panel, the detail view, the list and the decide panel, in that
			// order.
			if (spotDealPanel1 != null)
			{
				spotDealPanel1.Close();
			}
			batchConvertMonitorDetailView1.Close();
			packageListPanel1.Close();
			if (packageDecideDetailPanel1 != null)
			{
				packageDecideDetailPanel1.Close();
			}
		}

		public void FocusedRowAtLast()
		{
			packageListPanel1.FocusedRowAtLast();
		}

		/// <summary>
		/// The options are stored and also passed on straight away when the detail view exists.
		/// </summary>
		public void SetParam(BRITEREX.EquityCommon.BatchConvertOrderOption batchConvertOption, BRITEREX.EquityCommon.BatchConvertOrderOption stockConvertOption)
		{
			_BatchConvertOption = batchConvertOption;
			_StockConvertOption = stockConvertOption;
			if (batchConvertMonitorDetailView1 != null)
			{
				batchConvertMonitorDetailView1.BatchConvertOption = (_BatchConvertOption);
				batchConvertMonitorDetailView1.StockConvertOption = (_StockConvertOption);
			}
		}

		/// <summary>
		/// Every lock and unlock goes through here. Cancel callbacks may arrive off the UI thread,
		/// so the call is re-posted with BeginInvoke and returns at once; the controls are only
		/// touched on the UI thread.
		/// </summary>
		private void setViewEnabled(bool enabled, bool isInsCancel)
		{
			if (base.InvokeRequired)
			{
				// The Action wraps this same method, so the posted call re-enters with
				// InvokeRequired false and runs the UI branch.
				BeginInvoke(new Action<bool, bool>(setViewEnabled), enabled, isInsCancel);
				return;
			}
			if (packageDecideDetailPanel1 != null)
			{
				packageDecideDetailPanel1.Enabled = (enabled);
			}
			batchConvertMonitorDetailView1.Enabled = (enabled);
			spotEntrustTreePanel1.Enabled = (enabled);
			spotPendingTreePanel.Enabled = (enabled);
			// The basket list itself is not disabled here, only its operate panel. Another basket
			// can still be focused while one is cancelling, and its focus change then re-evaluates
			// the lock.
			packageListPanel1.SetOperatePanelEnabled(enabled);
			// The notice text depends on the source. A cancel started from the basket list passes
			// isInsCancel true; a cancel started from the detail or entrust panels passes false.
			lblCancelTip.Text = (isInsCancel ? ("户夙潤姻设滗娰翤") : ("集合篮子申请整体撤单中，请耐心等候"));
			localEnabled = (enabled);
			// The notice is shown only on the tabs in localTabPageArray, and only while the view
			// is locked. Switching tabs re-applies this rule through localEnabled.
			lblCancelTip.Visible = (localTabPageArray.Contains(oTabControl1.SelectedTab) && !enabled);
		}

		/// <summary>
		/// Centres the notice over the right-hand pane. With a width of 1366, a splitter at 350 and
		/// a label 189 wide, left is 827 and X is 350 + 413 = 763. With a height of 700 and a label
		/// 20 high, Y is 680 / 2 = 340.
		/// </summary>
		private void setLabelLocation()
		{
			int left = base.Width - oSplitContainer1.SplitterDistance - lblCancelTip.Width;
			int top = base.Height - lblCancelTip.Height;
			lblCancelTip.Location = new Point
			{
				X = (oSplitContainer1.SplitterDistance + left / 2),
				Y = (top / 2)
			};
		}

		/// <summary>
		/// Disposes the designer's components container when one was created, then lets the base
		/// class dispose the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Tabs are added in the order decide, stock, pending, entrust, deal, so
		/// index 0, selected on every focus change, is the decide page. Both panels start in Trade
		/// mode, which OnLoad overrides. The notice label is added to this control before the split
		/// container, which gives it the front of the z-order so it floats over both panes.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BatchConvertMonitorDecideView));
			oTabControl1 = new OTabControl();
			tpAdviseDecide = new TabPage();
			packageDecideDetailPanel1 = new PackageDecideDetailPanel();
			pageStock = new TabPage();
			batchConvertMonitorDetailView1 = new BatchConvertMonitorDetailView();
			pagePending = new TabPage();
			spotPendingTreePanel = new SpotEntrustTreePanel();
			pageEntrust = new TabPage();
			spotEntrustTreePanel1 = new SpotEntrustTreePanel();
			pageDeal = new TabPage();
			spotDealPanel1 = new DealTreePanel();
			lblCancelTip = new OLabel();
			oSplitContainer1 = new OSplitContainer();
			packageListPanel1 = new PackageListPanel();
			((ISupportInitialize)oTabControl1).BeginInit();
			oTabControl1.SuspendLayout();
			tpAdviseDecide.SuspendLayout();
			pageStock.SuspendLayout();
			pagePending.SuspendLayout();
			pageEntrust.SuspendLayout();
			pageDeal.SuspendLayout();
			((ISupportInitialize)oSplitContainer1).BeginInit();
			oSplitContainer1.Panel1.SuspendLayout();
			oSplitContainer1.Panel2.SuspendLayout();
			oSplitContainer1.SuspendLayout();
			SuspendLayout();
			oTabControl1.Controls.Add(tpAdviseDecide);
			oTabControl1.Controls.Add(pageStock);
			oTabControl1.Controls.Add(pagePending);
			oTabControl1.Controls.Add(pageEntrust);
			oTabControl1.Controls.Add(pageDeal);
			oTabControl1.Dock = DockStyle.Fill;
			oTabControl1.Location = new Point(0, 0);
			oTabControl1.Margin = new Padding(0);
			oTabControl1.MenuName2 = null;
			oTabControl1.MenuName3 = null;
			oTabControl1.Name = ("倱奔集訌１");
			oTabControl1.SelectedIndex = 0;
			oTabControl1.Size = new Size(1015, 700);
			oTabControl1.TabIndex = 2;
			oTabControl1.SelectedIndexChanged += oTabControl1_SelectedIndexChanged;
			tpAdviseDecide.BackColor = Color.FromArgb(15, 15, 15);
			tpAdviseDecide.Controls.Add(packageDecideDetailPanel1);
			tpAdviseDecide.Location = new Point(0, 27);
			tpAdviseDecide.Name = ("奔綤集訌定米粗");
			tpAdviseDecide.Size = new Size(1015, 673);
			tpAdviseDecide.TabIndex = 6;
			tpAdviseDecide.Text = ("集合投顾新事项决策");
			packageDecideDetailPanel1.BtnCanOperator = (false);
			packageDecideDetailPanel1.CanOperate = (false);
			packageDecideDetailPanel1.Dock = DockStyle.Fill;
			packageDecideDetailPanel1.Font = new Font(cnsFont, 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			packageDecideDetailPanel1.Location = new Point(0, 0);
			packageDecideDetailPanel1.Margin = new Padding(0);
			packageDecideDetailPanel1.Name = ("杦綤集訌定漻翥");
			packageDecideDetailPanel1.Size = new Size(1015, 673);
			packageDecideDetailPanel1.TabIndex = 0;
			pageStock.BackColor = Color.FromArgb(15, 15, 15);
			pageStock.Controls.Add(batchConvertMonitorDetailView1);
			pageStock.Location = new Point(0, 27);
			pageStock.Name = ("奔綤集訌渀");
			pageStock.Size = new Size(1015, 673);
			pageStock.TabIndex = 0;
			pageStock.Text = ("委托");
			batchConvertMonitorDetailView1.Dock = DockStyle.Fill;
			batchConvertMonitorDetailView1.Font = new Font(cnsFont, 9f);
			batchConvertMonitorDetailView1.Location = new Point(0, 0);
			batchConvertMonitorDetailView1.Margin = new Padding(0);
			batchConvertMonitorDetailView1.MenuIdList = new string('\0', 0);
			batchConvertMonitorDetailView1.Name = ("杦綤集訌渀厡糤汒");
			batchConvertMonitorDetailView1.OrderMode = (BatchConvertOrderMode.Trade);
			batchConvertMonitorDetailView1.Size = new Size(1015, 673);
			batchConvertMonitorDetailView1.TabIndex = 0;
			pagePending.BackColor = Color.FromArgb(15, 15, 15);
			pagePending.Controls.Add(spotPendingTreePanel);
			pagePending.Location = new Point(0, 27);
			pagePending.Name = ("天綤集訌朄柅义");
			pagePending.Size = new Size(1015, 673);
			pagePending.TabIndex = 5;
			pagePending.Text = ("待报委托");
			spotPendingTreePanel.CommonShowBtnCondition = (false);
			spotPendingTreePanel.CommonShowPnlFilter = (false);
			spotPendingTreePanel.CommonShowPnlSum = (false);
			spotPendingTreePanel.Dock = DockStyle.Fill;
			spotPendingTreePanel.DoubleCancelOrder = (true);
			spotPendingTreePanel.EntrustDirect = ("");
			spotPendingTreePanel.Font = new Font(cnsFont, 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			spotPendingTreePanel.GridHeaderLineColor = Color.Empty;
			spotPendingTreePanel.GridHeaderLineColor2 = Color.Empty;
			spotPendingTreePanel.InsFilter = (InsFilter.None);
			spotPendingTreePanel.InsId = (0);
			spotPendingTreePanel.IsBasket = (true);
			spotPendingTreePanel.IsDrawHeaderLine = (false);
			spotPendingTreePanel.IsDrawHeaderLine2 = (false);
			spotPendingTreePanel.isGdShowTip = (true);
			spotPendingTreePanel.IsShowChkAlgo = (false);
			spotPendingTreePanel.isShowConfirm = (true);
			spotPendingTreePanel.IsShowInsNo = (false);
			spotPendingTreePanel.isShowTip = (true);
			spotPendingTreePanel.Location = new Point(0, 0);
			spotPendingTreePanel.Margin = new Padding(0);
			spotPendingTreePanel.MarketNo = (0);
			spotPendingTreePanel.MarketNoList = ("");
			spotPendingTreePanel.MenuId = ("");
			spotPendingTreePanel.MenuIdList = ("蒷鲧忑闏娪变");
			spotPendingTreePanel.Name = ("杦綤集訌朄柅翤");
			spotPendingTreePanel.ReportCode = ("");
			spotPendingTreePanel.ShcemeCode = ("");
			spotPendingTreePanel.ShowPendingField = (true);
			spotPendingTreePanel.Size = new Size(1015, 673);
			spotPendingTreePanel.SockTypeList = ("葏記");
			spotPendingTreePanel.Status = ("");
			spotPendingTreePanel.StatusFilter = (EntustStatusFilter.All);
			spotPendingTreePanel.StrategyFilter = (StrategyFilter.No);
			spotPendingTreePanel.SumMode = (EntrustSumMode.No);
			spotPendingTreePanel.TabIndex = 0;
			spotPendingTreePanel.TreeListName = ("杦綤集訌朄柅");
			pageEntrust.BackColor = Color.FromArgb(15, 15, 15);
			pageEntrust.Controls.Add(spotEntrustTreePanel1);
			pageEntrust.Location = new Point(0, 27);
			pageEntrust.Name = ("奔綤集訌忑闏");
			pageEntrust.Size = new Size(1015, 673);
			pageEntrust.TabIndex = 1;
			pageEntrust.Text = ("当日委托");
			spotEntrustTreePanel1.CommonShowBtnCancel = (false);
			spotEntrustTreePanel1.CommonShowBtnCancelAll = (false);
			spotEntrustTreePanel1.CommonShowBtnChange = (false);
			spotEntrustTreePanel1.CommonShowBtnCondition = (false);
			spotEntrustTreePanel1.CommonShowPnlSum = (false);
			spotEntrustTreePanel1.Dock = DockStyle.Fill;
			spotEntrustTreePanel1.DoubleCancelOrder = (true);
			spotEntrustTreePanel1.EntrustDirect = ("");
			spotEntrustTreePanel1.Font = new Font(cnsFont, 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			spotEntrustTreePanel1.GridHeaderLineColor = Color.Empty;
			spotEntrustTreePanel1.GridHeaderLineColor2 = Color.Empty;
			spotEntrustTreePanel1.InsFilter = (InsFilter.None);
			spotEntrustTreePanel1.InsId = (0);
			spotEntrustTreePanel1.IsBasket = (true);
			spotEntrustTreePanel1.IsDrawHeaderLine = (false);
			spotEntrustTreePanel1.IsDrawHeaderLine2 = (false);
			spotEntrustTreePanel1.isGdShowTip = (true);
			spotEntrustTreePanel1.IsShowChkAlgo = (false);
			spotEntrustTreePanel1.isShowConfirm = (true);
			spotEntrustTreePanel1.IsShowInsNo = (false);
			spotEntrustTreePanel1.isShowTip = (true);
			spotEntrustTreePanel1.Location = new Point(0, 0);
			spotEntrustTreePanel1.Margin = new Padding(0);
			spotEntrustTreePanel1.MarketNo = (0);
			spotEntrustTreePanel1.MarketNoList = ("");
			spotEntrustTreePanel1.MenuId = ("");
			spotEntrustTreePanel1.MenuIdList = ("蒷鲧忑闏娪变");
			spotEntrustTreePanel1.Name = ("杦綤集訌忑闏翤");
			spotEntrustTreePanel1.ReportCode = ("");
			spotEntrustTreePanel1.ShcemeCode = ("");
			spotEntrustTreePanel1.Size = new Size(1015, 673);
			spotEntrustTreePanel1.SockTypeList = ("葏記");
			spotEntrustTreePanel1.Status = ("");
			spotEntrustTreePanel1.StatusFilter = (EntustStatusFilter.All);
			spotEntrustTreePanel1.StrategyFilter = (StrategyFilter.No);
			spotEntrustTreePanel1.SumMode = (EntrustSumMode.No);
			spotEntrustTreePanel1.TabIndex = 0;
			spotEntrustTreePanel1.TreeListName = ("杦綤集訌朄柅");
			spotEntrustTreePanel1.CancelOrderBefore += spotEntrustTreePanel1_CancelOrderBefore;
			spotEntrustTreePanel1.CancelEntrustOrder += spotEntrustTreePanel1_CancelEntrustOrder;
			pageDeal.BackColor = Color.FromArgb(15, 15, 15);
			pageDeal.Controls.Add(spotDealPanel1);
			pageDeal.Location = new Point(0, 27);
			pageDeal.Name = ("奔綤集訌綨柅");
			pageDeal.Size = new Size(1015, 673);
			pageDeal.TabIndex = 2;
			pageDeal.Text = ("成交");
			spotDealPanel1.CommonShowPnlSum = (true);
			spotDealPanel1.Dock = DockStyle.Fill;
			spotDealPanel1.EntrustDirect = ("");
			spotDealPanel1.FilterByAsset = (-1);
			spotDealPanel1.FilterByCombi = (-1);
			spotDealPanel1.Font = new Font(cnsFont, 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			spotDealPanel1.InsFilter = (InsFilter.NoneBond);
			spotDealPanel1.InsId = (0);
			spotDealPanel1.IsDrawHeaderLine = (false);
			spotDealPanel1.IsDrawHeaderLine2 = (false);
			spotDealPanel1.IsShowChkAlgo = (false);
			spotDealPanel1.IsShowEntrustBatchNo = (true);
			spotDealPanel1.IsShowInsNo = (false);
			spotDealPanel1.Location = new Point(0, 0);
			spotDealPanel1.Margin = new Padding(0);
			spotDealPanel1.MarketNo = (0);
			spotDealPanel1.MarketNoList = ("");
			spotDealPanel1.MenuIdList = ("蒷鲧忑闏娪变");
			spotDealPanel1.Name = ("杦綤集訌綨柅");
			spotDealPanel1.ReportCode = ("");
			spotDealPanel1.ShcemeCode = ("");
			spotDealPanel1.ShowAlgorDeal = (false);
			spotDealPanel1.ShowInsType = (ShowIns.OnlyTx);
			spotDealPanel1.ShowrbtEntrustBatchNo = (true);
			spotDealPanel1.ShowSchemeType = (ShowScheme.No);
			spotDealPanel1.Size = new Size(1015, 673);
			spotDealPanel1.SockTypeList = ("葏記");
			spotDealPanel1.Status = ("");
			spotDealPanel1.StatusFilter = (EntustStatusFilter.All);
			spotDealPanel1.StrategyFilter = (StrategyFilter.No);
			spotDealPanel1.SumMode = (EntrustSumMode.No);
			spotDealPanel1.TabIndex = 0;
			spotDealPanel1.TreeListName = ("杦綤集訌綨柅");
			lblCancelTip.AutoSize = true;
			lblCancelTip.Font = new Font(cnsFont, 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			lblCancelTip.Location = new Point(510, 214);
			lblCancelTip.Margin = new Padding(5, 0, 0, 0);
			lblCancelTip.Name = ("爀義带赗滗娰");
			lblCancelTip.Size = new Size(189, 20);
			lblCancelTip.TabIndex = 127;
			lblCancelTip.Text = ("当前篮子整体撤单中,请耐心等候");
			lblCancelTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			lblCancelTip.Visible = (false);
			oSplitContainer1._minSize = (0);
			oSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
			oSplitContainer1.Dock = DockStyle.Fill;
			oSplitContainer1.DoubleBuffered = true;
			oSplitContainer1.Location = new Point(0, 0);
			oSplitContainer1.MouseHoverColor = Color.FromArgb(221, 221, 221);
			oSplitContainer1.MouseNoHoverColor = System.Drawing.Color.FromArgb(102, 102, 102);
			oSplitContainer1.Name = ("筆侱綤");
			oSplitContainer1.Panel1.Controls.Add(packageListPanel1);
			oSplitContainer1.Panel2.Controls.Add(oTabControl1);
			oSplitContainer1.percentPanel1 = (0.0);
			oSplitContainer1.Size = new Size(1366, 700);
			oSplitContainer1.SpliterPanelState = HSUCF.Controls.SplitContainer.hsSpliterPanelState.panel1_spliter_move;
			oSplitContainer1.SplitterDistance = (350);
			oSplitContainer1.SplitterWidth = (1);
			oSplitContainer1.TabIndex = 1;
			oSplitContainer1.TabStop = false;
			packageListPanel1.Dock = DockStyle.Fill;
			packageListPanel1.Font = new Font(cnsFont, 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			packageListPanel1.Location = new Point(0, 0);
			packageListPanel1.Margin = new Padding(0);
			packageListPanel1.Name = ("杦綤集");
			packageListPanel1.OrderMode = (BatchConvertOrderMode.Trade);
			packageListPanel1.Size = new Size(350, 700);
			packageListPanel1.TabIndex = 0;
			packageListPanel1.FocusedRowChangeEvent += packageListPanel1_FocusedRowChangeEvent;
			packageListPanel1.PackageListCancelingEvent += packageListPanel1_PackageListCancelingEvent;
			packageListPanel1.PackageListCanceledEvent += packageListPanel1_PackageListCanceledEvent;
			packageListPanel1.SizeChanged += packageListPanel1_SizeChanged;
			AutoScaleDimensions = new System.Drawing.SizeF(8f, 15f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(lblCancelTip);
			Controls.Add(oSplitContainer1);
			Font = new Font(cnsFont, 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			Margin = new Padding(0);
			Name = ("矩集訌定禢");
			Size = new Size(1366, 700);
			((ISupportInitialize)oTabControl1).EndInit();
			oTabControl1.ResumeLayout(false);
			tpAdviseDecide.ResumeLayout(false);
			pageStock.ResumeLayout(false);
			pagePending.ResumeLayout(false);
			pageEntrust.ResumeLayout(false);
			pageDeal.ResumeLayout(false);
			oSplitContainer1.Panel1.ResumeLayout(false);
			oSplitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)oSplitContainer1).EndInit();
			oSplitContainer1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
