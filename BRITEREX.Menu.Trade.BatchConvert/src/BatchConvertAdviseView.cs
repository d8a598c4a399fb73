/*
 * Hosts the advice-mode rebalancing menu as three tabs: combined rebalance, swap-order rebalance
 * and monitoring. Selecting a tab first runs that tab's menu-right and licence checks. It then
 * reads the tab's option object and builds its view, each only once, and docks the view into the
 * page. Every later selection only passes the options again through SetParam. The monitor tab
 * receives both option objects, so it shares the same instances as the order views. The order
 * views can switch to the monitor tab, RefreshData reaches only the monitor panel, and closing the
 * plugin closes the built views and saves the loaded options.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.Authority;
using BRITEREX.GlobalContext;
using DevExpress.XtraTab;
using System.Runtime.InteropServices;


namespace BRITEREX.Menu.Trade.BatchConvert
{

    /// <summary>
    /// 组合调仓投资建议菜单
    /// </summary>
    [MenuRequiredLIC("7001", "")]
    public class BatchConvertAdviseView : OMenuBase
    {
        //组合调仓界面
        private BatchConvertOrderView _batchConvertView = null;
        //互换单调仓界面
        private StockConvertOrderView _stockConvertView = null;
        //调仓监控界面
        private BatchConvertMonitorAdviseView _batchConvertMonitorPanel = null;
        //组合调仓配置对象
        private BatchConvertOrderOption _batchConvertOrderOption = null;
        //互换单调仓配置对象
        private BatchConvertOrderOption _stockConvertOrderOption = null;

        private IContainer components = null;
        private ODevTabControl tcBatchConvert;
        private XtraTabPage tpBatchConvert;
        private XtraTabPage tpStockConvert;
        private XtraTabPage tpMonitor;

        /// <summary>
        /// Win32 call used by PanelDockToShow to stop a window from redrawing; a zero handle ends
        /// that freeze, and Win32 keeps only one window locked at a time.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool LockWindowUpdate(IntPtr hWndLock);

        /// <summary>
        /// 构造方法
        /// </summary>
        public BatchConvertAdviseView()
        {
            InitializeComponent();
        }

        #region MenuBase成员
        /// <summary>
        /// 菜单载入
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The designer sets SelectedTabPage before SelectedPageChanged is attached, so the
            // first page's content is built only by the explicit call below; design mode skips
            // that call and every GContext lookup.
            if (FormHelper.IsDesignMode()) return;
                      
            //显示初始选中的选项卡内容
            if (tcBatchConvert.SelectedTabPage != null)
                tcBatchConvert_SelectedPageChanged(tcBatchConvert, new TabPageChangedEventArgs(null, tcBatchConvert.SelectedTabPage));

            //根据权限隐藏相应的选项卡
            tpBatchConvert.PageVisible = GContext.Get<IAuthorityManage>().MenuAuthorized(MenuNo.CNS_42001701_组合调仓投资建议);
            // Visibility is applied after the initial page is built, but a hidden tab's view is
            // never built anyway, because the handler repeats the same MenuAuthorized check and
            // returns first.
            tpStockConvert.PageVisible = GContext.Get<IAuthorityManage>().MenuAuthorized(MenuNo.CNS_42001702_互换单投资建议);
            tpMonitor.PageVisible = GContext.Get<IAuthorityManage>().MenuAuthorized(MenuNo.CNS_42001703_调仓监控投资建议);
        }

        /// <summary>
        /// 插件关闭事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPluginClosed(EventArgs e)
        {
            base.OnPluginClosed(e);

            // Each view and panel exists only if its tab was opened at least once, hence the null
            // checks. Both option sets are saved here.
            if (_batchConvertView != null)
            {
                _batchConvertView.Close();
            }
            if (_batchConvertOrderOption != null)
            {
                _batchConvertOrderOption.Save();
            }
            if (_stockConvertOrderOption != null)
            {
                _stockConvertOrderOption.Save();
            }
            if (_batchConvertMonitorPanel != null)
            {
                _batchConvertMonitorPanel.Close();
            }
            if (_stockConvertView != null)
            {
                _stockConvertView.Close();
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary> 
        public override void RefreshData()
        {
            base.RefreshData();

            // Only the monitor tab has refresh work; the two order tabs take no action here.
            if (tcBatchConvert.SelectedTabPage == tpBatchConvert)  //组合调仓界面
            {
               
            }
            else if (tcBatchConvert.SelectedTabPage == tpStockConvert)   //互换单调仓界面
            {
                
            }
            else if (tcBatchConvert.SelectedTabPage == tpMonitor)  //调仓监控界面
            {
                // Null-conditional because the monitor panel exists only after its tab was
                // selected with the menu right and licence granted.
                _batchConvertMonitorPanel?.RefreshData();
            }
        }
        #endregion

        #region 具体操作
        /// <summary>
        /// 为互换单和组合调仓选项，调仓监控的选项卡控件设置显示绑定控件
        /// </summary>
        private void tcBatchConvert_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Each branch returns before creating anything when the menu right is missing or
            // LICForbidden reports true, so a denied tab stays empty and its fields stay null.
            if (e.Page == tpBatchConvert)
            {
                //菜单权限等判断
                if (!GContext.Get<IAuthorityManage>().MenuAuthorized(MenuNo.CNS_42001701_组合调仓投资建议)) return;
                if (GContext.Get<IAuthorityManage>().LICForbidden(FindForm(), LicNo.LIC_7001_组合调仓, MenuNo.CNS_42001701_组合调仓投资建议)) return;

                // The option object is read once and then kept; if the monitor tab was opened
                // first, it has already been read under this same menu number and is reused.
                if (_batchConvertOrderOption == null)
                {
                    _batchConvertOrderOption = BatchConvertOrderOption.Read(MenuNo.CNS_42001701_组合调仓投资建议);
                }
                // The view is created, wired to TabPageNeedChange and docked only on the first
                // successful selection; later selections go straight to SetParam.
                if (_batchConvertView == null)
                {
                    _batchConvertView = new BatchConvertOrderView(BatchConvertOrderMode.Advise);
                    _batchConvertView.TabPageNeedChange += _batchConvertView_TabPageNeedChange;
                    PanelDockToShow(_batchConvertView, tpBatchConvert);
                }
                // SetParam runs on every selection, handing over the same option object that the
                // monitor tab also receives.
                _batchConvertView.SetParam(_batchConvertOrderOption);
            }
            else if (e.Page == tpStockConvert)
            {
                //菜单权限等判断
                if (!GContext.Get<IAuthorityManage>().MenuAuthorized(MenuNo.CNS_42001702_互换单投资建议)) return;
                if (GContext.Get<IAuthorityManage>().LICForbidden(FindForm(), LicNo.LIC_7001_组合调仓, MenuNo.CNS_42001702_互换单投资建议)) return;
                // The swap-order tab must pass two licence checks, LIC_7001 above and LIC_7138
                // here, either of which stops the tab from being built.
                if (GContext.Get<IAuthorityManage>().LICForbidden(FindForm(), LicNo.LIC_7138_互换单, MenuNo.CNS_42001702_互换单投资建议)) return;

                if (_stockConvertOrderOption == null)
                {
                    _stockConvertOrderOption = BatchConvertOrderOption.Read(MenuNo.CNS_42001702_互换单投资建议);
                }
                if (_stockConvertView == null)
                {
                    _stockConvertView = new StockConvertOrderView(BatchConvertOrderMode.Advise);
                    _stockConvertView.TabPageNeedChange += _batchConvertView_TabPageNeedChange;
                    PanelDockToShow(_stockConvertView, tpStockConvert);
                }
                _stockConvertView.SetParam(_stockConvertOrderOption);
            }
            else if (e.Page == tpMonitor)
            {
                //菜单权限等判断
                if (!GContext.Get<IAuthorityManage>().MenuAuthorized(MenuNo.CNS_42001703_调仓监控投资建议)) return;
                if (GContext.Get<IAuthorityManage>().LICForbidden(FindForm(), LicNo.LIC_7001_组合调仓, MenuNo.CNS_42001703_调仓监控投资建议)) return;

                // The monitor reads options under the order tabs' menu numbers, not its own, so it
                // creates or reuses the very objects those tabs use, and OnPluginClosed saves
                // them.
                if (_batchConvertOrderOption == null)
                {
                    _batchConvertOrderOption = BatchConvertOrderOption.Read(MenuNo.CNS_42001701_组合调仓投资建议);
                }
                if (_stockConvertOrderOption == null)
                {
                    _stockConvertOrderOption = BatchConvertOrderOption.Read(MenuNo.CNS_42001702_互换单投资建议);
                }
                if (_batchConvertMonitorPanel == null)
                {
                    _batchConvertMonitorPanel = new BatchConvertMonitorAdviseView();
                    PanelDockToShow(_batchConvertMonitorPanel, tpMonitor);
                }
                // Both option objects are non-null here, because the lines above load any one
                // still missing.
                _batchConvertMonitorPanel.SetParam(_batchConvertOrderOption, _stockConvertOrderOption);
            }
        }
        void _batchConvertView_TabPageNeedChange()
        {
            // When this changes the page, SelectedPageChanged runs the monitor branch, which
            // includes its permission checks and its lazy build.
            tcBatchConvert.SelectedTabPage = tpMonitor;
        }

        ///<summary>
        ///菜单面板显示在最前方
        ///</summary>
        ///<param name="panel">需要打开的面板，如投资顾问管理</param>
        ///<param name="container">宿主面板，如投资顾问要放到哪一个选项卡下</param>
        private void PanelDockToShow(OUserControl panel, Control container)
        {
            try
            {
                // Redraw of the parent window is frozen while the panel is docked and added, so
                // the page does not paint an intermediate layout.
                if (Parent != null)
                    LockWindowUpdate(Parent.Handle);

                panel.Dock = DockStyle.Fill;
                container.Controls.Add(panel);
            }
            finally
            {
                // The finally block releases the freeze with a zero handle even if Controls.Add
                // throws.
                if (Parent != null)
                   LockWindowUpdate(IntPtr.Zero);
            }
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Docked child views sit inside the tab pages' control tree, so base.Dispose handles
            // them; this override adds only the components container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tab control with its three pages in display order; SelectedTabPage is
        /// assigned before the handler is attached, so OnLoad has to invoke the handler itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcBatchConvert = new ODevTabControl();
            this.tpBatchConvert = new XtraTabPage();
            this.tpStockConvert = new XtraTabPage();
            this.tpMonitor = new XtraTabPage();
            ((ISupportInitialize)(this.tcBatchConvert)).BeginInit();
            this.tcBatchConvert.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcBatchConvert
            // 
            this.tcBatchConvert.Cursor = Cursors.Default;
            this.tcBatchConvert.Dock = DockStyle.Fill;
            this.tcBatchConvert.Location = new Point(0, 0);
            this.tcBatchConvert.Margin = new Padding(4, 2, 4, 2);
            this.tcBatchConvert.Name = "tcBatchConvert";
            this.tcBatchConvert.SelectedTabPage = this.tpBatchConvert;
            this.tcBatchConvert.Size = new Size(1589, 738);
            this.tcBatchConvert.TabControlName = "BatchConvertTab";
            this.tcBatchConvert.TabIndex = 0;
            this.tcBatchConvert.TabPages.AddRange(new XtraTabPage[] {
            this.tpBatchConvert,
            this.tpStockConvert,
            this.tpMonitor});
            this.tcBatchConvert.SelectedPageChanged += new TabPageChangedEventHandler(this.tcBatchConvert_SelectedPageChanged);
            // 
            // tpBatchConvert
            // 
            this.tpBatchConvert.Margin = new Padding(4, 2, 4, 2);
            this.tpBatchConvert.Name = "tpBatchConvert";
            this.tpBatchConvert.Size = new Size(1589, 697);
            this.tpBatchConvert.Text = "组合调仓";
            // 
            // tpStockConvert
            // 
            this.tpStockConvert.Margin = new Padding(4, 2, 4, 2);
            this.tpStockConvert.Name = "tpStockConvert";
            this.tpStockConvert.Size = new Size(1589, 697);
            this.tpStockConvert.Text = "互换单调仓";
            // 
            // tpMonitor
            // 
            this.tpMonitor.Margin = new Padding(4, 2, 4, 2);
            this.tpMonitor.Name = "tpMonitor";
            this.tpMonitor.Size = new Size(1589, 697);
            this.tpMonitor.Text = "调仓监控";
            // 
            // BatchConvertAdviseView
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tcBatchConvert);
            this.Margin = new Padding(5);
            this.Name = "BatchConvertView";
            this.Size = new Size(1589, 738);
            ((ISupportInitialize)(this.tcBatchConvert)).EndInit();
            this.tcBatchConvert.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
