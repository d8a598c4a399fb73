/*
 * Edits one batch-convert strategy template at a time. Outside code passes the chosen entity
 * through IStratageTemplateView.SetValue, which fills the controls, or restores defaults and
 * disables the buttons when given null. The change handlers then show or hide the matching trigger
 * and price panels and move the panels below them. Reset reloads the remembered entity. Save looks
 * up the record's template with the same id and name, writes the controls back with the inverse
 * unit conversions, and persists the record. Presenter failures reach the UI thread through
 * BeginInvoke.
 */
using System;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using BRITEREX.BaseControlWF;
using BRITEREX.Service.EQ;
using BRITEREX.Service;
using System.Windows.Forms;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public partial class StratageTemplateBatchConvertView : OUserControl, IStratageTemplateView, IBatchConvertOrderView
    {
        #region Fields
        /// <summary>
        /// Created in Init; here it only supplies the price-type list for cmbPriceType.
        /// </summary>
        private IBatchConvertPresenter _pres;
        #endregion

        #region Constructor
        public StratageTemplateBatchConvertView()
        {
            InitializeComponent();
            // In design mode, stop after layout so the presenter and dictionary loading never run
            // inside the designer.
            if (FormHelper.IsDesignMode()) return;
            Init();
        }

        private void Init()
        {
            _pres = new BatchConvertOrderViewPresenter(this);
            // The "Key" column becomes cmbPriceType.Value, which cmbPriceType_ValueChanged
            // compares with "1" and btnSave converts to a char.
            cmbPriceType.KeyName = "Key";
            cmbPriceType.VisibleColumnNames = "Value";
            cmbPriceType.DataSource = _pres.GetPriceTypeModel();
            cmbSH.RefreshData();
            cmbSZ.RefreshData();
            cmbKC.RefreshData();
            // Because item 1 is filtered out of the list, the "!= 1" checks in SetValue and
            // btnSave only matter for an entity that already holds type 1.
            cmbLimitPriceType.Excludes = "1";//剔除对手价 1：对手方最优价 2：本方最优价
            cmbLimitPriceType.RefreshData();
        }
        #endregion

        /// <summary>
        /// The entity last passed to SetValue. Null means nothing is selected: save refuses, and
        /// reset restores defaults.
        /// </summary>
        public StratageTemplateEntity _selectedEntity;
        #region Methods

        private void SetValue(StratageTemplateEntity entity)
        {
            _selectedEntity = entity;
            // Defaults are 1 for both trigger inputs and 100 for both percentages. The price-type
            // include filter is cleared as for the 沪深股票基金 type.
            if (entity == null)//设定操作不可用
            {
                cmbSH.SelectedIndex = 0;
                cmbSZ.SelectedIndex = 0;
                cmbKC.SelectedIndex = 0;
                rblstOrderArbitrage.SelectedIndex = 0;
                rbTriggerTypeAmount.Checked = true;
                nudTriggerValue1.Value = 1;
                nudTriggerValue2.Value = 1;
                nudSecondFlagTriggerPercent.Value = 100;
                nudEachFinishedPercent.Value = 100;
                nudEntrustIntervalEx.Value = 0;
                cmbPriceType.SelectedIndex = 0;
                nudPriceOffset.Value = 0;
                chkPriceOffset.Checked = false;
                cmbLimitPriceType.SelectedIndex = 0;
                nudLimitPrice.Value = 0;
                nudCancelIntervals.Value = 0;
                chkCancelIntervals.Checked = false;
                rbtlstEntrustTime.SelectedIndex = 0;
                btnSave.Enabled = false;
                btnReset.Enabled = false;
                setManualPriceMode2DataSource(ImportType.沪深股票基金);
                return;
            }

            cmbSH.Value = entity.SHPriceType.ToString();
            cmbSZ.Value = entity.SZPriceType.ToString();
            cmbKC.Value = entity.KCPriceType.ToString();

            #region 单笔委托条件
            // For order codes "2" and "3", bFristBool is false. The trigger value then goes to the
            // second panel, and the stored fraction SecondFlagTriggerPercent is shown as a
            // percent, e.g. 0.5 → 50.
            bool bFristBool = true;
            decimal SecondFlagTriggerValue = 100;
            switch (entity.OrderArbitrage)
            {
                case "1":
                    rblstOrderArbitrage.SelectedItem = "全部指令";
                    break;
                case "2":
                    rblstOrderArbitrage.SelectedItem = "套利指令";
                    SecondFlagTriggerValue = Convert.ToDecimal(entity.SecondFlagTriggerPercent * 100);
                    bFristBool = false;
                    break;
                case "3":
                    rblstOrderArbitrage.SelectedItem = "套保指令";
                    SecondFlagTriggerValue = Convert.ToDecimal(entity.SecondFlagTriggerPercent * 100);
                    bFristBool = false;
                    break;
                default:
                    break;
            }

            // The trigger values are written only after the order and trigger-type selections,
            // because those selection handlers end by resetting both trigger inputs to 1 and the
            // second percent to 100.
            switch (entity.TriggerType)
            {
                case "1":
                    rbTriggerTypeAmount.Checked = true;
                    if (bFristBool)
                    {
                        // An amount is stored in units and shown divided by 10000, e.g. 25000 →
                        // 2.5 with the "万" suffix.
                        nudTriggerValue1.Value = Convert.ToDecimal(entity.TriggerValue / 10000);
                    }
                    else
                    {
                        nudTriggerValue2.Value = Convert.ToDecimal(entity.TriggerValue / 10000);
                    }
                    break;
                case "2":
                    rbTriggerTypeRatio.Checked = true;
                    if (bFristBool)
                    {
                        // A ratio is stored as a fraction and shown as a percent, e.g. 0.05 → 5.
                        nudTriggerValue1.Value = Convert.ToDecimal(entity.TriggerValue) * 100;
                    }
                    else
                    {
                        nudTriggerValue2.Value = Convert.ToDecimal(entity.TriggerValue) * 100;
                    }
                    break;
                default:
                    break;
            }
            // Unknown order codes also take this branch, leaving the second percent at the default
            // 100.
            if (entity.OrderArbitrage != "1")
            {
                nudSecondFlagTriggerPercent.Value = SecondFlagTriggerValue;
            }
            // A stored fraction, shown ×100 within the control's 1–100 range, e.g. 0.3 → 30.
            nudEachFinishedPercent.Value = Convert.ToDecimal(entity.EachFinishedPercent * 100);
            #endregion

            #region 执行条件
            //委托方式
            nudEntrustIntervalEx.Value = Convert.ToDecimal(entity.EntrustIntervalEx);
            //交易价格
            cmbPriceType.Value = entity.EntrustPriceType.ToString();
            cmbSH.Value = entity.SHPriceType.ToString();
            cmbSZ.Value = entity.SZPriceType.ToString();
            cmbKC.Value = entity.KCPriceType.ToString();
            //跳价
            if (entity.PriceIntervals == 0)
            {
                chkPriceOffset.Checked = false;
            }
            else
            {
                chkPriceOffset.Checked = true;
            }
            // Assigned after the checkbox, because chkPriceOffset_CheckedChanged zeroes this
            // input.
            nudPriceOffset.Value = Convert.ToDecimal(entity.PriceIntervals);
            //限价
            cmbLimitPriceType.Value = entity.LimitPriceType.ToString();
            // For type "1" the limit price input keeps its previous value. Otherwise the fraction
            // is shown ×100, e.g. 0.02 → 2, within a maximum of 100.
            if (cmbLimitPriceType.Value != 1.ToString())
            {
                nudLimitPrice.Value = Convert.ToDecimal(entity.LimitPrice * 100);
            }
            //撤单间隔
            if (entity.CancelIntervals == 0)
            {
                chkCancelIntervals.Checked = false;
            }
            else
            {
                chkCancelIntervals.Checked = true;
            }
            // Assigned after the checkbox for the same reason: its handler zeroes the input.
            nudCancelIntervals.Value = Convert.ToDecimal(entity.CancelIntervals);
            // Values other than 1 and 2 leave the previous session selection in place.
            switch (entity.EntrustTime)
            {
                case 1:
                    rbtlstEntrustTime.SelectedItem = "上午";
                    break;
                case 2:
                    rbtlstEntrustTime.SelectedItem = "下午";
                    break;
                default:
                    break;
            }
            #endregion
            btnSave.Enabled = true;
            btnReset.Enabled = true;
            setManualPriceMode2DataSource(entity.TemplateType);
        }

        /// <summary>
        /// Hong Kong connect templates restrict the price types to keys A, C and D, and 沪深股票基金
        /// clears the filter. Any other type leaves the filter from the previous entity.
        /// </summary>
        private void setManualPriceMode2DataSource(ImportType importType)
        {
            if (importType == ImportType.沪深股票基金)
            {
                cmbPriceType.Includes = string.Empty;
            }
            else if (importType == ImportType.港股通)
            {
                cmbPriceType.Includes = "A,C,D";
            }
        }
        #endregion

        #region IStratageTemplateView 成员
        /// <summary>
        /// The entry point outside code uses to select a template.
        /// </summary>
        void IStratageTemplateView.SetValue(StratageTemplateEntity entity)
        {
            SetValue(entity);
        }
        #endregion

        /// <summary>
        /// A predicate for List.Find that matches on both StratageId and StratageName. It reads
        /// _selectedEntity, so callers check that field for null first.
        /// </summary>
        private bool selectEntity(StratageTemplateEntity x)
        {
            return x.StratageId == _selectedEntity.StratageId && x.StratageName == _selectedEntity.StratageName;
        }

        /// <summary>
        /// Also called with null arguments from the trigger-type radios, so it reads only control
        /// state. Switching the order type or the unit always discards the typed trigger values,
        /// because of the reset at the end.
        /// </summary>
        private void rblstOrderArbitrage_SelectedValueChanged(object sender, EventArgs e)
        {
            bool bValue = false;
            if (rbTriggerTypeRatio.Checked)
            {
                bValue = true;
            }
            if (rblstOrderArbitrage.SelectedItem.ToString() == "全部指令")
            {
                pnlTriggerType1.Visible = true;
                pnlTriggerType2.Visible = false;
                // Trigger panel 1 sits at y 64 and is 37 high, so the bottom panel moves up to
                // about 101.
                pnlBottom.Location = new System.Drawing.Point(pnlBottom.Location.X, 100);
                if (bValue)
                {
                    lbTriggerValueSuf1.Text = "%";
                }
                else
                {
                    lbTriggerValueSuf1.Text = "万";
                }
            }
            else if (rblstOrderArbitrage.SelectedItem.ToString() == "套利指令" || rblstOrderArbitrage.SelectedItem.ToString() == "套保指令")
            {
                pnlTriggerType1.Visible = false;
                pnlTriggerType2.Visible = true;
                // Trigger panel 2 starts at y 64 and is 73 high, so the bottom panel goes to 137.
                pnlBottom.Location = new System.Drawing.Point(pnlBottom.Location.X, 137);
                if (rblstOrderArbitrage.SelectedItem.ToString() == "套利指令")
                {
                    lbTriggerValuePre2.Text = "第一标的成交量≥";
                    lbTriggerValueSuf2.Text = bValue ? "%" : "万";
                }
                else
                {
                    lbTriggerValuePre2.Text = "第一标的已成交比例≥";
                    lbTriggerValueSuf2.Text = bValue ? "%" : "万";
                }
            }
            nudTriggerValue1.Value = 1;
            nudTriggerValue2.Value = 1;
            nudSecondFlagTriggerPercent.Value = 100;
        }

        private void rbTriggerTypeAmount_CheckedChanged(object sender, EventArgs e)
        {
            // Only the unit suffixes and the resets need refreshing, so the order handler is
            // reused.
            rblstOrderArbitrage_SelectedValueChanged(null, null);
        }

        private void rbTriggerTypeRatio_CheckedChanged(object sender, EventArgs e)
        {
            rblstOrderArbitrage_SelectedValueChanged(null, null);
        }

        /// <summary>
        /// Price type "1" shows the per-market combos, which start at y 96 and are 101 high, so the
        /// price panel goes to 197. Otherwise the price panel moves up to take their place at 96.
        /// </summary>
        private void cmbPriceType_ValueChanged(object sender, EventArgs e)
        {
            if (cmbPriceType.Value == "1")
            {
                pnlMarketPriceType.Visible = true;
                pnlPrice.Location = new System.Drawing.Point(pnlPrice.Location.X, 197);
            }
            else
            {
                pnlMarketPriceType.Visible = false;
                pnlPrice.Location = new System.Drawing.Point(pnlPrice.Location.X, 96);
            }
        }

        /// <summary>
        /// Limit price types 1 and 2 need no typed price, so the input is hidden.
        /// </summary>
        private void cmbLimitPriceType_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            if (cmbLimitPriceType.Value == 1.ToString() || cmbLimitPriceType.Value == 2.ToString())
            {
                nudLimitPrice.Visible = false;
            }
            else
            {
                nudLimitPrice.Visible = true;
            }
        }

        /// <summary>
        /// Zeroing on every toggle means an unchecked offset saves as 0, which SetValue reads back
        /// as unchecked.
        /// </summary>
        private void chkPriceOffset_CheckedChanged(object sender, EventArgs e)
        {
            nudPriceOffset.Value = 0;
            if (chkPriceOffset.Checked)
            {
                nudPriceOffset.Enabled = true;
            }
            else
            {
                nudPriceOffset.Enabled = false;
            }
        }

        /// <summary>
        /// The same round trip holds here: unchecked saves 0, and 0 loads as unchecked.
        /// </summary>
        private void chkCancelIntervals_CheckedChanged(object sender, EventArgs e)
        {
            nudCancelIntervals.Value = 0;
            if (chkCancelIntervals.Checked)
            {
                nudCancelIntervals.Enabled = true;
            }
            else
            {
                nudCancelIntervals.Enabled = false;
            }
        }  
        #region 保存与重置
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Discards edits by reloading the remembered entity, or the defaults if it is null.
            SetValue(_selectedEntity);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            #region 赋值
            if (_selectedEntity == null)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "保存失败，缺少选中的模板！", true);
                return;
            }
            // The record's own instance is edited and then saved as a whole.
            StratageTemplateEntity entity = StratageTemplateRecord.Instance.BatchConvertTemplates.Find(selectEntity);
            #region 单笔委托条件
            double dTriggerValue = 0;
            switch (rblstOrderArbitrage.SelectedItem.ToString())
            {
                case "全部指令":
                    // For "全部指令", SecondFlagTriggerPercent is left unchanged.
                    entity.OrderArbitrage = "1";
                    dTriggerValue = Convert.ToDouble(nudTriggerValue1.Value);
                    break;
                case "套利指令":
                    entity.OrderArbitrage = "2";
                    dTriggerValue = Convert.ToDouble(nudTriggerValue2.Value);
                    entity.SecondFlagTriggerPercent = Convert.ToDouble(nudSecondFlagTriggerPercent.Value / 100);
                    break;
                case "套保指令":
                    entity.OrderArbitrage = "3";
                    dTriggerValue = Convert.ToDouble(nudTriggerValue2.Value);
                    entity.SecondFlagTriggerPercent = Convert.ToDouble(nudSecondFlagTriggerPercent.Value / 100);
                    break;
                default:
                    break;
            }

            // This is the inverse of SetValue: amount 2.5 × 10000 = 25000, and ratio 5 / 100 =
            // 0.05.
            if (rbTriggerTypeAmount.Checked)
            {
                entity.TriggerType = "1";
                entity.TriggerValue = dTriggerValue * 10000;
            }
            else if (rbTriggerTypeRatio.Checked)
            {
                entity.TriggerType = "2";
                entity.TriggerValue = dTriggerValue / 100;
            }

            entity.EachFinishedPercent = Convert.ToDouble(nudEachFinishedPercent.Value / 100);
            #endregion

            #region 执行条件
            entity.EntrustIntervalEx = Convert.ToInt32(nudEntrustIntervalEx.Value);
            //价格类型
            entity.EntrustPriceType = Convert.ToChar(cmbPriceType.Value);
            // Convert.ToChar(string) throws unless the string is exactly one character, so each
            // combo must have a one-character value selected.
            entity.SHPriceType = Convert.ToChar(cmbSH.Value);
            entity.SZPriceType = Convert.ToChar(cmbSZ.Value);
            entity.KCPriceType = Convert.ToChar(cmbKC.Value);
            //跳价
            entity.PriceIntervals = Convert.ToInt32(nudPriceOffset.Value);

            //限价类型
            entity.LimitPriceType = Convert.ToChar(cmbLimitPriceType.Value);
            // Type "1" keeps the stored limit price. Otherwise the displayed value is divided by
            // 100, e.g. 2 → 0.02.
            if (cmbLimitPriceType.Value != 1.ToString())
            {
                entity.LimitPrice = Convert.ToDouble(nudLimitPrice.Value / 100);
            }
            //撤单间隔
            entity.CancelIntervals = Convert.ToInt32(nudCancelIntervals.Value);
            //交易时段
            switch (rbtlstEntrustTime.SelectedItem.ToString())
            {
                case "上午":
                    entity.EntrustTime = 1;
                    break;
                case "下午":
                    entity.EntrustTime = 2;
                    break;
                default:
                    break;
            }
            #endregion
            // Any exception here propagates out of the click handler, and the success tip is not
            // shown.
            StratageTemplateRecord.Instance.Save();
            OMsgBoxUtility.ShowTips(FindForm(), "保存成功！", true);
            #endregion
        }
        #endregion

        #region IBatchConvertOrderView 成 员

        void IBatchConvertOrderView.FailHandle(Exception ex)
        {
            // BeginInvoke posts the handling to the UI thread without waiting, so callers on other
            // threads can report failures.
            this.BeginInvoke(new Action<Exception>(InnerFailHandle), ex);
        }

        private void InnerFailHandle(Exception ex)
        {
            OMsgBoxUtility.ShowException(FindForm(), ex, true);

        }
        #endregion
    }
}
