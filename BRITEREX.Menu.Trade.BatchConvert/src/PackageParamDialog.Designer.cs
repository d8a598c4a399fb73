using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.Common;


namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class PackageParamDialog : FlatForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Property

        private ORadioButtonList rbtLinGu;
        private OLabelSeparatorLine oLabelSeparatorLine3;
        private ORadioButtonList rblstRiskFocus;
        private OLabelSeparatorLine oLabelSeparatorLine1;
        private OPanel h3Panel1;
        private OFlatButtonH30 btnOK;
        private OFlatButtonH30 btnCancel;
        private OLabelNumericUpDown udnDownEntrustBalance;
        private OCheckBox cbxAllEntrust;
        private OLabel lblOnceValue;
        private OLabelSeparatorLine oLabelSeparatorLine4;
        private OLabelSeparatorLine oLabelSeparatorLine5;
        private OCheckBox cbxClearStock;
        private OLabel oLabel1;
        private OLabelSeparatorLine oLabelSeparatorLine2;
        private OCheckBox cbxNeedConfirm;
        private OSeparateLabel oSeparateLabel2;
        private OPanel opanel1;
        private OTabControl oTabControl1;
        private TabPage tabCommon;
        private TabPage tabShortCutKey;
        private OShortCutKeySet oShortCutKeySet1;
        private OCheckBox cbxEntrustNoCancel;
        private OCheckBox cbxNeedTip;
        private OCheckBox cbxEntrustCancelTip;
        private OCheckBox cbxStrategyTip;
        private OCheckBox cbMbNeedTip;
        private OCheckBox cbxModifyTip;
        private OCheckBox chkAlgoConfirm;
        private OLabelSeparatorLine oLabelSeparatorLine6;
        private ORadioButtonList rbky;
        private bool _supportShortCut;
        private string _menuPanelName;
        /// <summary>
        /// 获取或设置显示清仓
        /// </summary>
        public bool ClearComboxVisible
        {
            get
            {
                return this.cbxClearStock.Visible;
            }
            set
            {
                this.cbxClearStock.Visible = value;
                this.oLabelSeparatorLine5.Visible = value;
                if (value == false)
                {
                    this.cbxEntrustNoCancel.Visible = true;
                    this.oLabelSeparatorLine4.Location = new Point() { X = this.oLabelSeparatorLine5.Location.X, Y = this.oLabelSeparatorLine5.Location.Y };
                    this.cbxAllEntrust.Location = new Point() { X = this.cbxAllEntrust.Location.X, Y = this.cbxAllEntrust.Location.Y - 80 };
                    this.udnDownEntrustBalance.Location = new Point() { X = this.udnDownEntrustBalance.Location.X, Y = this.udnDownEntrustBalance.Location.Y - 80 };
                    this.lblOnceValue.Location = new Point() { X = this.lblOnceValue.Location.X, Y = this.lblOnceValue.Location.Y - 80 };
                    this.oLabel1.Location = new Point() { X = this.oLabel1.Location.X, Y = this.oLabel1.Location.Y - 80 };
                    this.oLabelSeparatorLine6.Location = new Point() { X = this.oLabelSeparatorLine6.Location.X, Y = this.oLabelSeparatorLine6.Location.Y - 80 };
                    this.rbky.Location = new Point() { X = this.rbky.Location.X, Y = this.rbky.Location.Y - 80 };
                    this.Size = new Size() { Height = this.Size.Height - 90, Width = this.Size.Width };
                }
            }
        }
        /// <summary>
        /// 获取或设置是否支持快捷键
        /// </summary>
        public bool SupportShortCut
        {
            get { return _supportShortCut; }
            set
            {
                _supportShortCut = value;
                if (value == false)
                {
                    this.oTabControl1.Controls.Remove(this.tabShortCutKey);
                }
            }
        }
        public string MenuPanelName
        {
            get { return _menuPanelName; }
            set { _menuPanelName = value; }
        }
        public BatchConvertOrderMode OrderMode
        {
            get
            {
                return PackageParamIntance.OrderMode;
            }
            set
            {
                PackageParamIntance.OrderMode = value;
            }
        }

        #endregion

        #region Instance

        public PackageParamDialog()
        {
            _menuPanelName = string.Empty;
            _supportShortCut = true;
            InitializeComponent();
        }
        #endregion
        #region protected method

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            switch ((PackageParamIntance.Intance.NumberMode))
            {
                case StockNumberMode.StockUnit:
                    rbtLinGu.SelectedIndex = 0;
                    break;
                case StockNumberMode.Hand:
                    rbtLinGu.SelectedIndex = 1;
                    break;
                case StockNumberMode.All:
                    rbtLinGu.SelectedIndex = 2;
                    break;
                default:
                    rbtLinGu.SelectedIndex = 0;
                    break;
            }

            var k = PackageParamIntance.Intance.RiskDialogFocus;
            switch (k)
            {
                case 0:
                    rblstRiskFocus.SelectedIndex = 0;
                    break;
                case 1:
                    rblstRiskFocus.SelectedIndex = 1;
                    break;
                default:
                    rblstRiskFocus.SelectedIndex = 0;
                    break;

            }
            switch (PackageParamIntance.Intance.KeYong)
            {
                case 0:
                    rbky.SelectedIndex = 0;
                    break;
                case 1:
                    rbky.SelectedIndex = 1;
                    break;
                default:
                    rbky.SelectedIndex = 0;
                    break;
            }
            cbxClearStock.Checked = PackageParamIntance.Intance.ClearStock;
            cbxAllEntrust.Checked = PackageParamIntance.Intance.AllEntrust;
            udnDownEntrustBalance.Value = PackageParamIntance.Intance.DownEntrustBalance;
            cbxNeedConfirm.Checked = PackageParamIntance.Intance.NeedConfirm;
            cbxNeedTip.Checked = PackageParamIntance.Intance.NeedTip;
            this.cbxEntrustNoCancel.Checked = PackageParamIntance.Intance.EntrustCancelNeedConfirm;
            this.cbxEntrustCancelTip.Checked = PackageParamIntance.Intance.EntrustCancelNeedTip;
            this.cbxModifyTip.Checked = PackageParamIntance.Intance.GdNeedTip;
            this.cbxStrategyTip.Checked = PackageParamIntance.Intance.StratageNeedTip;
            this.chkAlgoConfirm.Checked = PackageParamIntance.Intance.AlgoNeedComfirm;
            this.cbMbNeedTip.Checked = PackageParamIntance.Intance.MbNeedTip;

            this.oShortCutKeySet1.MenuPanelName = _menuPanelName;
        }



        private void cbxAllEntrust_CheckedChanged(object sender, EventArgs e)
        {
            udnDownEntrustBalance.Enabled = cbxAllEntrust.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var k = rbtLinGu.SelectedIndex;

            switch (k)
            {
                case 0:
                    PackageParamIntance.Intance.NumberMode = StockNumberMode.StockUnit;
                    break;
                case 1:
                    PackageParamIntance.Intance.NumberMode = StockNumberMode.Hand;
                    break;
                case 2:
                    PackageParamIntance.Intance.NumberMode = StockNumberMode.All;
                    break;
                default:
                    PackageParamIntance.Intance.NumberMode = StockNumberMode.StockUnit;
                    break;
            }
            var j = rblstRiskFocus.SelectedIndex;
            switch (j)
            {
                case 0:
                    PackageParamIntance.Intance.RiskDialogFocus = 0;
                    break;
                case 1:
                    PackageParamIntance.Intance.RiskDialogFocus = 1;
                    break;
                default:
                    PackageParamIntance.Intance.RiskDialogFocus = 0;
                    break;
            }
            var k1 = rbky.SelectedIndex;
            switch (k1)
            {
                case 0:
                    PackageParamIntance.Intance.KeYong = 0;
                    break;
                case 1:
                    PackageParamIntance.Intance.KeYong = 1;
                    break;
                default:
                    PackageParamIntance.Intance.KeYong = 0;
                    break;
            }
            PackageParamIntance.Intance.NeedConfirm = cbxNeedConfirm.Checked;
            PackageParamIntance.Intance.NeedTip = cbxNeedTip.Checked;
            PackageParamIntance.Intance.EntrustCancelNeedConfirm = this.cbxEntrustNoCancel.Checked;
            PackageParamIntance.Intance.EntrustCancelNeedTip = this.cbxEntrustCancelTip.Checked;
            PackageParamIntance.Intance.GdNeedTip = this.cbxModifyTip.Checked;
            PackageParamIntance.Intance.StratageNeedTip = this.cbxStrategyTip.Checked;
            PackageParamIntance.Intance.AlgoNeedComfirm = this.chkAlgoConfirm.Checked;
            PackageParamIntance.Intance.MbNeedTip = this.cbMbNeedTip.Checked;

            PackageParamIntance.Intance.ClearStock = cbxClearStock.Checked;
            PackageParamIntance.Intance.AllEntrust = cbxAllEntrust.Checked;
            PackageParamIntance.Intance.DownEntrustBalance = udnDownEntrustBalance.ToInt32();

            try
            {
                PackageParamIntance.Intance.Save();
                this.oShortCutKeySet1.UpDateShortCutKey();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
            }
        }
        #endregion

        #region Other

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
            this.rbtLinGu = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.oLabelSeparatorLine3 = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.rblstRiskFocus = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.oLabelSeparatorLine1 = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.h3Panel1 = new BRITEREX.BaseControlWF.OPanel();
            this.btnOK = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.udnDownEntrustBalance = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.cbxAllEntrust = new BRITEREX.BaseControlWF.OCheckBox();
            this.lblOnceValue = new BRITEREX.BaseControlWF.OLabel();
            this.oLabelSeparatorLine4 = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.oLabelSeparatorLine5 = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.cbxClearStock = new BRITEREX.BaseControlWF.OCheckBox();
            this.oLabel1 = new BRITEREX.BaseControlWF.OLabel();
            this.oLabelSeparatorLine2 = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.cbxNeedConfirm = new BRITEREX.BaseControlWF.OCheckBox();
            this.oSeparateLabel2 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.opanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.rbky = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.oLabelSeparatorLine6 = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.chkAlgoConfirm = new BRITEREX.BaseControlWF.OCheckBox();
            this.cbxModifyTip = new BRITEREX.BaseControlWF.OCheckBox();
            this.cbMbNeedTip = new BRITEREX.BaseControlWF.OCheckBox();
            this.cbxStrategyTip = new BRITEREX.BaseControlWF.OCheckBox();
            this.cbxEntrustCancelTip = new BRITEREX.BaseControlWF.OCheckBox();
            this.cbxNeedTip = new BRITEREX.BaseControlWF.OCheckBox();
            this.cbxEntrustNoCancel = new BRITEREX.BaseControlWF.OCheckBox();
            this.oTabControl1 = new BRITEREX.BaseControlWF.OTabControl();
            this.tabCommon = new System.Windows.Forms.TabPage();
            this.tabShortCutKey = new System.Windows.Forms.TabPage();
            this.oShortCutKeySet1 = new BRITEREX.BizControlWF.OShortCutKeySet();
            this.h3Panel1.SuspendLayout();
            this.opanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oTabControl1)).BeginInit();
            this.oTabControl1.SuspendLayout();
            this.tabCommon.SuspendLayout();
            this.tabShortCutKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbtLinGu
            // 
            this.rbtLinGu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rbtLinGu.ColumnWidth = 100;
            this.rbtLinGu.Fillet = false;
            this.rbtLinGu.FlatPadding = new System.Windows.Forms.Padding(0);
            this.rbtLinGu.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtLinGu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.rbtLinGu.FormattingEnabled = true;
            this.rbtLinGu.ItemHeight = 25;
            this.rbtLinGu.Items.AddRange(new object[] {
            "股票数量",
            "股票手数",
            "股票全部"});
            this.rbtLinGu.Location = new System.Drawing.Point(28, 43);
            this.rbtLinGu.Margin = new System.Windows.Forms.Padding(0);
            this.rbtLinGu.Name = "rbtLinGu";
            this.rbtLinGu.Size = new System.Drawing.Size(326, 25);
            this.rbtLinGu.TabIndex = 20;
            // 
            // oLabelSeparatorLine3
            // 
            this.oLabelSeparatorLine3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.oLabelSeparatorLine3.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.OrderControl;
            this.oLabelSeparatorLine3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.oLabelSeparatorLine3.IsLineVisible = true;
            this.oLabelSeparatorLine3.LabelInterval = 0;
            this.oLabelSeparatorLine3.LabelText = "选股票份额进行确认";
            this.oLabelSeparatorLine3.LineInterval = 0;
            this.oLabelSeparatorLine3.LineLabelInterval = 0;
            this.oLabelSeparatorLine3.LineSize = new System.Drawing.Size(1, 5);
            this.oLabelSeparatorLine3.LineStyle = BRITEREX.BaseControlWF.LineType.LineLeft_TextLeft;
            this.oLabelSeparatorLine3.Location = new System.Drawing.Point(29, 79);
            this.oLabelSeparatorLine3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oLabelSeparatorLine3.MaximumSize = new System.Drawing.Size(1300, 23);
            this.oLabelSeparatorLine3.MinimumSize = new System.Drawing.Size(100, 23);
            this.oLabelSeparatorLine3.Name = "oLabelSeparatorLine3";
            this.oLabelSeparatorLine3.Size = new System.Drawing.Size(333, 23);
            this.oLabelSeparatorLine3.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.oLabelSeparatorLine3.TabIndex = 19;
            this.oLabelSeparatorLine3.TabStop = false;
            // 
            // rblstRiskFocus
            // 
            this.rblstRiskFocus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rblstRiskFocus.ColumnWidth = 100;
            this.rblstRiskFocus.Fillet = false;
            this.rblstRiskFocus.FlatPadding = new System.Windows.Forms.Padding(0);
            this.rblstRiskFocus.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rblstRiskFocus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.rblstRiskFocus.FormattingEnabled = true;
            this.rblstRiskFocus.ItemHeight = 25;
            this.rblstRiskFocus.Items.AddRange(new object[] {
            "数量",
            "取消"});
            this.rblstRiskFocus.Location = new System.Drawing.Point(28, 109);
            this.rblstRiskFocus.Name = "rblstRiskFocus";
            this.rblstRiskFocus.Size = new System.Drawing.Size(313, 25);
            this.rblstRiskFocus.TabIndex = 16;
            // 
            // oLabelSeparatorLine1
            // 
            this.oLabelSeparatorLine1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.oLabelSeparatorLine1.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.OrderControl;
            this.oLabelSeparatorLine1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.oLabelSeparatorLine1.IsLineVisible = true;
            this.oLabelSeparatorLine1.LabelInterval = 0;
            this.oLabelSeparatorLine1.LabelText = "超出可委数量的";
            this.oLabelSeparatorLine1.LineInterval = 0;
            this.oLabelSeparatorLine1.LineLabelInterval = 0;
            this.oLabelSeparatorLine1.LineSize = new System.Drawing.Size(1, 5);
            this.oLabelSeparatorLine1.LineStyle = BRITEREX.BaseControlWF.LineType.LineLeft_TextLeft;
            this.oLabelSeparatorLine1.Location = new System.Drawing.Point(29, 13);
            this.oLabelSeparatorLine1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oLabelSeparatorLine1.MaximumSize = new System.Drawing.Size(1300, 23);
            this.oLabelSeparatorLine1.MinimumSize = new System.Drawing.Size(100, 23);
            this.oLabelSeparatorLine1.Name = "oLabelSeparatorLine1";
            this.oLabelSeparatorLine1.Size = new System.Drawing.Size(333, 23);
            this.oLabelSeparatorLine1.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.oLabelSeparatorLine1.TabIndex = 17;
            this.oLabelSeparatorLine1.TabStop = false;
            // 
            // h3Panel1
            // 
            this.h3Panel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackColor3;
            this.h3Panel1.Controls.Add(this.btnOK);
            this.h3Panel1.Controls.Add(this.btnCancel);
            this.h3Panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.h3Panel1.Location = new System.Drawing.Point(0, 564);
            this.h3Panel1.Name = "h3Panel1";
            this.h3Panel1.Size = new System.Drawing.Size(362, 62);
            this.h3Panel1.TabIndex = 14;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnOK.DialogName = null;
            this.btnOK.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.BlueBig;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnOK.Location = new System.Drawing.Point(190, 10);
            this.btnOK.MenuName2 = null;
            this.btnOK.MenuName3 = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnCancel.DialogName = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.H3;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCancel.Location = new System.Drawing.Point(271, 10);
            this.btnCancel.MenuName2 = null;
            this.btnCancel.MenuName3 = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // udnDownEntrustBalance
            // 
            this.udnDownEntrustBalance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.udnDownEntrustBalance.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.OneTwo;
            this.udnDownEntrustBalance.Increment = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.udnDownEntrustBalance.LabelText = "元";
            this.udnDownEntrustBalance.LabelUnitWidth = 24;
            this.udnDownEntrustBalance.LabelWidth = 0;
            this.udnDownEntrustBalance.Location = new System.Drawing.Point(123, 400);
            this.udnDownEntrustBalance.Margin = new System.Windows.Forms.Padding(0);
            this.udnDownEntrustBalance.MaxAllow = true;
            this.udnDownEntrustBalance.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.udnDownEntrustBalance.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.udnDownEntrustBalance.Name = "udnDownEntrustBalance";
            this.udnDownEntrustBalance.NumericUpDownUnit = "";
            this.udnDownEntrustBalance.Size = new System.Drawing.Size(122, 28);
            this.udnDownEntrustBalance.TabIndex = 23;
            this.udnDownEntrustBalance.ThousandsSeparator = true;
            this.udnDownEntrustBalance.Value = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.udnDownEntrustBalance.WatermarkWidth = 0;
            // 
            // cbxAllEntrust
            // 
            this.cbxAllEntrust.AutoSize = false;
            this.cbxAllEntrust.Checked = true;
            this.cbxAllEntrust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxAllEntrust.Location = new System.Drawing.Point(28, 406);
            this.cbxAllEntrust.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbxAllEntrust.MinimumSize = new System.Drawing.Size(14, 11);
            this.cbxAllEntrust.Name = "cbxAllEntrust";
            this.cbxAllEntrust.Size = new System.Drawing.Size(92, 19);
            this.cbxAllEntrust.TabIndex = 22;
            this.cbxAllEntrust.Text = "全部委托";
            this.cbxAllEntrust.UseVisualStyleBackColor = true;
            this.cbxAllEntrust.CheckedChanged += new System.EventHandler(this.cbxAllEntrust_CheckedChanged);
            // 
            // lblOnceValue
            // 
            this.lblOnceValue.AutoSize = true;
            this.lblOnceValue.Location = new System.Drawing.Point(246, 409);
            this.lblOnceValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblOnceValue.Name = "lblOnceValue";
            this.lblOnceValue.Size = new System.Drawing.Size(89, 12);
            this.lblOnceValue.TabIndex = 25;
            this.lblOnceValue.Text = "单笔委托金额";
            // 
            // oLabelSeparatorLine4
            // 
            this.oLabelSeparatorLine4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.oLabelSeparatorLine4.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.OrderControl;
            this.oLabelSeparatorLine4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.oLabelSeparatorLine4.IsLineVisible = true;
            this.oLabelSeparatorLine4.LabelInterval = 0;
            this.oLabelSeparatorLine4.LabelText = "其他设置";
            this.oLabelSeparatorLine4.LineInterval = 0;
            this.oLabelSeparatorLine4.LineLabelInterval = 0;
            this.oLabelSeparatorLine4.LineSize = new System.Drawing.Size(1, 5);
            this.oLabelSeparatorLine4.LineStyle = BRITEREX.BaseControlWF.LineType.LineLeft_TextLeft;
            this.oLabelSeparatorLine4.Location = new System.Drawing.Point(29, 363);
            this.oLabelSeparatorLine4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oLabelSeparatorLine4.MaximumSize = new System.Drawing.Size(1300, 23);
            this.oLabelSeparatorLine4.MinimumSize = new System.Drawing.Size(100, 23);
            this.oLabelSeparatorLine4.Name = "oLabelSeparatorLine4";
            this.oLabelSeparatorLine4.Size = new System.Drawing.Size(333, 23);
            this.oLabelSeparatorLine4.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.oLabelSeparatorLine4.TabIndex = 24;
            this.oLabelSeparatorLine4.TabStop = false;
            // 
            // oLabelSeparatorLine5
            // 
            this.oLabelSeparatorLine5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.oLabelSeparatorLine5.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.OrderControl;
            this.oLabelSeparatorLine5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.oLabelSeparatorLine5.IsLineVisible = true;
            this.oLabelSeparatorLine5.LabelInterval = 0;
            this.oLabelSeparatorLine5.LabelText = "清仓委托份额";
            this.oLabelSeparatorLine5.LineInterval = 0;
            this.oLabelSeparatorLine5.LineLabelInterval = 0;
            this.oLabelSeparatorLine5.LineSize = new System.Drawing.Size(1, 5);
            this.oLabelSeparatorLine5.LineStyle = BRITEREX.BaseControlWF.LineType.LineLeft_TextLeft;
            this.oLabelSeparatorLine5.Location = new System.Drawing.Point(29, 291);
            this.oLabelSeparatorLine5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oLabelSeparatorLine5.MaximumSize = new System.Drawing.Size(1300, 23);
            this.oLabelSeparatorLine5.MinimumSize = new System.Drawing.Size(100, 23);
            this.oLabelSeparatorLine5.Name = "oLabelSeparatorLine5";
            this.oLabelSeparatorLine5.Size = new System.Drawing.Size(333, 23);
            this.oLabelSeparatorLine5.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.oLabelSeparatorLine5.TabIndex = 26;
            this.oLabelSeparatorLine5.TabStop = false;
            // 
            // cbxClearStock
            // 
            this.cbxClearStock.AutoSize = false;
            this.cbxClearStock.Checked = true;
            this.cbxClearStock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxClearStock.Location = new System.Drawing.Point(28, 326);
            this.cbxClearStock.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbxClearStock.MinimumSize = new System.Drawing.Size(14, 11);
            this.cbxClearStock.Name = "cbxClearStock";
            this.cbxClearStock.Size = new System.Drawing.Size(286, 19);
            this.cbxClearStock.TabIndex = 27;
            this.cbxClearStock.Text = "不足最小委托份额时，按最小份额委托";
            this.cbxClearStock.UseVisualStyleBackColor = true;
            // 
            // oLabel1
            // 
            this.oLabel1.AutoSize = true;
            this.oLabel1.Location = new System.Drawing.Point(108, 409);
            this.oLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.oLabel1.Name = "oLabel1";
            this.oLabel1.Size = new System.Drawing.Size(17, 12);
            this.oLabel1.TabIndex = 28;
            this.oLabel1.Text = " + ";
            // 
            // oLabelSeparatorLine2
            // 
            this.oLabelSeparatorLine2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.oLabelSeparatorLine2.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.OrderControl;
            this.oLabelSeparatorLine2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.oLabelSeparatorLine2.IsLineVisible = true;
            this.oLabelSeparatorLine2.LabelInterval = 0;
            this.oLabelSeparatorLine2.LabelText = "其它提醒";
            this.oLabelSeparatorLine2.LineInterval = 0;
            this.oLabelSeparatorLine2.LineLabelInterval = 0;
            this.oLabelSeparatorLine2.LineSize = new System.Drawing.Size(1, 5);
            this.oLabelSeparatorLine2.LineStyle = BRITEREX.BaseControlWF.LineType.LineLeft_TextLeft;
            this.oLabelSeparatorLine2.Location = new System.Drawing.Point(29, 143);
            this.oLabelSeparatorLine2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oLabelSeparatorLine2.MaximumSize = new System.Drawing.Size(1300, 23);
            this.oLabelSeparatorLine2.MinimumSize = new System.Drawing.Size(100, 23);
            this.oLabelSeparatorLine2.Name = "oLabelSeparatorLine2";
            this.oLabelSeparatorLine2.Size = new System.Drawing.Size(333, 23);
            this.oLabelSeparatorLine2.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.oLabelSeparatorLine2.TabIndex = 29;
            this.oLabelSeparatorLine2.TabStop = false;
            // 
            // cbxNeedConfirm
            // 
            this.cbxNeedConfirm.AutoSize = false;
            this.cbxNeedConfirm.Checked = true;
            this.cbxNeedConfirm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxNeedConfirm.Location = new System.Drawing.Point(28, 178);
            this.cbxNeedConfirm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbxNeedConfirm.MinimumSize = new System.Drawing.Size(14, 11);
            this.cbxNeedConfirm.Name = "cbxNeedConfirm";
            this.cbxNeedConfirm.Size = new System.Drawing.Size(126, 19);
            this.cbxNeedConfirm.TabIndex = 30;
            this.cbxNeedConfirm.Text = "委托前显示确认框";
            this.cbxNeedConfirm.UseVisualStyleBackColor = true;
            // 
            // oSeparateLabel2
            // 
            this.oSeparateLabel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oSeparateLabel2.Location = new System.Drawing.Point(0, 563);
            this.oSeparateLabel2.Name = "oSeparateLabel2";
            this.oSeparateLabel2.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.Normal;
            this.oSeparateLabel2.Size = new System.Drawing.Size(362, 1);
            this.oSeparateLabel2.TabIndex = 31;
            this.oSeparateLabel2.UseBorderColorStyle = true;
            // 
            // opanel1
            // 
            this.opanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackColor3;
            this.opanel1.Controls.Add(this.rbky);
            this.opanel1.Controls.Add(this.oLabelSeparatorLine6);
            this.opanel1.Controls.Add(this.chkAlgoConfirm);
            this.opanel1.Controls.Add(this.cbxModifyTip);
            this.opanel1.Controls.Add(this.cbMbNeedTip);
            this.opanel1.Controls.Add(this.cbxStrategyTip);
            this.opanel1.Controls.Add(this.cbxEntrustCancelTip);
            this.opanel1.Controls.Add(this.cbxNeedTip);
            this.opanel1.Controls.Add(this.cbxNeedConfirm);
            this.opanel1.Controls.Add(this.oLabelSeparatorLine2);
            this.opanel1.Controls.Add(this.udnDownEntrustBalance);
            this.opanel1.Controls.Add(this.oLabel1);
            this.opanel1.Controls.Add(this.cbxClearStock);
            this.opanel1.Controls.Add(this.oLabelSeparatorLine5);
            this.opanel1.Controls.Add(this.cbxAllEntrust);
            this.opanel1.Controls.Add(this.lblOnceValue);
            this.opanel1.Controls.Add(this.oLabelSeparatorLine4);
            this.opanel1.Controls.Add(this.rbtLinGu);
            this.opanel1.Controls.Add(this.oLabelSeparatorLine3);
            this.opanel1.Controls.Add(this.rblstRiskFocus);
            this.opanel1.Controls.Add(this.oLabelSeparatorLine1);
            this.opanel1.Controls.Add(this.cbxEntrustNoCancel);
            this.opanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opanel1.Location = new System.Drawing.Point(0, 0);
            this.opanel1.Name = "opanel1";
            this.opanel1.Size = new System.Drawing.Size(362, 503);
            this.opanel1.TabIndex = 0;
            // 
            // rbky
            // 
            this.rbky.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rbky.ColumnWidth = 165;
            this.rbky.Fillet = false;
            this.rbky.FlatPadding = new System.Windows.Forms.Padding(0);
            this.rbky.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbky.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.rbky.FormattingEnabled = true;
            this.rbky.ItemHeight = 25;
            this.rbky.Items.AddRange(new object[] {
            "打开可用资金相关对话框",
            "打开最大可买相关对话框"});
            this.rbky.Location = new System.Drawing.Point(23, 468);
            this.rbky.Name = "rbky";
            this.rbky.Size = new System.Drawing.Size(339, 25);
            this.rbky.TabIndex = 39;
            // 
            // oLabelSeparatorLine6
            // 
            this.oLabelSeparatorLine6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.oLabelSeparatorLine6.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.OrderControl;
            this.oLabelSeparatorLine6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.oLabelSeparatorLine6.IsLineVisible = true;
            this.oLabelSeparatorLine6.LabelInterval = 0;
            this.oLabelSeparatorLine6.LabelText = "快捷键弹出可用对话框";
            this.oLabelSeparatorLine6.LineInterval = 0;
            this.oLabelSeparatorLine6.LineLabelInterval = 0;
            this.oLabelSeparatorLine6.LineSize = new System.Drawing.Size(1, 5);
            this.oLabelSeparatorLine6.LineStyle = BRITEREX.BaseControlWF.LineType.LineLeft_TextLeft;
            this.oLabelSeparatorLine6.Location = new System.Drawing.Point(26, 441);
            this.oLabelSeparatorLine6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oLabelSeparatorLine6.MaximumSize = new System.Drawing.Size(1300, 23);
            this.oLabelSeparatorLine6.MinimumSize = new System.Drawing.Size(100, 23);
            this.oLabelSeparatorLine6.Name = "oLabelSeparatorLine6";
            this.oLabelSeparatorLine6.Size = new System.Drawing.Size(333, 23);
            this.oLabelSeparatorLine6.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.oLabelSeparatorLine6.TabIndex = 38;
            this.oLabelSeparatorLine6.TabStop = false;
            // 
            // chkAlgoConfirm
            // 
            this.chkAlgoConfirm.AutoSize = false;
            this.chkAlgoConfirm.Checked = true;
            this.chkAlgoConfirm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAlgoConfirm.Location = new System.Drawing.Point(28, 262);
            this.chkAlgoConfirm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkAlgoConfirm.MinimumSize = new System.Drawing.Size(14, 11);
            this.chkAlgoConfirm.Name = "chkAlgoConfirm";
            this.chkAlgoConfirm.Size = new System.Drawing.Size(126, 19);
            this.chkAlgoConfirm.TabIndex = 37;
            this.chkAlgoConfirm.Text = "破解产品确认框";
            this.chkAlgoConfirm.UseVisualStyleBackColor = true;
            // 
            // cbxModifyTip
            // 
            this.cbxModifyTip.Checked = true;
            this.cbxModifyTip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxModifyTip.Cursor = System.Windows.Forms.Cursors.Default;
            this.cbxModifyTip.Location = new System.Drawing.Point(28, 234);
            this.cbxModifyTip.Name = "cbxModifyTip";
            this.cbxModifyTip.Size = new System.Drawing.Size(104, 19);
            this.cbxModifyTip.TabIndex = 36;
            this.cbxModifyTip.Text = "修改委托提醒";
            this.cbxModifyTip.UseVisualStyleBackColor = false;
            // 
            // cbMbNeedTip
            // 
            this.cbMbNeedTip.Checked = true;
            this.cbMbNeedTip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMbNeedTip.Cursor = System.Windows.Forms.Cursors.Default;
            this.cbMbNeedTip.Location = new System.Drawing.Point(175, 265);
            this.cbMbNeedTip.Name = "cbMbNeedTip";
            this.cbMbNeedTip.Size = new System.Drawing.Size(158, 19);
            this.cbMbNeedTip.TabIndex = 35;
            this.cbMbNeedTip.Text = "撤单所有委托明细";
            this.cbMbNeedTip.UseVisualStyleBackColor = false;
            // 
            // cbxStrategyTip
            // 
            this.cbxStrategyTip.AutoSize = false;
            this.cbxStrategyTip.Checked = true;
            this.cbxStrategyTip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxStrategyTip.Location = new System.Drawing.Point(175, 236);
            this.cbxStrategyTip.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbxStrategyTip.MinimumSize = new System.Drawing.Size(14, 11);
            this.cbxStrategyTip.Name = "cbxStrategyTip";
            this.cbxStrategyTip.Size = new System.Drawing.Size(178, 19);
            this.cbxStrategyTip.TabIndex = 34;
            this.cbxStrategyTip.Text = "撤单量大于产品策略数量";
            this.cbxStrategyTip.UseVisualStyleBackColor = true;
            // 
            // cbxEntrustCancelTip
            // 
            this.cbxEntrustCancelTip.AutoSize = false;
            this.cbxEntrustCancelTip.Checked = true;
            this.cbxEntrustCancelTip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxEntrustCancelTip.Location = new System.Drawing.Point(175, 207);
            this.cbxEntrustCancelTip.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbxEntrustCancelTip.MinimumSize = new System.Drawing.Size(14, 11);
            this.cbxEntrustCancelTip.Name = "cbxEntrustCancelTip";
            this.cbxEntrustCancelTip.Size = new System.Drawing.Size(126, 19);
            this.cbxEntrustCancelTip.TabIndex = 33;
            this.cbxEntrustCancelTip.Text = "可撤单明细为空时";
            this.cbxEntrustCancelTip.UseVisualStyleBackColor = true;
            // 
            // cbxNeedTip
            // 
            this.cbxNeedTip.AutoSize = false;
            this.cbxNeedTip.Checked = true;
            this.cbxNeedTip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxNeedTip.Location = new System.Drawing.Point(175, 178);
            this.cbxNeedTip.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbxNeedTip.MinimumSize = new System.Drawing.Size(14, 11);
            this.cbxNeedTip.Name = "cbxNeedTip";
            this.cbxNeedTip.Size = new System.Drawing.Size(126, 19);
            this.cbxNeedTip.TabIndex = 32;
            this.cbxNeedTip.Text = "产品列表发生变化";
            this.cbxNeedTip.UseVisualStyleBackColor = true;
            // 
            // cbxEntrustNoCancel
            // 
            this.cbxEntrustNoCancel.AutoSize = false;
            this.cbxEntrustNoCancel.Checked = true;
            this.cbxEntrustNoCancel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxEntrustNoCancel.Location = new System.Drawing.Point(28, 206);
            this.cbxEntrustNoCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbxEntrustNoCancel.MinimumSize = new System.Drawing.Size(14, 11);
            this.cbxEntrustNoCancel.Name = "cbxEntrustNoCancel";
            this.cbxEntrustNoCancel.Size = new System.Drawing.Size(126, 19);
            this.cbxEntrustNoCancel.TabIndex = 31;
            this.cbxEntrustNoCancel.Text = "无可撤单明细时";
            this.cbxEntrustNoCancel.UseVisualStyleBackColor = true;
            // 
            // oTabControl1
            // 
            this.oTabControl1.Controls.Add(this.tabCommon);
            this.oTabControl1.Controls.Add(this.tabShortCutKey);
            this.oTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oTabControl1.Location = new System.Drawing.Point(0, 33);
            this.oTabControl1.MenuName2 = null;
            this.oTabControl1.MenuName3 = null;
            this.oTabControl1.Name = "oTabControl1";
            this.oTabControl1.SelectedIndex = 0;
            this.oTabControl1.Size = new System.Drawing.Size(362, 530);
            this.oTabControl1.TabIndex = 32;
            // 
            // tabCommon
            // 
            this.tabCommon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tabCommon.Controls.Add(this.opanel1);
            this.tabCommon.Location = new System.Drawing.Point(0, 27);
            this.tabCommon.Name = "tabCommon";
            this.tabCommon.Size = new System.Drawing.Size(362, 503);
            this.tabCommon.TabIndex = 0;
            this.tabCommon.Text = "委托控制设置";
            // 
            // tabShortCutKey
            // 
            this.tabShortCutKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tabShortCutKey.Controls.Add(this.oShortCutKeySet1);
            this.tabShortCutKey.Location = new System.Drawing.Point(0, 27);
            this.tabShortCutKey.Name = "tabShortCutKey";
            this.tabShortCutKey.Size = new System.Drawing.Size(362, 503);
            this.tabShortCutKey.TabIndex = 1;
            this.tabShortCutKey.Text = "交易快捷键设置";
            // 
            // oShortCutKeySet1
            // 
            this.oShortCutKeySet1.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.OrderControl;
            this.oShortCutKeySet1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oShortCutKeySet1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.oShortCutKeySet1.Location = new System.Drawing.Point(0, 0);
            this.oShortCutKeySet1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oShortCutKeySet1.MenuPanelName = "OBuySell";
            this.oShortCutKeySet1.Name = "oShortCutKeySet1";
            this.oShortCutKeySet1.Size = new System.Drawing.Size(362, 503);
            this.oShortCutKeySet1.TabIndex = 0;
            // 
            // PackageParamDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(362, 626);
            this.Controls.Add(this.oTabControl1);
            this.Controls.Add(this.oSeparateLabel2);
            this.Controls.Add(this.h3Panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PackageParamDialog";
            this.Text = "委托控制设置";
            this.h3Panel1.ResumeLayout(false);
            this.opanel1.ResumeLayout(false);
            this.opanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oTabControl1)).EndInit();
            this.oTabControl1.ResumeLayout(false);
            this.tabCommon.ResumeLayout(false);
            this.tabShortCutKey.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
