namespace BRITEREX.Menu.Trade.BatchConvert
{
    partial class BatchConvertOrderView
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.moneyBar1 = new BRITEREX.BizControlWF.MoneyBarAdaptive();
            this.oSplitContainer1 = new BRITEREX.BaseControlWF.OSplitContainer();
            this.pnlPreview = new BRITEREX.BaseControlWF.OPanel();
            this.batchConvertOrderPanel = new BRITEREX.Menu.Trade.BatchConvert.BatchConvertOrderPanel();
            this.oPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oSplitContainer1)).BeginInit();
            this.oSplitContainer1.Panel1.SuspendLayout();
            this.oSplitContainer1.Panel2.SuspendLayout();
            this.oSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // oPanel1
            // 
            this.oPanel1.Controls.Add(this.moneyBar1);
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oPanel1.Location = new System.Drawing.Point(0, 0);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(1326, 40);
            this.oPanel1.TabIndex = 0;
            // 
            // moneyBar1
            // 
            this.moneyBar1.Dock = System.Windows.Forms.DockStyle.None;
            this.moneyBar1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.moneyBar1.FundNo = 0;
            this.moneyBar1.Location = new System.Drawing.Point(0, 0);
            this.moneyBar1.MenuId = 0;
            this.moneyBar1.Name = "moneyBar1";
            this.moneyBar1.NetValue = 0D;
            this.moneyBar1.Size = new System.Drawing.Size(1326, 39);
            this.moneyBar1.SumNetWorth = 0D;
            this.moneyBar1.TabIndex = 0;
            // 
            // oSplitContainer1
            // 
            this.oSplitContainer1._minSize = 0;
            this.oSplitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.oSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.oSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oSplitContainer1.DoubleBuffered = true;
            this.oSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.oSplitContainer1.IsSplitterFixed = true;
            this.oSplitContainer1.Location = new System.Drawing.Point(0, 40);
            this.oSplitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.oSplitContainer1.MouseHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.oSplitContainer1.MouseNoHoverColor = System.Drawing.Color.Red;
            this.oSplitContainer1.Name = "oSplitContainer1";
            // 
            // oSplitContainer1.Panel1
            // 
            this.oSplitContainer1.Panel1.Controls.Add(this.batchConvertOrderPanel);
            this.oSplitContainer1.Panel1MinSize = 385;
            // 
            // oSplitContainer1.Panel2
            // 
            this.oSplitContainer1.Panel2.Controls.Add(this.pnlPreview);
            this.oSplitContainer1.percentPanel1 = 0D;
            this.oSplitContainer1.Size = new System.Drawing.Size(1326, 540);
            this.oSplitContainer1.SpliterPanelState = HSUCF.Controls.SplitContainer.hsSpliterPanelState.Panel1Expanded;
            this.oSplitContainer1.SplitterDistance = 385;
            this.oSplitContainer1.SplitterWidth = 1;
            this.oSplitContainer1.TabIndex = 1;
            this.oSplitContainer1.TabStop = false;
            // 
            // pnlPreview
            // 
            this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPreview.Location = new System.Drawing.Point(0, 0);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(940, 540);
            this.pnlPreview.TabIndex = 0;
            // 
            // batchConvertOrderPanel
            // 
            this.batchConvertOrderPanel.AutoSize = true;
            this.batchConvertOrderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batchConvertOrderPanel.Location = new System.Drawing.Point(0, 0);
            this.batchConvertOrderPanel.Name = "batchConvertOrderPanel";
            this.batchConvertOrderPanel.Option = null;
            this.batchConvertOrderPanel.Size = new System.Drawing.Size(385, 540);
            this.batchConvertOrderPanel.TabIndex = 0;
            // 
            // BatchConvertOrderView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oSplitContainer1);
            this.Controls.Add(this.oPanel1);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.Name = "BatchConvertOrderView";
            this.Size = new System.Drawing.Size(1326, 580);
            this.oPanel1.ResumeLayout(false);
            this.oSplitContainer1.Panel1.ResumeLayout(false);
            this.oSplitContainer1.Panel1.PerformLayout();
            this.oSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oSplitContainer1)).EndInit();
            this.oSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BRITEREX.BaseControlWF.OPanel oPanel1;
        private BRITEREX.BaseControlWF.OSplitContainer oSplitContainer1;
        private BatchConvertOrderPanel batchConvertOrderPanel;
        private BRITEREX.BizControlWF.MoneyBarAdaptive moneyBar1;
        private BRITEREX.BaseControlWF.OPanel pnlPreview;
    }
}
