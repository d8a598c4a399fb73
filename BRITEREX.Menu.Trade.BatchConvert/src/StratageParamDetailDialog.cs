/*
 * Shows a dialog that hosts one of two spot-strategy parameter views and returns the edited
 * template. The constructor stores the strategy and instrument caches, the view type and the
 * add/modify status, and sets the title and buttons. OnLoad picks the view, docks it into pnlParam
 * and fills it with the stored caches. Save reads the view's result into TemplateAfterUpdate and
 * closes with OK. Callers should read TemplateAfterUpdate only after the dialog returns OK,
 * because nothing else assigns it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache.EquityCache;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 策略非参数交代对话框
    /// </summary>
    public class StratageParamDetailDialog : FlatForm
    {
        private List<ISpotStrategyCache> localSpotStrategyCacheList;
        private List<IEquityInsCache> localInsCacheList;
        /// <summary>
        /// Holds this default only until the constructor overwrites it with the caller's type.
        /// </summary>
        private string localStratageType = StratageConvertType.BatchConvert;
        private StratageParamStatus localStatus;

        /// <summary>
        /// 批量交易策略不是参数界面
        /// </summary>
        private IStratageParamView _view;

        /// <summary>
        /// Win32 call that stops painting of the given window handle, or restores it when passed
        /// IntPtr.Zero. PanelDockToShow uses it to hide the redraw while a view is inserted.
        /// </summary>
        [DllImport("User32.dll")]
        static extern bool LockWindowUpdate(IntPtr hWndLock);

        #region public interface

        /// <summary>
        /// 更新后的策略模板实体
        /// </summary>
        StratageTemplateEntity fp;

        /// <summary>
        /// Stays null unless Save was clicked, because only btnSave_Click assigns it.
        /// </summary>
        public StratageTemplateEntity TemplateAfterUpdate
        {
            get { return fp; }
            set { fp = value; }
        }



        public StratageParamDetailDialog(List<ISpotStrategyCache> entityList, List<IEquityInsCache> insCacheList, string type, StratageParamStatus status)
        {
            InitializeComponent();
            localSpotStrategyCacheList = entityList;
            localInsCacheList = insCacheList;
            localStratageType = type;
            localStatus = status;

            // In add mode Cancel is hidden and Save moves to x=294, the slot the designer gives
            // Cancel, so Save sits at the right edge of the bottom bar.
            if (localStatus == StratageParamStatus.AddStratage)
            {
                this.Text = "新增现货方案";
                this.btnCancel.Visible = false;
                this.btnSave.Location = new Point(294, 6);
            }
            else
            {
                this.Text = "修改现货方案";
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Any type other than BatchConvert falls through to the stock-convert view.
            if (this.localStratageType == StratageConvertType.BatchConvert)
            {

                StratageParamBatchConvertView view = new StratageParamBatchConvertView(this.localStatus, false);
                _view = view;

                this.PanelDockToShow(view, this.pnlParam);
                if (this.localStatus == StratageParamStatus.AddStratage)
                {
                    // In add mode the hosted view is disabled, so the user cannot edit its fields.
                    view.Enabled = false;
                }

            }
            else
            {
                StratageParamStockConvertView view = new StratageParamStockConvertView(this.localStatus, false);
                _view = view;

                this.PanelDockToShow(view, this.pnlParam);
                if (this.localStatus == StratageParamStatus.AddStratage)
                {
                    view.Enabled = false;
                }
            }

            // Runs for both branches after the view is docked. The cache lists are passed exactly
            // as the constructor received them.
            this._view.SetValue(localSpotStrategyCacheList, localInsCacheList);
        }

        /// <summary>
        /// Fill docking makes the view take the whole container. The finally block releases the
        /// paint lock even if adding the control throws. The lock is used only when the form has a
        /// parent control.
        /// </summary>
        void PanelDockToShow(OUserControl panel, Control container)
        {
            try
            {
                if (this.Parent != null)
                {
                    LockWindowUpdate(this.Parent.Handle);
                }
                panel.Dock = System.Windows.Forms.DockStyle.Fill;
                container.Controls.Add(panel);
            }
            finally
            {
                if (this.Parent != null)
                {
                    LockWindowUpdate(IntPtr.Zero);
                }
            }
        }
        #endregion
        #region Events

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The view's result is stored before DialogResult is set, because setting DialogResult
            // closes the modal dialog. A caller reading TemplateAfterUpdate after ShowDialog
            // returns therefore sees the saved value.
            TemplateAfterUpdate = _view.GetValue();
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region 释放资源
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBottom = new BRITEREX.BaseControlWF.OPanel();
            this.btnSave = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.pnlParam = new BRITEREX.BaseControlWF.OPanel();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.GridControlStyle1;
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 582);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(374, 43);
            this.pnlBottom.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.DialogName = null;
            this.btnSave.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Screen;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnSave.Location = new System.Drawing.Point(215, 6);
            this.btnSave.MenuName2 = null;
            this.btnSave.MenuName3 = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(76, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogName = null;
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Clear;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCancel.Location = new System.Drawing.Point(294, 6);
            this.btnCancel.MenuName2 = null;
            this.btnCancel.MenuName3 = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlParam
            // 
            this.pnlParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParam.Location = new System.Drawing.Point(0, 33);
            this.pnlParam.Name = "pnlParam";
            this.pnlParam.Size = new System.Drawing.Size(374, 549);
            this.pnlParam.TabIndex = 1;
            // 
            // StratageParamNonParamDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 625);
            this.Controls.Add(this.pnlParam);
            this.Controls.Add(this.pnlBottom);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "StratageParamNonParamDialog";
            this.Text = "StratageParamNonParamDialog";
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private BRITEREX.BaseControlWF.OPanel pnlBottom;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnSave;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnCancel;
        private BRITEREX.BaseControlWF.OPanel pnlParam;

        #endregion
    }
}
