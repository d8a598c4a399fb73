using System.Collections.Generic;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    partial class ImportCheckFormNew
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.oSeparateLabel7 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.txtMsg = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel2 = new BRITEREX.BaseControlWF.OPanel();
            this.btnClose = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.grdShow = new BRITEREX.BizControlWF.GridControls.OGridControl();
            this.grdvShow = new BRITEREX.BizControlWF.GridControls.OGridView();
            this.oPanel3 = new BRITEREX.BaseControlWF.OPanel();
            this.oPanel1.SuspendLayout();
            this.oPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvShow)).BeginInit();
            this.oPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // oPanel1
            // 
            this.oPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.最底层Back;
            this.oPanel1.Controls.Add(this.oSeparateLabel7);
            this.oPanel1.Controls.Add(this.txtMsg);
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oPanel1.Location = new System.Drawing.Point(0, 0);
            this.oPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(634, 35);
            this.oPanel1.TabIndex = 0;
            // 
            // oSeparateLabel7
            // 
            this.oSeparateLabel7.Location = new System.Drawing.Point(15, 12);
            this.oSeparateLabel7.Margin = new System.Windows.Forms.Padding(15, 8, 0, 9);
            this.oSeparateLabel7.Name = "oSeparateLabel7";
            this.oSeparateLabel7.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.左右;
            this.oSeparateLabel7.SeparateLine = BRITEREX.BaseControlWF.OBorderColorStyle.黄;
            this.oSeparateLabel7.SeparateLine2 = BRITEREX.BaseControlWF.OBorderColorStyle.黄;
            this.oSeparateLabel7.SeparateLineWidth = 3F;
            this.oSeparateLabel7.Size = new System.Drawing.Size(2, 12);
            this.oSeparateLabel7.TabIndex = 4;
            this.oSeparateLabel7.UseBorderColorStyle = true;
            // 
            // txtMsg
            // 
            this.txtMsg.AutoSize = true;
            this.txtMsg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMsg.Location = new System.Drawing.Point(22, 12);
            this.txtMsg.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Size = new System.Drawing.Size(53, 12);
            this.txtMsg.TabIndex = 0;
            this.txtMsg.Text = "提示信息";
            // 
            // oPanel2
            // 
            this.oPanel2.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.最底层Back;
            this.oPanel2.Controls.Add(this.btnClose);
            this.oPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oPanel2.Location = new System.Drawing.Point(0, 321);
            this.oPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.oPanel2.Size = new System.Drawing.Size(634, 52);
            this.oPanel2.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.取消;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnClose.Location = new System.Drawing.Point(542, 11);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(76, 30);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关  闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grdShow
            // 
            this.grdShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdShow.HeaderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.grdShow.HeaderLineColor2 = System.Drawing.Color.Black;
            this.grdShow.IsDrawHeaderLine = true;
            this.grdShow.IsDrawHeaderLine2 = true;
            this.grdShow.Location = new System.Drawing.Point(0, 35);
            this.grdShow.MainView = this.grdvShow;
            this.grdShow.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.grdShow.Name = "grdShow";
            this.grdShow.Size = new System.Drawing.Size(634, 286);
            this.grdShow.TabIndex = 2;
            this.grdShow.UseDisabledStatePainter = false;
            this.grdShow.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvShow});
            // 
            // grdvShow
            // 
            this.grdvShow.GridControl = this.grdShow;
            this.grdvShow.Name = "grdvShow";
            this.grdvShow.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdvShow.RefreshDataAction = null;
            this.grdvShow.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdvShow_CustomDrawCell);
            // 
            // oPanel3
            // 
            this.oPanel3.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.最底层Back;
            this.oPanel3.Controls.Add(this.grdShow);
            this.oPanel3.Controls.Add(this.oPanel1);
            this.oPanel3.Controls.Add(this.oPanel2);
            this.oPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oPanel3.Location = new System.Drawing.Point(0, 33);
            this.oPanel3.Name = "oPanel3";
            this.oPanel3.Size = new System.Drawing.Size(634, 373);
            this.oPanel3.TabIndex = 3;
            // 
            // ImportCheckForm
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(634, 406);
            this.Controls.Add(this.oPanel3);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(650, 400);
            this.Name = "ImportCheckForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "导入数据";
            this.Load += new System.EventHandler(this.ImportCheckForm_Load);
            this.oPanel1.ResumeLayout(false);
            this.oPanel1.PerformLayout();
            this.oPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvShow)).EndInit();
            this.oPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// 导入模式
        /// </summary>
        private ImportModel _InType;
        public ImportModel InType
        {
            set { _InType = value; }
            get { return _InType; }
        }
        private List<ImportOrderEntity> _amountList;
        public List<ImportOrderEntity> AmountList
        {
            get { return _amountList; }
            set { _amountList = value; }
        }
        private List<ImportOrderEntity> _balanceList;
        public List<ImportOrderEntity> BalanceList
        {
            get { return _balanceList; }
            set { _balanceList = value; }
        }
        #endregion

        private OPanel oPanel1;
        private OSeparateLabel oSeparateLabel7;
        private OLabel txtMsg;
        private OPanel oPanel2;
        private OFlatButtonH30 btnClose;
        private OGridControl grdShow;
        private OGridView grdvShow;
        private OPanel oPanel3;
    }
}
