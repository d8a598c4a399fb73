namespace BRITEREX.Menu.Trade.BatchConvert {
    partial class StratageParamBatchConvertView {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent() {
            this.oPanel2 = new BRITEREX.BaseControlWF.OPanel();
            this.cmbStratageTemplate = new BRITEREX.BaseControlWF.OLabelComboBox();
            this.pnlTriggerType = new BRITEREX.BaseControlWF.OPanel();
            this.rbTriggerTypeRatio = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbTriggerTypeAmount = new BRITEREX.BaseControlWF.ORadioButton();
            this.pnlTriggerType2 = new BRITEREX.BaseControlWF.OPanel();
            this.nudSecondFlagTriggerPercent = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.nudTriggerValue2 = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.lbTriggerValueSuf3 = new BRITEREX.BaseControlWF.OLabel();
            this.lbTriggerValuePre3 = new BRITEREX.BaseControlWF.OLabel();
            this.lbTriggerValueSuf2 = new BRITEREX.BaseControlWF.OLabel();
            this.lbTriggerValuePre2 = new BRITEREX.BaseControlWF.OLabel();
            this.rblstOrderArbitrage = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.pnlBottom = new BRITEREX.BaseControlWF.OPanel();
            this.nudEntrustIntervalEx = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.nudEachFinishedPercent = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.pnlPrice = new BRITEREX.BaseControlWF.OPanel();
            this.nudCancelIntervals = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.rbtlstEntrustTime = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.lbEntrustTime = new BRITEREX.BaseControlWF.OLabel();
            this.chkCancelIntervals = new BRITEREX.BaseControlWF.OCheckBox();
            this.chkPriceOffset = new BRITEREX.BaseControlWF.OCheckBox();
            this.cmbLimitPriceType = new BRITEREX.BizControlWF.ComboDictionary();
            this.lbPriceOffsetUnit = new BRITEREX.BaseControlWF.OLabel();
            this.nudPriceOffset = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.nudLimitPrice = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.pnlMarketPriceType = new BRITEREX.BaseControlWF.OPanel();
            this.cmbKC = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbSH = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbSZ = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbPriceType = new BRITEREX.BaseControlWF.OLabelComboBox();
            this.lbEntrustIntervalExSuf2 = new BRITEREX.BaseControlWF.OLabel();
            this.lbEntrustIntervalExPre2 = new BRITEREX.BaseControlWF.OLabel();
            this.lbEachFinishedPercentSuf1 = new BRITEREX.BaseControlWF.OLabel();
            this.lbEachFinishedPercentPre1 = new BRITEREX.BaseControlWF.OLabel();
            this.lbTurnSort = new BRITEREX.BaseControlWF.OLabel();
            this.pnlTriggerType1 = new BRITEREX.BaseControlWF.OPanel();
            this.nudTriggerValue1 = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.lbTriggerValueSuf1 = new BRITEREX.BaseControlWF.OLabel();
            this.lbTriggerValuePre1 = new BRITEREX.BaseControlWF.OLabel();
            this.lbTriggerType = new BRITEREX.BaseControlWF.OLabel();
            this.lbOrderArbitrage = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel2.SuspendLayout();
            this.pnlTriggerType.SuspendLayout();
            this.pnlTriggerType2.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlPrice.SuspendLayout();
            this.pnlMarketPriceType.SuspendLayout();
            this.pnlTriggerType1.SuspendLayout();
            this.SuspendLayout();
            // 
            // oPanel2
            // 
            this.oPanel2.Controls.Add(this.cmbStratageTemplate);
            this.oPanel2.Controls.Add(this.pnlTriggerType);
            this.oPanel2.Controls.Add(this.pnlTriggerType2);
            this.oPanel2.Controls.Add(this.rblstOrderArbitrage);
            this.oPanel2.Controls.Add(this.pnlBottom);
            this.oPanel2.Controls.Add(this.pnlTriggerType1);
            this.oPanel2.Controls.Add(this.lbTriggerType);
            this.oPanel2.Controls.Add(this.lbOrderArbitrage);
            this.oPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oPanel2.Location = new System.Drawing.Point(0, 0);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Size = new System.Drawing.Size(370, 511);
            this.oPanel2.TabIndex = 3;
            // 
            // cmbStratageTemplate
            // 
            this.cmbStratageTemplate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbStratageTemplate.LabelText = "策略模板";
            this.cmbStratageTemplate.Location = new System.Drawing.Point(10, 7);
            this.cmbStratageTemplate.Name = "cmbStratageTemplate";
            this.cmbStratageTemplate.Size = new System.Drawing.Size(210, 32);
            this.cmbStratageTemplate.TabIndex = 1;
            this.cmbStratageTemplate.ValueChanged += new System.EventHandler(this.cmbStratageTemplate_ValueChanged);
            // 
            // pnlTriggerType
            // 
            this.pnlTriggerType.Controls.Add(this.rbTriggerTypeRatio);
            this.pnlTriggerType.Controls.Add(this.rbTriggerTypeAmount);
            this.pnlTriggerType.Location = new System.Drawing.Point(80, 66);
            this.pnlTriggerType.Name = "pnlTriggerType";
            this.pnlTriggerType.Size = new System.Drawing.Size(238, 25);
            this.pnlTriggerType.TabIndex = 3;
            // 
            // rbTriggerTypeRatio
            // 
            this.rbTriggerTypeRatio.BackColor = System.Drawing.Color.Transparent;
            this.rbTriggerTypeRatio.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbTriggerTypeRatio.Location = new System.Drawing.Point(87, 3);
            this.rbTriggerTypeRatio.Name = "rbTriggerTypeRatio";
            this.rbTriggerTypeRatio.Size = new System.Drawing.Size(107, 21);
            this.rbTriggerTypeRatio.TabIndex = 2;
            this.rbTriggerTypeRatio.TabStop = true;
            this.rbTriggerTypeRatio.Text = "按比例";
            this.rbTriggerTypeRatio.UseVisualStyleBackColor = false;
            this.rbTriggerTypeRatio.CheckedChanged += new System.EventHandler(this.rbTriggerTypeRatio_CheckedChanged);
            // 
            // rbTriggerTypeAmount
            // 
            this.rbTriggerTypeAmount.BackColor = System.Drawing.Color.Transparent;
            this.rbTriggerTypeAmount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbTriggerTypeAmount.Location = new System.Drawing.Point(2, 3);
            this.rbTriggerTypeAmount.Name = "rbTriggerTypeAmount";
            this.rbTriggerTypeAmount.Size = new System.Drawing.Size(90, 21);
            this.rbTriggerTypeAmount.TabIndex = 1;
            this.rbTriggerTypeAmount.TabStop = true;
            this.rbTriggerTypeAmount.Text = "按金额";
            this.rbTriggerTypeAmount.UseVisualStyleBackColor = false;
            this.rbTriggerTypeAmount.CheckedChanged += new System.EventHandler(this.rbTriggerTypeAmount_CheckedChanged);
            // 
            // pnlTriggerType2
            // 
            this.pnlTriggerType2.Controls.Add(this.nudSecondFlagTriggerPercent);
            this.pnlTriggerType2.Controls.Add(this.nudTriggerValue2);
            this.pnlTriggerType2.Controls.Add(this.lbTriggerValueSuf3);
            this.pnlTriggerType2.Controls.Add(this.lbTriggerValuePre3);
            this.pnlTriggerType2.Controls.Add(this.lbTriggerValueSuf2);
            this.pnlTriggerType2.Controls.Add(this.lbTriggerValuePre2);
            this.pnlTriggerType2.Location = new System.Drawing.Point(70, 95);
            this.pnlTriggerType2.Name = "pnlTriggerType2";
            this.pnlTriggerType2.Size = new System.Drawing.Size(292, 73);
            this.pnlTriggerType2.TabIndex = 4;
            // 
            // nudSecondFlagTriggerPercent
            // 
            this.nudSecondFlagTriggerPercent.DecimalPlaces = 2;
            this.nudSecondFlagTriggerPercent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nudSecondFlagTriggerPercent.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSecondFlagTriggerPercent.LabelText = "";
            this.nudSecondFlagTriggerPercent.LabelWidth = 0;
            this.nudSecondFlagTriggerPercent.Location = new System.Drawing.Point(101, 38);
            this.nudSecondFlagTriggerPercent.MaxAllow = true;
            this.nudSecondFlagTriggerPercent.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudSecondFlagTriggerPercent.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSecondFlagTriggerPercent.Name = "nudSecondFlagTriggerPercent";
            this.nudSecondFlagTriggerPercent.Size = new System.Drawing.Size(80, 30);
            this.nudSecondFlagTriggerPercent.TabIndex = 2;
            this.nudSecondFlagTriggerPercent.Value = new decimal(new int[] { 10000, 0, 0, 131072 });
            this.nudSecondFlagTriggerPercent.WatermarkWidth = 0;
            // 
            // nudTriggerValue2
            // 
            this.nudTriggerValue2.DecimalPlaces = 2;
            this.nudTriggerValue2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nudTriggerValue2.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTriggerValue2.LabelText = "";
            this.nudTriggerValue2.LabelWidth = 0;
            this.nudTriggerValue2.Location = new System.Drawing.Point(48, 4);
            this.nudTriggerValue2.MaxAllow = true;
            this.nudTriggerValue2.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudTriggerValue2.MinAllow = false;
            this.nudTriggerValue2.Name = "nudTriggerValue2";
            this.nudTriggerValue2.Size = new System.Drawing.Size(91, 30);
            this.nudTriggerValue2.TabIndex = 1;
            this.nudTriggerValue2.Value = new decimal(new int[] { 100, 0, 0, 131072 });
            this.nudTriggerValue2.WatermarkWidth = 0;
            // 
            // lbTriggerValueSuf3
            // 
            this.lbTriggerValueSuf3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbTriggerValueSuf3.Location = new System.Drawing.Point(181, 42);
            this.lbTriggerValueSuf3.Name = "lbTriggerValueSuf3";
            this.lbTriggerValueSuf3.Size = new System.Drawing.Size(109, 20);
            this.lbTriggerValueSuf3.TabIndex = 6;
            this.lbTriggerValueSuf3.Text = "%时触发第二笔";
            // 
            // lbTriggerValuePre3
            // 
            this.lbTriggerValuePre3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbTriggerValuePre3.Location = new System.Drawing.Point(6, 42);
            this.lbTriggerValuePre3.Name = "lbTriggerValuePre3";
            this.lbTriggerValuePre3.Size = new System.Drawing.Size(121, 20);
            this.lbTriggerValuePre3.TabIndex = 4;
            this.lbTriggerValuePre3.Text = "第一笔成交达到";
            // 
            // lbTriggerValueSuf2
            // 
            this.lbTriggerValueSuf2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbTriggerValueSuf2.Location = new System.Drawing.Point(142, 9);
            this.lbTriggerValueSuf2.Name = "lbTriggerValueSuf2";
            this.lbTriggerValueSuf2.Size = new System.Drawing.Size(153, 21);
            this.lbTriggerValueSuf2.TabIndex = 3;
            this.lbTriggerValueSuf2.Text = "元时卖出";
            // 
            // lbTriggerValuePre2
            // 
            this.lbTriggerValuePre2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbTriggerValuePre2.Location = new System.Drawing.Point(6, 9);
            this.lbTriggerValuePre2.Name = "lbTriggerValuePre2";
            this.lbTriggerValuePre2.Size = new System.Drawing.Size(56, 26);
            this.lbTriggerValuePre2.TabIndex = 0;
            this.lbTriggerValuePre2.Text = "   买入成交额";
            // 
            // rblstOrderArbitrage
            // 
            this.rblstOrderArbitrage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rblstOrderArbitrage.ColumnWidth = 85;
            this.rblstOrderArbitrage.Fillet = false;
            this.rblstOrderArbitrage.FlatPadding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.rblstOrderArbitrage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rblstOrderArbitrage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.rblstOrderArbitrage.FormattingEnabled = true;
            this.rblstOrderArbitrage.ItemHeight = 25;
            this.rblstOrderArbitrage.Items.AddRange(new object[] {
            "买卖套利",
            "先买后卖套利",
            "先卖后买套利"});
            this.rblstOrderArbitrage.Location = new System.Drawing.Point(78, 37);
            this.rblstOrderArbitrage.Name = "rblstOrderArbitrage";
            this.rblstOrderArbitrage.Size = new System.Drawing.Size(271, 25);
            this.rblstOrderArbitrage.TabIndex = 2;
            this.rblstOrderArbitrage.SelectedValueChanged += new System.EventHandler(this.rblstOrderArbitrage_SelectedValueChanged);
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
            this.pnlBottom.Location = new System.Drawing.Point(0, 168);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(362, 338);
            this.pnlBottom.TabIndex = 5;
            // 
            // nudEntrustIntervalEx
            // 
            this.nudEntrustIntervalEx.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nudEntrustIntervalEx.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEntrustIntervalEx.LabelText = "";
            this.nudEntrustIntervalEx.LabelWidth = 0;
            this.nudEntrustIntervalEx.Location = new System.Drawing.Point(106, 34);
            this.nudEntrustIntervalEx.MaxAllow = true;
            this.nudEntrustIntervalEx.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudEntrustIntervalEx.Name = "nudEntrustIntervalEx";
            this.nudEntrustIntervalEx.Size = new System.Drawing.Size(110, 30);
            this.nudEntrustIntervalEx.TabIndex = 2;
            this.nudEntrustIntervalEx.WatermarkWidth = 0;
            // 
            // nudEachFinishedPercent
            // 
            this.nudEachFinishedPercent.DecimalPlaces = 2;
            this.nudEachFinishedPercent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nudEachFinishedPercent.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEachFinishedPercent.LabelText = "";
            this.nudEachFinishedPercent.LabelWidth = 0;
            this.nudEachFinishedPercent.Location = new System.Drawing.Point(176, 4);
            this.nudEachFinishedPercent.MaxAllow = true;
            this.nudEachFinishedPercent.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudEachFinishedPercent.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEachFinishedPercent.Name = "nudEachFinishedPercent";
            this.nudEachFinishedPercent.Size = new System.Drawing.Size(75, 30);
            this.nudEachFinishedPercent.TabIndex = 1;
            this.nudEachFinishedPercent.Value = new decimal(new int[] { 10000, 0, 0, 131072 });
            this.nudEachFinishedPercent.WatermarkWidth = 0;
            // 
            // pnlPrice
            // 
            this.pnlPrice.Controls.Add(this.rbtlstEntrustTime);
            this.pnlPrice.Controls.Add(this.nudCancelIntervals);
            this.pnlPrice.Controls.Add(this.lbEntrustTime);
            this.pnlPrice.Controls.Add(this.chkCancelIntervals);
            this.pnlPrice.Controls.Add(this.chkPriceOffset);
            this.pnlPrice.Controls.Add(this.cmbLimitPriceType);
            this.pnlPrice.Controls.Add(this.lbPriceOffsetUnit);
            this.pnlPrice.Controls.Add(this.nudPriceOffset);
            this.pnlPrice.Controls.Add(this.nudLimitPrice);
            this.pnlPrice.Location = new System.Drawing.Point(0, 197);
            this.pnlPrice.Name = "pnlPrice";
            this.pnlPrice.Size = new System.Drawing.Size(362, 138);
            this.pnlPrice.TabIndex = 5;
            // 
            // nudCancelIntervals
            // 
            this.nudCancelIntervals.DataRangeType = HSUCF.Controls.NumericRangeType.Integer;
            this.nudCancelIntervals.Enabled = false;
            this.nudCancelIntervals.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudCancelIntervals.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCancelIntervals.LabelText = "撤单间隔";
            this.nudCancelIntervals.LabelUnitWidth = 24;
            this.nudCancelIntervals.Location = new System.Drawing.Point(10, 71);
            this.nudCancelIntervals.MaxAllow = true;
            this.nudCancelIntervals.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.nudCancelIntervals.Name = "nudCancelIntervals";
            this.nudCancelIntervals.NumericUpDownUnit = "秒";
            this.nudCancelIntervals.Size = new System.Drawing.Size(198, 32);
            this.nudCancelIntervals.TabIndex = 5;
            this.nudCancelIntervals.WatermarkWidth = 0;
            // 
            // rbtlstEntrustTime
            // 
            this.rbtlstEntrustTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rbtlstEntrustTime.ColumnWidth = 85;
            this.rbtlstEntrustTime.Fillet = false;
            this.rbtlstEntrustTime.FlatPadding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.rbtlstEntrustTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtlstEntrustTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.rbtlstEntrustTime.FormattingEnabled = true;
            this.rbtlstEntrustTime.ItemHeight = 25;
            this.rbtlstEntrustTime.Items.AddRange(new object[] {
            "收市一次性剩余成交额",
            "第二成交额"});
            this.rbtlstEntrustTime.Location = new System.Drawing.Point(78, 103);
            this.rbtlstEntrustTime.Name = "rbtlstEntrustTime";
            this.rbtlstEntrustTime.Size = new System.Drawing.Size(259, 25);
            this.rbtlstEntrustTime.TabIndex = 17;
            this.rbtlstEntrustTime.Visible = false;
            // 
            // lbEntrustTime
            // 
            this.lbEntrustTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbEntrustTime.Location = new System.Drawing.Point(15, 100);
            this.lbEntrustTime.Name = "lbEntrustTime";
            this.lbEntrustTime.Padding = new System.Windows.Forms.Padding(0, 9, 0, 0);
            this.lbEntrustTime.Size = new System.Drawing.Size(77, 26);
            this.lbEntrustTime.TabIndex = 18;
            this.lbEntrustTime.Text = "委托时机";
            this.lbEntrustTime.Visible = false;
            // 
            // chkCancelIntervals
            // 
            this.chkCancelIntervals.AutoSize = false;
            this.chkCancelIntervals.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Normal;
            this.chkCancelIntervals.Location = new System.Drawing.Point(215, 75);
            this.chkCancelIntervals.MinimumSize = new System.Drawing.Size(16, 18);
            this.chkCancelIntervals.Name = "chkCancelIntervals";
            this.chkCancelIntervals.Size = new System.Drawing.Size(57, 21);
            this.chkCancelIntervals.TabIndex = 6;
            this.chkCancelIntervals.Text = "启用";
            this.chkCancelIntervals.UseVisualStyleBackColor = false;
            this.chkCancelIntervals.CheckedChanged += new System.EventHandler(this.chkCancelIntervals_CheckedChanged);
            // 
            // chkPriceOffset
            // 
            this.chkPriceOffset.AutoSize = false;
            this.chkPriceOffset.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Normal;
            this.chkPriceOffset.Location = new System.Drawing.Point(217, 9);
            this.chkPriceOffset.MinimumSize = new System.Drawing.Size(16, 18);
            this.chkPriceOffset.Name = "chkPriceOffset";
            this.chkPriceOffset.Size = new System.Drawing.Size(57, 21);
            this.chkPriceOffset.TabIndex = 2;
            this.chkPriceOffset.Text = "启用";
            this.chkPriceOffset.UseVisualStyleBackColor = false;
            this.chkPriceOffset.CheckedChanged += new System.EventHandler(this.chkPriceOffset_CheckedChanged);
            // 
            // cmbLimitPriceType
            // 
            this.cmbLimitPriceType.DictionaryNo = 400021;
            this.cmbLimitPriceType.Excludes = "";
            this.cmbLimitPriceType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbLimitPriceType.LabelText = "限价类型";
            this.cmbLimitPriceType.Location = new System.Drawing.Point(10, 38);
            this.cmbLimitPriceType.Name = "cmbLimitPriceType";
            this.cmbLimitPriceType.Size = new System.Drawing.Size(264, 32);
            this.cmbLimitPriceType.TabIndex = 3;
            this.cmbLimitPriceType.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbLimitPriceType_ValueChanged);
            // 
            // lbPriceOffsetUnit
            // 
            this.lbPriceOffsetUnit.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbPriceOffsetUnit.Location = new System.Drawing.Point(152, 9);
            this.lbPriceOffsetUnit.Name = "lbPriceOffsetUnit";
            this.lbPriceOffsetUnit.Size = new System.Drawing.Size(64, 15);
            this.lbPriceOffsetUnit.TabIndex = 16;
            this.lbPriceOffsetUnit.Text = "个价位";
            // 
            // nudPriceOffset
            // 
            this.nudPriceOffset.Enabled = false;
            this.nudPriceOffset.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudPriceOffset.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPriceOffset.LabelText = "价格偏移";
            this.nudPriceOffset.LabelUnitWidth = 24;
            this.nudPriceOffset.Location = new System.Drawing.Point(10, 5);
            this.nudPriceOffset.MaxAllow = true;
            this.nudPriceOffset.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudPriceOffset.Name = "nudPriceOffset";
            this.nudPriceOffset.Size = new System.Drawing.Size(139, 32);
            this.nudPriceOffset.TabIndex = 1;
            this.nudPriceOffset.WatermarkWidth = 0;
            this.nudPriceOffset.ValueChanged += new System.EventHandler(this.nudPriceOffset_ValueChanged);
            // 
            // nudLimitPrice
            // 
            this.nudLimitPrice.DecimalPlaces = 2;
            this.nudLimitPrice.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudLimitPrice.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLimitPrice.LabelText = "";
            this.nudLimitPrice.LabelUnitWidth = 24;
            this.nudLimitPrice.LabelWidth = 0;
            this.nudLimitPrice.Location = new System.Drawing.Point(278, 38);
            this.nudLimitPrice.MaxAllow = true;
            this.nudLimitPrice.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudLimitPrice.Name = "nudLimitPrice";
            this.nudLimitPrice.NumericUpDownUnit = "%";
            this.nudLimitPrice.Size = new System.Drawing.Size(82, 32);
            this.nudLimitPrice.TabIndex = 4;
            this.nudLimitPrice.WatermarkWidth = 0;
            this.nudLimitPrice.ValueChanged += new System.EventHandler(this.nudLimitPrice_ValueChanged);
            // 
            // pnlMarketPriceType
            // 
            this.pnlMarketPriceType.Controls.Add(this.cmbKC);
            this.pnlMarketPriceType.Controls.Add(this.cmbSH);
            this.pnlMarketPriceType.Controls.Add(this.cmbSZ);
            this.pnlMarketPriceType.Location = new System.Drawing.Point(0, 96);
            this.pnlMarketPriceType.Name = "pnlMarketPriceType";
            this.pnlMarketPriceType.Size = new System.Drawing.Size(285, 101);
            this.pnlMarketPriceType.TabIndex = 4;
            // 
            // cmbKC
            // 
            this.cmbKC.AllowEmpty = false;
            this.cmbKC.DictionaryNo = 610088;
            this.cmbKC.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbKC.Includes = "A,b,C,D";
            this.cmbKC.LabelText = "科创板交易类型";
            this.cmbKC.Location = new System.Drawing.Point(10, 70);
            this.cmbKC.Name = "cmbKC";
            this.cmbKC.Size = new System.Drawing.Size(264, 32);
            this.cmbKC.TabIndex = 3;
            this.cmbKC.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbKC_ValueChanged);
            // 
            // cmbSH
            // 
            this.cmbSH.AllowEmpty = false;
            this.cmbSH.DictionaryNo = 610088;
            this.cmbSH.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbSH.Includes = "b,C";
            this.cmbSH.LabelText = "上海交易类型";
            this.cmbSH.Location = new System.Drawing.Point(10, 4);
            this.cmbSH.Name = "cmbSH";
            this.cmbSH.Size = new System.Drawing.Size(264, 32);
            this.cmbSH.TabIndex = 1;
            this.cmbSH.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbSH_ValueChanged);
            // 
            // cmbSZ
            // 
            this.cmbSZ.AllowEmpty = false;
            this.cmbSZ.DictionaryNo = 610088;
            this.cmbSZ.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbSZ.Includes = "A,C,D,E,F";
            this.cmbSZ.LabelText = "深圳交易类型";
            this.cmbSZ.Location = new System.Drawing.Point(10, 37);
            this.cmbSZ.Name = "cmbSZ";
            this.cmbSZ.Size = new System.Drawing.Size(264, 32);
            this.cmbSZ.TabIndex = 2;
            this.cmbSZ.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbSZ_ValueChanged);
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbPriceType.LabelText = "委托方式";
            this.cmbPriceType.Location = new System.Drawing.Point(10, 67);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Size = new System.Drawing.Size(264, 32);
            this.cmbPriceType.TabIndex = 3;
            this.cmbPriceType.ValueChanged += new System.EventHandler(this.cmbPriceType_ValueChanged);
            // 
            // lbEntrustIntervalExSuf2
            // 
            this.lbEntrustIntervalExSuf2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbEntrustIntervalExSuf2.Location = new System.Drawing.Point(219, 39);
            this.lbEntrustIntervalExSuf2.Name = "lbEntrustIntervalExSuf2";
            this.lbEntrustIntervalExSuf2.Size = new System.Drawing.Size(101, 20);
            this.lbEntrustIntervalExSuf2.TabIndex = 14;
            this.lbEntrustIntervalExSuf2.Text = "秒后再委托";
            // 
            // lbEntrustIntervalExPre2
            // 
            this.lbEntrustIntervalExPre2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbEntrustIntervalExPre2.Location = new System.Drawing.Point(74, 39);
            this.lbEntrustIntervalExPre2.Name = "lbEntrustIntervalExPre2";
            this.lbEntrustIntervalExPre2.Size = new System.Drawing.Size(39, 26);
            this.lbEntrustIntervalExPre2.TabIndex = 12;
            this.lbEntrustIntervalExPre2.Text = "间隔";
            // 
            // lbEachFinishedPercentSuf1
            // 
            this.lbEachFinishedPercentSuf1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbEachFinishedPercentSuf1.Location = new System.Drawing.Point(255, 9);
            this.lbEachFinishedPercentSuf1.Name = "lbEachFinishedPercentSuf1";
            this.lbEachFinishedPercentSuf1.Size = new System.Drawing.Size(42, 16);
            this.lbEachFinishedPercentSuf1.TabIndex = 11;
            this.lbEachFinishedPercentSuf1.Text = "%";
            // 
            // lbEachFinishedPercentPre1
            // 
            this.lbEachFinishedPercentPre1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbEachFinishedPercentPre1.Location = new System.Drawing.Point(74, 9);
            this.lbEachFinishedPercentPre1.Name = "lbEachFinishedPercentPre1";
            this.lbEachFinishedPercentPre1.Size = new System.Drawing.Size(105, 18);
            this.lbEachFinishedPercentPre1.TabIndex = 9;
            this.lbEachFinishedPercentPre1.Text = "每笔完成比例达";
            // 
            // lbTurnSort
            // 
            this.lbTurnSort.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbTurnSort.Location = new System.Drawing.Point(14, 2);
            this.lbTurnSort.Name = "lbTurnSort";
            this.lbTurnSort.Padding = new System.Windows.Forms.Padding(0, 9, 0, 0);
            this.lbTurnSort.Size = new System.Drawing.Size(77, 26);
            this.lbTurnSort.TabIndex = 8;
            this.lbTurnSort.Text = "轮转顺序";
            // 
            // pnlTriggerType1
            // 
            this.pnlTriggerType1.AutoSize = true;
            this.pnlTriggerType1.Controls.Add(this.nudTriggerValue1);
            this.pnlTriggerType1.Controls.Add(this.lbTriggerValueSuf1);
            this.pnlTriggerType1.Controls.Add(this.lbTriggerValuePre1);
            this.pnlTriggerType1.Location = new System.Drawing.Point(70, 95);
            this.pnlTriggerType1.Name = "pnlTriggerType1";
            this.pnlTriggerType1.Size = new System.Drawing.Size(279, 38);
            this.pnlTriggerType1.TabIndex = 4;
            // 
            // nudTriggerValue1
            // 
            this.nudTriggerValue1.DecimalPlaces = 2;
            this.nudTriggerValue1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudTriggerValue1.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTriggerValue1.LabelText = "";
            this.nudTriggerValue1.LabelUnitWidth = 24;
            this.nudTriggerValue1.LabelWidth = 0;
            this.nudTriggerValue1.Location = new System.Drawing.Point(52, 3);
            this.nudTriggerValue1.MaxAllow = true;
            this.nudTriggerValue1.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudTriggerValue1.MinAllow = false;
            this.nudTriggerValue1.Name = "nudTriggerValue1";
            this.nudTriggerValue1.Size = new System.Drawing.Size(99, 32);
            this.nudTriggerValue1.TabIndex = 4;
            this.nudTriggerValue1.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            this.nudTriggerValue1.WatermarkWidth = 0;
            // 
            // lbTriggerValueSuf1
            // 
            this.lbTriggerValueSuf1.Location = new System.Drawing.Point(152, 9);
            this.lbTriggerValueSuf1.Name = "lbTriggerValueSuf1";
            this.lbTriggerValueSuf1.Size = new System.Drawing.Size(112, 18);
            this.lbTriggerValueSuf1.TabIndex = 2;
            this.lbTriggerValueSuf1.Text = "   元";
            // 
            // lbTriggerValuePre1
            // 
            this.lbTriggerValuePre1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbTriggerValuePre1.Location = new System.Drawing.Point(3, 9);
            this.lbTriggerValuePre1.Name = "lbTriggerValuePre1";
            this.lbTriggerValuePre1.Size = new System.Drawing.Size(68, 18);
            this.lbTriggerValuePre1.TabIndex = 0;
            this.lbTriggerValuePre1.Text = "买卖套利";
            // 
            // lbTriggerType
            // 
            this.lbTriggerType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbTriggerType.Location = new System.Drawing.Point(14, 62);
            this.lbTriggerType.Name = "lbTriggerType";
            this.lbTriggerType.Padding = new System.Windows.Forms.Padding(0, 9, 0, 0);
            this.lbTriggerType.Size = new System.Drawing.Size(77, 26);
            this.lbTriggerType.TabIndex = 7;
            this.lbTriggerType.Text = "触发类型";
            // 
            // lbOrderArbitrage
            // 
            this.lbOrderArbitrage.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbOrderArbitrage.Location = new System.Drawing.Point(14, 36);
            this.lbOrderArbitrage.Name = "lbOrderArbitrage";
            this.lbOrderArbitrage.Padding = new System.Windows.Forms.Padding(0, 9, 0, 0);
            this.lbOrderArbitrage.Size = new System.Drawing.Size(73, 26);
            this.lbOrderArbitrage.TabIndex = 6;
            this.lbOrderArbitrage.Text = "套利方式";
            // 
            // StratageParamBatchConvertView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oPanel2);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "StratageParamBatchConvertView";
            this.Size = new System.Drawing.Size(370, 511);
            this.oPanel2.ResumeLayout(false);
            this.oPanel2.PerformLayout();
            this.pnlTriggerType.ResumeLayout(false);
            this.pnlTriggerType.PerformLayout();
            this.pnlTriggerType2.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlPrice.ResumeLayout(false);
            this.pnlMarketPriceType.ResumeLayout(false);
            this.pnlTriggerType1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BRITEREX.BaseControlWF.OPanel oPanel2;
        private BRITEREX.BaseControlWF.OPanel pnlTriggerType2;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudSecondFlagTriggerPercent;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudTriggerValue2;
        private BRITEREX.BaseControlWF.OLabel lbTriggerValueSuf3;
        private BRITEREX.BaseControlWF.OLabel lbTriggerValuePre3;
        private BRITEREX.BaseControlWF.OLabel lbTriggerValueSuf2;
        private BRITEREX.BaseControlWF.OLabel lbTriggerValuePre2;
        private BRITEREX.BaseControlWF.ORadioButtonList rblstOrderArbitrage;
        private BRITEREX.BaseControlWF.OPanel pnlBottom;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudEntrustIntervalEx;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudEachFinishedPercent;
        private BRITEREX.BaseControlWF.OPanel pnlPrice;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudCancelIntervals;
        private BRITEREX.BaseControlWF.OCheckBox chkCancelIntervals;
        private BRITEREX.BaseControlWF.OCheckBox chkPriceOffset;
        private BRITEREX.BizControlWF.ComboDictionary cmbLimitPriceType;
        private BRITEREX.BaseControlWF.OLabel lbPriceOffsetUnit;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudPriceOffset;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudLimitPrice;
        private BRITEREX.BaseControlWF.OPanel pnlMarketPriceType;
        private BRITEREX.BizControlWF.ComboDictionary cmbKC;
        private BRITEREX.BizControlWF.ComboDictionary cmbSH;
        private BRITEREX.BizControlWF.ComboDictionary cmbSZ;
        private BRITEREX.BaseControlWF.OLabelComboBox cmbPriceType;
        private BRITEREX.BaseControlWF.OLabel lbEntrustIntervalExSuf2;
        private BRITEREX.BaseControlWF.OLabel lbEntrustIntervalExPre2;
        private BRITEREX.BaseControlWF.OLabel lbEachFinishedPercentSuf1;
        private BRITEREX.BaseControlWF.OLabel lbEachFinishedPercentPre1;
        private BRITEREX.BaseControlWF.OLabel lbTurnSort;
        private BRITEREX.BaseControlWF.OPanel pnlTriggerType1;
        private BRITEREX.BaseControlWF.OLabel lbTriggerValueSuf1;
        private BRITEREX.BaseControlWF.OLabel lbTriggerValuePre1;
        private BRITEREX.BaseControlWF.OLabel lbTriggerType;
        private BRITEREX.BaseControlWF.OLabel lbOrderArbitrage;
        private BRITEREX.BaseControlWF.OLabelComboBox cmbStratageTemplate;
        private BRITEREX.BaseControlWF.OPanel pnlTriggerType;
        private BRITEREX.BaseControlWF.ORadioButton rbTriggerTypeRatio;
        private BRITEREX.BaseControlWF.ORadioButton rbTriggerTypeAmount;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudTriggerValue1;
        private BRITEREX.BaseControlWF.ORadioButtonList rbtlstEntrustTime;
        private BRITEREX.BaseControlWF.OLabel lbEntrustTime;
    }
}
