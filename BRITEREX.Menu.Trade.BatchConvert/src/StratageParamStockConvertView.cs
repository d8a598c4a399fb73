/*
 * A WinForms control edits the parameters of a stock-convert strategy: the arbitrage mode and its
 * trigger thresholds, the price type with per-exchange market codes or fixed buy and sell prices,
 * the limit price, gap ratio, price offset, rise/fall limit and cancel interval. Two loaders fill
 * the controls, one from cached strategy rows plus their instructions and one from a saved
 * template picked in the template combo. GetValue reads the controls back into a
 * StratageTemplateEntity, turning percentages into fractions. Checkbox and mode handlers reset the
 * values that depend on them, so loaders set those first. Price edits update one shared
 * StockConvertOrderInEntity and pass it to PriceChangedEvent or LimitPriceChangedEvent
 * subscribers.
 */
using BRITEREX.BaseControlWF;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.Common;
using BRITEREX.BizControlWF;
using BRITEREX.Common.Collection;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 智能策略录入界面,通过此界面控制实例化一个智能策略
    /// </summary>
    public class StratageParamStockConvertView : OUserControl, IStratageCreateNewView, IStratageParamView, IStockConvertOrderView
    {
        /// <summary>
        /// 市价对应委托参数
        /// </summary>
        private char[] CNS_MarketPriceTypeArr = new char[] { 'A', 'b', 'C', 'D', 'E', 'F' };
        private StratageParamStatus localStatus;
        /// <summary>
        /// Set once by the constructor. It gates the entrust-time row in OnLoad, in the template
        /// loader and in GetValue, so all three agree on whether that choice exists.
        /// </summary>
        private bool localIsShowEntrustTime;
        /// <summary>
        /// Created in OnLoad. Here it only supplies the price-type list for cmbPriceType.
        /// </summary>
        private IStockConvertPresenter _pres;
        /// <summary>
        /// A single instance is reused for every price and limit-price event. Each handler writes
        /// only its own field, so subscribers see an entity that still holds the fields set by
        /// earlier edits.
        /// </summary>
        private StockConvertOrderInEntity _orderInEntity;

        /// <summary>
        /// isShowEntrustTime defaults to false, which keeps the entrust-time row hidden and out of
        /// GetValue.
        /// </summary>
        public StratageParamStockConvertView(StratageParamStatus status, bool isShowEntrustTime = false)
        {
            this.localStatus = status;
            localIsShowEntrustTime = isShowEntrustTime;
            InitializeComponent();
            if (FormHelper.IsDesignMode()) return;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The presenter and order entity are created at load time, not in the constructor.
            // Value-changed handlers that run before OnLoad find _orderInEntity null, unless no
            // handler is attached.
            _pres = new StockConvertOrderViewPresenter(this);
            _orderInEntity = new StockConvertOrderInEntity();
            #region 属性初始化
            // The combo is keyed by the "Key" column and shows "Value". cmbPriceType.Value is
            // therefore the key string that the handlers compare with "A" and EntrustPriceTypeH.
            cmbPriceType.KeyName = "Key";
            cmbPriceType.VisibleColumnNames = "Value";
            cmbPriceType.DataSource = _pres.GetPriceTypeModel();
            // The three exchange combos load their dictionary items here, before any loader
            // assigns them a value.
            cmbSH.RefreshData();
            this.cmbSZ.RefreshData();
            this.cmbKC.RefreshData();
            //委托价格下拉列表不显示计算价格项
            this.cmbLimitPriceType.Excludes = ((int)AmountForm.商品模式2计算价格).ToString();
            this.cmbLimitPriceType.RefreshData();
            // Templates are keyed by StratageId, the same id that cmbStratageTemplate_ValueChanged
            // matches against and GetValue parses back to an int.
            cmbStratageTemplate.KeyName = EntityFieldConst.StratageId;
            cmbStratageTemplate.VisibleColumnNames = "StratageName";
            cmbStratageTemplate.DataSource = StratageTemplateRecord.Instance.StockConvertTemplates;
            // The entrust-time row stays hidden unless the constructor asked for it, and when
            // shown it defaults to the first option.
            if (localIsShowEntrustTime)
            {
                this.lbEntrustTime.Visible = true;
                this.rbtlstEntrustTime.Visible = true;
                this.rbtlstEntrustTime.SelectedIndex = 0;
            }
            #endregion
        }

        private void rblstOrderArbitrage_SelectedValueChanged(object sender, EventArgs e)
        {
            // Mode selection is done by comparing display text. These strings must stay the same
            // as the items in rblstOrderArbitrage and the cases in the loaders and in GetValue.
            if(this.rblstOrderArbitrage.SelectedItem.ToString() == "本端跟随")
            {
                // Follow mode uses a single threshold, so the second box and its suffix label are
                // hidden and the first label shows a filled-volume suffix.
                this.lbTriggerValueSuf.Text = "成交量(张)";
                this.nudSecondFlagTriggerPercent.Visible = false;
                this.lbSecondFlagTriggerPercentSuf.Visible = false;
            }
            else if (this.rblstOrderArbitrage.SelectedItem.ToString() == "跨市套利" || this.rblstOrderArbitrage.SelectedItem.ToString() == "跨交易所套利")
            {
                // Both cross modes show the second threshold. Only the two suffix texts differ
                // between them.
                this.nudSecondFlagTriggerPercent.Visible = true;
                this.lbSecondFlagTriggerPercentSuf.Visible = true;
                if (this.rblstOrderArbitrage.SelectedItem.ToString() == "跨市套利")
                {
                    this.lbTriggerValueSuf.Text = "对端总委托量(张)≤";
                    this.lbSecondFlagTriggerPercentSuf.Text = "已成交量(张)≤";
                }
                else
                {
                    this.lbTriggerValueSuf.Text = "对端已成交量(张)≤";
                    this.lbSecondFlagTriggerPercentSuf.Text = "本端委托量(张)≤";
                }
            }
            // Switching the arbitrage mode resets both thresholds to their defaults, 10 and 100.
            // The loaders select the mode first and set the thresholds afterwards, so the stored
            // values are the ones that remain.
            this.nudTriggerValue.Value = 10;
            this.nudSecondFlagTriggerPercent.Value = 100;
        }

        private void cmbPriceType_ValueChanged(object sender, EventArgs e)
        {
            // The "A" value shows the per-exchange market combos and moves pnlPrice down to y=210,
            // below them. The other branches move pnlPrice up to y=104, where the hidden market
            // panel would sit.
            if (this.cmbPriceType.Value == "A")
            {
                this.pnlMarketPriceType.Visible = true;
                this.pnlPrice.Location = new System.Drawing.Point(this.pnlPrice.Location.X, 210);
                this.pnlSpecifiedPrice.Visible = false;
                this.nudPriceOffset.Visible = true;
                this.chkPriceOffset.Visible = true;

            }
            else
	        if (this.cmbPriceType.Value == EntityFieldConst.EntrustPriceTypeH)
	        {
                // A specified price is entered directly, so the tick offset is reset to 0 and
                // hidden.
                this.nudPriceOffset.Value = 0;
                this.pnlMarketPriceType.Visible = false;
                this.pnlPrice.Location = new System.Drawing.Point(this.pnlPrice.Location.X, 104);
                this.pnlSpecifiedPrice.Visible = true;
                this.nudPriceOffset.Visible = false;
                this.chkPriceOffset.Visible = false;
	        }
            else
            {
                this.pnlMarketPriceType.Visible = false;
                this.pnlPrice.Location = new System.Drawing.Point(this.pnlPrice.Location.X, 104);
                this.pnlSpecifiedPrice.Visible = false;
                this.nudPriceOffset.Visible = true;
                this.chkPriceOffset.Visible = true;
            }

            // The entity is filled and raised only when a handler is attached. The exchange codes
            // are copied only for "A", so other types keep whatever exchange codes were last
            // stored.
            if (_priceChangedEvent != null)
            {
                // Convert.ToChar takes a one-character string, so every combo key here must be
                // exactly one character. An empty or longer value throws.
                _orderInEntity.EntrustPriceType = Convert.ToChar(this.cmbPriceType.Value);
                if(this.cmbPriceType.Value=="A"){
                    _orderInEntity.SHPriceType = Convert.ToChar(this.cmbSH.Value);
                    _orderInEntity.SZPriceType = Convert.ToChar(this.cmbSZ.Value);
                    _orderInEntity.KCPriceType = Convert.ToChar(this.cmbKC.Value);
                }
                _priceChangedEvent(_orderInEntity);
            }
        }

        private void cmbSH_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            // Each exchange combo updates only its own code on the shared entity and raises the
            // event. It does this whatever the main price type is, even when the market panel is
            // hidden.
            if (_priceChangedEvent != null)
            {
                _orderInEntity.SHPriceType = Convert.ToChar(this.cmbSH.Value);
                _priceChangedEvent(_orderInEntity);
            }
        }

        private void cmbSZ_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            if (_priceChangedEvent != null)
            {
                // Same pattern as the SH combo, for the SZ code.
                _orderInEntity.SZPriceType = Convert.ToChar(this.cmbSZ.Value);
                _priceChangedEvent(_orderInEntity);
            }
        }

        private void cmbKC_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            if (_priceChangedEvent != null)
            {
                // Same pattern as the SH combo, for the KC code.
                _orderInEntity.KCPriceType = Convert.ToChar(this.cmbKC.Value);
                _priceChangedEvent(_orderInEntity);
            }
        }

        private void nudPriceOffset_ValueChanged(object sender, EventArgs e)
        {
            if (_priceChangedEvent!=null)
            {
                // Convert.ToInt32 rounds a decimal to the nearest whole number, with ties going to
                // even. A whole-number tick count passes through unchanged.
                _orderInEntity.PriceIntervals = Convert.ToInt32(this.nudPriceOffset.Value);
                _priceChangedEvent(_orderInEntity);
            }
        }

        private void nudSellPrice_ValueChanged(object sender, EventArgs e)
        {
            if (_priceChangedEvent!=null)
            {
                // The price goes through Convert.ToInt32, so it reaches the entity as a whole
                // number: 12.5 is sent as 12 and 13.5 as 14, by round-half-to-even.
                _orderInEntity.SellPrice = Convert.ToInt32(this.nudSellPrice.Value);
                _priceChangedEvent(_orderInEntity);
            }
        }

        private void nudBuyPrice_ValueChanged(object sender, EventArgs e)
        {
            if (_priceChangedEvent != null)
            {
                // Same whole-number conversion as the sell price: 10.4 is sent as 10.
                _orderInEntity.BuyPrice = Convert.ToInt32(this.nudBuyPrice.Value);
                _priceChangedEvent(_orderInEntity);
            }
        }

        private void cmbLimitPriceType_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            // Values "1" and "2" take no explicit limit price, so the price box is hidden.
            if (this.cmbLimitPriceType.Value == "1" || this.cmbLimitPriceType.Value == "2")
            {
                // The box is only hidden here. Its value is kept, and GetValue skips it only when
                // the value is "1".
                nudLimitPrice.Visible = false;
            }
            else
            {
                nudLimitPrice.Visible = true;
            }

            if (_limitPriceChangedEvent != null)
            {
                // The entity receives the combo's own code, the same code GetValue saves. It is
                // not the cached-order code that the cached-order loader maps from.
                _orderInEntity.LimitPriceType = Convert.ToChar(this.cmbLimitPriceType.Value);
                _limitPriceChangedEvent(_orderInEntity);
            }
            
        }

        private void nudLimitPrice_ValueChanged(object sender, EventArgs e)
        {
            
            if (_limitPriceChangedEvent != null)
            {
                // The box shows a percentage with two decimals and the entity holds a fraction, so
                // 5.00 in the box is sent as 0.05. The decimal division happens before the
                // conversion to double.
                _orderInEntity.LimitPrice = Convert.ToDouble(this.nudLimitPrice.Value / 100);
                _limitPriceChangedEvent(_orderInEntity);
            }
        }

        private void chkGapRatio_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the checkbox always resets the value to 0, in both directions. Because of
            // this, the loaders set Checked first and assign the stored value afterwards;
            // reversing that order would wipe the stored value.
            this.nudGapRatio.Value = 0;
            if (chkGapRatio.Checked == true)
            {
                // Enabled follows Checked, so the ratio can be edited only while the box is
                // ticked. While it is unticked the value stays at the 0 set above.
                this.nudGapRatio.Enabled = true;
            }
            else
            {
                this.nudGapRatio.Enabled = false;
            }
        }

        private void chkPriceOffset_CheckedChanged(object sender, EventArgs e)
        {
            // Same reset rule as the gap ratio: the checkbox is set first and the offset is
            // assigned after it.
            this.nudPriceOffset.Value = 0;
            if (this.chkPriceOffset.Checked == true)
            {
                // An unticked offset stays at 0 and cannot be edited, so GetValue saves 0, which
                // the loaders read as "offset off".
                this.nudPriceOffset.Enabled = true;
            }
            else
            {
                this.nudPriceOffset.Enabled = false;
            }
        }

        private void chkUpDownLimit_CheckedChanged(object sender, EventArgs e)
        {
            // Same reset rule: the checkbox is set first and the limit value is assigned after it.
            this.nudUpDownLimit.Value = 0;
            if (chkUpDownLimit.Checked == true)
            {
                // While unticked, the limit stays at 0, and the template loader reads 0 back as
                // unticked.
                this.nudUpDownLimit.Enabled = true;
            }
            else
            {
                this.nudUpDownLimit.Enabled = false;
            }
        }

        private void chkCancelIntervals_CheckedChanged(object sender, EventArgs e)
        {
            // Same reset rule: the checkbox is set first and the interval is assigned after it.
            this.nudReentrustTimeEx.Value = 0;
            if (chkCancelIntervals.Checked == true)
            {
                // While unticked, the interval stays at 0, which both loaders treat as cancel
                // intervals off.
                this.nudReentrustTimeEx.Enabled = true;

            }
            else
            {
                this.nudReentrustTimeEx.Enabled = false;
            }
        }

        private void cmbStratageTemplate_ValueChanged(object sender, EventArgs e)
        {
            // The template is found by comparing its id as text with the combo value. If nothing
            // matches, obj is null and the form resets to defaults.
            var obj = StratageTemplateRecord.Instance.StockConvertTemplates.Find(x => x.StratageId.ToString() == this.cmbStratageTemplate.Value);
            // Choosing a template overwrites every field on the form, including the exchange
            // combos and the price type.
            SetValue(obj);    
        }
        /// <summary>
        /// 设置界面上的值
        /// </summary>
        private void SetValue(List<ISpotStrategyCache> cacheList, List<IEquityInsCache> InsCacheList)
        {
            string str = string.Empty;
            // The template id is the second '|'-separated field of the first instruction's Remark.
            // With fewer than two fields, or an empty field, the template combo is left unchanged.
            // An empty InsCacheList throws here.
            string[] pnum = InsCacheList[0].Remark.Split('|', '-', '#');
            // Any of '|', '-' or '#' ends a field, so a Remark of "x|12" and one of "x-12#y" both
            // give template id 12.
            if (pnum.Length >= 2)
            {
                str = pnum[1];
            }
            if (!string.IsNullOrEmpty(str))
            {
                // Everything after this line still runs, so the cached values written below win
                // over any field that the template selection filled in.
                this.cmbStratageTemplate.Value = str.ToString();
            }
            // Both prices are cleared before the loop. Without this, the "only while still 0" test
            // below would keep prices from an earlier load.
            this.nudSellPrice.Value = 0;
            this.nudBuyPrice.Value = 0;
            // Each row sets the main price-type combo again, so the last row decides it. For
            // example, a market-code row followed by a fixed-price row ends with the fixed-price
            // type.
            foreach (ISpotStrategyCache cache in cacheList)
            {
                // A price type found in CNS_MarketPriceTypeArr is a per-exchange market code. The
                // main combo is switched to "A", and the code goes into the combo for the exchange
                // the instrument belongs to.
                if (this.CNS_MarketPriceTypeArr.Contains(cache.AlgoEntrustPriceType))
                {
                    // A market code on any row switches the main combo to "A", which shows the
                    // exchange panel through cmbPriceType_ValueChanged.
                    this.cmbPriceType.Value = "A";
                    // The check for this board comes before the MarketNo tests. Market 1 goes to
                    // cmbSH and market 2 to cmbSZ, and any other market sets no exchange combo.
                    bool IsKCB = CommFunc.isKcbStock(cache.ReportCode, cache.MarketNo);
                    if (IsKCB)
                    {
                        // This board's check comes first, so an instrument that passes it never
                        // reaches the MarketNo 1 or 2 branches.
                        this.cmbKC.Value = cache.AlgoEntrustPriceType.ToString();
                    }
                    else
                        if (cache.MarketNo == 1)
                        {
                            this.cmbSH.Value = cache.AlgoEntrustPriceType.ToString();
                        }
                        else
                            if (cache.MarketNo == 2)
                            {
                                this.cmbSZ.Value = cache.AlgoEntrustPriceType.ToString();
                            }
                }
                else
                {
                    this.cmbPriceType.Value = cache.AlgoEntrustPriceType.ToString();
                    // A non-market row puts all three exchange combos back on their first entry,
                    // wiping codes set by earlier market rows.
                    this.cmbSH.SelectedIndex = 0;
                    this.cmbSZ.SelectedIndex = 0;
                    this.cmbKC.SelectedIndex = 0;
                    if (cache.AlgoEntrustPriceType.ToString() == EntityFieldConst.EntrustPriceTypeH)
                    {
                        // When several rows share a direction, only the first non-zero price is
                        // kept, because the box is filled only while it is still 0. Direction 2
                        // fills the sell price and direction 1 fills the buy price.
                        if (cache.EntrustDirection == 2 && this.nudSellPrice.Value == 0)
                        {
                            // The cached price is converted to decimal unchanged, with no scaling,
                            // so it shows in yuan as stored.
                            this.nudSellPrice.Value = Convert.ToDecimal(cache.EntrustPrice);
                        }
                        if (cache.EntrustDirection == 1 && this.nudBuyPrice.Value == 0)
                        {
                            this.nudBuyPrice.Value = Convert.ToDecimal(cache.EntrustPrice);
                        }
                    }
                }
            }
            // Everything after the loop reads only the first row, which assumes every row of one
            // order shares these parameters. An empty cacheList throws here.
            var values = cacheList[0];

            switch (values.OrderArbitrage.ToString())
            {
                case "0":
                    this.rblstOrderArbitrage.SelectedItem = "本端跟随";
                    break;
                case "1":
                    this.rblstOrderArbitrage.SelectedItem = "跨市套利";
                    // The cached ratio is a fraction and the box shows a percentage, so 0.8
                    // appears as 80.00.
                    this.nudSecondFlagTriggerPercent.Value = Convert.ToDecimal(values.SecondFlagTriggerPercent * 100);
                    break;
                case "2":
                    this.rblstOrderArbitrage.SelectedItem = "跨交易所套利";
                    this.nudSecondFlagTriggerPercent.Value = Convert.ToDecimal(values.SecondFlagTriggerPercent * 100);
                    break;
                default:
                    break;
            }
            this.nudTriggerValue.Value = Convert.ToDecimal(values.TriggerValue);
            // The fill ratio is a fraction shown as a percentage (0.8 shows as 80.00). The box
            // allows 1 to 100, so the cached value is expected to lie between 0.01 and 1.
            this.nudEachFinishedPercent.Value = Convert.ToDecimal(values.EachFinishedPercent * 100);
            // The gap box is enabled only for a non-zero rate. The rate is shown as a percentage,
            // so 0.02 appears as 2.00.
            if (values.OpensetRateLimit == 0)
            {
                this.chkGapRatio.Checked = false;
            }
            else
            {
                this.chkGapRatio.Checked = true;
            }
            this.nudGapRatio.Value = Convert.ToDecimal(values.OpensetRateLimit * 100);
            // The entrust interval is shown in seconds as stored, with no scaling.
            this.nudEntrustIntervalEx.Value = Convert.ToDecimal(values.EntrustIntervalEx);

            if (values.AlgoEntrustPriceInterval == 0)
            {
                this.chkPriceOffset.Checked = false;
            }
            else
            {
                this.chkPriceOffset.Checked = true;
            }
            // The offset is a whole number of price ticks. It is assigned after the checkbox, so a
            // stored 0 leaves the box unticked at 0.
            this.nudPriceOffset.Value = Convert.ToDecimal(values.AlgoEntrustPriceInterval);

            // The stored limit price type and the combo value use different codes, so each stored
            // code is mapped explicitly: '0' shows as "1", '3' as "2", '1' as "3" and '2' as "4".
            // A code outside these four leaves the combo on its current value.
            if (values.LimitPriceType == '0')
            {
                this.cmbLimitPriceType.Value = "1";
            }
            else if(values.LimitPriceType == '3')
            {
                this.cmbLimitPriceType.Value = "2";
            }
            else if (values.LimitPriceType == '1')
            {
                this.cmbLimitPriceType.Value = "3";
            }
            else if(values.LimitPriceType == '2')
            { 
                this.cmbLimitPriceType.Value = "4";
            }
            // Only a value other than "1" carries a limit price. It is stored as a fraction and
            // shown as a percentage, so a stored 0.05 appears as 5.00.
            if (this.cmbLimitPriceType.Value != "1")
            {
                this.nudLimitPrice.Value = Convert.ToDecimal(values.LimitPrice * 100);
            }
            // When the control flag is '0', the rise/fall limit is disabled and zeroed. Any other
            // flag enables it with the stored ratio as is, without scaling.
            if (values.PlmtControlFlag == '0')
            {
                this.chkUpDownLimit.Checked = false;
                this.nudUpDownLimit.Value = 0;
            }
            else
            {
                this.chkUpDownLimit.Checked = true;
                // The ratio is shown as stored. The box accepts -99999 to 99999 with two decimals.
                this.nudUpDownLimit.Value = Convert.ToDecimal(values.RiseFallRatio);
            }
            // Zero means cancel intervals are off. The value is still assigned after the checkbox,
            // which keeps it at 0.
            if (values.ReentrustTimeEx == 0)
            {
                this.chkCancelIntervals.Checked = false;
            }
            else
            {
                this.chkCancelIntervals.Checked = true;
            }
            // The stored interval goes straight into the seconds box, with no scaling.
            this.nudReentrustTimeEx.Value = Convert.ToDecimal(values.ReentrustTimeEx);
            // Markets 35 and 36 restrict the main price-type combo to the per-exchange market
            // codes. Every other market clears that restriction.
            setManualPriceMode2DataSource(values.MarketNo == 35 || values.MarketNo == 36);
        }

        #region 赋值
        /// <summary>
        /// 设置界面上的值
        /// </summary>
        private void SetValue(StratageTemplateEntity entity)
        {
            // A null entity means no matching template was found. Every field is reset to its
            // default and the price-type combo is unrestricted.
            if (entity == null)
            {
                this.cmbSH.SelectedIndex = 0;
                this.cmbSZ.SelectedIndex = 0;
                this.cmbKC.SelectedIndex = 0;
                this.rblstOrderArbitrage.SelectedIndex = 0;
                this. nudTriggerValue.Value = 10;
                this.nudSecondFlagTriggerPercent.Value = 100;
                this.nudEachFinishedPercent.Value = 100;
                this.nudEntrustIntervalEx.Value = 0;
                this.nudGapRatio.Value = 0;
                this.chkGapRatio.Checked = false;
                // Index 1 selects the second price-type entry, not the first.
                this.cmbPriceType.SelectedIndex = 1;
                this.nudSellPrice.Value = 0;
                this.nudBuyPrice.Value = 0;
                this.nudPriceOffset.Value = 0;
                this.chkPriceOffset.Checked = false;
                this.cmbLimitPriceType.SelectedIndex = 0;
                this.nudLimitPrice.Value = 0;
                this.nudUpDownLimit.Value = 0;
                this.chkUpDownLimit.Checked = false;
                this.nudReentrustTimeEx.Value = 0;
                this.chkCancelIntervals.Checked = false;
                this.rbtlstEntrustTime.SelectedIndex = 0;
                setManualPriceMode2DataSource(false);
                return;
            }
            #region 设置值

            // The template's own id is written back into the template combo, so GetValue saves the
            // same id.
            this.cmbStratageTemplate.Value = entity.StratageId.ToString();
            this.cmbSH.Value = entity.SHPriceType.ToString();
            this.cmbSZ.Value = entity.SZPriceType.ToString();
            this.cmbKC.Value = entity.KCPriceType.ToString();
            // Here OrderArbitrage is compared as a string. As in the cached loader, the mode is
            // chosen before the thresholds are written.
            switch(entity.OrderArbitrage)
            {
                case "0":
                    this.rblstOrderArbitrage.SelectedItem = "本端跟随";
                    break;
                case "1":
                    this.rblstOrderArbitrage.SelectedItem = "跨市套利";
                    this.nudSecondFlagTriggerPercent.Value = Convert.ToDecimal(entity.SecondFlagTriggerPercent*100);
                    break;
                case "2":
                    this.rblstOrderArbitrage.SelectedItem = "跨交易所套利";
                    this.nudSecondFlagTriggerPercent.Value = Convert.ToDecimal(entity.SecondFlagTriggerPercent*100);
                    break;
                default:
                    break;
            }
            // Template trigger values are scaled by 100 when loaded, but GetValue saves the box
            // value unscaled.
            this.nudTriggerValue.Value = Convert.ToDecimal(entity.TriggerValue*100);
            // The fill ratio is stored as a fraction and shown as a percentage: 0.5 shows as
            // 50.00.
            this.nudEachFinishedPercent.Value = Convert.ToDecimal(entity.EachFinishedPercent*100);
            if (entity.GapRatio == 0)
            {
                this.chkGapRatio.Checked = false;
            }
            else
            {
                this.chkGapRatio.Checked = true;
            }
            // The gap ratio is assigned after the checkbox, so a stored 0.03 shows as 3.00 with
            // the box ticked.
            this.nudGapRatio.Value = Convert.ToDecimal(entity.GapRatio*100);
            this.nudEntrustIntervalEx.Value = Convert.ToDecimal(entity.EntrustIntervalEx);

            // The main price type is set after the triggers. Its change handler then moves
            // pnlPrice and shows or hides the market and fixed-price panels to match.
            this.cmbPriceType.Value = entity.EntrustPriceType.ToString();
            this.cmbSH.Value = entity.SHPriceType.ToString();
            this.cmbSZ.Value = entity.SZPriceType.ToString();
            this.cmbKC.Value = entity.KCPriceType.ToString();
            // The fixed buy and sell prices are restored whatever the price type is. They are only
            // visible when the specified-price type is selected.
            this.nudSellPrice.Value = Convert.ToDecimal(entity.SellPrice);
            this.nudBuyPrice.Value = Convert.ToDecimal(entity.BuyPrice);
            if (entity.PriceIntervals == 0)
            {
                this.chkPriceOffset.Checked = false;
            }
            else
            {
                this.chkPriceOffset.Checked = true;
            }
            // The offset is assigned after its checkbox, so it survives the reset in
            // chkPriceOffset_CheckedChanged.
            this.nudPriceOffset.Value = Convert.ToDecimal(entity.PriceIntervals);


            // The template stores the combo's own value, so no code mapping is needed here, unlike
            // the load from cached orders.
            this.cmbLimitPriceType.Value = entity.LimitPriceType.ToString();
            if (this.cmbLimitPriceType.Value != "1")
            {
                this.nudLimitPrice.Value = Convert.ToDecimal(entity.LimitPrice*100);
            }
            if (entity.UpDownLimit == 0)
            {
                this.chkUpDownLimit.Checked = false;
            }
            else
            {
                this.chkUpDownLimit.Checked = true;
            }
            // The rise/fall limit is copied unscaled, matching GetValue, which saves the box value
            // unscaled.
            this.nudUpDownLimit.Value = Convert.ToDecimal(entity.UpDownLimit);
            if (entity.CancelIntervals == 0)
            {
                this.chkCancelIntervals.Checked = false;
            }
            else
            {
                this.chkCancelIntervals.Checked = true;
            }
            // The cancel interval in seconds is copied unscaled and saved back unscaled by
            // GetValue.
            this.nudReentrustTimeEx.Value = Convert.ToDecimal(entity.CancelIntervals);
            if (localIsShowEntrustTime)
            {
                // The entrust-time choice is read and written only when the constructor enabled
                // that row. Otherwise the value stays at the entity's default.
                switch (entity.EntrustTime)
                {
                    case (int)StratageParamEntrustTime.日内有效:
                        this.rbtlstEntrustTime.SelectedItem = StratageParamEntrustTimeName.日内有效;
                        break;
                    case (int)StratageParamEntrustTime.执行两笔:
                        this.rbtlstEntrustTime.SelectedItem = StratageParamEntrustTimeName.执行两笔;
                        break;
                    default:
                        break;
                }
            }
            // Hong Kong Connect templates (港股通) get the restricted price-type list, and all other
            // template types get the full list.
            setManualPriceMode2DataSource(entity.TemplateType == ImportType.港股通);
            #endregion
        }

        /// <summary>
        /// Only the Includes filter of the main price-type combo changes here. The values already
        /// set on the form are left alone.
        /// </summary>
        private void setManualPriceMode2DataSource(bool isHKT)
        {
            if (isHKT)
            {
                // These letters match CNS_MarketPriceTypeArr, so the combo offers only the codes
                // that SetValue treats as market price types.
                cmbPriceType.Includes = "A|b|C|D|E|F";
            }
            else
            {
                cmbPriceType.Includes = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Explicit implementation: callers reach this loader only through an IStratageParamView
        /// reference, and it forwards to the private overload.
        /// </summary>
        void IStratageParamView.SetValue(List<ISpotStrategyCache> cacheList, List<IEquityInsCache> InsCacheList)
        {
            SetValue(cacheList, InsCacheList);
        }

        /// <summary>
        /// 取得界面上的值
        /// </summary>
        StratageTemplateEntity IStratageParamView.GetValue()
        {
            var values = new StratageTemplateEntity();
            
            #region 赋值

            // An empty template selection is saved with StratageId -1.
            if (string.IsNullOrEmpty(this.cmbStratageTemplate.Value))
	        {
                values.StratageId = -1;
	        }
            else
	        {
                // The combo is keyed by StratageId, so its value parses as an int. A value that is
                // not a number throws FormatException.
                values.StratageId = Convert.ToInt32(this.cmbStratageTemplate.Value);
	        }

            // Follow mode ("本端跟随") leaves SecondFlagTriggerPercent at its default, because its box
            // is hidden in that mode.
            switch (this.rblstOrderArbitrage.SelectedItem.ToString())
            {
                case ("本端跟随"):
                    values.OrderArbitrage = "0";
                    break;
                case ("跨市套利"):
                    values.OrderArbitrage = "1";
                    // The box shows a percentage and the entity holds a fraction: 80.00 is saved
                    // as 0.8.
                    values.SecondFlagTriggerPercent = Convert.ToDouble(this.nudSecondFlagTriggerPercent.Value) / 100;
                    break;
                case ("跨交易所套利"):
                    values.OrderArbitrage = "2";
                    values.SecondFlagTriggerPercent = Convert.ToDouble(this.nudSecondFlagTriggerPercent.Value / 100);
                    break;
                default:
                    break;
            }
            // The trigger type is always saved as "D", whatever the arbitrage mode.
            values.TriggerType = "D";
            values.TriggerValue = Convert.ToDouble(this.nudTriggerValue.Value);
            // The fill ratio goes from a percentage to a fraction: 80.00 is saved as 0.8.
            values.EachFinishedPercent = Convert.ToDouble(this.nudEachFinishedPercent.Value/100);
            values.EntrustIntervalEx = Convert.ToInt32(this.nudEntrustIntervalEx.Value);
            // A ticked gap box at 2.00 saves 0.02. An unticked box was reset to 0, so it saves 0,
            // which both loaders read as disabled.
            values.GapRatio = Convert.ToDouble(this.nudGapRatio.Value / 100);

            // Each combo value must be a single character, as in cmbPriceType_ValueChanged. The
            // exchange codes are saved even when the price type is not "A".
            values.EntrustPriceType = Convert.ToChar(this.cmbPriceType.Value);
            values.SHPriceType = Convert.ToChar(this.cmbSH.Value);
            values.SZPriceType = Convert.ToChar(this.cmbSZ.Value);
            values.KCPriceType = Convert.ToChar(this.cmbKC.Value);
            // An unticked offset box holds 0, so the saved PriceIntervals is 0 and reloads as
            // unticked.
            values.PriceIntervals = Convert.ToInt32(this.nudPriceOffset.Value);
            values.SellPrice = Convert.ToDouble(this.nudSellPrice.Value);
            values.BuyPrice = Convert.ToDouble(this.nudBuyPrice.Value);

            values.LimitPriceType = Convert.ToChar(this.cmbLimitPriceType.Value);
            if (this.cmbLimitPriceType.Value != "1")
            {
                // This is the reverse of the load-time scaling: a box value of 5.00 is saved as
                // 0.05. When the combo value is "1", LimitPrice is left at the entity's default.
                values.LimitPrice = Convert.ToDouble(this.nudLimitPrice.Value / 100);
            }
            // Saved unscaled, in the same unit the template loader reads back.
            values.UpDownLimit = Convert.ToDouble(this.nudUpDownLimit.Value);
            // The cancel interval box holds seconds. An unticked box saves 0, which the loaders
            // treat as off.
            values.CancelIntervals = Convert.ToInt32(this.nudReentrustTimeEx.Value);

            if (localIsShowEntrustTime)
            {
                // This runs only when the row is shown. The constructor made it visible and OnLoad
                // selected its first item, so the items match the two names below.
                switch (rbtlstEntrustTime.SelectedItem.ToString())
                {
                    case StratageParamEntrustTimeName.日内有效:
                        values.EntrustTime = (int)StratageParamEntrustTime.日内有效;
                        break;
                    case StratageParamEntrustTimeName.执行两笔:
                        values.EntrustTime = (int)StratageParamEntrustTime.执行两笔;
                        break;
                    default:
                        break;
                }
            }
            #endregion

            return values;
        }


        #region IStockConvertOrderView 成员

        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="ex"></param>
        void IStockConvertOrderView.FailHandle(Exception ex)
        {
            // The failure may be reported off the UI thread, so the message box is marshalled onto
            // the control's thread. BeginInvoke needs the handle to already exist.
            BeginInvoke(new Action<Exception>(InnerFailHandle), ex);            
        }

        /// <summary>
        /// This runs on the control's thread through the BeginInvoke in FailHandle. FindForm
        /// supplies the hosting form as the owner of the message box.
        /// </summary>
        private void InnerFailHandle(Exception ex)
        {
            OMsgBoxUtility.ShowException(FindForm(), ex, true);
        }
        #endregion

        #region Events 扩展事件
        /// <summary>
        /// Explicit backing delegates let the handlers test for subscribers before building and
        /// raising the order entity.
        /// </summary>
        private Action<StockConvertOrderInEntity> _priceChangedEvent;
        [Browsable(true), Category("扩展事件"), Description("价格改变事件")]
        public event Action<StockConvertOrderInEntity> PriceChangedEvent
        {
            // Custom accessors combine handlers into the backing delegate. Every subscriber
            // receives the same shared entity instance.
            add { _priceChangedEvent += value; }
            remove { _priceChangedEvent -= value; }
        }
        /// <summary>
        /// Raised only by the limit-price type combo and the limit-price box, never by the
        /// price-type handlers.
        /// </summary>
        private Action<StockConvertOrderInEntity> _limitPriceChangedEvent;
        [Browsable(true), Category("扩展事件"), Description("极限价格改变事件")]
        public event Action<StockConvertOrderInEntity> LimitPriceChangedEvent
        {
            add { _limitPriceChangedEvent += value; }
            remove { _limitPriceChangedEvent -= value; }
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// The designer's component container. Dispose releases it when the control is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The container is disposed only on an explicit Dispose, never from a finalizer. Child
        /// controls are released by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the layout and its defaults. pnlPrice starts at y=210, the position used for
        /// type "A". The trigger value starts at 1.00, and the fill and second-flag ratios start at
        /// 100.00. The gap, offset, rise/fall and cancel boxes start disabled, and the entrust-time
        /// row starts hidden. The Excludes value set here on cmbLimitPriceType is replaced in
        /// OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            this.oPanel2 = new BRITEREX.BaseControlWF.OPanel();
            this.rblstOrderArbitrage = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.pnlBottom = new BRITEREX.BaseControlWF.OPanel();
            this.nudEntrustIntervalEx = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.chkGapRatio = new BRITEREX.BaseControlWF.OCheckBox();
            this.nudGapRatio = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.pnlPrice = new BRITEREX.BaseControlWF.OPanel();
            this.rbtlstEntrustTime = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.nudReentrustTimeEx = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.lbEntrustTime = new BRITEREX.BaseControlWF.OLabel();
            this.chkUpDownLimit = new BRITEREX.BaseControlWF.OCheckBox();
            this.pnlSpecifiedPrice = new BRITEREX.BaseControlWF.OPanel();
            this.nudBuyPrice = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.nudSellPrice = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.chkPriceOffset = new BRITEREX.BaseControlWF.OCheckBox();
            this.chkCancelIntervals = new BRITEREX.BaseControlWF.OCheckBox();
            this.nudUpDownLimit = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.cmbLimitPriceType = new BRITEREX.BizControlWF.ComboDictionary();
            this.nudPriceOffset = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.lbPriceOffsetUnit = new BRITEREX.BaseControlWF.OLabel();
            this.nudLimitPrice = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.pnlMarketPriceType = new BRITEREX.BaseControlWF.OPanel();
            this.cmbKC = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbSH = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbSZ = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbPriceType = new BRITEREX.BaseControlWF.OLabelComboBox();
            this.lbOrderArbitrage = new BRITEREX.BaseControlWF.OLabel();
            this.cmbStratageTemplate = new BRITEREX.BaseControlWF.OLabelComboBox();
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
            this.oPanel2.Controls.Add(this.cmbStratageTemplate);
            this.oPanel2.Controls.Add(this.pnlTriggerType);
            this.oPanel2.Controls.Add(this.oLabel1);
            this.oPanel2.Location = new System.Drawing.Point(0, 0);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Size = new System.Drawing.Size(365, 532);
            this.oPanel2.TabIndex = 6;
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
            "本端跟随",
            "跨市套利",
            "跨交易所套利"});
            this.rblstOrderArbitrage.Location = new System.Drawing.Point(77, 43);
            this.rblstOrderArbitrage.Name = "rblstOrderArbitrage";
            this.rblstOrderArbitrage.Size = new System.Drawing.Size(268, 25);
            this.rblstOrderArbitrage.TabIndex = 2;
            this.rblstOrderArbitrage.SelectedValueChanged += new System.EventHandler(this.rblstOrderArbitrage_SelectedValueChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.nudEntrustIntervalEx);
            this.pnlBottom.Controls.Add(this.chkGapRatio);
            this.pnlBottom.Controls.Add(this.nudGapRatio);
            this.pnlBottom.Controls.Add(this.pnlPrice);
            this.pnlBottom.Controls.Add(this.pnlMarketPriceType);
            this.pnlBottom.Controls.Add(this.cmbPriceType);
            this.pnlBottom.Location = new System.Drawing.Point(0, 139);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(365, 411);
            this.pnlBottom.TabIndex = 4;
            // 
            // nudEntrustIntervalEx
            // 
            this.nudEntrustIntervalEx.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudEntrustIntervalEx.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudEntrustIntervalEx.LabelText = "委托间隔";
            this.nudEntrustIntervalEx.LabelUnitWidth = 24;
            this.nudEntrustIntervalEx.Location = new System.Drawing.Point(13, 0);
            this.nudEntrustIntervalEx.MaxAllow = true;
            this.nudEntrustIntervalEx.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudEntrustIntervalEx.Name = "nudEntrustIntervalEx";
            this.nudEntrustIntervalEx.NumericUpDownUnit = "秒";
            this.nudEntrustIntervalEx.Size = new System.Drawing.Size(264, 32);
            this.nudEntrustIntervalEx.TabIndex = 1;
            this.nudEntrustIntervalEx.WatermarkWidth = 0;
            // 
            // chkGapRatio
            // 
            this.chkGapRatio.FontSizeType = ((BRITEREX.BaseControlWF.FontSizeType)(0));
            this.chkGapRatio.Location = new System.Drawing.Point(220, 38);
            this.chkGapRatio.Name = "chkGapRatio";
            this.chkGapRatio.Size = new System.Drawing.Size(61, 23);
            this.chkGapRatio.TabIndex = 3;
            this.chkGapRatio.Text = "启用";
            this.chkGapRatio.UseVisualStyleBackColor = false;
            this.chkGapRatio.CheckedChanged += new System.EventHandler(this.chkGapRatio_CheckedChanged);
            // 
            // nudGapRatio
            // 
            this.nudGapRatio.DecimalPlaces = 2;
            this.nudGapRatio.Enabled = false;
            this.nudGapRatio.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudGapRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudGapRatio.LabelText = "缺口比例";
            this.nudGapRatio.LabelUnitWidth = 24;
            this.nudGapRatio.Location = new System.Drawing.Point(13, 34);
            this.nudGapRatio.MaxAllow = true;
            this.nudGapRatio.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudGapRatio.Name = "nudGapRatio";
            this.nudGapRatio.NumericUpDownUnit = "成交量(张)";
            this.nudGapRatio.Size = new System.Drawing.Size(201, 32);
            this.nudGapRatio.TabIndex = 2;
            this.nudGapRatio.WatermarkWidth = 0;
            // 
            // pnlPrice
            // 
            this.pnlPrice.Controls.Add(this.rbtlstEntrustTime);
            this.pnlPrice.Controls.Add(this.nudReentrustTimeEx);
            this.pnlPrice.Controls.Add(this.lbEntrustTime);
            this.pnlPrice.Controls.Add(this.chkUpDownLimit);
            this.pnlPrice.Controls.Add(this.pnlSpecifiedPrice);
            this.pnlPrice.Controls.Add(this.chkPriceOffset);
            this.pnlPrice.Controls.Add(this.chkCancelIntervals);
            this.pnlPrice.Controls.Add(this.nudUpDownLimit);
            this.pnlPrice.Controls.Add(this.cmbLimitPriceType);
            this.pnlPrice.Controls.Add(this.nudPriceOffset);
            this.pnlPrice.Controls.Add(this.lbPriceOffsetUnit);
            this.pnlPrice.Controls.Add(this.nudLimitPrice);
            this.pnlPrice.Location = new System.Drawing.Point(0, 210);
            this.pnlPrice.Name = "pnlPrice";
            this.pnlPrice.Size = new System.Drawing.Size(359, 182);
            this.pnlPrice.TabIndex = 6;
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
            StratageParamEntrustTimeName.日内有效,
            StratageParamEntrustTimeName.执行两笔});
            this.rbtlstEntrustTime.Location = new System.Drawing.Point(78, 149);
            this.rbtlstEntrustTime.Name = "rbtlstEntrustTime";
            this.rbtlstEntrustTime.Size = new System.Drawing.Size(259, 25);
            this.rbtlstEntrustTime.TabIndex = 27;
            this.rbtlstEntrustTime.Visible = false;
            // 
            // nudReentrustTimeEx
            // 
            this.nudReentrustTimeEx.DataRangeType = ((HSUCF.Controls.NumericRangeType)(1));
            this.nudReentrustTimeEx.Enabled = false;
            this.nudReentrustTimeEx.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudReentrustTimeEx.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudReentrustTimeEx.LabelText = "撤单间隔";
            this.nudReentrustTimeEx.LabelUnitWidth = 24;
            this.nudReentrustTimeEx.Location = new System.Drawing.Point(13, 112);
            this.nudReentrustTimeEx.MaxAllow = true;
            this.nudReentrustTimeEx.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudReentrustTimeEx.Name = "nudReentrustTimeEx";
            this.nudReentrustTimeEx.NumericUpDownUnit = "秒";
            this.nudReentrustTimeEx.Size = new System.Drawing.Size(264, 32);
            this.nudReentrustTimeEx.TabIndex = 6;
            this.nudReentrustTimeEx.WatermarkWidth = 0;
            // 
            // lbEntrustTime
            // 
            this.lbEntrustTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbEntrustTime.Location = new System.Drawing.Point(15, 142);
            this.lbEntrustTime.Name = "lbEntrustTime";
            this.lbEntrustTime.Padding = new System.Windows.Forms.Padding(0, 9, 0, 0);
            this.lbEntrustTime.Size = new System.Drawing.Size(77, 26);
            this.lbEntrustTime.TabIndex = 28;
            this.lbEntrustTime.Text = "委托时间";
            this.lbEntrustTime.Visible = false;
            // 
            // chkUpDownLimit
            // 
            this.chkUpDownLimit.FontSizeType = ((BRITEREX.BaseControlWF.FontSizeType)(0));
            this.chkUpDownLimit.Location = new System.Drawing.Point(283, 79);
            this.chkUpDownLimit.Name = "chkUpDownLimit";
            this.chkUpDownLimit.Size = new System.Drawing.Size(61, 23);
            this.chkUpDownLimit.TabIndex = 5;
            this.chkUpDownLimit.Text = "启用";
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
            this.nudBuyPrice.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudBuyPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBuyPrice.LabelText = "买入价格";
            this.nudBuyPrice.LabelUnitWidth = 24;
            this.nudBuyPrice.Location = new System.Drawing.Point(188, 0);
            this.nudBuyPrice.MaxAllow = true;
            this.nudBuyPrice.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudBuyPrice.Name = "nudBuyPrice";
            this.nudBuyPrice.NumericUpDownUnit = "元";
            this.nudBuyPrice.Size = new System.Drawing.Size(169, 32);
            this.nudBuyPrice.TabIndex = 2;
            this.nudBuyPrice.WatermarkWidth = 0;
            this.nudBuyPrice.ValueChanged += new System.EventHandler(this.nudBuyPrice_ValueChanged);
            // 
            // nudSellPrice
            // 
            this.nudSellPrice.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudSellPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSellPrice.LabelText = "卖出价格";
            this.nudSellPrice.LabelUnitWidth = 24;
            this.nudSellPrice.Location = new System.Drawing.Point(13, 0);
            this.nudSellPrice.MaxAllow = true;
            this.nudSellPrice.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudSellPrice.Name = "nudSellPrice";
            this.nudSellPrice.NumericUpDownUnit = "元";
            this.nudSellPrice.Size = new System.Drawing.Size(169, 32);
            this.nudSellPrice.TabIndex = 1;
            this.nudSellPrice.WatermarkWidth = 0;
            this.nudSellPrice.ValueChanged += new System.EventHandler(this.nudSellPrice_ValueChanged);
            // 
            // chkPriceOffset
            // 
            this.chkPriceOffset.Location = new System.Drawing.Point(220, 4);
            this.chkPriceOffset.Name = "chkPriceOffset";
            this.chkPriceOffset.Size = new System.Drawing.Size(57, 21);
            this.chkPriceOffset.TabIndex = 26;
            this.chkPriceOffset.Text = "启用";
            this.chkPriceOffset.UseVisualStyleBackColor = false;
            this.chkPriceOffset.CheckedChanged += new System.EventHandler(this.chkPriceOffset_CheckedChanged);
            // 
            // chkCancelIntervals
            // 
            this.chkCancelIntervals.FontSizeType = ((BRITEREX.BaseControlWF.FontSizeType)(0));
            this.chkCancelIntervals.Location = new System.Drawing.Point(283, 116);
            this.chkCancelIntervals.Name = "chkCancelIntervals";
            this.chkCancelIntervals.Size = new System.Drawing.Size(61, 23);
            this.chkCancelIntervals.TabIndex = 7;
            this.chkCancelIntervals.Text = "启用";
            this.chkCancelIntervals.UseVisualStyleBackColor = false;
            this.chkCancelIntervals.CheckedChanged += new System.EventHandler(this.chkCancelIntervals_CheckedChanged);
            // 
            // nudUpDownLimit
            // 
            this.nudUpDownLimit.DataRangeType = ((HSUCF.Controls.NumericRangeType)(45));
            this.nudUpDownLimit.DecimalPlaces = 2;
            this.nudUpDownLimit.Enabled = false;
            this.nudUpDownLimit.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudUpDownLimit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudUpDownLimit.LabelText = "涨跌幅限制";
            this.nudUpDownLimit.LabelUnitWidth = 24;
            this.nudUpDownLimit.Location = new System.Drawing.Point(13, 75);
            this.nudUpDownLimit.MaxAllow = true;
            this.nudUpDownLimit.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudUpDownLimit.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.nudUpDownLimit.Mode = ((HSUCF.Controls.NumericUpDownMode)(0));
            this.nudUpDownLimit.Name = "nudUpDownLimit";
            this.nudUpDownLimit.NumericUpDownUnit = "成交量(张)";
            this.nudUpDownLimit.Size = new System.Drawing.Size(264, 32);
            this.nudUpDownLimit.TabIndex = 4;
            this.nudUpDownLimit.WatermarkWidth = 0;
            // 
            // cmbLimitPriceType
            // 
            this.cmbLimitPriceType.DictionaryNo = 400021;
            this.cmbLimitPriceType.Excludes = "0";
            this.cmbLimitPriceType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbLimitPriceType.LabelText = "极限价格";
            this.cmbLimitPriceType.Location = new System.Drawing.Point(13, 38);
            this.cmbLimitPriceType.Name = "cmbLimitPriceType";
            this.cmbLimitPriceType.Size = new System.Drawing.Size(264, 32);
            this.cmbLimitPriceType.TabIndex = 2;
            this.cmbLimitPriceType.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbLimitPriceType_ValueChanged);
            // 
            // nudPriceOffset
            // 
            this.nudPriceOffset.Enabled = false;
            this.nudPriceOffset.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudPriceOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPriceOffset.LabelText = "价格偏移";
            this.nudPriceOffset.LabelUnitWidth = 24;
            this.nudPriceOffset.Location = new System.Drawing.Point(13, 0);
            this.nudPriceOffset.MaxAllow = true;
            this.nudPriceOffset.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudPriceOffset.Name = "nudPriceOffset";
            this.nudPriceOffset.Size = new System.Drawing.Size(140, 32);
            this.nudPriceOffset.TabIndex = 15;
            this.nudPriceOffset.WatermarkWidth = 0;
            this.nudPriceOffset.ValueChanged += new System.EventHandler(this.nudPriceOffset_ValueChanged);
            // 
            // lbPriceOffsetUnit
            // 
            this.lbPriceOffsetUnit.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbPriceOffsetUnit.Location = new System.Drawing.Point(159, 4);
            this.lbPriceOffsetUnit.Name = "lbPriceOffsetUnit";
            this.lbPriceOffsetUnit.Size = new System.Drawing.Size(69, 18);
            this.lbPriceOffsetUnit.TabIndex = 16;
            this.lbPriceOffsetUnit.Text = "个价位";
            // 
            // nudLimitPrice
            // 
            this.nudLimitPrice.DecimalPlaces = 2;
            this.nudLimitPrice.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudLimitPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLimitPrice.LabelText = "";
            this.nudLimitPrice.LabelUnitWidth = 24;
            this.nudLimitPrice.LabelWidth = 0;
            this.nudLimitPrice.Location = new System.Drawing.Point(280, 38);
            this.nudLimitPrice.MaxAllow = true;
            this.nudLimitPrice.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudLimitPrice.Name = "nudLimitPrice";
            this.nudLimitPrice.NumericUpDownUnit = "成交量(张)";
            this.nudLimitPrice.Size = new System.Drawing.Size(82, 32);
            this.nudLimitPrice.TabIndex = 3;
            this.nudLimitPrice.WatermarkWidth = 0;
            this.nudLimitPrice.ValueChanged += new System.EventHandler(this.nudLimitPrice_ValueChanged);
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
            this.cmbKC.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbKC.Includes = "";
            this.cmbKC.LabelText = "科创板";
            this.cmbKC.Location = new System.Drawing.Point(13, 71);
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
            this.cmbSH.Includes = "";
            this.cmbSH.LabelText = "上海";
            this.cmbSH.Location = new System.Drawing.Point(13, 0);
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
            this.cmbSZ.Includes = "";
            this.cmbSZ.LabelText = "深圳";
            this.cmbSZ.Location = new System.Drawing.Point(13, 35);
            this.cmbSZ.Name = "cmbSZ";
            this.cmbSZ.Size = new System.Drawing.Size(264, 32);
            this.cmbSZ.TabIndex = 2;
            this.cmbSZ.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbSZ_ValueChanged);
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbPriceType.LabelText = "委托价格";
            this.cmbPriceType.Location = new System.Drawing.Point(13, 69);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Size = new System.Drawing.Size(264, 32);
            this.cmbPriceType.TabIndex = 4;
            this.cmbPriceType.ValueChanged += new System.EventHandler(this.cmbPriceType_ValueChanged);
            // 
            // lbOrderArbitrage
            // 
            this.lbOrderArbitrage.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbOrderArbitrage.Location = new System.Drawing.Point(17, 39);
            this.lbOrderArbitrage.Name = "lbOrderArbitrage";
            this.lbOrderArbitrage.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lbOrderArbitrage.Size = new System.Drawing.Size(77, 23);
            this.lbOrderArbitrage.TabIndex = 6;
            this.lbOrderArbitrage.Text = "套利方式";
            // 
            // cmbStratageTemplate
            // 
            this.cmbStratageTemplate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbStratageTemplate.LabelText = "策略模板";
            this.cmbStratageTemplate.Location = new System.Drawing.Point(13, 6);
            this.cmbStratageTemplate.Name = "cmbStratageTemplate";
            this.cmbStratageTemplate.Size = new System.Drawing.Size(210, 32);
            this.cmbStratageTemplate.TabIndex = 1;
            this.cmbStratageTemplate.ValueChanged += new System.EventHandler(this.cmbStratageTemplate_ValueChanged);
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
            this.pnlTriggerType.Location = new System.Drawing.Point(76, 67);
            this.pnlTriggerType.Name = "pnlTriggerType";
            this.pnlTriggerType.Size = new System.Drawing.Size(282, 70);
            this.pnlTriggerType.TabIndex = 3;
            // 
            // nudEachFinishedPercent
            // 
            this.nudEachFinishedPercent.DecimalPlaces = 2;
            this.nudEachFinishedPercent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nudEachFinishedPercent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudEachFinishedPercent.LabelText = "";
            this.nudEachFinishedPercent.LabelWidth = 0;
            this.nudEachFinishedPercent.Location = new System.Drawing.Point(95, 36);
            this.nudEachFinishedPercent.MaxAllow = true;
            this.nudEachFinishedPercent.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudEachFinishedPercent.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudEachFinishedPercent.Name = "nudEachFinishedPercent";
            this.nudEachFinishedPercent.Size = new System.Drawing.Size(75, 30);
            this.nudEachFinishedPercent.TabIndex = 3;
            this.nudEachFinishedPercent.Value = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            this.nudEachFinishedPercent.WatermarkWidth = 0;
            // 
            // lbSecondFlagTriggerPercentSuf
            // 
            this.lbSecondFlagTriggerPercentSuf.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbSecondFlagTriggerPercentSuf.Location = new System.Drawing.Point(230, 9);
            this.lbSecondFlagTriggerPercentSuf.Name = "lbSecondFlagTriggerPercentSuf";
            this.lbSecondFlagTriggerPercentSuf.Size = new System.Drawing.Size(63, 23);
            this.lbSecondFlagTriggerPercentSuf.TabIndex = 9;
            this.lbSecondFlagTriggerPercentSuf.Text = "已成交量(张)≤";
            // 
            // nudSecondFlagTriggerPercent
            // 
            this.nudSecondFlagTriggerPercent.DecimalPlaces = 2;
            this.nudSecondFlagTriggerPercent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nudSecondFlagTriggerPercent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSecondFlagTriggerPercent.LabelText = "";
            this.nudSecondFlagTriggerPercent.LabelWidth = 0;
            this.nudSecondFlagTriggerPercent.Location = new System.Drawing.Point(150, 5);
            this.nudSecondFlagTriggerPercent.MaxAllow = true;
            this.nudSecondFlagTriggerPercent.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudSecondFlagTriggerPercent.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSecondFlagTriggerPercent.Name = "nudSecondFlagTriggerPercent";
            this.nudSecondFlagTriggerPercent.Size = new System.Drawing.Size(75, 30);
            this.nudSecondFlagTriggerPercent.TabIndex = 2;
            this.nudSecondFlagTriggerPercent.Value = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            this.nudSecondFlagTriggerPercent.WatermarkWidth = 0;
            // 
            // nudTriggerValue
            // 
            this.nudTriggerValue.DecimalPlaces = 2;
            this.nudTriggerValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nudTriggerValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTriggerValue.LabelText = "";
            this.nudTriggerValue.LabelWidth = 0;
            this.nudTriggerValue.Location = new System.Drawing.Point(6, 5);
            this.nudTriggerValue.MaxAllow = true;
            this.nudTriggerValue.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudTriggerValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTriggerValue.Name = "nudTriggerValue";
            this.nudTriggerValue.Size = new System.Drawing.Size(75, 30);
            this.nudTriggerValue.TabIndex = 1;
            this.nudTriggerValue.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.nudTriggerValue.WatermarkWidth = 0;
            // 
            // lbEachFinishedPercentSuf
            // 
            this.lbEachFinishedPercentSuf.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbEachFinishedPercentSuf.Location = new System.Drawing.Point(172, 40);
            this.lbEachFinishedPercentSuf.Name = "lbEachFinishedPercentSuf";
            this.lbEachFinishedPercentSuf.Size = new System.Drawing.Size(120, 23);
            this.lbEachFinishedPercentSuf.TabIndex = 6;
            this.lbEachFinishedPercentSuf.Text = "时继续委托";
            // 
            // lbEachFinishedPercentPre
            // 
            this.lbEachFinishedPercentPre.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbEachFinishedPercentPre.Location = new System.Drawing.Point(3, 40);
            this.lbEachFinishedPercentPre.Name = "lbEachFinishedPercentPre";
            this.lbEachFinishedPercentPre.Size = new System.Drawing.Size(121, 23);
            this.lbEachFinishedPercentPre.TabIndex = 4;
            this.lbEachFinishedPercentPre.Text = "每笔成交比例达到";
            // 
            // lbTriggerValueSuf
            // 
            this.lbTriggerValueSuf.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbTriggerValueSuf.Location = new System.Drawing.Point(79, 9);
            this.lbTriggerValueSuf.Name = "lbTriggerValueSuf";
            this.lbTriggerValueSuf.Size = new System.Drawing.Size(96, 23);
            this.lbTriggerValueSuf.TabIndex = 3;
            this.lbTriggerValueSuf.Text = "对端总委托量(张)≤";
            // 
            // oLabel1
            // 
            this.oLabel1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.oLabel1.Location = new System.Drawing.Point(17, 67);
            this.oLabel1.Name = "oLabel1";
            this.oLabel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.oLabel1.Size = new System.Drawing.Size(77, 23);
            this.oLabel1.TabIndex = 12;
            this.oLabel1.Text = "触发条件";
            // 
            // StratageParamStockConvertView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oPanel2);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "StratageParamStockConvertView";
            this.Size = new System.Drawing.Size(367, 534);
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
        /// cmbPriceType_ValueChanged moves this panel between y=104 and y=210, depending on whether
        /// the market panel above it is visible.
        /// </summary>
        private BRITEREX.BaseControlWF.OPanel pnlPrice;
        private BRITEREX.BaseControlWF.OCheckBox chkUpDownLimit;
        /// <summary>
        /// Visible only for the specified-price type. It holds the fixed sell and buy prices.
        /// </summary>
        private BRITEREX.BaseControlWF.OPanel pnlSpecifiedPrice;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudBuyPrice;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudSellPrice;
        private BRITEREX.BaseControlWF.OCheckBox chkPriceOffset;
        private BRITEREX.BaseControlWF.OCheckBox chkCancelIntervals;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudUpDownLimit;
        private BRITEREX.BizControlWF.ComboDictionary cmbLimitPriceType;
        /// <summary>
        /// Holds a whole number of price ticks (0 to 100). Hidden for the specified-price type and
        /// forced to 0 there.
        /// </summary>
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudPriceOffset;
        private BRITEREX.BaseControlWF.OLabel lbPriceOffsetUnit;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudReentrustTimeEx;
        /// <summary>
        /// Shows a percentage from 0 to 100 with two decimals. It is hidden for limit types "1" and
        /// "2".
        /// </summary>
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudLimitPrice;
        /// <summary>
        /// Shown only for price type "A". Its three combos share one dictionary and hold the
        /// per-exchange market codes.
        /// </summary>
        private BRITEREX.BaseControlWF.OPanel pnlMarketPriceType;
        private BRITEREX.BizControlWF.ComboDictionary cmbKC;
        private BRITEREX.BizControlWF.ComboDictionary cmbSH;
        private BRITEREX.BizControlWF.ComboDictionary cmbSZ;
        /// <summary>
        /// Its key values are compared as strings throughout, and each is converted to a single
        /// char when stored.
        /// </summary>
        private BRITEREX.BaseControlWF.OLabelComboBox cmbPriceType;
        private BRITEREX.BaseControlWF.OLabel lbOrderArbitrage;
        /// <summary>
        /// Filled from StratageTemplateRecord. A selection change reloads the whole form from the
        /// matching template.
        /// </summary>
        private BRITEREX.BaseControlWF.OLabelComboBox cmbStratageTemplate;
        private BRITEREX.BaseControlWF.OPanel pnlTriggerType;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudEachFinishedPercent;
        private BRITEREX.BaseControlWF.OLabel lbSecondFlagTriggerPercentSuf;
        /// <summary>
        /// Hidden in follow mode. GetValue reads it only for the two cross modes.
        /// </summary>
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudSecondFlagTriggerPercent;
        /// <summary>
        /// Its label text changes with the arbitrage mode, and a mode change resets it to 10.
        /// </summary>
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudTriggerValue;
        private BRITEREX.BaseControlWF.OLabel lbEachFinishedPercentSuf;
        private BRITEREX.BaseControlWF.OLabel lbEachFinishedPercentPre;
        private BRITEREX.BaseControlWF.OLabel lbTriggerValueSuf;
        private BRITEREX.BaseControlWF.OLabel oLabel1;
        /// <summary>
        /// Hidden unless the constructor flag is set. Only then do the template loader and GetValue
        /// use it.
        /// </summary>
        private BRITEREX.BaseControlWF.ORadioButtonList rbtlstEntrustTime;
        private BRITEREX.BaseControlWF.OLabel lbEntrustTime;

        #endregion
    }
}
