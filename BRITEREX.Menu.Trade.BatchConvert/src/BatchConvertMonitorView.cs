/*
 * Monitors batch (basket) conversion orders: a package list on the left and, on the right, tabs
 * for the package detail, pending orders, all orders and deals. Picking a package in the list
 * loads its instrument ids into every right-hand panel. Cancel-start events from the package list,
 * the detail view and the order panel record the package's batch serial number in
 * localCancelPackageList and disable the panels. Matching cancel-done events remove it and
 * re-enable them. Cancel prompt preferences from PackageParamIntance are pushed into the two order
 * panels when their tab is shown, and saved when the user turns a prompt off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControl.Spot;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public partial class BatchConvertMonitorView : OUserControl
    {
        /// <summary>
        /// Label texts chosen by setViewEnabled: order cancel versus whole-package cancel.
        /// </summary>
        private const string cnsEntrustCanceling = "委托撤销中，请稍等";
        private const string cnsPackageCanceling = "篮子撤销中，请稍等";
        /// <summary>
        /// Mirrors the last value given to setViewEnabled; the tab-change handler reads it to
        /// decide whether the cancel label may show.
        /// </summary>
        private bool localEnabled;
        /// <summary>
        /// Tabs on which the cancel label may appear while the view is disabled. It stays null
        /// until OnLoad, so setViewEnabled, which calls Contains on it, needs OnLoad to have run.
        /// </summary>
        private TabPage[] localTabPageArray;
        /// <summary>
        /// 正在撤销中的篮子单ID列表
        /// </summary>
        private List<int> localCancelPackageList;

        private PackageListFocusedRowChangedEventArgs localFocusedRowArgs;

        private PackageAdviseDetailPanel _packageAdvisePanel;
        private PackageDecideDetailPanel _packageDecidePanel;
        /// <summary>
        /// 参数属性（暂时没用，因为要嵌入到其它窗体）
        /// </summary>
        private BatchConvertOrderOption _BatchConvertOption;

        private BatchConvertOrderOption _StockConvertOption;

        /// <summary>
        /// The fields are set before InitializeComponent, so handlers wired there never see a null
        /// list.
        /// </summary>
        public BatchConvertMonitorView()
        {
            this.localEnabled = true;
            this.localCancelPackageList = new List<int>();
            this.localFocusedRowArgs = new PackageListFocusedRowChangedEventArgs();

            InitializeComponent();
            FormHelper.IsDesignMode();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer nothing below runs, so localTabPageArray stays null there.
            if (FormHelper.IsDesignMode())
            {
                return;
            }

            //表单加载之前开始获取股票合约列名信息，用于展示
            this.spotDealPanel1.GetColumsName();

            this.setLabelLocation();            
            // pagePending is not in this array, so the label stays hidden on that tab even while
            // its panel is disabled.
            this.localTabPageArray = new TabPage[] { this.pageStock, this.pageEntrust };
            // OrderMode is set before InitPub so the list initialises in Trade mode.
            this.packageListPanel1.OrderMode = BatchConvertOrderMode.Trade;
            this.packageListPanel1.InitPub();

            this.batchConvertMonitorDetailView1.OrderMode = BatchConvertOrderMode.Trade;
            // The detail view's cancel events are wired here, not in InitializeComponent, so they
            // fire only after load.
            this.batchConvertMonitorDetailView1.PackageStockCanceledEvent += batchConvertMonitorDetailView1_PackageStockCanceledEvent;
            this.batchConvertMonitorDetailView1.PackageStockCancelingEvent += batchConvertMonitorDetailView1_PackageStockCancelingEvent;

            spotPendingTreePanel.MenuIdList = "25210001";
            spotEntrustTreePanel1.MenuIdList = "25210001";
            spotDealPanel1.MenuIdList = "25210001";
        }

        /// <summary>
        /// The label position depends on this control's size, so it is recomputed on every resize.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            this.setLabelLocation();
        }

        /// <summary>
        /// The package list fills the splitter's left panel, so its resize follows a splitter move
        /// that shifts the label centre.
        /// </summary>
        private void packageListPanel1_SizeChanged(object sender, EventArgs e)
        {
            this.setLabelLocation();
        }

        /// <summary>
        /// SetTip runs on every tab switch. While the view is enabled the label is left as
        /// setViewEnabled set it; while disabled it shows only on pageStock or pageEntrust.
        /// </summary>
        private void oTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetTip();
            if (this.localEnabled)
            {
                return;
            }

            this.lblCancelTip.Visible = this.localTabPageArray.Contains(this.oTabControl1.SelectedTab);
        }

        /// <summary>
        /// Acts only when the order or pending tab is selected; on other tabs it does nothing.
        /// </summary>
        public void SetTip()
        {            
            if (this.spotEntrustTreePanel1 != null && this.oTabControl1.SelectedTab == this.pageEntrust)
            {
                PackageParamIntance.OrderMode = BatchConvertOrderMode.Trade;

                this.spotEntrustTreePanel1.isShowConfirm = PackageParamIntance.Intance.EntrustCancelNeedConfirm;
                this.spotEntrustTreePanel1.isShowTip = PackageParamIntance.Intance.EntrustCancelNeedTip;
                this.spotEntrustTreePanel1.isGdShowTip = PackageParamIntance.Intance.GdNeedTip;
                // Removing before adding keeps exactly one subscription, although SetTip runs on
                // each tab change.
                this.spotEntrustTreePanel1.NoMoreTipChangedEvent -= spotEntrustTreePanel1_NoMoreTipChangedEvent;
                this.spotEntrustTreePanel1.NoMoreTipChangedEvent += spotEntrustTreePanel1_NoMoreTipChangedEvent;
                return;
            }

            if (this.spotPendingTreePanel != null && this.oTabControl1.SelectedTab == this.pagePending)
            {
                PackageParamIntance.OrderMode = BatchConvertOrderMode.Trade;

                this.spotPendingTreePanel.isShowConfirm = PackageParamIntance.Intance.EntrustCancelNeedConfirm;
                this.spotPendingTreePanel.isShowTip = PackageParamIntance.Intance.EntrustCancelNeedTip;
                this.spotPendingTreePanel.isGdShowTip = PackageParamIntance.Intance.GdNeedTip;
                this.spotPendingTreePanel.NoMoreTipChangedEvent -= spotEntrustTreePanel1_NoMoreTipChangedEvent;
                this.spotPendingTreePanel.NoMoreTipChangedEvent += spotEntrustTreePanel1_NoMoreTipChangedEvent;
            }
        }

        /// <summary>
        /// Shared by both order panels. A false flag means the user turned a prompt off; each known
        /// type string clears one saved flag, and Save is called only when the flag was still true.
        /// </summary>
        private void spotEntrustTreePanel1_NoMoreTipChangedEvent(string type, bool args)
        {
            if (!args)
            {
                PackageParamIntance.OrderMode = BatchConvertOrderMode.Trade;

                if (type == "委托撤单确认")
                {
                    if (PackageParamIntance.Intance.EntrustCancelNeedConfirm)
                    {
                        PackageParamIntance.Intance.EntrustCancelNeedConfirm = false;
                        PackageParamIntance.Intance.Save();
                    }
                }
                else if (type == "委托撤单弹框")
                {
                    if (PackageParamIntance.Intance.EntrustCancelNeedTip)
                    {
                        PackageParamIntance.Intance.EntrustCancelNeedTip = false;
                        PackageParamIntance.Intance.Save();
                    }
                }
                else if (type == "国定委托撤单弹框")
                {
                    if (PackageParamIntance.Intance.GdNeedTip)
                    {
                        PackageParamIntance.Intance.GdNeedTip = false;
                        PackageParamIntance.Intance.Save();
                    }
                }

                // Both panels are refreshed whichever raised the event, so they keep the same
                // prompt settings.
                if (this.spotEntrustTreePanel1 != null)
                {
                    this.spotEntrustTreePanel1.isShowConfirm = PackageParamIntance.Intance.EntrustCancelNeedConfirm;
                    this.spotEntrustTreePanel1.isShowTip = PackageParamIntance.Intance.EntrustCancelNeedTip;
                    this.spotEntrustTreePanel1.isGdShowTip = PackageParamIntance.Intance.GdNeedTip;
                }

                if (this.spotPendingTreePanel != null)
                {
                    this.spotPendingTreePanel.isShowConfirm = PackageParamIntance.Intance.EntrustCancelNeedConfirm;
                    this.spotPendingTreePanel.isShowTip = PackageParamIntance.Intance.EntrustCancelNeedTip;
                    this.spotPendingTreePanel.isGdShowTip = PackageParamIntance.Intance.GdNeedTip;
                }
            }
        }

        /// <summary>
        /// The view is disabled first; if no row is focused nothing is recorded, and it stays
        /// disabled until a cancel-done event matches the focused row.
        /// </summary>
        private void batchConvertMonitorDetailView1_PackageStockCancelingEvent(object arg1, BatchConvertMonitorDetailView.PackageStockCancelingEventArgs arg2)
        {
            this.setViewEnabled(false, false);

            PackageListInsModel curInsList = this.packageListPanel1.GetFocusedRowData();
            if (curInsList == null)
            {
                return;
            }

            this.localCancelPackageList.Add(curInsList.InsBatchSerialNo);
        }

        /// <summary>
        /// A Mark that is not an integer is ignored: nothing is removed and the view stays
        /// disabled. For example, Mark "1024" removes 1024 and re-enables the view only if the
        /// focused row's serial is 1024.
        /// </summary>
        private void batchConvertMonitorDetailView1_PackageStockCanceledEvent(object arg1, BatchConvertMonitorDetailView.PackageStockCanceledEventArgs arg2)
        {
            if (arg2 == null)
            {
                return;
            }

            int curMark = 0;
            if (!int.TryParse(arg2.Mark, out curMark))
            {
                return;
            }

            this.localCancelPackageList.Remove(curMark);

            PackageListInsModel curInsList = this.packageListPanel1.GetFocusedRowData();
            if (curInsList == null)
            {
                return;
            }

            if (curMark == curInsList.InsBatchSerialNo)
            {
                this.setViewEnabled(true, false);
            }
        }

        /// <summary>
        /// The mark is parsed as an int to compare with InsBatchSerialNo, which the focused-row
        /// handler passes to this panel as a string.
        /// </summary>
        private void spotEntrustTreePanel1_CancelEntrustOrder(string mark)
        {
            int curMark = 0;
            if (!int.TryParse(mark, out curMark))
            {
                return;
            }

            this.localCancelPackageList.Remove(curMark);

            PackageListInsModel curInsList = this.packageListPanel1.GetFocusedRowData();
            if (curInsList == null)
            {
                return;
            }

            if (curMark == curInsList.InsBatchSerialNo)
            {
                this.setViewEnabled(true, false);
            }

        }

        /// <summary>
        /// Same as the detail view's cancel-start: disable, then record the focused package if
        /// there is one.
        /// </summary>
        private void spotEntrustTreePanel1_CancelOrderBefore()
        {
            this.setViewEnabled(false, false);

            PackageListInsModel curInsList = this.packageListPanel1.GetFocusedRowData();
            if (curInsList == null)
            {
                return;
            }

            this.localCancelPackageList.Add(curInsList.InsBatchSerialNo);

        }

        /// <summary>
        /// The serial is recorded even for a package that is not focused, so focusing it later
        /// keeps the view locked until its cancel-done event arrives.
        /// </summary>
        private void packageListPanel1_PackageListCancelingEvent(object arg1, PackageListCancelingEventArgs arg2)
        {
            this.localCancelPackageList.Add(arg2.InsModel.InsBatchSerialNo);

            // isInsCancel true selects the package-cancel label text.
            if (arg2.IsFocusedRow)
            {
                this.setViewEnabled(false, true);
            }
        }

        private void packageListPanel1_PackageListCanceledEvent(object arg1, PackageListCanceledEventArgs arg2)
        {
            this.localCancelPackageList.Remove(arg2.InsModel.InsBatchSerialNo);

            if (arg2.IsFocusedRow)
            {
                this.setViewEnabled(true, true);
            }

        }

        /// <summary>
        /// Events with no args or no package model are ignored and leave all panels showing the
        /// previous package.
        /// </summary>
        private void packageListPanel1_FocusedRowChangeEvent(object arg1, PackageListFocusedRowChangedEventArgs arg2)
        {

            if (arg2 == null)
            {
                return;

            }

            if (arg2.PacakageListViewMode == null)
            {
                return;
            }

            this.localFocusedRowArgs = arg2;

            this.batchConvertMonitorDetailView1.InsListModel = arg2.PacakageListViewMode;

            List<int> curInsIdList = arg2.PacakageListViewMode.InsCacheList.Select(temp => temp.InsId).ToList();

            // Forces the detail tab. If the index changes, this raises SelectedIndexChanged and so
            // SetTip before the panels load.
            this.oTabControl1.SelectedIndex = 0;

            //是否锁定相关窗口（实时信息、当前委托、底部资金客户。。）
            this.batchConvertMonitorDetailView1.CanOperate = arg2.CanOperate;

            // The same id list drives the detail view, the optional panels and the three order and
            // deal panels; only the order panels also get the batch serial.
            this.batchConvertMonitorDetailView1.InsIdInit(curInsIdList.ToArray());

            if (this._packageAdvisePanel != null)
            {
                this._packageAdvisePanel.CanOperate = arg2.CanOperate;
                this._packageAdvisePanel.BtnCanOperator = arg2.BtnCanOperator;
                this._packageAdvisePanel.DataInit(curInsIdList.ToArray());
            }

            if (this._packageDecidePanel != null)
            {
                this._packageDecidePanel.CanOperate = arg2.CanOperate;
                this._packageDecidePanel.BtnCanOperator = arg2.BtnCanOperator;
                this._packageDecidePanel.DataInit(curInsIdList.ToArray());
            }

            //当前委托、委托、成交页签
            this.spotEntrustTreePanel1.AsynInitInsEntrust(curInsIdList, arg2.PacakageListViewMode.InsBatchSerialNo.ToString());
            this.spotPendingTreePanel.AsynInitInsEntrust(curInsIdList, arg2.PacakageListViewMode.InsBatchSerialNo.ToString());
            this.spotDealPanel1.AsynInitInsDeal(curInsIdList);

            //是否篮子单在撤销中，然后锁窗口
            this.setViewEnabled(!this.localCancelPackageList.Contains(arg2.PacakageListViewMode.InsBatchSerialNo), true);
        }

        /// <summary>
        /// Refreshes each child panel in turn; the optional panels only when set.
        /// </summary>
        public void RefreshData()
        {
            this.packageListPanel1.RefreshData();
            this.batchConvertMonitorDetailView1.RefreshData();
            this.spotEntrustTreePanel1.RefreshData();
            this.spotPendingTreePanel.RefreshData();
            this.spotDealPanel1.RefreshData();


            if (this._packageAdvisePanel != null)
            {
                this._packageAdvisePanel.RefreshData();
            }

            if (this._packageDecidePanel != null)
            {
                this._packageDecidePanel.RefreshData();
            }
        }

        /// <summary>
        /// Forwards Close to the deal panel, detail view, package list and whichever optional
        /// panels exist.
        /// </summary>
        public void Close()
        {
            if (this.spotDealPanel1 != null)
            {
                this.spotDealPanel1.Close();
            }
            this.batchConvertMonitorDetailView1.Close();
            this.packageListPanel1.Close();

            if (this._packageAdvisePanel != null)
            {
                this._packageAdvisePanel.Close();
            }

            if (this._packageDecidePanel != null)
            {
                this._packageDecidePanel.Close();
            }
        }

        public void FocusedRowAtLast()
        {
            this.packageListPanel1.FocusedRowAtLast();
        }

        /// <summary>
        /// 初始化参数（此接口：用于嵌入在其它画面时传参，暂时没用）
        /// </summary>
        /// <param name="batchConvertOption"></param>
        /// <param name="stockConvertOption"></param>
        public void SetParam(BatchConvertOrderOption batchConvertOption, BatchConvertOrderOption stockConvertOption)
        {
            this._BatchConvertOption = batchConvertOption;
            this._StockConvertOption = stockConvertOption;
            if (this.batchConvertMonitorDetailView1 != null)
            {
                this.batchConvertMonitorDetailView1.BatchConvertOption = this._BatchConvertOption;
                this.batchConvertMonitorDetailView1.StockConvertOption = this._StockConvertOption;
            }
        }

        /// <summary>
        /// Off the UI thread the call is queued with BeginInvoke and returns at once, so the state
        /// changes later on the UI thread. The deal panel is never disabled here.
        /// </summary>
        private void setViewEnabled(bool enabled, bool isInsCancel)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<bool, bool>(this.setViewEnabled), new object[] { enabled, isInsCancel });
                return;
            }

            if (this._packageAdvisePanel != null)
            {
                this._packageAdvisePanel.Enabled = enabled;
            }

            if (this._packageDecidePanel != null)
            {
                this._packageDecidePanel.Enabled = enabled;
            }

            this.batchConvertMonitorDetailView1.Enabled = enabled;
            this.spotEntrustTreePanel1.Enabled = enabled;
            this.spotPendingTreePanel.Enabled = enabled;
            this.packageListPanel1.SetOperatePanelEnabled(enabled);

            this.lblCancelTip.Text = (isInsCancel ? cnsPackageCanceling : cnsEntrustCanceling);
            this.localEnabled = enabled;
            // The label shows only when the view is disabled and the selected tab is in
            // localTabPageArray.
            this.lblCancelTip.Visible = this.localTabPageArray.Contains(this.oTabControl1.SelectedTab) ? !enabled : false;
        }

        /// <summary>
        /// Centres the label over the area right of the splitter. Example: Width 1366,
        /// SplitterDistance 350, label 189×20, Height 700 gives leftWidth 827, X = 350 + 413 = 763
        /// and Y = 340, using integer division.
        /// </summary>
        private void setLabelLocation()
        {
            int leftWidth = this.Width - this.oSplitContainer1.SplitterDistance - this.lblCancelTip.Width;
            int topHeight = this.Height - this.lblCancelTip.Height;

            this.lblCancelTip.Location = new Point()
                                        {
                                            X = this.oSplitContainer1.SplitterDistance + leftWidth / 2,
                                            Y = topHeight / 2
                                        };
        }

        /// <summary>
        /// Win32 LockWindowUpdate stops a window from redrawing; passing IntPtr.Zero unlocks it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool LockWindowUpdate(IntPtr hWndLock);
        /// <summary>
        /// Docks a panel to fill the container while the parent's redraw is locked, to avoid
        /// flicker during the add.
        /// </summary>
        private void PanelDockToShow(OUserControl panel, Control container)
        {
            try
            {
                //修改为窗口刷新功能
                if (this.Parent != null)
                {
                    LockWindowUpdate(this.Parent.Handle);
                }
                panel.Dock = DockStyle.Fill;
                container.Controls.Add(panel);
            }
            finally
            {
                // In finally so the parent is unlocked even if adding the panel throws.
                if (this.Parent != null)
                {
                    LockWindowUpdate(IntPtr.Zero);
                }              
            }
        }
    }
}
