namespace BRITEREX.Menu.Trade.BatchConvert
{
    partial class OrderImportForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.oPanel7 = new BRITEREX.BaseControlWF.OPanel();
            this.oLabel1 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel4 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel29 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel8 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel3 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel2 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel24 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel20 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel18 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel16 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel14 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabelSeparatorLine1 = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.oLabel13 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel15 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel17 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel19 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel23 = new BRITEREX.BaseControlWF.OLabel();
            this.hsPanel4 = new BRITEREX.BaseControlWF.OPanel();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.btnInBound = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.btnClose = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.hsPanel5 = new BRITEREX.BaseControlWF.OPanel();
            this.oPanel3 = new BRITEREX.BaseControlWF.OPanel();
            this.oSeparateLabel3 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.oPanel2 = new BRITEREX.BaseControlWF.OPanel();
            this.oSeparateLabel2 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.oPanel7.SuspendLayout();
            this.hsPanel4.SuspendLayout();
            this.oPanel3.SuspendLayout();
            this.oPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // oPanel1
            // 
            this.oPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.FormBackground;
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oPanel1.Location = new System.Drawing.Point(0, 33);
            this.oPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.oPanel1.Name = "";
            this.oPanel1.Padding = new System.Windows.Forms.Padding(0, 10, 15, 10);
            this.oPanel1.Size = new System.Drawing.Size(517, 10);
            this.oPanel1.TabIndex = 2;
            // 
            // oPanel7
            // 
            this.oPanel7.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ContentBackground;
            this.oPanel7.Controls.Add(this.oLabel1);
            this.oPanel7.Controls.Add(this.oLabel4);
            this.oPanel7.Controls.Add(this.oLabel29);
            this.oPanel7.Controls.Add(this.oLabel8);
            this.oPanel7.Controls.Add(this.oLabel3);
            this.oPanel7.Controls.Add(this.oLabel2);
            this.oPanel7.Controls.Add(this.oLabel24);
            this.oPanel7.Controls.Add(this.oLabel20);
            this.oPanel7.Controls.Add(this.oLabel18);
            this.oPanel7.Controls.Add(this.oLabel16);
            this.oPanel7.Controls.Add(this.oLabel14);
            this.oPanel7.Controls.Add(this.oLabelSeparatorLine1);
            this.oPanel7.Controls.Add(this.oLabel13);
            this.oPanel7.Controls.Add(this.oLabel15);
            this.oPanel7.Controls.Add(this.oLabel17);
            this.oPanel7.Controls.Add(this.oLabel19);
            this.oPanel7.Controls.Add(this.oLabel23);
            this.oPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oPanel7.Location = new System.Drawing.Point(0, 43);
            this.oPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.oPanel7.Name = "";
            this.oPanel7.Padding = new System.Windows.Forms.Padding(0, 10, 15, 10);
            this.oPanel7.Size = new System.Drawing.Size(517, 307);
            this.oPanel7.TabIndex = 19;
            // 
            // oLabel1
            // 
            this.oLabel1.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel1.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel1.Location = new System.Drawing.Point(80, 190);
            this.oLabel1.Margin = new System.Windows.Forms.Padding(7, 15, 0, 0);
            this.oLabel1.Name = "";
            this.oLabel1.Size = new System.Drawing.Size(330, 12);
            this.oLabel1.TabIndex = 37;
            this.oLabel1.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel1)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oLabel4
            // 
            this.oLabel4.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel4.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel4.Location = new System.Drawing.Point(80, 212);
            this.oLabel4.Margin = new System.Windows.Forms.Padding(7, 15, 0, 0);
            this.oLabel4.Name = "";
            this.oLabel4.Size = new System.Drawing.Size(401, 12);
            this.oLabel4.TabIndex = 36;
            this.oLabel4.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel4)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oLabel29
            // 
            this.oLabel29.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel29.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel29.Location = new System.Drawing.Point(19, 212);
            this.oLabel29.Margin = new System.Windows.Forms.Padding(20, 10, 0, 0);
            this.oLabel29.Name = "";
            this.oLabel29.Size = new System.Drawing.Size(65, 12);
            this.oLabel29.TabIndex = 35;
            this.oLabel29.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel29)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oLabel8
            // 
            this.oLabel8.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel8.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel8.Location = new System.Drawing.Point(80, 121);
            this.oLabel8.Margin = new System.Windows.Forms.Padding(7, 15, 0, 0);
            this.oLabel8.Name = "";
            this.oLabel8.Size = new System.Drawing.Size(422, 12);
            this.oLabel8.TabIndex = 21;
            this.oLabel8.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel8)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oLabel3
            // 
            this.oLabel3.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel3.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel3.Location = new System.Drawing.Point(80, 154);
            this.oLabel3.Margin = new System.Windows.Forms.Padding(7, 15, 0, 0);
            this.oLabel3.Name = "";
            this.oLabel3.Size = new System.Drawing.Size(330, 12);
            this.oLabel3.TabIndex = 19;
            this.oLabel3.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel3)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oLabel2
            // 
            this.oLabel2.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel2.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel2.Location = new System.Drawing.Point(80, 105);
            this.oLabel2.Margin = new System.Windows.Forms.Padding(7, 15, 0, 0);
            this.oLabel2.Name = "";
            this.oLabel2.Size = new System.Drawing.Size(330, 12);
            this.oLabel2.TabIndex = 18;
            this.oLabel2.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel2)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oLabel24
            // 
            this.oLabel24.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel24.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel24.Location = new System.Drawing.Point(80, 177);
            this.oLabel24.Margin = new System.Windows.Forms.Padding(7, 15, 0, 0);
            this.oLabel24.Name = "";
            this.oLabel24.Size = new System.Drawing.Size(382, 12);
            this.oLabel24.TabIndex = 13;
            this.oLabel24.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel24)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oLabel20
            // 
            this.oLabel20.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel20.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel20.Location = new System.Drawing.Point(80, 140);
            this.oLabel20.Margin = new System.Windows.Forms.Padding(7, 15, 0, 0);
            this.oLabel20.Name = "";
            this.oLabel20.Size = new System.Drawing.Size(336, 12);
            this.oLabel20.TabIndex = 9;
            this.oLabel20.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel20)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oLabel18
            // 
            this.oLabel18.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel18.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel18.Location = new System.Drawing.Point(80, 91);
            this.oLabel18.Margin = new System.Windows.Forms.Padding(7, 15, 0, 0);
            this.oLabel18.Name = "";
            this.oLabel18.Size = new System.Drawing.Size(336, 12);
            this.oLabel18.TabIndex = 7;
            this.oLabel18.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel18)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oLabel16
            // 
            this.oLabel16.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel16.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel16.Location = new System.Drawing.Point(80, 69);
            this.oLabel16.Margin = new System.Windows.Forms.Padding(7, 15, 0, 0);
            this.oLabel16.Name = "";
            this.oLabel16.Size = new System.Drawing.Size(300, 12);
            this.oLabel16.TabIndex = 5;
            this.oLabel16.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel16)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oLabel14
            // 
            this.oLabel14.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel14.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel14.Location = new System.Drawing.Point(80, 47);
            this.oLabel14.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.oLabel14.Name = "";
            this.oLabel14.Size = new System.Drawing.Size(422, 12);
            this.oLabel14.TabIndex = 3;
            this.oLabel14.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel14)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oLabelSeparatorLine1
            // 
            ((BRITEREX.BaseControlWF.OUserControl)(this.oLabelSeparatorLine1)).BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.Transparent;
            this.oLabelSeparatorLine1.Font = new System.Drawing.Font("", 9F);
            this.oLabelSeparatorLine1.IsLineVisible = false;
            this.oLabelSeparatorLine1.LabelInterval = 0;
            this.oLabelSeparatorLine1.LabelText = "";
            this.oLabelSeparatorLine1.LineInterval = 0;
            this.oLabelSeparatorLine1.LineLabelInterval = 0;
            this.oLabelSeparatorLine1.LineSize = new System.Drawing.Size(1, 5);
            this.oLabelSeparatorLine1.LineStyle = BRITEREX.BaseControlWF.LineType.Dash;
            this.oLabelSeparatorLine1.Location = new System.Drawing.Point(20, 20);
            this.oLabelSeparatorLine1.Margin = new System.Windows.Forms.Padding(20, 20, 0, 0);
            this.oLabelSeparatorLine1.MaximumSize = new System.Drawing.Size(1300, 20);
            this.oLabelSeparatorLine1.MinimumSize = new System.Drawing.Size(100, 20);
            this.oLabelSeparatorLine1.Name = "";
            this.oLabelSeparatorLine1.Size = new System.Drawing.Size(400, 20);
            this.oLabelSeparatorLine1.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.oLabelSeparatorLine1.TabIndex = 17;
            this.oLabelSeparatorLine1.TabStop = false;
            // 
            // oLabel13
            // 
            this.oLabel13.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel13.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel13.Location = new System.Drawing.Point(19, 47);
            this.oLabel13.Margin = new System.Windows.Forms.Padding(20, 10, 0, 0);
            this.oLabel13.Name = "";
            this.oLabel13.Size = new System.Drawing.Size(65, 12);
            this.oLabel13.TabIndex = 2;
            this.oLabel13.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel13)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oLabel15
            // 
            this.oLabel15.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel15.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel15.Location = new System.Drawing.Point(19, 69);
            this.oLabel15.Margin = new System.Windows.Forms.Padding(20, 10, 0, 0);
            this.oLabel15.Name = "";
            this.oLabel15.Size = new System.Drawing.Size(65, 12);
            this.oLabel15.TabIndex = 4;
            this.oLabel15.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel15)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oLabel17
            // 
            this.oLabel17.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel17.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel17.Location = new System.Drawing.Point(19, 91);
            this.oLabel17.Margin = new System.Windows.Forms.Padding(20, 10, 0, 0);
            this.oLabel17.Name = "";
            this.oLabel17.Size = new System.Drawing.Size(65, 12);
            this.oLabel17.TabIndex = 6;
            this.oLabel17.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel17)).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oLabel19
            // 
            this.oLabel19.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel19.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel19.Location = new System.Drawing.Point(19, 140);
            this.oLabel19.Margin = new System.Windows.Forms.Padding(20, 10, 0, 0);
            this.oLabel19.Name = "";
            this.oLabel19.Size = new System.Drawing.Size(65, 12);
            this.oLabel19.TabIndex = 8;
            this.oLabel19.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel19)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oLabel23
            // 
            this.oLabel23.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabel23.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.NormalText;
            this.oLabel23.Location = new System.Drawing.Point(18, 177);
            this.oLabel23.Margin = new System.Windows.Forms.Padding(20, 10, 0, 0);
            this.oLabel23.Name = "";
            this.oLabel23.Size = new System.Drawing.Size(65, 12);
            this.oLabel23.TabIndex = 12;
            this.oLabel23.Text = "";
            ((System.Windows.Forms.Label)(this.oLabel23)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsPanel4
            // 
            this.hsPanel4.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.FormBackground;
            this.hsPanel4.Controls.Add(this.oSeparateLabel1);
            this.hsPanel4.Controls.Add(this.btnInBound);
            this.hsPanel4.Controls.Add(this.btnClose);
            this.hsPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hsPanel4.Location = new System.Drawing.Point(0, 308);
            this.hsPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.hsPanel4.Name = "";
            this.hsPanel4.Size = new System.Drawing.Size(517, 42);
            this.hsPanel4.TabIndex = 21;
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 0);
            this.oSeparateLabel1.Name = "";
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.Separator;
            this.oSeparateLabel1.Size = new System.Drawing.Size(517, 1);
            this.oSeparateLabel1.TabIndex = 2;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // btnInBound
            // 
            this.btnInBound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            ((BRITEREX.BaseControlWF.OFlatButtonBase)(this.btnInBound)).DialogName = null;
            this.btnInBound.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Export;
            ((HSUCF.Controls.hsButton)(this.btnInBound)).EnabledValidate = true;
            this.btnInBound.Font = new System.Drawing.Font("", 10F);
            this.btnInBound.Location = new System.Drawing.Point(345, 6);
            ((BRITEREX.BaseControlWF.OFlatButtonBase)(this.btnInBound)).MenuName2 = null;
            ((BRITEREX.BaseControlWF.OFlatButtonBase)(this.btnInBound)).MenuName3 = null;
            this.btnInBound.Name = "";
            this.btnInBound.Size = new System.Drawing.Size(76, 30);
            this.btnInBound.TabIndex = 1;
            this.btnInBound.Text = "";
            ((HSUCF.Controls.hsButton)(this.btnInBound)).ValidateGroup = "";
            this.btnInBound.Click += new System.EventHandler(this.btnInBound_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            ((BRITEREX.BaseControlWF.OFlatButtonBase)(this.btnClose)).DialogName = null;
            ((System.Windows.Forms.Button)(this.btnClose)).DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Cancel;
            this.btnClose.Font = new System.Drawing.Font("", 10F);
            this.btnClose.Location = new System.Drawing.Point(426, 6);
            ((BRITEREX.BaseControlWF.OFlatButtonBase)(this.btnClose)).MenuName2 = null;
            ((BRITEREX.BaseControlWF.OFlatButtonBase)(this.btnClose)).MenuName3 = null;
            this.btnClose.Name = "";
            this.btnClose.Size = new System.Drawing.Size(76, 30);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // hsPanel5
            // 
            this.hsPanel5.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.FormBackground;
            this.hsPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hsPanel5.Location = new System.Drawing.Point(0, 298);
            this.hsPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.hsPanel5.Name = "";
            this.hsPanel5.Size = new System.Drawing.Size(517, 10);
            this.hsPanel5.TabIndex = 22;
            // 
            // oPanel3
            // 
            this.oPanel3.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.FormBackground;
            this.oPanel3.Controls.Add(this.oSeparateLabel3);
            this.oPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.oPanel3.Location = new System.Drawing.Point(0, 43);
            this.oPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.oPanel3.Name = "";
            this.oPanel3.Size = new System.Drawing.Size(10, 255);
            this.oPanel3.TabIndex = 23;
            // 
            // oSeparateLabel3
            // 
            this.oSeparateLabel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.oSeparateLabel3.Location = new System.Drawing.Point(9, 0);
            this.oSeparateLabel3.Name = "";
            this.oSeparateLabel3.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.oSeparateLabel3.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.Separator;
            this.oSeparateLabel3.SeparateLineDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.oSeparateLabel3.SeparateLineDashStyle1 = System.Drawing.Drawing2D.DashStyle.Dash;
            this.oSeparateLabel3.Size = new System.Drawing.Size(1, 255);
            this.oSeparateLabel3.TabIndex = 17;
            this.oSeparateLabel3.UseBorderColorStyle = true;
            // 
            // oPanel2
            // 
            this.oPanel2.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.FormBackground;
            this.oPanel2.Controls.Add(this.oSeparateLabel2);
            this.oPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.oPanel2.Location = new System.Drawing.Point(507, 43);
            this.oPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.oPanel2.Name = "";
            this.oPanel2.Size = new System.Drawing.Size(10, 255);
            this.oPanel2.TabIndex = 24;
            // 
            // oSeparateLabel2
            // 
            this.oSeparateLabel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.oSeparateLabel2.Location = new System.Drawing.Point(0, 0);
            this.oSeparateLabel2.Name = "";
            this.oSeparateLabel2.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.oSeparateLabel2.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.Separator;
            this.oSeparateLabel2.SeparateLineDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.oSeparateLabel2.SeparateLineDashStyle1 = System.Drawing.Drawing2D.DashStyle.Dash;
            this.oSeparateLabel2.Size = new System.Drawing.Size(1, 255);
            this.oSeparateLabel2.TabIndex = 17;
            this.oSeparateLabel2.UseBorderColorStyle = true;
            // 
            // OrderImportForm
            // 
            this.AcceptButton = this.btnInBound;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(517, 350);
            this.Controls.Add(this.oPanel2);
            this.Controls.Add(this.oPanel3);
            this.Controls.Add(this.hsPanel5);
            this.Controls.Add(this.hsPanel4);
            this.Controls.Add(this.oPanel7);
            this.Controls.Add(this.oPanel1);
            this.Font = new System.Drawing.Font("", 9F);
            this.Name = "";
            this.Text = "";
            this.oPanel7.ResumeLayout(false);
            this.hsPanel4.ResumeLayout(false);
            this.oPanel3.ResumeLayout(false);
            this.oPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private BRITEREX.BaseControlWF.OPanel oPanel1;
        private BRITEREX.BaseControlWF.OPanel oPanel7;
        private BRITEREX.BaseControlWF.OLabel oLabel4;
        private BRITEREX.BaseControlWF.OLabel oLabel29;
        private BRITEREX.BaseControlWF.OLabel oLabel8;
        private BRITEREX.BaseControlWF.OLabel oLabel3;
        private BRITEREX.BaseControlWF.OLabel oLabel2;
        private BRITEREX.BaseControlWF.OLabel oLabel24;
        private BRITEREX.BaseControlWF.OLabel oLabel20;
        private BRITEREX.BaseControlWF.OLabel oLabel18;
        private BRITEREX.BaseControlWF.OLabel oLabel16;
        private BRITEREX.BaseControlWF.OLabel oLabel14;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine oLabelSeparatorLine1;
        private BRITEREX.BaseControlWF.OLabel oLabel13;
        private BRITEREX.BaseControlWF.OLabel oLabel15;
        private BRITEREX.BaseControlWF.OLabel oLabel17;
        private BRITEREX.BaseControlWF.OLabel oLabel19;
        private BRITEREX.BaseControlWF.OLabel oLabel23;
        private BRITEREX.BaseControlWF.OPanel hsPanel4;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnInBound;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnClose;
        private BRITEREX.BaseControlWF.OPanel hsPanel5;
        private BRITEREX.BaseControlWF.OPanel oPanel3;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel3;
        private BRITEREX.BaseControlWF.OPanel oPanel2;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel2;
        private BRITEREX.BaseControlWF.OLabel oLabel1;
    }
}
