using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Common;
using HSUCF.Controls;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    // The designer part of BatchConvertOrderPanel, taken verbatim from BatchConvertOrderPanel.5.cs
    // (its control fields are declared in BatchConvertOrderPanel.cs).
    partial class BatchConvertOrderPanel
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.oPanel1 = new OPanel();
            this.cmbBoundInType = new OLabelComboBox();
            this.nudEntrustRatio = new OLabelNumericUpDown();
            this.btnModel = new OFlatButton();
            this.btnImportFile = new OFlatButton();
            this.ltbImportFile = new OLabelTextBox();
            this.cmbTemplateType = new OLabelComboBox();
            this.cmbAsset = new BRITEREX.BizControlWF.OComboAsset();
            this.cmbFund = new BRITEREX.BizControlWF.ComboFund();
            this.sLineBatch = new OLabelSeparatorLine();
            this.oPanel2 = new OPanel();
            this.cmbStratageTemplate = new OLabelComboBox();
            this.pnlTriggerType = new OPanel();
            this.rbTriggerTypeRatio = new ORadioButton();
            this.rbTriggerTypeAmount = new ORadioButton();
            this.pnlTriggerType2 = new OPanel();
            this.nudSecondFlagTriggerPercent = new OLabelNumericUpDown();
            this.nudTriggerValue2 = new OLabelNumericUpDown();
            this.lbTriggerValueSuf3 = new OLabel();
            this.lbTriggerValuePre3 = new OLabel();
            this.lbTriggerValueSuf2 = new OLabel();
            this.lbTriggerValuePre2 = new OLabel();
            this.rblstOrderArbitrage = new ORadioButtonList();
            this.pnlBottom = new OPanel();
            this.nudEntrustIntervalEx = new OLabelNumericUpDown();
            this.nudEachFinishedPercent = new OLabelNumericUpDown();
            this.pnlPrice = new OPanel();
            this.nudCancelIntervals = new OLabelNumericUpDown();
            this.chkCancelIntervals = new OCheckBox();
            this.chkPriceOffset = new OCheckBox();
            this.cmbLimitPriceType = new BRITEREX.BizControlWF.ComboDictionary();
            this.lbPriceOffsetUnit = new OLabel();
            this.nudPriceOffset = new OLabelNumericUpDown();
            this.rbtlstEntrustTime = new ORadioButtonList();
            this.lbEntrustTime = new OLabel();
            this.nudLimitPrice = new OLabelNumericUpDown();
            this.pnlMarketPriceType = new OPanel();
            this.cmbKC = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbSH = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbSZ = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbPriceType = new OLabelComboBox();
            this.lbEntrustIntervalExSuf2 = new OLabel();
            this.lbEntrustIntervalExPre2 = new OLabel();
            this.lbEachFinishedPercentSuf1 = new OLabel();
            this.lbEachFinishedPercentPre1 = new OLabel();
            this.lbTurnSort = new OLabel();
            this.pnlTriggerType1 = new OPanel();
            this.nudTriggerValue1 = new OLabelNumericUpDown();
            this.lbTriggerValueSuf1 = new OLabel();
            this.lbTriggerValuePre1 = new OLabel();
            this.lbTriggerType = new OLabel();
            this.lbOrderArbitrage = new OLabel();
            this.lkTemplate = new OLinkLabel();
            this.sLineStratage = new OLabelSeparatorLine();
            this.pnlBtn = new OPanel();
            this.btnSet = new OButton();
            this.btnOrder = new OFlatButton();
            this.btnReset = new OFlatButton();
            this.btnAddTemplate = new OFlatButton();
            this.scrollbarComponent = new OScrollbar(this.components);
            this.oPanel1.SuspendLayout();
            this.oPanel2.SuspendLayout();
            this.pnlTriggerType.SuspendLayout();
            this.pnlTriggerType2.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlPrice.SuspendLayout();
            this.pnlMarketPriceType.SuspendLayout();
            this.pnlTriggerType1.SuspendLayout();
            this.pnlBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // oPanel1
            // 
            this.oPanel1.Controls.Add(this.cmbBoundInType);
            this.oPanel1.Controls.Add(this.nudEntrustRatio);
            this.oPanel1.Controls.Add(this.btnModel);
            this.oPanel1.Controls.Add(this.btnImportFile);
            this.oPanel1.Controls.Add(this.ltbImportFile);
            this.oPanel1.Controls.Add(this.cmbTemplateType);
            this.oPanel1.Controls.Add(this.cmbAsset);
            this.oPanel1.Controls.Add(this.cmbFund);
            this.oPanel1.Controls.Add(this.sLineBatch);
            this.oPanel1.Dock = DockStyle.Top;
            this.oPanel1.Location = new Point(0, 0);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new Size(385, 259);
            this.oPanel1.TabIndex = 1;
            // 
            // cmbBoundInType
            // 
            this.cmbBoundInType.Excludes = null;
            this.cmbBoundInType.Location = new Point(10, 94);
            this.cmbBoundInType.Margin = new Padding(10, 6, 0, 0);
            this.cmbBoundInType.Name = "cmbBoundInType";
            this.cmbBoundInType.Size = new Size(264, 32);
            this.cmbBoundInType.TabIndex = 3;
            this.cmbBoundInType.VisibleColumnNames = null;
            this.cmbBoundInType.ValueChanged += new EventHandler(this.cboBoundInType_ValueChanged);
            // 
            // nudEntrustRatio
            // 
            this.nudEntrustRatio.DecimalPlaces = 2;
            this.nudEntrustRatio.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEntrustRatio.LabelUnitWidth = 24;
            this.nudEntrustRatio.Location = new Point(10, 193);
            this.nudEntrustRatio.MaxAllow = true;
            this.nudEntrustRatio.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudEntrustRatio.Name = "nudEntrustRatio";
            this.nudEntrustRatio.Size = new Size(264, 32);
            this.nudEntrustRatio.TabIndex = 8;
            this.nudEntrustRatio.WatermarkWidth = 0;
            this.nudEntrustRatio.ValueChanged += new EventHandler(this.nudEntrustRatio_ValueChanged);
            // 
            // btnModel
            // 
            this.btnModel.ButtonStyleEx = FlatButtonStyleEx.Mini;
            this.btnModel.DialogName = null;
            this.btnModel.Location = new Point(229, 160);
            this.btnModel.MenuName2 = null;
            this.btnModel.MenuName3 = null;
            this.btnModel.Name = "btnModel";
            this.btnModel.Size = new Size(45, 28);
            this.btnModel.TabIndex = 7;
            this.btnModel.Click += new EventHandler(this.btnModel_Click);
            // 
            // btnImportFile
            // 
            this.btnImportFile.ButtonStyleEx = FlatButtonStyleEx.Mini;
            this.btnImportFile.DialogName = null;
            this.btnImportFile.ImageStyle = FlatButtonImageStyle.Folder;
            this.btnImportFile.Location = new Point(181, 160);
            this.btnImportFile.MenuName2 = null;
            this.btnImportFile.MenuName3 = null;
            this.btnImportFile.Name = "btnImportFile";
            this.btnImportFile.Size = new Size(45, 28);
            this.btnImportFile.TabIndex = 6;
            this.btnImportFile.Click += new EventHandler(this.btnImportFile_Click);
            // 
            // ltbImportFile
            // 
            this.ltbImportFile.AllowEmpty = false;
            this.ltbImportFile.AutoCompleteItemsBackColor = Color.FromArgb(221, 221, 221);
            this.ltbImportFile.AutoCompleteSelectedItemBackColor = Color.FromArgb(68, 68, 68);
            this.ltbImportFile.FontSizeType = FontSizeType.Normal;
            this.ltbImportFile.Location = new Point(10, 160);
            this.ltbImportFile.MinLength = 1;
            this.ltbImportFile.Name = "ltbImportFile";
            this.ltbImportFile.ReadOnly = true;
            this.ltbImportFile.RequiredForeColor = Color.FromArgb(221, 221, 221);
            this.ltbImportFile.Size = new Size(168, 32);
            this.ltbImportFile.TabIndex = 5;
            // 
            // cmbTemplateType
            // 
            this.cmbTemplateType.Location = new Point(10, 127);
            this.cmbTemplateType.Name = "cmbTemplateType";
            this.cmbTemplateType.Size = new Size(264, 32);
            this.cmbTemplateType.TabIndex = 4;
            // 
            // cmbAsset
            // 
            this.cmbAsset.AllowEmpty = false;
            this.cmbAsset.ComboFund = null;
            this.cmbAsset.DropDowStyle = ComboBoxStyle.DropDown;
            this.cmbAsset.EnableLockMode = true;
            this.cmbAsset.FundID = null;
            this.cmbAsset.Location = new Point(10, 61);
            this.cmbAsset.Name = "cmbAsset";
            this.cmbAsset.OperateRight = OperateRight.Order;
            this.cmbAsset.Size = new Size(264, 32);
            this.cmbAsset.TabIndex = 2;
            this.cmbAsset.ValueChanged += new EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbAsset_ValueChanged);
            // 
            // cmbFund
            // 
            this.cmbFund.AllowEmpty = false;
            this.cmbFund.CompanyID = null;
            this.cmbFund.DropDowStyle = ComboBoxStyle.DropDown;
            this.cmbFund.EnableLockMode = true;
            this.cmbFund.Location = new Point(10, 28);
            this.cmbFund.Name = "cmbFund";
            this.cmbFund.OperateRight = OperateRight.Order;
            this.cmbFund.Size = new Size(264, 32);
            this.cmbFund.TabIndex = 1;
            this.cmbFund.ValueChanged += new EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbFund_ValueChanged);
            // 
            // sLineBatch
            // 
            this.sLineBatch.BackColorStyle = OUserControl.UserctrlBackColorEnums.Transparent;
            this.sLineBatch.FontSizeType = FontSizeType.Normal;
            this.sLineBatch.IsLineVisible = true;
            this.sLineBatch.LabelInterval = 0;
            this.sLineBatch.LineInterval = 0;
            this.sLineBatch.LineLabelInterval = 0;
            this.sLineBatch.LineSize = new Size(1, 5);
            this.sLineBatch.LineStyle = LineType.Solid;
            this.sLineBatch.Location = new Point(10, 0);
            this.sLineBatch.Margin = new Padding(5, 6, 5, 6);
            this.sLineBatch.MaximumSize = new Size(1300, 23);
            this.sLineBatch.MinimumSize = new Size(100, 23);
            this.sLineBatch.Name = "sLineBatch";
            this.sLineBatch.Size = new Size(264, 23);
            this.sLineBatch.SkinType = SkinType.Default;
            this.sLineBatch.TabIndex = 0;
            this.sLineBatch.TabStop = false;
            // 
            // oPanel2
            // 
            this.oPanel2.AutoScroll = true;
            this.oPanel2.AutoScrollMinSize = new Size(0, 568);
            this.oPanel2.Controls.Add(this.cmbStratageTemplate);
            this.oPanel2.Controls.Add(this.pnlTriggerType);
            this.oPanel2.Controls.Add(this.pnlTriggerType2);
            this.oPanel2.Controls.Add(this.rblstOrderArbitrage);
            this.oPanel2.Controls.Add(this.pnlBottom);
            this.oPanel2.Controls.Add(this.pnlTriggerType1);
            this.oPanel2.Controls.Add(this.lbTriggerType);
            this.oPanel2.Controls.Add(this.lbOrderArbitrage);
            this.oPanel2.Controls.Add(this.lkTemplate);
            this.oPanel2.Controls.Add(this.sLineStratage);
            this.oPanel2.Dock = DockStyle.Fill;
            this.oPanel2.Location = new Point(0, 259);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Size = new Size(385, 503);
            this.oPanel2.TabIndex = 9;
            // 
            // cmbStratageTemplate
            // 
            this.cmbStratageTemplate.Location = new Point(10, 27);
            this.cmbStratageTemplate.Name = "cmbStratageTemplate";
            this.cmbStratageTemplate.Size = new Size(210, 32);
            this.cmbStratageTemplate.TabIndex = 1;
            this.cmbStratageTemplate.ValueChanged += new EventHandler(this.cmbStratageTemplate_ValueChanged);
            // 
            // pnlTriggerType
            // 
            this.pnlTriggerType.Controls.Add(this.rbTriggerTypeRatio);
            this.pnlTriggerType.Controls.Add(this.rbTriggerTypeAmount);
            this.pnlTriggerType.Location = new Point(80, 89);
            this.pnlTriggerType.Name = "pnlTriggerType";
            this.pnlTriggerType.Size = new Size(238, 25);
            this.pnlTriggerType.TabIndex = 4;
            // 
            // rbTriggerTypeRatio
            // 
            this.rbTriggerTypeRatio.BackColor = Color.Transparent;
            this.rbTriggerTypeRatio.Location = new Point(87, 3);
            this.rbTriggerTypeRatio.Name = "rbTriggerTypeRatio";
            this.rbTriggerTypeRatio.Size = new Size(107, 21);
            this.rbTriggerTypeRatio.TabIndex = 2;
            this.rbTriggerTypeRatio.TabStop = true;
            this.rbTriggerTypeRatio.UseVisualStyleBackColor = false;
            this.rbTriggerTypeRatio.CheckedChanged += new EventHandler(this.rbTriggerTypeRatio_CheckedChanged);
            // 
            // rbTriggerTypeAmount
            // 
            this.rbTriggerTypeAmount.BackColor = Color.Transparent;
            this.rbTriggerTypeAmount.Location = new Point(2, 3);
            this.rbTriggerTypeAmount.Name = "rbTriggerTypeAmount";
            this.rbTriggerTypeAmount.Size = new Size(90, 21);
            this.rbTriggerTypeAmount.TabIndex = 1;
            this.rbTriggerTypeAmount.TabStop = true;
            this.rbTriggerTypeAmount.UseVisualStyleBackColor = false;
            this.rbTriggerTypeAmount.CheckedChanged += new EventHandler(this.rbTriggerTypeAmount_CheckedChanged);
            // 
            // pnlTriggerType2
            // 
            this.pnlTriggerType2.Controls.Add(this.nudSecondFlagTriggerPercent);
            this.pnlTriggerType2.Controls.Add(this.nudTriggerValue2);
            this.pnlTriggerType2.Controls.Add(this.lbTriggerValueSuf3);
            this.pnlTriggerType2.Controls.Add(this.lbTriggerValuePre3);
            this.pnlTriggerType2.Controls.Add(this.lbTriggerValueSuf2);
            this.pnlTriggerType2.Controls.Add(this.lbTriggerValuePre2);
            this.pnlTriggerType2.Location = new Point(70, 115);
            this.pnlTriggerType2.Name = "pnlTriggerType2";
            this.pnlTriggerType2.Size = new Size(292, 73);
            this.pnlTriggerType2.TabIndex = 5;
            // 
            // nudSecondFlagTriggerPercent
            // 
            this.nudSecondFlagTriggerPercent.DecimalPlaces = 2;
            this.nudSecondFlagTriggerPercent.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSecondFlagTriggerPercent.LabelWidth = 0;
            this.nudSecondFlagTriggerPercent.Location = new Point(102, 42);
            this.nudSecondFlagTriggerPercent.MaxAllow = true;
            this.nudSecondFlagTriggerPercent.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudSecondFlagTriggerPercent.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSecondFlagTriggerPercent.Name = "nudSecondFlagTriggerPercent";
            this.nudSecondFlagTriggerPercent.Size = new Size(77, 30);
            this.nudSecondFlagTriggerPercent.TabIndex = 2;
            this.nudSecondFlagTriggerPercent.Value = new decimal(new int[] { 10000, 0, 0, 131072 });
            this.nudSecondFlagTriggerPercent.WatermarkWidth = 0;
            // 
            // nudTriggerValue2
            // 
            this.nudTriggerValue2.DecimalPlaces = 2;
            this.nudTriggerValue2.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTriggerValue2.LabelWidth = 0;
            this.nudTriggerValue2.Location = new Point(49, 5);
            this.nudTriggerValue2.MaxAllow = true;
            this.nudTriggerValue2.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudTriggerValue2.MinAllow = false;
            this.nudTriggerValue2.Name = "nudTriggerValue2";
            this.nudTriggerValue2.Size = new Size(91, 30);
            this.nudTriggerValue2.TabIndex = 1;
            this.nudTriggerValue2.Value = new decimal(new int[] { 100, 0, 0, 131072 });
            this.nudTriggerValue2.WatermarkWidth = 0;
            // 
            // lbTriggerValueSuf3
            // 
            this.lbTriggerValueSuf3.Location = new Point(179, 49);
            this.lbTriggerValueSuf3.Name = "lbTriggerValueSuf3";
            this.lbTriggerValueSuf3.Size = new Size(106, 20);
            this.lbTriggerValueSuf3.TabIndex = 6;
            // 
            // lbTriggerValuePre3
            // 
            this.lbTriggerValuePre3.Location = new Point(7, 49);
            this.lbTriggerValuePre3.Name = "lbTriggerValuePre3";
            this.lbTriggerValuePre3.Size = new Size(121, 20);
            this.lbTriggerValuePre3.TabIndex = 4;
            // 
            // lbTriggerValueSuf2
            // 
            this.lbTriggerValueSuf2.Location = new Point(142, 9);
            this.lbTriggerValueSuf2.Name = "lbTriggerValueSuf2";
            this.lbTriggerValueSuf2.Size = new Size(153, 21);
            this.lbTriggerValueSuf2.TabIndex = 3;
            // 
            // lbTriggerValuePre2
            // 
            this.lbTriggerValuePre2.Location = new Point(7, 9);
            this.lbTriggerValuePre2.Name = "lbTriggerValuePre2";
            this.lbTriggerValuePre2.Size = new Size(56, 26);
            this.lbTriggerValuePre2.TabIndex = 0;
            // 
            // rblstOrderArbitrage
            // 
            this.rblstOrderArbitrage.BorderStyle = BorderStyle.None;
            this.rblstOrderArbitrage.ColumnWidth = 85;
            this.rblstOrderArbitrage.Fillet = false;
            this.rblstOrderArbitrage.FlatPadding = new Padding(3, 3, 3, 0);
            this.rblstOrderArbitrage.ForeColor = Color.FromArgb(221, 221, 221);
            this.rblstOrderArbitrage.FormattingEnabled = true;
            this.rblstOrderArbitrage.ItemHeight = 25;
            this.rblstOrderArbitrage.Location = new Point(78, 57);
            this.rblstOrderArbitrage.Name = "rblstOrderArbitrage";
            this.rblstOrderArbitrage.Size = new Size(271, 25);
            this.rblstOrderArbitrage.TabIndex = 3;
            this.rblstOrderArbitrage.SelectedValueChanged += new EventHandler(this.rblstOrderArbitrage_SelectedValueChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.nudEntrustIntervalEx);
            this.pnlBottom.Controls.Add(this.nudEachFinishedPercent);
            this.pnlBottom.Controls.Add(this.pnlPrice);
            this.pnlBottom.Controls.Add(this.pnlMarketPriceType);
            this.pnlBottom.Controls.Add(this.cmbPriceType);
            this.pnlBottom.Controls.Add(this.lbEntrustIntervalExSuf2);
            this.pnlBottom.Controls.Add(this.lbEntrustIntervalExPre2);
            this.pnlBottom.Controls.Add(this.lbEachFinishedPercentSuf1);
            this.pnlBottom.Controls.Add(this.lbEachFinishedPercentPre1);
            this.pnlBottom.Controls.Add(this.lbTurnSort);
            this.pnlBottom.Location = new Point(0, 188);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(362, 330);
            this.pnlBottom.TabIndex = 6;
            // 
            // nudEntrustIntervalEx
            // 
            this.nudEntrustIntervalEx.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEntrustIntervalEx.LabelWidth = 0;
            this.nudEntrustIntervalEx.Location = new Point(107, 34);
            this.nudEntrustIntervalEx.MaxAllow = true;
            this.nudEntrustIntervalEx.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudEntrustIntervalEx.Name = "nudEntrustIntervalEx";
            this.nudEntrustIntervalEx.Size = new Size(110, 30);
            this.nudEntrustIntervalEx.TabIndex = 2;
            this.nudEntrustIntervalEx.WatermarkWidth = 0;
            // 
            // nudEachFinishedPercent
            // 
            this.nudEachFinishedPercent.DecimalPlaces = 2;
            this.nudEachFinishedPercent.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEachFinishedPercent.LabelWidth = 0;
            this.nudEachFinishedPercent.Location = new Point(178, 4);
            this.nudEachFinishedPercent.MaxAllow = true;
            this.nudEachFinishedPercent.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudEachFinishedPercent.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEachFinishedPercent.Name = "nudEachFinishedPercent";
            this.nudEachFinishedPercent.Size = new Size(82, 30);
            this.nudEachFinishedPercent.TabIndex = 1;
            this.nudEachFinishedPercent.Value = new decimal(new int[] { 10000, 0, 0, 131072 });
            this.nudEachFinishedPercent.WatermarkWidth = 0;
            // 
            // pnlPrice
            // 
            this.pnlPrice.Controls.Add(this.nudCancelIntervals);
            this.pnlPrice.Controls.Add(this.chkCancelIntervals);
            this.pnlPrice.Controls.Add(this.chkPriceOffset);
            this.pnlPrice.Controls.Add(this.cmbLimitPriceType);
            this.pnlPrice.Controls.Add(this.lbPriceOffsetUnit);
            this.pnlPrice.Controls.Add(this.nudPriceOffset);
            this.pnlPrice.Controls.Add(this.rbtlstEntrustTime);
            this.pnlPrice.Controls.Add(this.lbEntrustTime);
            this.pnlPrice.Controls.Add(this.nudLimitPrice);
            this.pnlPrice.Location = new Point(0, 197);
            this.pnlPrice.Name = "pnlPrice";
            this.pnlPrice.Size = new Size(362, 132);
            this.pnlPrice.TabIndex = 5;
            // 
            // nudCancelIntervals
            // 
            this.nudCancelIntervals.DataRangeType = NumericRangeType.Integer;
            this.nudCancelIntervals.Enabled = false;
            this.nudCancelIntervals.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCancelIntervals.LabelUnitWidth = 24;
            this.nudCancelIntervals.Location = new Point(10, 71);
            this.nudCancelIntervals.MaxAllow = true;
            this.nudCancelIntervals.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.nudCancelIntervals.Name = "nudCancelIntervals";
            this.nudCancelIntervals.Size = new Size(201, 32);
            this.nudCancelIntervals.TabIndex = 5;
            this.nudCancelIntervals.WatermarkWidth = 0;
            // 
            // chkCancelIntervals
            // 
            this.chkCancelIntervals.AutoSize = false;
            this.chkCancelIntervals.FontSizeType = FontSizeType.Normal;
            this.chkCancelIntervals.Location = new Point(217, 75);
            this.chkCancelIntervals.MinimumSize = new Size(16, 18);
            this.chkCancelIntervals.Name = "chkCancelIntervals";
            this.chkCancelIntervals.Size = new Size(57, 21);
            this.chkCancelIntervals.TabIndex = 6;
            this.chkCancelIntervals.UseVisualStyleBackColor = false;
            this.chkCancelIntervals.CheckedChanged += new EventHandler(this.chkCancelIntervals_CheckedChanged);
            // 
            // chkPriceOffset
            // 
            this.chkPriceOffset.AutoSize = false;
            this.chkPriceOffset.FontSizeType = FontSizeType.Normal;
            this.chkPriceOffset.Location = new Point(217, 9);
            this.chkPriceOffset.MinimumSize = new Size(16, 18);
            this.chkPriceOffset.Name = "chkPriceOffset";
            this.chkPriceOffset.Size = new Size(57, 21);
            this.chkPriceOffset.TabIndex = 2;
            this.chkPriceOffset.UseVisualStyleBackColor = false;
            this.chkPriceOffset.CheckedChanged += new EventHandler(this.chkPriceOffset_CheckedChanged);
            // 
            // cmbLimitPriceType
            // 
            this.cmbLimitPriceType.DictionaryNo = 400021;
            this.cmbLimitPriceType.Location = new Point(10, 38);
            this.cmbLimitPriceType.Name = "cmbLimitPriceType";
            this.cmbLimitPriceType.Size = new Size(229, 32);
            this.cmbLimitPriceType.TabIndex = 3;
            this.cmbLimitPriceType.ValueChanged += new EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbLimitPriceType_ValueChanged);
            // 
            // lbPriceOffsetUnit
            // 
            this.lbPriceOffsetUnit.Location = new Point(152, 9);
            this.lbPriceOffsetUnit.Name = "lbPriceOffsetUnit";
            this.lbPriceOffsetUnit.Size = new Size(64, 28);
            this.lbPriceOffsetUnit.TabIndex = 16;
            // 
            // nudPriceOffset
            // 
            this.nudPriceOffset.Enabled = false;
            this.nudPriceOffset.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPriceOffset.LabelUnitWidth = 24;
            this.nudPriceOffset.Location = new Point(10, 5);
            this.nudPriceOffset.MaxAllow = true;
            this.nudPriceOffset.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudPriceOffset.Name = "nudPriceOffset";
            this.nudPriceOffset.Size = new Size(139, 32);
            this.nudPriceOffset.TabIndex = 1;
            this.nudPriceOffset.WatermarkWidth = 0;
            this.nudPriceOffset.ValueChanged += new EventHandler(this.nudPriceOffset_ValueChanged);
            // 
            // rbtlstEntrustTime
            // 
            this.rbtlstEntrustTime.BorderStyle = BorderStyle.None;
            this.rbtlstEntrustTime.ColumnWidth = 85;
            this.rbtlstEntrustTime.Fillet = false;
            this.rbtlstEntrustTime.FlatPadding = new Padding(3, 3, 3, 0);
            this.rbtlstEntrustTime.ForeColor = Color.FromArgb(221, 221, 221);
            this.rbtlstEntrustTime.FormattingEnabled = true;
            this.rbtlstEntrustTime.ItemHeight = 25;
            this.rbtlstEntrustTime.Location = new Point(78, 103);
            this.rbtlstEntrustTime.Name = "rbtlstEntrustTime";
            this.rbtlstEntrustTime.Size = new Size(259, 25);
            this.rbtlstEntrustTime.TabIndex = 7;
            // 
            // lbEntrustTime
            // 
            this.lbEntrustTime.Location = new Point(15, 100);
            this.lbEntrustTime.Name = "lbEntrustTime";
            this.lbEntrustTime.Padding = new Padding(0, 9, 0, 0);
            this.lbEntrustTime.Size = new Size(77, 26);
            this.lbEntrustTime.TabIndex = 12;
            // 
            // nudLimitPrice
            // 
            this.nudLimitPrice.DecimalPlaces = 2;
            this.nudLimitPrice.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLimitPrice.LabelUnitWidth = 24;
            this.nudLimitPrice.LabelWidth = 0;
            this.nudLimitPrice.Location = new Point(245, 38);
            this.nudLimitPrice.MaxAllow = true;
            this.nudLimitPrice.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudLimitPrice.Name = "nudLimitPrice";
            this.nudLimitPrice.Size = new Size(115, 32);
            this.nudLimitPrice.TabIndex = 4;
            this.nudLimitPrice.WatermarkWidth = 0;
            this.nudLimitPrice.ValueChanged += new EventHandler(this.nudLimitPrice_ValueChanged);
            // 
            // pnlMarketPriceType
            // 
            this.pnlMarketPriceType.Controls.Add(this.cmbKC);
            this.pnlMarketPriceType.Controls.Add(this.cmbSH);
            this.pnlMarketPriceType.Controls.Add(this.cmbSZ);
            this.pnlMarketPriceType.Location = new Point(0, 96);
            this.pnlMarketPriceType.Name = "pnlMarketPriceType";
            this.pnlMarketPriceType.Size = new Size(285, 101);
            this.pnlMarketPriceType.TabIndex = 4;
            // 
            // cmbKC
            // 
            this.cmbKC.AllowEmpty = false;
            this.cmbKC.DictionaryNo = 610088;
            this.cmbKC.Location = new Point(10, 70);
            this.cmbKC.Name = "cmbKC";
            this.cmbKC.Size = new Size(264, 32);
            this.cmbKC.TabIndex = 3;
            this.cmbKC.ValueChanged += new EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbKC_ValueChanged);
            // 
            // cmbSH
            // 
            this.cmbSH.AllowEmpty = false;
            this.cmbSH.DictionaryNo = 610088;
            this.cmbSH.Location = new Point(10, 4);
            this.cmbSH.Name = "cmbSH";
            this.cmbSH.Size = new Size(264, 32);
            this.cmbSH.TabIndex = 1;
            this.cmbSH.ValueChanged += new EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbSH_ValueChanged);
            // 
            // cmbSZ
            // 
            this.cmbSZ.AllowEmpty = false;
            this.cmbSZ.DictionaryNo = 610088;
            this.cmbSZ.Location = new Point(10, 37);
            this.cmbSZ.Name = "cmbSZ";
            this.cmbSZ.Size = new Size(264, 32);
            this.cmbSZ.TabIndex = 2;
            this.cmbSZ.ValueChanged += new EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbSZ_ValueChanged);
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.Location = new Point(10, 67);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Size = new Size(264, 32);
            this.cmbPriceType.TabIndex = 3;
            this.cmbPriceType.ValueChanged += new EventHandler(this.cmbPriceType_ValueChanged);
            // 
            // lbEntrustIntervalExSuf2
            // 
            this.lbEntrustIntervalExSuf2.Location = new Point(218, 38);
            this.lbEntrustIntervalExSuf2.Name = "lbEntrustIntervalExSuf2";
            this.lbEntrustIntervalExSuf2.Size = new Size(101, 20);
            this.lbEntrustIntervalExSuf2.TabIndex = 14;
            // 
            // lbEntrustIntervalExPre2
            // 
            this.lbEntrustIntervalExPre2.Location = new Point(76, 38);
            this.lbEntrustIntervalExPre2.Name = "lbEntrustIntervalExPre2";
            this.lbEntrustIntervalExPre2.Size = new Size(39, 19);
            this.lbEntrustIntervalExPre2.TabIndex = 12;
            // 
            // lbEachFinishedPercentSuf1
            // 
            this.lbEachFinishedPercentSuf1.Location = new Point(258, 8);
            this.lbEachFinishedPercentSuf1.Name = "lbEachFinishedPercentSuf1";
            this.lbEachFinishedPercentSuf1.Size = new Size(42, 16);
            this.lbEachFinishedPercentSuf1.TabIndex = 11;
            // 
            // lbEachFinishedPercentPre1
            // 
            this.lbEachFinishedPercentPre1.Location = new Point(76, 8);
            this.lbEachFinishedPercentPre1.Name = "lbEachFinishedPercentPre1";
            this.lbEachFinishedPercentPre1.Size = new Size(105, 18);
            this.lbEachFinishedPercentPre1.TabIndex = 9;
            // 
            // lbTurnSort
            // 
            this.lbTurnSort.Location = new Point(14, -2);
            this.lbTurnSort.Name = "lbTurnSort";
            this.lbTurnSort.Padding = new Padding(0, 9, 0, 0);
            this.lbTurnSort.Size = new Size(77, 26);
            this.lbTurnSort.TabIndex = 8;
            // 
            // pnlTriggerType1
            // 
            this.pnlTriggerType1.AutoSize = true;
            this.pnlTriggerType1.Controls.Add(this.nudTriggerValue1);
            this.pnlTriggerType1.Controls.Add(this.lbTriggerValueSuf1);
            this.pnlTriggerType1.Controls.Add(this.lbTriggerValuePre1);
            this.pnlTriggerType1.Location = new Point(70, 115);
            this.pnlTriggerType1.Name = "pnlTriggerType1";
            this.pnlTriggerType1.Size = new Size(279, 40);
            this.pnlTriggerType1.TabIndex = 5;
            // 
            // nudTriggerValue1
            // 
            this.nudTriggerValue1.DecimalPlaces = 2;
            this.nudTriggerValue1.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTriggerValue1.LabelUnitWidth = 24;
            this.nudTriggerValue1.LabelWidth = 0;
            this.nudTriggerValue1.Location = new Point(57, 5);
            this.nudTriggerValue1.MaxAllow = true;
            this.nudTriggerValue1.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudTriggerValue1.MinAllow = false;
            this.nudTriggerValue1.Name = "nudTriggerValue1";
            this.nudTriggerValue1.Size = new Size(99, 32);
            this.nudTriggerValue1.TabIndex = 3;
            this.nudTriggerValue1.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            this.nudTriggerValue1.WatermarkWidth = 0;
            // 
            // lbTriggerValueSuf1
            // 
            this.lbTriggerValueSuf1.Location = new Point(153, 9);
            this.lbTriggerValueSuf1.Name = "lbTriggerValueSuf1";
            this.lbTriggerValueSuf1.Size = new Size(112, 18);
            this.lbTriggerValueSuf1.TabIndex = 2;
            // 
            // lbTriggerValuePre1
            // 
            this.lbTriggerValuePre1.Location = new Point(3, 9);
            this.lbTriggerValuePre1.Name = "lbTriggerValuePre1";
            this.lbTriggerValuePre1.Size = new Size(68, 18);
            this.lbTriggerValuePre1.TabIndex = 0;
            // 
            // lbTriggerType
            // 
            this.lbTriggerType.Location = new Point(14, 82);
            this.lbTriggerType.Name = "lbTriggerType";
            this.lbTriggerType.Padding = new Padding(0, 9, 0, 0);
            this.lbTriggerType.Size = new Size(77, 26);
            this.lbTriggerType.TabIndex = 7;
            // 
            // lbOrderArbitrage
            // 
            this.lbOrderArbitrage.Location = new Point(14, 56);
            this.lbOrderArbitrage.Name = "lbOrderArbitrage";
            this.lbOrderArbitrage.Padding = new Padding(0, 9, 0, 0);
            this.lbOrderArbitrage.Size = new Size(73, 26);
            this.lbOrderArbitrage.TabIndex = 6;
            // 
            // lkTemplate
            // 
            this.lkTemplate.ActiveLinkColor = Color.FromArgb(32, 114, 202);
            this.lkTemplate.ForeColor = Color.FromArgb(32, 114, 202);
            this.lkTemplate.LinkColor = Color.FromArgb(32, 114, 202);
            this.lkTemplate.Location = new Point(214, 27);
            this.lkTemplate.Name = "lkTemplate";
            this.lkTemplate.Padding = new Padding(9, 6, 0, 0);
            this.lkTemplate.Size = new Size(57, 28);
            this.lkTemplate.TabIndex = 2;
            this.lkTemplate.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lkTemplate_LinkClicked);
            // 
            // sLineStratage
            // 
            this.sLineStratage.BackColorStyle = OUserControl.UserctrlBackColorEnums.Transparent;
            this.sLineStratage.FontSizeType = FontSizeType.Normal;
            this.sLineStratage.IsLineVisible = true;
            this.sLineStratage.LabelInterval = 0;
            this.sLineStratage.LineInterval = 0;
            this.sLineStratage.LineLabelInterval = 0;
            this.sLineStratage.LineSize = new Size(1, 5);
            this.sLineStratage.LineStyle = LineType.Solid;
            this.sLineStratage.Location = new Point(10, 5);
            this.sLineStratage.Margin = new Padding(5, 6, 5, 6);
            this.sLineStratage.MaximumSize = new Size(1300, 23);
            this.sLineStratage.MinimumSize = new Size(100, 23);
            this.sLineStratage.Name = "sLineStratage";
            this.sLineStratage.Size = new Size(264, 23);
            this.sLineStratage.SkinType = SkinType.Default;
            this.sLineStratage.TabIndex = 1;
            this.sLineStratage.TabStop = false;
            // 
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.btnSet);
            this.pnlBtn.Controls.Add(this.btnOrder);
            this.pnlBtn.Controls.Add(this.btnReset);
            this.pnlBtn.Controls.Add(this.btnAddTemplate);
            this.pnlBtn.Dock = DockStyle.Bottom;
            this.pnlBtn.Location = new Point(0, 762);
            this.pnlBtn.Name = "pnlBtn";
            this.pnlBtn.Size = new Size(385, 48);
            this.pnlBtn.TabIndex = 10;
            // 
            // btnSet
            // 
            this.btnSet.ButtonStyle = OButtonStyle.Setting;
            this.btnSet.Location = new Point(16, 12);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new Size(18, 20);
            this.btnSet.TabIndex = 1;
            this.btnSet.TabStop = false;
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // btnOrder
            // 
            this.btnOrder.ButtonStyleEx = FlatButtonStyleEx.Main;
            this.btnOrder.DialogName = null;
            this.btnOrder.Location = new Point(304, 9);
            this.btnOrder.MenuName2 = null;
            this.btnOrder.MenuName3 = null;
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new Size(76, 30);
            this.btnOrder.TabIndex = 4;
            this.btnOrder.Click += new EventHandler(this.btnOrder_Click);
            // 
            // btnReset
            // 
            this.btnReset.ButtonStyleEx = FlatButtonStyleEx.Normal;
            this.btnReset.DialogName = null;
            this.btnReset.Location = new Point(222, 9);
            this.btnReset.MenuName2 = null;
            this.btnReset.MenuName3 = null;
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(76, 30);
            this.btnReset.TabIndex = 3;
            this.btnReset.TabStop = false;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // btnAddTemplate
            // 
            this.btnAddTemplate.ButtonStyleEx = FlatButtonStyleEx.Normal;
            this.btnAddTemplate.DialogName = null;
            this.btnAddTemplate.Location = new Point(89, 9);
            this.btnAddTemplate.MenuName2 = null;
            this.btnAddTemplate.MenuName3 = null;
            this.btnAddTemplate.Name = "btnAddTemplate";
            this.btnAddTemplate.Size = new Size(128, 30);
            this.btnAddTemplate.TabIndex = 2;
            this.btnAddTemplate.Click += new EventHandler(this.btnAddTemplate_Click);
            // 
            // BatchConvertOrderPanel
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.oPanel2);
            this.Controls.Add(this.pnlBtn);
            this.Controls.Add(this.oPanel1);
            this.IsCycleTab = true;
            this.Name = "BatchConvertOrderPanel";
            this.Size = new Size(385, 810);
            this.SizeChanged += new EventHandler(this.BatchConvertOrderPanel_SizeChanged);
            this.oPanel1.ResumeLayout(false);
            this.oPanel2.ResumeLayout(false);
            this.oPanel2.PerformLayout();
            this.pnlTriggerType.ResumeLayout(false);
            this.pnlTriggerType.PerformLayout();
            this.pnlTriggerType2.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlPrice.ResumeLayout(false);
            this.pnlMarketPriceType.ResumeLayout(false);
            this.pnlTriggerType1.ResumeLayout(false);
            this.pnlBtn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
