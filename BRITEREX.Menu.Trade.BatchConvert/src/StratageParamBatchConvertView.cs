/*
 * Edits the parameters of a batch-convert strategy in a user control and moves them between the
 * controls and strategy records. Values come in through SetValue, either from a list of strategy
 * caches plus instruction caches or from a saved template. Values go out through
 * IStratageParamView.GetValue as a new StratageTemplateEntity. The event handlers keep the layout
 * in step with the selections by showing, hiding and moving panels. When a subscriber exists, they
 * also copy price settings into one shared StockConvertOrderInEntity and raise PriceChangedEvent
 * or LimitPriceChangedEvent. Amounts are shown in units of 10000 of the stored value, and
 * percentages are shown as 0–100 but stored as fractions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using HSUCF.Controls;
using System.Runtime.CompilerServices;

namespace BRITEREX.Menu.Trade.BatchConvert {
    /// <summary>
    /// 类   名：StratageParamBatchConvertView
    /// 类说明：批量转给策略参数
    /// </summary>
    public partial class StratageParamBatchConvertView : OUserControl, IStratageCreateNewView, IStratageParamView, IBatchConvertOrderView {
        #region 界面状态
        /// <summary>
        /// 界面状态
        /// </summary>
        private char[] CNS_MarketPriceTypeArr;    // 定义深沪市价转限价类型的类型
        // --------------- [Begin] 自定义的属性 ----------------------------
        StratageParamStatus localStatus;    // 不可避免的使用了一个局部变换来表示相关的属性
        /// <summary>
        /// Read in OnLoad, when loading a template and in GetValue; when false, the entrust-time
        /// list stays hidden and EntrustTime is neither loaded nor written.
        /// </summary>
        bool localIsShowEntrustTime;        // 显示委托时间

        #endregion 界面状态

        /// <summary>
        /// Raised by the price-type, exchange-type and price-offset handlers, each time with the
        /// same _orderInEntity instance, so a subscriber sees every price field set so far and not
        /// only the one that changed.
        /// </summary>
        [Description("价格改变事件"), Browsable(true), Category("扩展事件")]
        public event Action<StockConvertOrderInEntity> PriceChangedEvent;

        /// <summary>
        /// Raised by the limit-price-type and limit-price handlers with the shared _orderInEntity,
        /// after its LimitPriceType or LimitPrice field is updated.
        /// </summary>
        [Description("极限价格改变事件"), Browsable(true), Category("扩展事件")]
        public event Action<StockConvertOrderInEntity> LimitPriceChangedEvent;


        #region 属性与变量

        /// <summary>
        /// Created in OnLoad with this view as its argument; only the price-type list is taken from
        /// it in the shown code.
        /// </summary>
        private IBatchConvertPresenter _pres;
        /// <summary>
        /// 入参实体
        /// </summary>
        StockConvertOrderInEntity _orderInEntity;

        #endregion 属性与变量

        #region 事件与方法

        #region 事件

        /// <summary>
        ///  构造函数
        /// </summary>
        /// <param name="status"></param>
        /// <param name="isShowEntrustTime"></param>
        public StratageParamBatchConvertView(StratageParamStatus status, bool isShowEntrustTime = false) {
            // These six codes are the union of the codes the SH ("b,C"), SZ ("A,C,D,E,F") and KC
            // ("A,b,C,D") combos include, so SetValue treats a cached price type in this set as a
            // market-price entry.
            CNS_MarketPriceTypeArr = new char[] { 'A', 'b', 'C', 'D', 'E', 'F' };
            this.localStatus = status;
            this.localIsShowEntrustTime = isShowEntrustTime;
            // InitializeComponent runs after the two fields are set, but it does not read them;
            // they are first used in OnLoad.
            this.InitializeComponent();
            if (FormHelper.IsDesignMode()) {
                return;
            }
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // The presenter and the shared order entity exist only from here on, so the handlers
            // that write _orderInEntity depend on the control having loaded.
            _pres = new BatchConvertOrderViewPresenter(this);
            _orderInEntity = new StockConvertOrderInEntity();
            //初始化委托方式
            cmbPriceType.KeyName = "key";
            cmbPriceType.VisibleColumnNames = "value";
            cmbPriceType.DataSource = _pres.GetPriceTypeModel();
            //初始化上海交易类型
            cmbSH.RefreshData();

            //初始化深圳交易类型
            cmbSZ.RefreshData();

            //初始化科创板交易类型
            cmbKC.RefreshData();

            //初始化限价类型
            cmbLimitPriceType.Excludes = "1001000007002,1001000007004,1001000007005,";//不要1001000007002（最优五档即时成交剩余转撤销），1001000007004（即时成交剩余转撤销），1001000007005（全额成交或撤销）
            // The exclusion list is set before RefreshData so the reloaded dictionary items leave
            // out the three listed codes.
            cmbLimitPriceType.RefreshData();

            //初始化策略模板值
            cmbStratageTemplate.KeyName = "StratageId";
            cmbStratageTemplate.VisibleColumnNames = "StratageName";
            // Template ids are bound as the key, so cmbStratageTemplate_ValueChanged can look a
            // template up by comparing StratageId.ToString() with the selected value.
            cmbStratageTemplate.DataSource = StratageTemplateRecord.Instance.BatchConvertTemplates;

            if (localIsShowEntrustTime) {
                lbEntrustTime.Visible = true;
                rbtlstEntrustTime.Visible = true;
                // Index 0 is "收市一次性剩余成交额", which GetValue turns into EntrustTime 1.
                rbtlstEntrustTime.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// rblstOrderArbitrage选择导致的ui改变
        /// 批量转给的界面获取值都写在这，比较有规律
        /// 以后策略参数有新增的控件也可以参考
        /// </summary>
        private void rblstOrderArbitrage_SelectedValueChanged(object sender, EventArgs e) {
            // The trigger-type radio decides the unit suffix: "%" for ratio, "元" for amount.
            bool bIsChecked = false;
            if (rbTriggerTypeRatio.Checked) {
                bIsChecked = true;
            }

            // The first mode uses the single-row pnlTriggerType1; the other two modes use the
            // two-row pnlTriggerType2. Both panels sit at the same place, so only one is visible
            // at a time.
            if (rblstOrderArbitrage.SelectedItem.ToString() == "买卖套利") {
                pnlTriggerType1.Visible = true;
                pnlTriggerType2.Visible = false;
                // pnlTriggerType1 starts at y 95 and is 38 high, so the bottom panel moves up to
                // 131 and closes the gap.
                pnlBottom.Location = new Point(pnlBottom.Location.X, 131);
                if (bIsChecked) {
                    lbTriggerValueSuf1.Text = "  %";
                } else {
                    lbTriggerValueSuf1.Text = "   元";
                }
            } else if ((rblstOrderArbitrage.SelectedItem.ToString() == "先买后卖套利") || (rblstOrderArbitrage.SelectedItem.ToString() == "先卖后买套利")) {
                pnlTriggerType1.Visible = false;
                pnlTriggerType2.Visible = true;
                // pnlTriggerType2 starts at y 95 and is 73 high, which puts the bottom panel at
                // 168, its designer position.
                pnlBottom.Location = new Point(pnlBottom.Location.X, 168);

                if (rblstOrderArbitrage.SelectedItem.ToString() == "先买后卖套利") {
                    lbTriggerValuePre2.Text = "   买入成交额";
                    lbTriggerValueSuf2.Text = bIsChecked ? "%时卖出" : "元时卖出";
                } else {
                    lbTriggerValuePre2.Text = "卖出成交额已达第二成交额";
                    lbTriggerValueSuf2.Text = bIsChecked ? "%时买入" : "元时买入";
                }
            }

            // Every change of mode or trigger type resets the trigger values to their defaults.
            // Loaders must therefore select the mode and trigger type before they assign these
            // values, or the values would be wiped.
            nudTriggerValue1.Value = 1;  // 触发条件价值（用于买卖套利）
            nudTriggerValue2.Value = 1;  // 触发条件价值（用于先买后卖与先卖后买）
            nudSecondFlagTriggerPercent.Value = 100;  // 第二笔委托触发比例
        }

        /// <summary>
        /// 按比例或按金额
        /// </summary>
        private void rbTriggerTypeAmount_CheckedChanged(object sender, EventArgs e) {
            // Switching between amount and ratio reruns the mode handler so the suffix text
            // changes. It also resets the trigger values.
            rblstOrderArbitrage_SelectedValueChanged(null, null);
        }

        /// <summary>
        /// 按比例按金额
        /// </summary>
        private void rbTriggerTypeRatio_CheckedChanged(object sender, EventArgs e) {
            // Same path as the amount radio: relabels the suffixes and resets the trigger values
            // through the mode handler.
            rblstOrderArbitrage_SelectedValueChanged(null, null);
        }

        /// <summary>
        /// 委托方式改变
        /// </summary>
        private void cmbPriceType_ValueChanged(object sender, EventArgs e) {
            // The market-price panel with the three exchange combos (y 96, 101 high) is shown only
            // for "q". The price panel is then pushed down to 197 below it; otherwise the price
            // panel moves up into the freed space at 96.
            if (cmbPriceType.Value == "q") {//市场价无法采用手工设置价格模式
                pnlMarketPriceType.Visible = true;
                pnlPrice.Location = new Point(pnlPrice.Location.X, 197);
            } else {
                pnlMarketPriceType.Visible = false;
                pnlPrice.Location = new Point(pnlPrice.Location.X, 96);
            }

            if (PriceChangedEvent != null) {
                // Convert.ToChar on a string needs exactly one character, so each price code value
                // must be a single character.
                _orderInEntity.EntrustPriceType = Convert.ToChar(cmbPriceType.Value);
                if (cmbPriceType.Value == "q") {
                    // The exchange types are copied only for "q"; for other price types the entity
                    // keeps whatever exchange types it held before.
                    _orderInEntity.SHPriceType = Convert.ToChar(cmbSH.Value);
                    _orderInEntity.SZPriceType = Convert.ToChar(cmbSZ.Value);
                    _orderInEntity.KCPriceType = Convert.ToChar(cmbKC.Value);
                }
                // The event is raised with the whole shared entity after the price type, and for
                // "q" the three exchange types, are written.
                PriceChangedEvent(_orderInEntity);
            }
        }


        /// <summary>
        /// 上海交易类型改变
        /// </summary>
        private void cmbSH_ValueChanged(object sender, ComboBoxValueChangedEventArgs e) {
            if (PriceChangedEvent != null) {
                // Only the SH field is refreshed; the other price fields keep their last values in
                // the shared entity.
                _orderInEntity.SHPriceType = Convert.ToChar(cmbSH.Value);
                PriceChangedEvent(_orderInEntity);
            }
        }

        /// <summary>
        /// 深圳交易类型改变
        /// </summary>
        private void cmbSZ_ValueChanged(object sender, ComboBoxValueChangedEventArgs e) {
            if (PriceChangedEvent != null) {
                // Only the SZ field is refreshed before the shared entity is passed on.
                _orderInEntity.SZPriceType = Convert.ToChar(cmbSZ.Value);
                PriceChangedEvent(_orderInEntity);
            }
        }

        /// <summary>
        /// 科创板交易类型改变
        /// </summary>
        private void cmbKC_ValueChanged(object sender, ComboBoxValueChangedEventArgs e) {
            if (PriceChangedEvent != null) {
                // Only the KC field is refreshed before the shared entity is passed on.
                _orderInEntity.KCPriceType = Convert.ToChar(cmbKC.Value);
                PriceChangedEvent(_orderInEntity);
            }
        }

        /// <summary>
        /// 委托价格偏移
        /// </summary>
        private void nudPriceOffset_ValueChanged(object sender, EventArgs e) {
            if (PriceChangedEvent != null) {
                // The offset control has no decimal places, so the conversion gives the whole
                // number of price steps shown.
                _orderInEntity.PriceIntervals = Convert.ToInt32(nudPriceOffset.Value);
                PriceChangedEvent(_orderInEntity);
            }
        }



        /// <summary>
        /// 限价类型
        /// </summary>
        private void cmbLimitPriceType_ValueChanged(object sender, ComboBoxValueChangedEventArgs e) {
            // Limit types "1" and "2" take no percentage, so the percentage box is hidden for
            // them. SetValue and GetValue use the same test before touching LimitPrice.
            if (cmbLimitPriceType.Value == "1" || cmbLimitPriceType.Value == "2") {
                this.nudLimitPrice.Visible = false;
            } else {
                this.nudLimitPrice.Visible = true;
            }

            if (LimitPriceChangedEvent != null) {
                _orderInEntity.LimitPriceType = Convert.ToChar(cmbLimitPriceType.Value);
                LimitPriceChangedEvent(_orderInEntity);
            }
        }

        /// <summary>
        /// 最新价格偏移
        /// </summary>
        private void nudLimitPrice_ValueChanged(object sender, EventArgs e) {
            if (LimitPriceChangedEvent != null) {
                // The box shows a percentage and the entity gets a fraction, for example 5.00
                // becomes 0.05.
                _orderInEntity.LimitPrice = Convert.ToDouble(nudLimitPrice.Value / 100);
                LimitPriceChangedEvent(_orderInEntity);
            }
        }

        /// <summary>
        /// 设置价格偏移是否生效
        /// </summary>
        private void chkPriceOffset_CheckedChanged(object sender, EventArgs e) {
            // The value is zeroed on every toggle. Loaders therefore set the checkbox first and
            // the offset afterwards, or the loaded offset would be lost.
            this.nudPriceOffset.Value = 0;
            if (chkPriceOffset.Checked) {
                this.nudPriceOffset.Enabled = true;
            } else {
                this.nudPriceOffset.Enabled = false;
            }
        }

        /// <summary>
        /// 判断撤单间隔是否生效
        /// </summary>
        private void chkCancelIntervals_CheckedChanged(object sender, EventArgs e) {
            // As with the price offset, each toggle zeroes the interval before enabling or
            // disabling the box.
            this.nudCancelIntervals.Value = 0;
            if (chkCancelIntervals.Checked) {
                this.nudCancelIntervals.Enabled = true;
            } else {
                this.nudCancelIntervals.Enabled = false;
            }
        }

        private void cmbStratageTemplate_ValueChanged(object sender, EventArgs e) {
            var id = this.cmbStratageTemplate.Value;
            // Find returns null when no template has this id; SetValue(null) then resets every
            // control to its defaults.
            var entity = StratageTemplateRecord.Instance.BatchConvertTemplates.Find(x => x.StratageId.ToString() == id);
            SetValue(entity);
        }

        #endregion

        #region 方法

        /// <summary>
        /// 设置界面值
        /// </summary>
        /// <param name="cacheList"></param>
        /// <param name="InsCacheList"></param>
        private void SetValue(List<ISpotStrategyCache> cacheList, List<IEquityInsCache> InsCacheList) {
            //设置转换模板值
            string id = string.Empty;
            // The template id is the second token of the first instruction's remark after
            // splitting on '|', '-' and '#'. For example, a remark "a|12#x" gives "12". Both lists
            // must hold at least one item.
            string[] picktype = InsCacheList[0].Remark.Split('|', '-', '#');
            if (picktype.Length >= 2) {
                id = picktype[1];
            }
            // With no id token the template combo keeps its current selection.
            if (!string.IsNullOrEmpty(id)) {
                cmbStratageTemplate.Value = id.ToString();
            }
            #region 设置对应的界面值
            // Market-price entries are spread across the SH, SZ and KC combos by board and market.
            // The first entry with any other price type sets that type directly, resets the three
            // exchange combos and stops the loop.
            // On markets 35 and 36 'b' is one of the Hong Kong Connect price types, not a market price.
            foreach (var entity in cacheList) {
                // Entries on markets 35 and 36 always take the else branch, even when their code
                // is in the market-price set.
                if (CNS_MarketPriceTypeArr.Contains(entity.AlgoEntrustPriceType) && entity.MarketNo != 35 && entity.MarketNo != 36) {
                    cmbPriceType.Value = "q";
                    // KC-board stocks go to the KC combo whatever their market. Other market-price
                    // entries go to SH for market 1 or SZ for market 2, and any other market is
                    // ignored.
                    bool b = CommFunc.isKcbStock(entity.ReportCode, entity.MarketNo);
                    if (b) {
                        cmbKC.Value = entity.AlgoEntrustPriceType.ToString();
                    } else {
                        if (entity.MarketNo == 1) {
                            cmbSH.Value = entity.AlgoEntrustPriceType.ToString();
                        } else if (entity.MarketNo == 2) {
                            cmbSZ.Value = entity.AlgoEntrustPriceType.ToString();
                        }
                    }
                } else {
                    cmbPriceType.Value = entity.AlgoEntrustPriceType.ToString();
                    cmbSH.SelectedIndex = 0;
                    cmbSZ.SelectedIndex = 0;
                    cmbKC.SelectedIndex = 0;
                    break;
                }
            }
            #region

            //将转换的策略参数放入输入框
            var entity1 = cacheList[0];
            // 100 is the default second-order percentage; it is replaced only for modes '2' and
            // '3'.
            decimal second = 100;
            bool isFirst = true;
            //开启第一笔 
            switch (entity1.OrderArbitrage) {
                case '1':
                    // Setting the mode first matters: its handler resets the trigger values, which
                    // are assigned only further down.
                    rblstOrderArbitrage.SelectedItem = "买卖套利";
                    break;
                case '2':
                    rblstOrderArbitrage.SelectedItem = "先买后卖套利";
                    // The cached percentage is a fraction, so 0.5 shows as 50.
                    second = Convert.ToDecimal(entity1.SecondFlagTriggerPercent * 100);
                    isFirst = false;
                    break;
                case '3':
                    rblstOrderArbitrage.SelectedItem = "先卖后买套利";
                    second = Convert.ToDecimal(entity1.SecondFlagTriggerPercent * 100);
                    isFirst = false;
                    break;
                default:
                    break;
            }
            switch (entity1.TriggerType) {
                case '1':
                    // Checking the radio can rerun the mode handler and reset the values, so the
                    // value is written after it. An amount of 50000 shows as 5.00, and GetValue
                    // multiplies it back to 50000.
                    rbTriggerTypeAmount.Checked = true;
                    if (isFirst) {
                        nudTriggerValue1.Value = Convert.ToDecimal(entity1.TriggerValue / 10000);
                    } else {
                        nudTriggerValue2.Value = Convert.ToDecimal(entity1.TriggerValue / 10000);
                    }
                    break;
                case '2':
                    rbTriggerTypeRatio.Checked = true;
                    if (isFirst) {
                        // In this loader a ratio trigger is shown unchanged, with no scaling.
                        nudTriggerValue1.Value = Convert.ToDecimal(entity1.TriggerValue);
                    } else {
                        nudTriggerValue2.Value = Convert.ToDecimal(entity1.TriggerValue);
                    }
                    break;
            }

            // Mode '1' has no second order, so its percentage is left at the reset value.
            if (entity1.OrderArbitrage.ToString() != "1")
                nudSecondFlagTriggerPercent.Value = second;  // 先买后卖与先卖后买都是设置100

            // A cached fraction of 0.8 shows as 80.00 in the 1–100 box.
            nudEachFinishedPercent.Value = Convert.ToDecimal(entity1.EachFinishedPercent * 100);
            nudEntrustIntervalEx.Value = Convert.ToDecimal(entity1.EntrustIntervalEx);
            // The checkbox is set before the offset because its handler zeroes the offset.
            if (entity1.AlgoEntrustPriceInterval == 0) {
                this.chkPriceOffset.Checked = false;
            } else {
                this.chkPriceOffset.Checked = true;
            }
            nudPriceOffset.Value = Convert.ToDecimal(entity1.AlgoEntrustPriceInterval);

            // Cached limit types are mapped onto the combo codes: '0' to "1", '3' to "2", '1' to
            // "3" and '2' to "4". Any other code leaves the combo unchanged.
            if (entity1.LimitPriceType == '0') {
                this.cmbLimitPriceType.Value = "1";
            } else if (entity1.LimitPriceType == '3') {
                this.cmbLimitPriceType.Value = "2";
            } else if (entity1.LimitPriceType == '1') {
                this.cmbLimitPriceType.Value = "3";
            } else if (entity1.LimitPriceType == '2') {
                this.cmbLimitPriceType.Value = "4";
            }

            if (this.cmbLimitPriceType.Value != "1" && this.cmbLimitPriceType.Value != "2") {
                // The percentage is loaded only for types that show it; a cached 0.03 shows as
                // 3.00.
                this.nudLimitPrice.Value = Convert.ToDecimal(entity1.LimitPrice * 100);
            }

            // A zero re-entrust time leaves the cancel interval disabled. The checkbox goes first
            // so its handler's zeroing runs before the value is written.
            if (entity1.ReentrustTimeEx == 0) {
                this.chkCancelIntervals.Checked = false;
            } else {
                this.chkCancelIntervals.Checked = true;
            }
            nudCancelIntervals.Value = Convert.ToDecimal(entity1.ReentrustTimeEx);

            // Markets 35 and 36 narrow the price-type list to the codes in
            // setManualPriceMode2DataSource; any other market clears the filter.
            setManualPriceMode2DataSource(entity1.MarketNo == 35 || entity1.MarketNo == 36);
            #endregion
            #endregion
        }

        /// <summary>
        /// 设置界面值
        /// </summary>
        /// <param name="entity"></param>
        private void SetValue(StratageTemplateEntity entity) {
            // With no template the controls go back to their defaults: first mode, amount trigger,
            // trigger values 1 and percentages 100.
            if (entity == null) {
                this.cmbSH.SelectedIndex = 0;
                this.cmbSZ.SelectedIndex = 0;
                this.cmbKC.SelectedIndex = 0;
                this.rblstOrderArbitrage.SelectedIndex = 0;
                this.rbTriggerTypeAmount.Checked = true;
                this.nudTriggerValue1.Value = 1;
                this.nudTriggerValue2.Value = 1;
                this.nudSecondFlagTriggerPercent.Value = 100;
                this.nudEachFinishedPercent.Value = 100;
                this.nudEntrustIntervalEx.Value = 0;
                this.cmbPriceType.SelectedIndex = 0;
                this.nudPriceOffset.Value = 0;
                this.chkPriceOffset.Checked = false;
                this.cmbLimitPriceType.SelectedIndex = 0;
                this.nudLimitPrice.Value = 0;
                this.nudCancelIntervals.Value = 0;
                this.chkCancelIntervals.Checked = false;
                rbtlstEntrustTime.SelectedIndex = 0;
                // The default state clears the price-type filter.
                setManualPriceMode2DataSource(false);
                return;
            }

            cmbStratageTemplate.Value = entity.StratageId.ToString();
            // The exchange combos are assigned again after cmbPriceType below; the handler that
            // the price type fires reads these combos when the type is "q".
            cmbSH.Value = entity.SHPriceType.ToString();
            cmbSZ.Value = entity.SZPriceType.ToString();
            cmbKC.Value = entity.KCPriceType.ToString();
            decimal second = 100;
            bool isFirst = true;
            //开启第一笔 
            switch (entity.OrderArbitrage) {
                // Templates keep the mode and trigger type as strings, unlike the char codes in
                // the cache records.
                case "1":
                    rblstOrderArbitrage.SelectedItem = "买卖套利";
                    break;
                case "2":
                    rblstOrderArbitrage.SelectedItem = "先买后卖套利";
                    // As with the cache path, a stored fraction such as 0.5 shows as 50.
                    second = Convert.ToDecimal(entity.SecondFlagTriggerPercent * 100);
                    isFirst = false;
                    break;
                case "3":
                    rblstOrderArbitrage.SelectedItem = "先卖后买套利";
                    second = Convert.ToDecimal(entity.SecondFlagTriggerPercent * 100);
                    isFirst = false;
                    break;
                default:
                    break;
            }
            switch (entity.TriggerType) {
                case "1":
                    // The radio is set before the value because its handler resets the trigger
                    // values to 1.
                    rbTriggerTypeAmount.Checked = true;
                    if (isFirst) {
                        nudTriggerValue1.Value = Convert.ToDecimal(entity.TriggerValue / 10000);
                    } else {
                        nudTriggerValue2.Value = Convert.ToDecimal(entity.TriggerValue / 10000);
                    }
                    break;
                case "2":
                    rbTriggerTypeRatio.Checked = true;
                    if (isFirst) {
                        // A template ratio is stored as a fraction and shown times 100, for
                        // example 0.3 shows as 30.
                        nudTriggerValue1.Value = Convert.ToDecimal(entity.TriggerValue) * 100;
                    } else {
                        nudTriggerValue2.Value = Convert.ToDecimal(entity.TriggerValue) * 100;
                    }
                    break;
            }

            // Only the two-step modes carry a second-order percentage.
            if (entity.OrderArbitrage != "1")
                nudSecondFlagTriggerPercent.Value = second;  // 先买后卖与先卖后买都是设置100

            // The stored fraction is shown as a percentage, matching the division in GetValue.
            nudEachFinishedPercent.Value = Convert.ToDecimal(entity.EachFinishedPercent * 100);
            nudEntrustIntervalEx.Value = Convert.ToDecimal(entity.EntrustIntervalEx);
            // Setting the price type fires its handler, which shows or hides the exchange panel
            // and moves the price panel.
            cmbPriceType.Value = entity.EntrustPriceType.ToString();
            cmbSH.Value = entity.SHPriceType.ToString();
            cmbSZ.Value = entity.SZPriceType.ToString();
            cmbKC.Value = entity.KCPriceType.ToString();
            // The checkbox is set before the offset because its handler zeroes the offset.
            if (entity.PriceIntervals == 0) {
                this.chkPriceOffset.Checked = false;
            } else {
                this.chkPriceOffset.Checked = true;
            }
            nudPriceOffset.Value = Convert.ToDecimal(entity.PriceIntervals);

            // Template limit types are used directly as combo codes, unlike the mapping in the
            // cache loader.
            cmbLimitPriceType.Value = entity.LimitPriceType.ToString();
            if (this.cmbLimitPriceType.Value != "1" && this.cmbLimitPriceType.Value != "2") {
                this.nudLimitPrice.Value = Convert.ToDecimal(entity.LimitPrice * 100);
            }

            // The checkbox goes first so its zeroing handler does not wipe the loaded interval.
            if (entity.CancelIntervals == 0) {
                this.chkCancelIntervals.Checked = false;
            } else {
                this.chkCancelIntervals.Checked = true;
            }
            nudCancelIntervals.Value = Convert.ToDecimal(entity.CancelIntervals);
            if (localIsShowEntrustTime) {
                // Only EntrustTime 1 and 2 change the selection; other values keep the current
                // item.
                switch (entity.EntrustTime) {
                    case 1:
                        this.rbtlstEntrustTime.SelectedItem = "收市一次性剩余成交额";
                        break;
                    case 2:
                        this.rbtlstEntrustTime.SelectedItem = "第二成交额";
                        break;
                }
            }
            setManualPriceMode2DataSource(entity.TemplateType == ImportType.港股通);
        }

        /// <summary>
        /// For the true case the price-type combo is limited to the two listed codes; otherwise its
        /// Includes filter is cleared.
        /// </summary>
        private void setManualPriceMode2DataSource(bool isHKT) {
            if (isHKT) {
                cmbPriceType.Includes = "5,b";//限量并反馈剩余;对手方最优并反馈剩余;
            } else {
                cmbPriceType.Includes = string.Empty;
            }
        }
        #endregion

        #endregion

        #region IStratageParamView 成员
        /// <summary>
        /// 设置界面值
        /// </summary>
        /// <param name="cacheList"></param>
        /// <param name="InsCacheList"></param>
        void IStratageParamView.SetValue(List<ISpotStrategyCache> cacheList, List<IEquityInsCache> InsCacheList) {
            // The explicit interface member only forwards to the private loader.
            SetValue(cacheList, InsCacheList);
        }

        /// <summary>
        /// 用户输入的参数
        /// </summary>
        StratageTemplateEntity IStratageParamView.GetValue() {
            StratageTemplateEntity entity = new StratageTemplateEntity();
            if (string.IsNullOrEmpty(this.cmbStratageTemplate.Value)) {
                // -1 marks that no template is selected.
                entity.StratageId = -1;
            } else {
                entity.StratageId = Convert.ToInt32(cmbStratageTemplate.Value);
            }
            double value = 0;
            //开启第一笔 
            switch (this.rblstOrderArbitrage.SelectedItem.ToString()) {
                case "买卖套利":
                    entity.OrderArbitrage = "1";
                    // The single-row box holds the trigger for mode "1"; the two-step modes read
                    // the two-row box instead.
                    value = Convert.ToDouble(this.nudTriggerValue1.Value);
                    break;
                case "先买后卖套利":
                    entity.OrderArbitrage = "2";
                    value = Convert.ToDouble(this.nudTriggerValue2.Value);
                    // A shown 50 is stored as 0.5. In mode "1" SecondFlagTriggerPercent is left at
                    // the new entity's default.
                    entity.SecondFlagTriggerPercent = Convert.ToDouble(this.nudSecondFlagTriggerPercent.Value / 100);
                    break;
                case "先卖后买套利":
                    entity.OrderArbitrage = "3";
                    value = Convert.ToDouble(this.nudTriggerValue2.Value);
                    entity.SecondFlagTriggerPercent = Convert.ToDouble(this.nudSecondFlagTriggerPercent.Value / 100);
                    break;
                default:
                    break;
            }
            if (this.rbTriggerTypeAmount.Checked) {
                entity.TriggerType = "1";
                // Amounts are stored times 10000, so a shown 5 becomes 50000, which the loaders
                // divide back.
                entity.TriggerValue = value * 10000;
            } else if (this.rbTriggerTypeRatio.Checked) {
                entity.TriggerType = "2";
                // Ratios are stored exactly as shown, with no scaling.
                entity.TriggerValue = value;
            }
            // A shown 80 becomes the fraction 0.8.
            entity.EachFinishedPercent = Convert.ToDouble(nudEachFinishedPercent.Value / 100);
            entity.EntrustIntervalEx = Convert.ToInt32(nudEntrustIntervalEx.Value);
            // Each code is converted with Convert.ToChar, which needs a one-character string, so
            // every combo must have a value selected.
            entity.EntrustPriceType = Convert.ToChar(cmbPriceType.Value);
            entity.SHPriceType = Convert.ToChar(cmbSH.Value);
            entity.SZPriceType = Convert.ToChar(cmbSZ.Value);
            entity.KCPriceType = Convert.ToChar(cmbKC.Value);
            entity.PriceIntervals = Convert.ToInt32(nudPriceOffset.Value);
            entity.LimitPriceType = Convert.ToChar(cmbLimitPriceType.Value);
            // For limit type "1", LimitPrice is left at the new entity's default, whatever the
            // hidden box holds.
            if (this.cmbLimitPriceType.Value != "1")//去掉限价类型无的情况
            {
                entity.LimitPrice = Convert.ToDouble(nudLimitPrice.Value / 100);
            }
            // The interval is read even when its checkbox is off, in which case the box holds the
            // 0 set by the toggle handler.
            entity.CancelIntervals = Convert.ToInt32(nudCancelIntervals.Value);

            if (localIsShowEntrustTime) {
                // EntrustTime is written only when the list is shown; its items map to 1 and 2.
                switch (this.rbtlstEntrustTime.SelectedItem.ToString()) {
                    case "收市一次性剩余成交额":
                        entity.EntrustTime = 1;
                        break;
                    case "第二成交额":
                        entity.EntrustTime = 2;
                        break;
                }
            }

            return entity;
        }
        #endregion

        #region IBatchConvertOrderView 成员
        /// <summary>
        /// 失败的回调方法
        /// </summary>
        /// <param name="ex">返回失败原因</param>
        void IBatchConvertOrderView.FailHandle(Exception ex) {
            // BeginInvoke queues the call on the control's UI thread and returns without waiting,
            // so this callback can be used from another thread.
            this.BeginInvoke(new Action<Exception>(InnerFailHandle), ex);
        }
        /// <summary>
        /// 失败的回调方法
        /// </summary>
        /// <param name="ex">返回失败原因</param>
        private void InnerFailHandle(Exception ex) {
            // The message box uses this control's form as its owner.
            BRITEREX.BaseControlWF.OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
        }
        #endregion
    }
}
