/*
 * Hosts three tabs (组合调仓, 互换单模式, 调仓监控) whose content panels are built lazily on first selection,
 * after menu-authority and license checks. Options are read once by key ("7001" for 组合调仓, "7042"
 * for 互换单) and the same instances are passed to the matching order panel and to the monitor panel.
 * Either order panel can ask to switch to the monitor tab, and closing the plugin closes the
 * created panels and saves both options and the last-record singleton.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Common;
using DevExpress.XtraEditors;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using DevExpress.XtraTab;
using BRITEREX.Authority;
using System.Runtime.InteropServices;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    [MenuRequiredLIC("7001", "")]
    public class BatchConvertView : OMenuBase
    {
        /// <summary>
        /// Used by PanelDockToShow to stop the parent window repainting while a panel is docked in;
        /// passing a zero handle releases the lock.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool LockWindowUpdate(IntPtr hWndLock);

        #region 成员变量
        /// <summary>
        /// Each panel and option field stays null until its tab is first selected and passes its
        /// checks, then is reused on later selections.
        /// </summary>
        private BatchConvertOrderView _batchConvertView;
        private StockConvertOrderView _stockConvertView;
        private BatchConvertMonitorView _batchConvertMonitorPanel;
        private BatchConvertOrderOption  _batchConvertOrderOption;
        private BatchConvertOrderOption _stockConvertOrderOption;

        #endregion
        public BatchConvertView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer sets the selected page before subscribing to SelectedPageChanged, so the
        /// initial page raises no event; calling the handler here builds its content.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (FormHelper.IsDesignMode())
            {
                return;
            }

            //显示初始选中的选项卡内容
            if (tcBatchConvert.SelectedTabPage != null)
            {
                tcBatchConvert_SelectedPageChanged(tcBatchConvert, new TabPageChangedEventArgs(null, tcBatchConvert.SelectedTabPage));
            }

            // Visibility is set from menu authority only; license checks happen later in the
            // selection handler.
            tpBatchConvert.PageVisible = GContext.Get<IAuthorityManage>()
                                                .MenuAuthorized(MenuNo.CNS_40006801_组合调仓);
            tpStockConvert.PageVisible = GContext.Get<IAuthorityManage>()
                                                .MenuAuthorized(MenuNo.CNS_40006802_互换单);
            tpMonitor.PageVisible = GContext.Get<IAuthorityManage>()
                                                .MenuAuthorized(MenuNo.CNS_40006803_调仓监控);
        }

        /// <summary>
        /// Every member is null-checked because only tabs the user visited (and passed the checks
        /// on) were created; the last-record singleton is saved regardless.
        /// </summary>
        protected override void OnPluginClosed(EventArgs e)
        {
            base.OnPluginClosed(e);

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

            BatchConvertOrderLastRecord.Instance.Save();
        }

        /// <summary>
        /// Only the monitor tab refreshes; the null-conditional covers the case where its panel was
        /// never created, e.g. after a license rejection.
        /// </summary>
        public override void RefreshData()
        {
            base.RefreshData();

            if (tcBatchConvert.SelectedTabPage == tpBatchConvert)
            {
                return;
            }

            if (tcBatchConvert.SelectedTabPage == tpStockConvert)
            {
                return;
            }

            if (tcBatchConvert.SelectedTabPage == tpMonitor)
            {
                _batchConvertMonitorPanel?.RefreshData();
                return;
            }
        }


        /// <summary>
        /// Each branch returns early when the menu is not authorized or LICForbidden returns true,
        /// so no panel or option is created in that case. SetParam runs on every selection, not
        /// only on creation.
        /// </summary>
        private void tcBatchConvert_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == tpBatchConvert)
            {
                if (!GContext.Get<IAuthorityManage>().MenuAuthorized(MenuNo.CNS_40006801_组合调仓))
                {
                    return;
                }

                if (GContext.Get<IAuthorityManage>().LICForbidden(FindForm(), LicNo.LIC_7001_组合调仓,"需要组合调仓License."))
                {
                    return;
                }

                if (_batchConvertOrderOption == null)
                {
                    _batchConvertOrderOption = BatchConvertOrderOption.Read("7001");
                }

                if (_batchConvertView == null)
                {
                    _batchConvertView = new BatchConvertOrderView(BatchConvertOrderMode.Trade);

                    _batchConvertView.TabPageNeedChange += _batchConvertView_TabPageNeedChange;

                    PanelDockToShow(_batchConvertView, tpBatchConvert);
                }

                _batchConvertView.SetParam(_batchConvertOrderOption);
            }
            else if (e.Page == tpStockConvert)
            {
                if (!GContext.Get<IAuthorityManage>().MenuAuthorized(MenuNo.CNS_40006802_互换单))
                {
                    return;
                }
                // The 互换单 tab requires both the 7001 and the 7138 license.
                if (GContext.Get<IAuthorityManage>().LICForbidden(FindForm(), LicNo.LIC_7001_组合调仓,"需要互换单License."))
                {
                    return;
                }
                if (GContext.Get<IAuthorityManage>().LICForbidden(FindForm(), LicNo.LIC_7138_互换单,"需要互换单License."))
                {
                    return;
                }

                if (_stockConvertOrderOption == null)
                {
                    _stockConvertOrderOption = BatchConvertOrderOption.Read("7042");
                }

                if (_stockConvertView == null)
                {
                    _stockConvertView = new StockConvertOrderView(BatchConvertOrderMode.Trade);

                    // Both order panels share one handler, so either can send the user to the
                    // monitor tab.
                    _stockConvertView.TabPageNeedChange += _batchConvertView_TabPageNeedChange;

                    PanelDockToShow(_stockConvertView, tpStockConvert);
                }

                _stockConvertView.SetParam(_stockConvertOrderOption);
            }
            else if (e.Page == tpMonitor)
            {
                if (!GContext.Get<IAuthorityManage>().MenuAuthorized(MenuNo.CNS_40006803_调仓监控))
                {
                    return;
                }

                if (GContext.Get<IAuthorityManage>().LICForbidden(FindForm(), LicNo.LIC_7001_组合调仓,"需要组合调仓License."))
                {
                    return;
                }

                // The monitor reads any option not yet loaded, so it receives the same option
                // objects the order tabs use or will use, and both are saved on close.
                if (_batchConvertOrderOption == null)
                {
                    _batchConvertOrderOption = BatchConvertOrderOption.Read("7001");
                }

                if (_stockConvertOrderOption == null)
                {
                    _stockConvertOrderOption = BatchConvertOrderOption.Read("7042");
                }

                if (_batchConvertMonitorPanel == null)
                {
                    _batchConvertMonitorPanel = new BatchConvertMonitorView();
                    PanelDockToShow(_batchConvertMonitorPanel, tpMonitor);
                }

                _batchConvertMonitorPanel.SetParam(_batchConvertOrderOption,_stockConvertOrderOption);
            }
        }      

        /// <summary>
        /// Setting SelectedTabPage raises SelectedPageChanged, which runs the monitor branch and
        /// creates or refreshes that panel.
        /// </summary>
        void _batchConvertView_TabPageNeedChange()
        {
            tcBatchConvert.SelectedTabPage = tpMonitor;
        }

        /// <summary>
        /// The lock is taken only when Parent exists because its Handle is needed; the finally
        /// block releases it even if adding the control throws.
        /// </summary>
        private void PanelDockToShow(OUserControl panel, Control container)
        {
            try
            {
                if (Parent != null)
                {
                    LockWindowUpdate(Parent.Handle);
                }
                panel.Dock = DockStyle.Fill;
                container.Controls.Add(panel);
            }
            finally
            {
                if (Parent != null)
                {
                    LockWindowUpdate(new IntPtr(0));
                }
            }
        }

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
            this.tcBatchConvert = new BRITEREX.BaseControlWF.ODevTabControl();
            this.tpBatchConvert = new DevExpress.XtraTab.XtraTabPage();
            this.tpStockConvert = new DevExpress.XtraTab.XtraTabPage();
            this.tpMonitor = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.tcBatchConvert)).BeginInit();
            this.tcBatchConvert.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcBatchConvert
            // 
            this.tcBatchConvert.Cursor = System.Windows.Forms.Cursors.Default;
            this.tcBatchConvert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcBatchConvert.Location = new System.Drawing.Point(0, 0);
            this.tcBatchConvert.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.tcBatchConvert.Name = "tcBatchConvert";
            this.tcBatchConvert.SelectedTabPage = this.tpBatchConvert;
            this.tcBatchConvert.Size = new System.Drawing.Size(1589, 738);
            this.tcBatchConvert.TabControlName = "ODevTabControl";
            this.tcBatchConvert.TabIndex = 0;
            this.tcBatchConvert.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpBatchConvert,
            this.tpStockConvert,
            this.tpMonitor});
            this.tcBatchConvert.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcBatchConvert_SelectedPageChanged);
            // 
            // tpBatchConvert
            // 
            this.tpBatchConvert.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.tpBatchConvert.Name = "tpBatchConvert";
            this.tpBatchConvert.Size = new System.Drawing.Size(1589, 697);
            this.tpBatchConvert.Text = "组合调仓";
            // 
            // tpStockConvert
            // 
            this.tpStockConvert.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.tpStockConvert.Name = "tpStockConvert";
            this.tpStockConvert.Size = new System.Drawing.Size(1589, 697);
            this.tpStockConvert.Text = "互换单模式";
            // 
            // tpMonitor
            // 
            this.tpMonitor.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.tpMonitor.Name = "tpMonitor";
            this.tpMonitor.Size = new System.Drawing.Size(1589, 697);
            this.tpMonitor.Text = "调仓监控";
            // 
            // BatchConvertView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcBatchConvert);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "BatchConvertView";
            this.Size = new System.Drawing.Size(1589, 738);
            ((System.ComponentModel.ISupportInitialize)(this.tcBatchConvert)).EndInit();
            this.tcBatchConvert.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region 成员变量
        private IContainer components;
        #endregion

        private ODevTabControl tcBatchConvert;
        private XtraTabPage tpBatchConvert;
        private XtraTabPage tpStockConvert;
        private XtraTabPage tpMonitor;


    }
}
