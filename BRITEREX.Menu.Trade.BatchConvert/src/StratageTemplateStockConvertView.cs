/*
 * A WinForms control that shows and edits one stock-convert strategy template. SetValue copies an
 * entity into the controls, multiplying fractional fields by 100 so they appear as percentages;
 * given null, it loads defaults and disables Save and Reset. The change handlers switch labels,
 * visibility, layout and enabled state, and several of them zero or reset the values they govern.
 * Save finds the stored template with the same id and name in StratageTemplateRecord.Instance,
 * writes the controls back into it (dividing the same fields by 100), and persists the record.
 * Presenter failures are posted to the UI thread before they are shown.
 */
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.Trading;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using BRITEREX.Service;
using BRITEREX.Service.EQ;
using HSUCF.Controls;
namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Serves both as the template editor reached through IStratageTemplateView and as the view
    /// given to the stock-convert presenter.
    /// </summary>
    public class StratageTemplateStockConvertView : OUserControl, IStratageTemplateView, IStockConvertOrderView
    {
        public StratageTemplateStockConvertView()
        {
            InitializeComponent();
            // In the designer, only the layout is built: no presenter is created and no dictionary
            // data is loaded.
            if (FormHelper.IsDesignMode()) return;
            Init();
        }

        /// <summary>
        /// The entity last passed to SetValue; null means nothing is selected. Reset replays it,
        /// and Save uses only its StratageId and StratageName to find the stored entry it edits.
        /// </summary>
        public StratageTemplateEntity _selectedEntity;
        private IStockConvertPresenter _pres;

        private void Init()
        {
            // The presenter gets this view for FailHandle callbacks and supplies the price-type
            // model bound below.
            _pres = new StockConvertOrderViewPresenter(this);
            // Items are keyed by Key and shown by Value; the keys are what cmbPriceType.Value
            // yields, and the rest of the file compares them with "N" and "2".
            cmbPriceType.KeyName = "Key";
            cmbPriceType.VisibleColumnNames = "Value";
            cmbPriceType.DataSource = _pres.GetPriceTypeModel();
            cmbSH.RefreshData();
            cmbSZ.RefreshData();
            cmbKC.RefreshData();
            // Removes key "2" from the limit-price options; the filter is set before RefreshData
            // is called.
            cmbLimitPriceType.Excludes = "2";
            cmbLimitPriceType.RefreshData();
        }

        private void SetValue(StratageTemplateEntity entity)
        {
            _selectedEntity = entity;
            // With no template, every control gets its default and Save and Reset are disabled, so
            // they cannot act without a selection.
            if (entity == null)
            {
                cmbSH.SelectedIndex = 0;
                cmbSZ.SelectedIndex = 0;
                cmbKC.SelectedIndex = 0;
                rblstOrderArbitrage.SelectedIndex = 0;
                // Defaults are in display units: a trigger of 10 is saved as 0.1, and 100 is saved
                // as 1.
                nudTriggerValue.Value = 10;
                nudSecondFlagTriggerPercent.Value = 100;
                nudEachFinishedPercent.Value = 100;
                nudEntrustIntervalEx.Value = 0;
                nudGapRatio.Value = 0;
                chkGapRatio.Checked = false;
                // Index 1 selects the second entry of the presenter's price-type model, not the
                // first.
                cmbPriceType.SelectedIndex = 1;
                nudSellPrice.Value = 0;
                nudBuyPrice.Value = 0;
                nudPriceOffset.Value = 0;
                chkPriceOffset.Checked = false;
                cmbLimitPriceType.SelectedIndex = 0;
                nudLimitPrice.Value = 0;
                nudUpDownLimit.Value = 0;
                chkUpDownLimit.Checked = false;
                nudReentrustTimeEx.Value = 0;
                chkCancelIntervals.Checked = false;
                rbtlstEntrustTime.SelectedIndex = 0;
                btnSave.Enabled = false;
                btnReset.Enabled = false;
                setManualPriceMode2DataSource(ImportType.沪深股票基金);
                return;
            }
            // The three market combos are assigned again after the price type is set; each char
            // field is converted to a one-character string key.
            cmbSH.Value = entity.SHPriceType.ToString();

            cmbSZ.Value = entity.SZPriceType.ToString();

            cmbKC.Value = entity.KCPriceType.ToString();
            // The radio item is selected before the second percentage is written, because the
            // selection handler resets that field to 100 and the trigger to 10. Codes other than
            // "0", "1" and "2" leave the selection unchanged.
            switch (entity.OrderArbitrage)
            {
                case "0":
                    rblstOrderArbitrage.SelectedItem = "不设价差";
                    break;
                case "1":
                    rblstOrderArbitrage.SelectedItem = "资讯价差比例";
                    // The stored fraction is shown as a percentage: 0.5 becomes 50.
                    nudSecondFlagTriggerPercent.Value = Convert.ToDecimal(entity.SecondFlagTriggerPercent*100);
                    break;
                case "2":
                    rblstOrderArbitrage.SelectedItem = "买一卖一价差";
                    nudSecondFlagTriggerPercent.Value = Convert.ToDecimal(entity.SecondFlagTriggerPercent*100);
                    break;
            }
            nudTriggerValue.Value = Convert.ToDecimal(entity.TriggerValue * 100);
            nudEachFinishedPercent.Value = Convert.ToDecimal(entity.EachFinishedPercent * 100);
            // Each Checked flag is set before its value. The CheckedChanged handlers zero their
            // numeric field, so the entity's value has to be written afterwards to survive.
            if (entity.GapRatio == 0)
            {
                chkGapRatio.Checked = false;
            }
            else
            {
                chkGapRatio.Checked = true;
            }
            nudGapRatio.Value = Convert.ToDecimal(entity.GapRatio*100);
            nudEntrustIntervalEx.Value = Convert.ToDecimal(entity.EntrustIntervalEx);
            // Setting the price type can fire cmbPriceType_ValueChanged, which zeroes the price
            // offset when the key is "2". The offset is therefore loaded later.
            cmbPriceType.Value = entity.EntrustPriceType.ToString();
            cmbSH.Value = entity.SHPriceType.ToString();
            cmbSZ.Value = entity.SZPriceType.ToString();
            cmbKC.Value = entity.KCPriceType.ToString();
            nudSellPrice.Value = Convert.ToDecimal(entity.SellPrice);
            nudBuyPrice.Value = Convert.ToDecimal(entity.BuyPrice);
            if (entity.PriceIntervals == 0)
            {
                chkPriceOffset.Checked = false;
            }
            else
            {
                chkPriceOffset.Checked = true;
            }
            nudPriceOffset.Value = Convert.ToDecimal(entity.PriceIntervals);
            cmbLimitPriceType.Value = entity.LimitPriceType.ToString();
            // When the limit type is "1", nudLimitPrice keeps whatever it already held, because
            // its handler hides the box for that type.
            if (cmbLimitPriceType.Value != "1")
            {
                nudLimitPrice.Value = Convert.ToDecimal(entity.LimitPrice*100);
            }
            if (entity.UpDownLimit == 0)
            {
                chkUpDownLimit.Checked = false;
            }
            else
            {
                chkUpDownLimit.Checked = true;
            }
            nudUpDownLimit.Value = Convert.ToDecimal(entity.UpDownLimit);
            if (entity.CancelIntervals == 0)
            {
                chkCancelIntervals.Checked = false;
            }
            else
            {
                chkCancelIntervals.Checked = true;
            }
            nudReentrustTimeEx.Value = Convert.ToDecimal(entity.CancelIntervals);
            // EntrustTime 1 and 2 map to the two radio items; any other value leaves the previous
            // selection in place.
            switch (entity.EntrustTime)
            {
                case 1:
                    rbtlstEntrustTime.SelectedItem = "套利下单后成功";
                    break;
                case 2:
                    rbtlstEntrustTime.SelectedItem = "股票下单后成功";
                    break;
            }
            btnSave.Enabled = true;
            btnReset.Enabled = true;
            // Restricts the price-type choices to the template's import type once all values are
            // loaded.
            setManualPriceMode2DataSource(entity.TemplateType);
        }

        /// <summary>
        /// For 沪深股票基金, the Includes filter is cleared. For 港股通, the options are limited to keys 1,
        /// 2 and N. Any other import type keeps the current filter.
        /// </summary>
        private void setManualPriceMode2DataSource(ImportType importType)
        {
            if (importType == ImportType.沪深股票基金)
            {
                this.cmbPriceType.Includes = string.Empty;
                return;
            }
            if (importType == ImportType.港股通)
            {
                this.cmbPriceType.Includes = "1,2,N";
            }
        }

        /// <summary>
        /// 价差选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rblstOrderArbitrage_SelectedValueChanged(object sender, EventArgs e)
        {
            // Every branch ends by resetting the trigger to 10 and the second percentage to 100,
            // so switching the mode discards values the user has entered. The suffix labels change
            // between percent and 分 units.
            if (rblstOrderArbitrage.SelectedItem.ToString() == "不设价差")
            {
                lbTriggerValueSuf.Text = "%";
                nudSecondFlagTriggerPercent.Visible = false;
                lbSecondFlagTriggerPercentSuf.Visible = false;
            }
            else if (rblstOrderArbitrage.SelectedItem.ToString() == "资讯价差比例" || rblstOrderArbitrage.SelectedItem.ToString() == "买一卖一价差")
            {
                nudSecondFlagTriggerPercent.Visible = true;
                lbSecondFlagTriggerPercentSuf.Visible = true;
                if (rblstOrderArbitrage.SelectedItem.ToString() == "资讯价差比例")
                {
                    lbTriggerValueSuf.Text = "%(卖)";
                    lbSecondFlagTriggerPercentSuf.Text = "%(买)";
                }
                else
                {
                    lbTriggerValueSuf.Text = "分(卖)";
                    lbSecondFlagTriggerPercentSuf.Text = "分(买)";
                }
            }
            nudTriggerValue.Value = 10;
            nudSecondFlagTriggerPercent.Value = 100;
        }

        /// <summary>
        /// 挂单价格类型选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPriceType_ValueChanged(object sender, EventArgs e)
        {
            // "N" shows the SH/SZ/KC panel and pushes pnlPrice down to y=210 below it. Any other
            // key hides that panel and moves pnlPrice up to y=104, its top. For "2", the specified
            // buy/sell panel sits at the top of pnlPrice over the offset row, so the offset is
            // zeroed and hidden.
            if (cmbPriceType.Value == "N")
            {
                pnlMarketPriceType.Visible = true;
                this.pnlPrice.Location = new Point(this.pnlPrice.Location.X, 210);
                this.pnlSpecifiedPrice.Visible = false;
                this.nudPriceOffset.Visible = true;
                this.chkPriceOffset.Visible = true;
            }
            else if (cmbPriceType.Value == "2")
            {
                nudPriceOffset.Value = 0 ;
                pnlMarketPriceType.Visible = false;
                this.pnlPrice.Location = new Point(this.pnlPrice.Location.X, 104);
                this.pnlSpecifiedPrice.Visible = true;
                this.nudPriceOffset.Visible = false;
                this.chkPriceOffset.Visible = false;
            }
            else
            {
                pnlMarketPriceType.Visible = false;
                this.pnlPrice.Location = new Point(this.pnlPrice.Location.X, 104);
                this.pnlSpecifiedPrice.Visible = false;
                this.nudPriceOffset.Visible = true;
                this.chkPriceOffset.Visible = true;
            }
        }

        /// <summary>
        /// 保护价类型选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLimitPriceType_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // Limit types "1" and "2" need no percentage, so the input is hidden. Save still skips
            // LimitPrice only for "1".
            if (cmbLimitPriceType.Value == "1" || cmbLimitPriceType.Value == "2")
            {
                nudLimitPrice.Visible = false;
            }
            else
            {
                nudLimitPrice.Visible = true;
            }
        }

        /// <summary>
        /// 委托间隔价差勾选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkGapRatio_CheckedChanged(object sender, EventArgs e)
        {
            // Any toggle zeroes the ratio, and the box can be edited only while checked. The other
            // three checkboxes below follow the same pattern.
            nudGapRatio.Value = 0;
            if (this.chkGapRatio.Checked)
            {
                this.nudGapRatio.Enabled = true;
                return;
            }
            this.nudGapRatio.Enabled = false;
        }

        /// <summary>
        /// 是否自定义价格上下浮动勾选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkPriceOffset_CheckedChanged(object sender, EventArgs e)
        {
            nudPriceOffset.Value = 0;
            if (this.chkPriceOffset.Checked)
            {
                this.nudPriceOffset.Enabled = true;
                return;
            }
            this.nudPriceOffset.Enabled = false;
        }

        /// <summary>
        /// K线之间禁止下单价差勾选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkUpDownLimit_CheckedChanged(object sender, EventArgs e)
        {
            nudUpDownLimit.Value = 0;
            if (this.chkUpDownLimit.Checked)
            {
                this.nudUpDownLimit.Enabled = true;
                return;
            }
            this.nudUpDownLimit.Enabled = false;

        }

        /// <summary>
        /// 撤单触发次数勾选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCancelIntervals_CheckedChanged(object sender, EventArgs e)
        {
            nudReentrustTimeEx.Value = 0;
            if (this.chkCancelIntervals.Checked)
            {
                this.nudReentrustTimeEx.Enabled = true;
                return;
            }
            this.nudReentrustTimeEx.Enabled=false;
        }

        /// <summary>
        /// 重置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reloads the last selected entity and discards unsaved edits. With no selection, this
            // restores the defaults.
            SetValue(_selectedEntity);
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Save needs a selected template to locate the stored entry.
            if (_selectedEntity == null)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "请选择套利模板.", true);
                return;
            }

            // The match needs both id and name; the fields below are written into this stored
            // object, and that object is what Save persists.
            StratageTemplateEntity tpl =
              StratageTemplateRecord.Instance.StockConvertTemplates.Find(x => x.StratageId == _selectedEntity.StratageId && x.StratageName == _selectedEntity.StratageName);
            switch (rblstOrderArbitrage.SelectedItem.ToString())
            {
                case "不设价差":
                    tpl.OrderArbitrage = "0";
                    break;
                case "资讯价差比例":
                    tpl.OrderArbitrage = "1";
                    // The inverse of SetValue's scaling: 50 in the box is stored as 0.5. The
                    // decimal and double divisions on the next lines give the same scale.
                    tpl.SecondFlagTriggerPercent = Convert.ToDouble(nudSecondFlagTriggerPercent.Value)/100;
                    break;
                case "买一卖一价差":
                    tpl.OrderArbitrage = "2";
                    tpl.SecondFlagTriggerPercent = Convert.ToDouble(nudSecondFlagTriggerPercent.Value/(decimal) 100);
                    break;
            }
            tpl.TriggerValue = Convert.ToDouble(nudTriggerValue.Value/(decimal) 100);
            tpl.EachFinishedPercent = Convert.ToDouble(nudEachFinishedPercent.Value/(decimal) 100);
            // Counts and intervals are stored unscaled. UpDownLimit is also stored exactly as
            // shown, even though its box displays a percent sign.
            tpl.EntrustIntervalEx = Convert.ToInt32(nudEntrustIntervalEx.Value);
            tpl.GapRatio = Convert.ToDouble(nudGapRatio.Value / (decimal)100);
            // Convert.ToChar needs a string of exactly one character, so each combo key must be
            // one character long.
            tpl.EntrustPriceType = Convert.ToChar(cmbPriceType.Value);
            tpl.SHPriceType = Convert.ToChar(cmbSH.Value);
            tpl.SZPriceType = Convert.ToChar(cmbSZ.Value);
            tpl.KCPriceType = Convert.ToChar(cmbKC.Value);
            tpl.PriceIntervals = Convert.ToInt32(nudPriceOffset.Value);
            tpl.SellPrice = Convert.ToDouble(nudSellPrice.Value);
            tpl.BuyPrice = Convert.ToDouble(nudBuyPrice.Value);
            tpl.LimitPriceType = Convert.ToChar(cmbLimitPriceType.Value);
            // For limit type "1", the stored LimitPrice is left as it was.
            if (cmbLimitPriceType.Value != "1")
            {
                tpl.LimitPrice = Convert.ToDouble(nudLimitPrice.Value / (decimal)100);
            }
            tpl.UpDownLimit = Convert.ToDouble(nudUpDownLimit.Value);
            tpl.CancelIntervals = Convert.ToInt32(nudReentrustTimeEx.Value);
            switch (rbtlstEntrustTime.SelectedItem.ToString())
            {
                case "套利下单后成功":
                    tpl.EntrustTime = 1;
                    break;
                case "股票下单后成功":
                    tpl.EntrustTime = 2;
                    break;
            }
            // Saves the whole record, including this edited template, and then confirms to the
            // user.
            StratageTemplateRecord.Instance.Save();
            OMsgBoxUtility.ShowTips(FindForm(), "保存成功!", true);
        }

        #region IStockConvertOrderView
        /// <summary>
        /// The interface entry point for loading a template. It shares the private SetValue used by
        /// Reset.
        /// </summary>
        void IStratageTemplateView.SetValue(StratageTemplateEntity entity)
        {
            SetValue(entity);
        }


        /// <summary>
        /// BeginInvoke queues the message box on this control's UI thread, whatever thread reports
        /// the failure, and returns without waiting.
        /// </summary>
        void IStockConvertOrderView.FailHandle(Exception ex)
        {
            this.BeginInvoke(new Action<Exception>(InnerFailHandle), ex);
        }

        private void InnerFailHandle(Exception ex)
        {
            OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
        }

        #endregion

        /// <summary>
        /// Holds designer components so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and wires each handler. The numeric values are designer
        /// decimals: nudTriggerValue starts at 1.00, and both nudEachFinishedPercent and
        /// nudSecondFlagTriggerPercent start at 100.00 within the range 1 to 100. nudUpDownLimit
        /// accepts -99999 to 99999. nudPriceOffset, nudGapRatio, nudUpDownLimit and
        /// nudReentrustTimeEx start disabled until their checkbox is ticked.
        /// </summary>
        private void InitializeComponent()
        {
            this.oPanel2 = new BRITEREX.BaseControlWF.OPanel();
            this.rblstOrderArbitrage = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.pnlBottom = new BRITEREX.BaseControlWF.OPanel();
            this.btnSave = new BRITEREX.BaseControlWF.OFlatButton();
            this.btnReset = new BRITEREX.BaseControlWF.OFlatButton();
            this.nudEntrustIntervalEx = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.chkGapRatio = new BRITEREX.BaseControlWF.OCheckBox();
            this.nudGapRatio = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.pnlPrice = new BRITEREX.BaseControlWF.OPanel();
            this.chkUpDownLimit = new BRITEREX.BaseControlWF.OCheckBox();
            this.pnlSpecifiedPrice = new BRITEREX.BaseControlWF.OPanel();
            this.nudBuyPrice = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.nudSellPrice = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.chkPriceOffset = new BRITEREX.BaseControlWF.OCheckBox();
            this.chkCancelIntervals = new BRITEREX.BaseControlWF.OCheckBox();
            this.nudUpDownLimit = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.cmbLimitPriceType = new BRITEREX.BizControlWF.ComboDictionary();
            this.nudPriceOffset = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.rbtlstEntrustTime = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.lbPriceOffsetUnit = new BRITEREX.BaseControlWF.OLabel();
            this.lbEntrustTime = new BRITEREX.BaseControlWF.OLabel();
            this.nudReentrustTimeEx = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.nudLimitPrice = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.pnlMarketPriceType = new BRITEREX.BaseControlWF.OPanel();
            this.cmbKC = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbSH = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbSZ = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbPriceType = new BRITEREX.BaseControlWF.OLabelComboBox();
            this.lbOrderArbitrage = new BRITEREX.BaseControlWF.OLabel();
            this.pnlTriggerType = new BRITEREX.BaseControlWF.OPanel();
            this.nudEachFinishedPercent = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.lbSecondFlagTriggerPercentSuf = new BRITEREX.BaseControlWF.OLabel();
            this.nudSecondFlagTriggerPercent = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.nudTriggerValue = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.lbEachFinishedPercentSuf = new BRITEREX.BaseControlWF.OLabel();
            this.lbEachFinishedPercentPre = new BRITEREX.BaseControlWF.OLabel();
            this.lbTriggerValueSuf = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel1 = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel2.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlPrice.SuspendLayout();
            this.pnlSpecifiedPrice.SuspendLayout();
            this.pnlMarketPriceType.SuspendLayout();
            this.pnlTriggerType.SuspendLayout();
            this.SuspendLayout();
            // 
            // oPanel2
            // 
            this.oPanel2.Controls.Add(this.rblstOrderArbitrage);
            this.oPanel2.Controls.Add(this.pnlBottom);
            this.oPanel2.Controls.Add(this.lbOrderArbitrage);
            this.oPanel2.Controls.Add(this.pnlTriggerType);
            this.oPanel2.Controls.Add(this.oLabel1);
            this.oPanel2.Location = new System.Drawing.Point(0, 3);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Size = new System.Drawing.Size(369, 553);
            this.oPanel2.TabIndex = 0;
            // 
            // rblstOrderArbitrage
            // 
            this.rblstOrderArbitrage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rblstOrderArbitrage.ColumnWidth = 85;
            this.rblstOrderArbitrage.Fillet = false;
            this.rblstOrderArbitrage.FlatPadding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.rblstOrderArbitrage.Font = new System.Drawing.Font("", 9F);
            this.rblstOrderArbitrage.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.rblstOrderArbitrage.FormattingEnabled = true;
            this.rblstOrderArbitrage.ItemHeight = 25;
            this.rblstOrderArbitrage.Items.AddRange(new object[] {
            "不设价差",
            "资讯价差比例",
            "买一卖一价差"});
            this.rblstOrderArbitrage.Location = new System.Drawing.Point(78, 13);
            this.rblstOrderArbitrage.Name = "rblstOrderArbitrage";
            this.rblstOrderArbitrage.Size = new System.Drawing.Size(268, 25);
            this.rblstOrderArbitrage.TabIndex = 1;
            this.rblstOrderArbitrage.SelectedValueChanged += new System.EventHandler(this.rblstOrderArbitrage_SelectedValueChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Controls.Add(this.btnReset);
            this.pnlBottom.Controls.Add(this.nudEntrustIntervalEx);
            this.pnlBottom.Controls.Add(this.chkGapRatio);
            this.pnlBottom.Controls.Add(this.nudGapRatio);
            this.pnlBottom.Controls.Add(this.pnlPrice);
            this.pnlBottom.Controls.Add(this.pnlMarketPriceType);
            this.pnlBottom.Controls.Add(this.cmbPriceType);
            this.pnlBottom.Location = new System.Drawing.Point(0, 109);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(365, 441);
            this.pnlBottom.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.ButtonStyleEx = (BRITEREX.BaseControlWF.FlatButtonStyleEx)4;
            this.btnSave.DialogName = null;
            this.btnSave.Font = new System.Drawing.Font("", 10F);
            this.btnSave.Location = new System.Drawing.Point(284, 402);
            this.btnSave.MenuName2 = null;
            this.btnSave.MenuName3 = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset.ButtonStyleEx = (BRITEREX.BaseControlWF.FlatButtonStyleEx)2;
            this.btnReset.DialogName = null;
            this.btnReset.Font = new System.Drawing.Font("", 10F);
            this.btnReset.Location = new System.Drawing.Point(204, 402);
            this.btnReset.MenuName2 = null;
            this.btnReset.MenuName3 = null;
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 30);
            this.btnReset.TabIndex = 7;
            this.btnReset.Text = "";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // nudEntrustIntervalEx
            // 
            this.nudEntrustIntervalEx.Font = new System.Drawing.Font("", 10F);
            this.nudEntrustIntervalEx.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEntrustIntervalEx.LabelText = "";
            this.nudEntrustIntervalEx.LabelUnitWidth = 24;
            this.nudEntrustIntervalEx.Location = new System.Drawing.Point(13, 0);
            this.nudEntrustIntervalEx.MaxAllow = true;
            this.nudEntrustIntervalEx.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.nudEntrustIntervalEx.Name = "nudEntrustIntervalEx";
            this.nudEntrustIntervalEx.NumericUpDownUnit = "";
            this.nudEntrustIntervalEx.Size = new System.Drawing.Size(264, 32);
            this.nudEntrustIntervalEx.TabIndex = 1;
            this.nudEntrustIntervalEx.WatermarkWidth = 0;
            // 
            // chkGapRatio
            // 
            this.chkGapRatio.FontSizeType = (BRITEREX.BaseControlWF.FontSizeType)0;
            this.chkGapRatio.Location = new System.Drawing.Point(220, 39);
            this.chkGapRatio.Name = "chkGapRatio";
            this.chkGapRatio.Size = new System.Drawing.Size(61, 23);
            this.chkGapRatio.TabIndex = 3;
            this.chkGapRatio.Text = "";
            this.chkGapRatio.UseVisualStyleBackColor = false;
            this.chkGapRatio.CheckedChanged += new System.EventHandler(this.chkGapRatio_CheckedChanged);
            // 
            // nudGapRatio
            // 
            this.nudGapRatio.DecimalPlaces = 2;
            this.nudGapRatio.Enabled = false;
            this.nudGapRatio.Font = new System.Drawing.Font("", 10F);
            this.nudGapRatio.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudGapRatio.LabelText = "";
            this.nudGapRatio.LabelUnitWidth = 24;
            this.nudGapRatio.Location = new System.Drawing.Point(13, 34);
            this.nudGapRatio.MaxAllow = true;
            this.nudGapRatio.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.nudGapRatio.Name = "nudGapRatio";
            this.nudGapRatio.NumericUpDownUnit = "%";
            this.nudGapRatio.Size = new System.Drawing.Size(201, 32);
            this.nudGapRatio.TabIndex = 2;
            this.nudGapRatio.WatermarkWidth = 0;
            // 
            // pnlPrice
            // 
            this.pnlPrice.Controls.Add(this.chkUpDownLimit);
            this.pnlPrice.Controls.Add(this.pnlSpecifiedPrice);
            this.pnlPrice.Controls.Add(this.chkPriceOffset);
            this.pnlPrice.Controls.Add(this.chkCancelIntervals);
            this.pnlPrice.Controls.Add(this.nudUpDownLimit);
            this.pnlPrice.Controls.Add(this.cmbLimitPriceType);
            this.pnlPrice.Controls.Add(this.nudPriceOffset);
            this.pnlPrice.Controls.Add(this.rbtlstEntrustTime);
            this.pnlPrice.Controls.Add(this.lbPriceOffsetUnit);
            this.pnlPrice.Controls.Add(this.lbEntrustTime);
            this.pnlPrice.Controls.Add(this.nudReentrustTimeEx);
            this.pnlPrice.Controls.Add(this.nudLimitPrice);
            this.pnlPrice.Location = new System.Drawing.Point(0, 210);
            this.pnlPrice.Name = "pnlPrice";
            this.pnlPrice.Size = new System.Drawing.Size(359, 180);
            this.pnlPrice.TabIndex = 6;
            // 
            // chkUpDownLimit
            // 
            this.chkUpDownLimit.FontSizeType = (BRITEREX.BaseControlWF.FontSizeType)0;
            this.chkUpDownLimit.Location = new System.Drawing.Point(283, 79);
            this.chkUpDownLimit.Name = "chkUpDownLimit";
            this.chkUpDownLimit.Size = new System.Drawing.Size(61, 23);
            this.chkUpDownLimit.TabIndex = 6;
            this.chkUpDownLimit.Text = "";
            this.chkUpDownLimit.UseVisualStyleBackColor = false;
            this.chkUpDownLimit.CheckedChanged += new System.EventHandler(this.chkUpDownLimit_CheckedChanged);
            // 
            // pnlSpecifiedPrice
            // 
            this.pnlSpecifiedPrice.Controls.Add(this.nudBuyPrice);
            this.pnlSpecifiedPrice.Controls.Add(this.nudSellPrice);
            this.pnlSpecifiedPrice.Location = new System.Drawing.Point(0, 1);
            this.pnlSpecifiedPrice.Name = "pnlSpecifiedPrice";
            this.pnlSpecifiedPrice.Size = new System.Drawing.Size(358, 36);
            this.pnlSpecifiedPrice.TabIndex = 1;
            // 
            // nudBuyPrice
            // 
            this.nudBuyPrice.Font = new System.Drawing.Font("", 10F);
            this.nudBuyPrice.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudBuyPrice.LabelText = "";
            this.nudBuyPrice.LabelUnitWidth = 24;
            this.nudBuyPrice.Location = new System.Drawing.Point(188, 0);
            this.nudBuyPrice.MaxAllow = true;
            this.nudBuyPrice.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.nudBuyPrice.Name = "nudBuyPrice";
            this.nudBuyPrice.NumericUpDownUnit = "";
            this.nudBuyPrice.Size = new System.Drawing.Size(169, 32);
            this.nudBuyPrice.TabIndex = 2;
            this.nudBuyPrice.WatermarkWidth = 0;
            // 
            // nudSellPrice
            // 
            this.nudSellPrice.Font = new System.Drawing.Font("", 10F);
            this.nudSellPrice.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSellPrice.LabelText = "";
            this.nudSellPrice.LabelUnitWidth = 24;
            this.nudSellPrice.Location = new System.Drawing.Point(13, 0);
            this.nudSellPrice.MaxAllow = true;
            this.nudSellPrice.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.nudSellPrice.Name = "nudSellPrice";
            this.nudSellPrice.NumericUpDownUnit = "";
            this.nudSellPrice.Size = new System.Drawing.Size(169, 32);
            this.nudSellPrice.TabIndex = 1;
            this.nudSellPrice.WatermarkWidth = 0;
            // 
            // chkPriceOffset
            // 
            this.chkPriceOffset.Location = new System.Drawing.Point(220, 4);
            this.chkPriceOffset.Name = "chkPriceOffset";
            this.chkPriceOffset.Size = new System.Drawing.Size(57, 21);
            this.chkPriceOffset.TabIndex = 2;
            this.chkPriceOffset.Text = "";
            this.chkPriceOffset.UseVisualStyleBackColor = false;
            this.chkPriceOffset.CheckedChanged += new System.EventHandler(this.chkPriceOffset_CheckedChanged);
            // 
            // chkCancelIntervals
            // 
            this.chkCancelIntervals.FontSizeType = (BRITEREX.BaseControlWF.FontSizeType)0;
            this.chkCancelIntervals.Location = new System.Drawing.Point(283, 116);
            this.chkCancelIntervals.Name = "chkCancelIntervals";
            this.chkCancelIntervals.Size = new System.Drawing.Size(61, 23);
            this.chkCancelIntervals.TabIndex = 8;
            this.chkCancelIntervals.Text = "";
            this.chkCancelIntervals.UseVisualStyleBackColor = false;
            this.chkCancelIntervals.CheckedChanged += new System.EventHandler(this.chkCancelIntervals_CheckedChanged);
            // 
            // nudUpDownLimit
            // 
            this.nudUpDownLimit.DataRangeType = (HSUCF.Controls.NumericRangeType)45;
            this.nudUpDownLimit.DecimalPlaces = 2;
            this.nudUpDownLimit.Enabled = false;
            this.nudUpDownLimit.Font = new System.Drawing.Font("", 10F);
            this.nudUpDownLimit.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudUpDownLimit.LabelText = "";
            this.nudUpDownLimit.LabelUnitWidth = 24;
            this.nudUpDownLimit.Location = new System.Drawing.Point(13, 75);
            this.nudUpDownLimit.MaxAllow = true;
            this.nudUpDownLimit.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.nudUpDownLimit.Minimum = new decimal(new int[] { 99999, 0, 0, -2147483648 });
            this.nudUpDownLimit.Mode = (HSUCF.Controls.NumericUpDownMode)0;
            this.nudUpDownLimit.Name = "nudUpDownLimit";
            this.nudUpDownLimit.NumericUpDownUnit = "%";
            this.nudUpDownLimit.Size = new System.Drawing.Size(264, 32);
            this.nudUpDownLimit.TabIndex = 5;
            this.nudUpDownLimit.WatermarkWidth = 0;
            // 
            // cmbLimitPriceType
            // 
            this.cmbLimitPriceType.DictionaryNo = 400021;
            this.cmbLimitPriceType.Excludes = "";
            this.cmbLimitPriceType.Font = new System.Drawing.Font("", 10F);
            this.cmbLimitPriceType.LabelText = "";
            this.cmbLimitPriceType.Location = new System.Drawing.Point(13, 38);
            this.cmbLimitPriceType.Name = "cmbLimitPriceType";
            this.cmbLimitPriceType.Size = new System.Drawing.Size(264, 32);
            this.cmbLimitPriceType.TabIndex = 3;
            this.cmbLimitPriceType.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbLimitPriceType_ValueChanged);
            // 
            // nudPriceOffset
            // 
            this.nudPriceOffset.Enabled = false;
            this.nudPriceOffset.Font = new System.Drawing.Font("", 10F);
            this.nudPriceOffset.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPriceOffset.LabelText = "";
            this.nudPriceOffset.LabelUnitWidth = 24;
            this.nudPriceOffset.Location = new System.Drawing.Point(13, 0);
            this.nudPriceOffset.MaxAllow = true;
            this.nudPriceOffset.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudPriceOffset.Name = "nudPriceOffset";
            this.nudPriceOffset.Size = new System.Drawing.Size(140, 32);
            this.nudPriceOffset.TabIndex = 1;
            this.nudPriceOffset.WatermarkWidth = 0;
            // 
            // rbtlstEntrustTime
            // 
            this.rbtlstEntrustTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rbtlstEntrustTime.ColumnWidth = 85;
            this.rbtlstEntrustTime.Fillet = false;
            this.rbtlstEntrustTime.FlatPadding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.rbtlstEntrustTime.Font = new System.Drawing.Font("", 9F);
            this.rbtlstEntrustTime.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.rbtlstEntrustTime.FormattingEnabled = true;
            this.rbtlstEntrustTime.ItemHeight = 25;
            this.rbtlstEntrustTime.Items.AddRange(new object[] {
            "套利下单后成功",
            "股票下单后成功"});
            this.rbtlstEntrustTime.Location = new System.Drawing.Point(78, 148);
            this.rbtlstEntrustTime.Name = "rbtlstEntrustTime";
            this.rbtlstEntrustTime.Size = new System.Drawing.Size(191, 25);
            this.rbtlstEntrustTime.TabIndex = 9;
            // 
            // lbPriceOffsetUnit
            // 
            this.lbPriceOffsetUnit.Enabled = false;
            this.lbPriceOffsetUnit.Font = new System.Drawing.Font("", 10F);
            this.lbPriceOffsetUnit.Location = new System.Drawing.Point(159, 4);
            this.lbPriceOffsetUnit.Name = "lbPriceOffsetUnit";
            this.lbPriceOffsetUnit.Size = new System.Drawing.Size(69, 18);
            this.lbPriceOffsetUnit.TabIndex = 16;
            this.lbPriceOffsetUnit.Text = "";
            // 
            // lbEntrustTime
            // 
            this.lbEntrustTime.Enabled = false;
            this.lbEntrustTime.Font = new System.Drawing.Font("", 10F);
            this.lbEntrustTime.Location = new System.Drawing.Point(18, 147);
            this.lbEntrustTime.Name = "lbEntrustTime";
            this.lbEntrustTime.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lbEntrustTime.Size = new System.Drawing.Size(77, 23);
            this.lbEntrustTime.TabIndex = 12;
            this.lbEntrustTime.Text = "";
            // 
            // nudReentrustTimeEx
            // 
            this.nudReentrustTimeEx.DataRangeType = (HSUCF.Controls.NumericRangeType)1;
            this.nudReentrustTimeEx.Enabled = false;
            this.nudReentrustTimeEx.Font = new System.Drawing.Font("", 10F);
            this.nudReentrustTimeEx.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudReentrustTimeEx.LabelText = "";
            this.nudReentrustTimeEx.LabelUnitWidth = 24;
            this.nudReentrustTimeEx.Location = new System.Drawing.Point(13, 112);
            this.nudReentrustTimeEx.MaxAllow = true;
            this.nudReentrustTimeEx.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.nudReentrustTimeEx.Name = "nudReentrustTimeEx";
            this.nudReentrustTimeEx.NumericUpDownUnit = "";
            this.nudReentrustTimeEx.Size = new System.Drawing.Size(264, 32);
            this.nudReentrustTimeEx.TabIndex = 7;
            this.nudReentrustTimeEx.WatermarkWidth = 0;
            // 
            // nudLimitPrice
            // 
            this.nudLimitPrice.DecimalPlaces = 2;
            this.nudLimitPrice.Font = new System.Drawing.Font("", 10F);
            this.nudLimitPrice.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLimitPrice.LabelText = "";
            this.nudLimitPrice.LabelUnitWidth = 24;
            this.nudLimitPrice.LabelWidth = 0;
            this.nudLimitPrice.Location = new System.Drawing.Point(280, 38);
            this.nudLimitPrice.MaxAllow = true;
            this.nudLimitPrice.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudLimitPrice.Name = "nudLimitPrice";
            this.nudLimitPrice.NumericUpDownUnit = "%";
            this.nudLimitPrice.Size = new System.Drawing.Size(82, 32);
            this.nudLimitPrice.TabIndex = 4;
            this.nudLimitPrice.WatermarkWidth = 0;
            // 
            // pnlMarketPriceType
            // 
            this.pnlMarketPriceType.Controls.Add(this.cmbKC);
            this.pnlMarketPriceType.Controls.Add(this.cmbSH);
            this.pnlMarketPriceType.Controls.Add(this.cmbSZ);
            this.pnlMarketPriceType.Location = new System.Drawing.Point(0, 104);
            this.pnlMarketPriceType.Name = "pnlMarketPriceType";
            this.pnlMarketPriceType.Size = new System.Drawing.Size(277, 103);
            this.pnlMarketPriceType.TabIndex = 5;
            // 
            // cmbKC
            // 
            this.cmbKC.AllowEmpty = false;
            this.cmbKC.DictionaryNo = 610088;
            this.cmbKC.Font = new System.Drawing.Font("", 10F);
            this.cmbKC.Includes = "";
            this.cmbKC.LabelText = "";
            this.cmbKC.Location = new System.Drawing.Point(13, 71);
            this.cmbKC.Name = "cmbKC";
            this.cmbKC.Size = new System.Drawing.Size(264, 32);
            this.cmbKC.TabIndex = 3;
            // 
            // cmbSH
            // 
            this.cmbSH.AllowEmpty = false;
            this.cmbSH.DictionaryNo = 610088;
            this.cmbSH.Font = new System.Drawing.Font("", 10F);
            this.cmbSH.Includes = "";
            this.cmbSH.LabelText = "";
            this.cmbSH.Location = new System.Drawing.Point(13, 0);
            this.cmbSH.Name = "cmbSH";
            this.cmbSH.Size = new System.Drawing.Size(264, 32);
            this.cmbSH.TabIndex = 1;
            // 
            // cmbSZ
            // 
            this.cmbSZ.AllowEmpty = false;
            this.cmbSZ.DictionaryNo = 610088;
            this.cmbSZ.Font = new System.Drawing.Font("", 10F);
            this.cmbSZ.Includes = "";
            this.cmbSZ.LabelText = "";
            this.cmbSZ.Location = new System.Drawing.Point(13, 35);
            this.cmbSZ.Name = "cmbSZ";
            this.cmbSZ.Size = new System.Drawing.Size(264, 32);
            this.cmbSZ.TabIndex = 2;
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.Font = new System.Drawing.Font("", 10F);
            this.cmbPriceType.LabelText = "";
            this.cmbPriceType.Location = new System.Drawing.Point(13, 69);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Size = new System.Drawing.Size(264, 32);
            this.cmbPriceType.TabIndex = 4;
            this.cmbPriceType.ValueChanged += new System.EventHandler(this.cmbPriceType_ValueChanged);
            // 
            // lbOrderArbitrage
            // 
            this.lbOrderArbitrage.Enabled = false;
            this.lbOrderArbitrage.Font = new System.Drawing.Font("", 10F);
            this.lbOrderArbitrage.Location = new System.Drawing.Point(17, 9);
            this.lbOrderArbitrage.Name = "lbOrderArbitrage";
            this.lbOrderArbitrage.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lbOrderArbitrage.Size = new System.Drawing.Size(77, 23);
            this.lbOrderArbitrage.TabIndex = 6;
            this.lbOrderArbitrage.Text = "";
            // 
            // pnlTriggerType
            // 
            this.pnlTriggerType.Controls.Add(this.nudEachFinishedPercent);
            this.pnlTriggerType.Controls.Add(this.lbSecondFlagTriggerPercentSuf);
            this.pnlTriggerType.Controls.Add(this.nudSecondFlagTriggerPercent);
            this.pnlTriggerType.Controls.Add(this.nudTriggerValue);
            this.pnlTriggerType.Controls.Add(this.lbEachFinishedPercentSuf);
            this.pnlTriggerType.Controls.Add(this.lbEachFinishedPercentPre);
            this.pnlTriggerType.Controls.Add(this.lbTriggerValueSuf);
            this.pnlTriggerType.Location = new System.Drawing.Point(76, 37);
            this.pnlTriggerType.Name = "pnlTriggerType";
            this.pnlTriggerType.Size = new System.Drawing.Size(297, 70);
            this.pnlTriggerType.TabIndex = 2;
            // 
            // nudEachFinishedPercent
            // 
            this.nudEachFinishedPercent.DecimalPlaces = 2;
            this.nudEachFinishedPercent.Font = new System.Drawing.Font("", 9F);
            this.nudEachFinishedPercent.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEachFinishedPercent.LabelText = "";
            this.nudEachFinishedPercent.LabelWidth = 0;
            this.nudEachFinishedPercent.Location = new System.Drawing.Point(95, 36);
            this.nudEachFinishedPercent.MaxAllow = true;
            this.nudEachFinishedPercent.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudEachFinishedPercent.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEachFinishedPercent.Name = "nudEachFinishedPercent";
            this.nudEachFinishedPercent.Size = new System.Drawing.Size(78, 30);
            this.nudEachFinishedPercent.TabIndex = 3;
            this.nudEachFinishedPercent.Value = new decimal(new int[] { 10000, 0, 0, 131072 });
            this.nudEachFinishedPercent.WatermarkWidth = 0;
            // 
            // lbSecondFlagTriggerPercentSuf
            // 
            this.lbSecondFlagTriggerPercentSuf.Enabled = false;
            this.lbSecondFlagTriggerPercentSuf.Font = new System.Drawing.Font("", 9F);
            this.lbSecondFlagTriggerPercentSuf.Location = new System.Drawing.Point(230, 9);
            this.lbSecondFlagTriggerPercentSuf.Name = "lbSecondFlagTriggerPercentSuf";
            this.lbSecondFlagTriggerPercentSuf.Size = new System.Drawing.Size(63, 23);
            this.lbSecondFlagTriggerPercentSuf.TabIndex = 9;
            this.lbSecondFlagTriggerPercentSuf.Text = "%(买)";
            // 
            // nudSecondFlagTriggerPercent
            // 
            this.nudSecondFlagTriggerPercent.DecimalPlaces = 2;
            this.nudSecondFlagTriggerPercent.Font = new System.Drawing.Font("", 9F);
            this.nudSecondFlagTriggerPercent.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSecondFlagTriggerPercent.LabelText = "";
            this.nudSecondFlagTriggerPercent.LabelWidth = 0;
            this.nudSecondFlagTriggerPercent.Location = new System.Drawing.Point(150, 5);
            this.nudSecondFlagTriggerPercent.MaxAllow = true;
            this.nudSecondFlagTriggerPercent.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudSecondFlagTriggerPercent.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSecondFlagTriggerPercent.Name = "nudSecondFlagTriggerPercent";
            this.nudSecondFlagTriggerPercent.Size = new System.Drawing.Size(75, 30);
            this.nudSecondFlagTriggerPercent.TabIndex = 2;
            this.nudSecondFlagTriggerPercent.Value = new decimal(new int[] { 10000, 0, 0, 131072 });
            this.nudSecondFlagTriggerPercent.WatermarkWidth = 0;
            // 
            // nudTriggerValue
            // 
            this.nudTriggerValue.DecimalPlaces = 2;
            this.nudTriggerValue.Font = new System.Drawing.Font("", 9F);
            this.nudTriggerValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTriggerValue.LabelText = "";
            this.nudTriggerValue.LabelWidth = 0;
            this.nudTriggerValue.Location = new System.Drawing.Point(6, 5);
            this.nudTriggerValue.MaxAllow = true;
            this.nudTriggerValue.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.nudTriggerValue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTriggerValue.Name = "nudTriggerValue";
            this.nudTriggerValue.Size = new System.Drawing.Size(75, 30);
            this.nudTriggerValue.TabIndex = 1;
            this.nudTriggerValue.Value = new decimal(new int[] { 100, 0, 0, 131072 });
            this.nudTriggerValue.WatermarkWidth = 0;
            // 
            // lbEachFinishedPercentSuf
            // 
            this.lbEachFinishedPercentSuf.Enabled = false;
            this.lbEachFinishedPercentSuf.Font = new System.Drawing.Font("", 9F);
            this.lbEachFinishedPercentSuf.Location = new System.Drawing.Point(175, 40);
            this.lbEachFinishedPercentSuf.Name = "lbEachFinishedPercentSuf";
            this.lbEachFinishedPercentSuf.Size = new System.Drawing.Size(123, 23);
            this.lbEachFinishedPercentSuf.TabIndex = 6;
            this.lbEachFinishedPercentSuf.Text = "";
            // 
            // lbEachFinishedPercentPre
            // 
            this.lbEachFinishedPercentPre.Enabled = false;
            this.lbEachFinishedPercentPre.Font = new System.Drawing.Font("", 9F);
            this.lbEachFinishedPercentPre.Location = new System.Drawing.Point(3, 40);
            this.lbEachFinishedPercentPre.Name = "lbEachFinishedPercentPre";
            this.lbEachFinishedPercentPre.Size = new System.Drawing.Size(121, 23);
            this.lbEachFinishedPercentPre.TabIndex = 4;
            this.lbEachFinishedPercentPre.Text = "";
            // 
            // lbTriggerValueSuf
            // 
            this.lbTriggerValueSuf.Enabled = false;
            this.lbTriggerValueSuf.Font = new System.Drawing.Font("", 9F);
            this.lbTriggerValueSuf.Location = new System.Drawing.Point(79, 9);
            this.lbTriggerValueSuf.Name = "lbTriggerValueSuf";
            this.lbTriggerValueSuf.Size = new System.Drawing.Size(96, 23);
            this.lbTriggerValueSuf.TabIndex = 3;
            this.lbTriggerValueSuf.Text = "%(卖)";
            // 
            // oLabel1
            // 
            this.oLabel1.Enabled = false;
            this.oLabel1.Font = new System.Drawing.Font("", 10F);
            this.oLabel1.Location = new System.Drawing.Point(17, 37);
            this.oLabel1.Name = "oLabel1";
            this.oLabel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.oLabel1.Size = new System.Drawing.Size(77, 23);
            this.oLabel1.TabIndex = 12;
            this.oLabel1.Text = "";
            // 
            // StratageTemplateStockConvertView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oPanel2);
            this.Font = new System.Drawing.Font("", 9F);
            this.IsCycleTab = true;
            this.Name = "StratageTemplateStockConvertView";
            this.Size = new System.Drawing.Size(373, 563);
            this.oPanel2.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlPrice.ResumeLayout(false);
            this.pnlPrice.PerformLayout();
            this.pnlSpecifiedPrice.ResumeLayout(false);
            this.pnlMarketPriceType.ResumeLayout(false);
            this.pnlTriggerType.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private BRITEREX.BaseControlWF.OPanel oPanel2;
        private BRITEREX.BaseControlWF.ORadioButtonList rblstOrderArbitrage;
        private BRITEREX.BaseControlWF.OPanel pnlBottom;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudEntrustIntervalEx;
        private BRITEREX.BaseControlWF.OCheckBox chkGapRatio;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudGapRatio;
        /// <summary>
        /// Its y position is moved between 104 and 210 by cmbPriceType_ValueChanged.
        /// </summary>
        private BRITEREX.BaseControlWF.OPanel pnlPrice;
        private BRITEREX.BaseControlWF.OCheckBox chkUpDownLimit;
        /// <summary>
        /// Shown only for price type "2"; it overlays the offset row at the top of pnlPrice.
        /// </summary>
        private BRITEREX.BaseControlWF.OPanel pnlSpecifiedPrice;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudBuyPrice;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudSellPrice;
        private BRITEREX.BaseControlWF.OCheckBox chkPriceOffset;
        private BRITEREX.BaseControlWF.OCheckBox chkCancelIntervals;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudUpDownLimit;
        private BRITEREX.BizControlWF.ComboDictionary cmbLimitPriceType;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudPriceOffset;
        private BRITEREX.BaseControlWF.ORadioButtonList rbtlstEntrustTime;
        private BRITEREX.BaseControlWF.OLabel lbPriceOffsetUnit;
        private BRITEREX.BaseControlWF.OLabel lbEntrustTime;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudReentrustTimeEx;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudLimitPrice;
        /// <summary>
        /// Holds the SH, SZ and KC combos and is visible only when the price type key is "N".
        /// </summary>
        private BRITEREX.BaseControlWF.OPanel pnlMarketPriceType;
        private BRITEREX.BizControlWF.ComboDictionary cmbKC;
        private BRITEREX.BizControlWF.ComboDictionary cmbSH;
        private BRITEREX.BizControlWF.ComboDictionary cmbSZ;
        /// <summary>
        /// Its keys are limited by setManualPriceMode2DataSource and saved as a single char.
        /// </summary>
        private BRITEREX.BaseControlWF.OLabelComboBox cmbPriceType;
        private BRITEREX.BaseControlWF.OLabel lbOrderArbitrage;
        private BRITEREX.BaseControlWF.OPanel pnlTriggerType;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudEachFinishedPercent;
        private BRITEREX.BaseControlWF.OLabel lbSecondFlagTriggerPercentSuf;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudSecondFlagTriggerPercent;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudTriggerValue;
        private BRITEREX.BaseControlWF.OLabel lbEachFinishedPercentSuf;
        private BRITEREX.BaseControlWF.OLabel lbEachFinishedPercentPre;
        private BRITEREX.BaseControlWF.OLabel lbTriggerValueSuf;
        private BRITEREX.BaseControlWF.OLabel oLabel1;
        /// <summary>
        /// Enabled only while a template is selected; see SetValue.
        /// </summary>
        private BRITEREX.BaseControlWF.OFlatButton btnSave;
        private BRITEREX.BaseControlWF.OFlatButton btnReset;
    }
}
