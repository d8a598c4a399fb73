/*
 * Lets a user build one stock-conversion order that sells one security and names a target
 * security, for either a single fund and asset or a fund group, and then hands the order to the
 * host through OrderEvent. One StockConvertOrderInEntity lives for the whole life of the panel.
 * Handlers write their part into it, and many of them raise one of six events that carry that same
 * instance. The constructor only builds the controls. OnLoad runs Init, which creates the
 * presenter, fills the combos, applies the default values and binds the template list. Choosing a
 * sell security sets the lot size and the quote snapshot that the amount and value boxes use to
 * convert one into the other, and choosing either security decides, through CheckContainsHKT,
 * which template family and price types are offered. Strategy settings are loaded from and saved
 * to StratageTemplateRecord templates, and btnOrder_Click copies the rest of them into the entity
 * just before OrderEvent is raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.QuotationService;
using BRITEREX.Service;

using HSUCF.Controls;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Every event passes the same _orderInEntity object, and the panel keeps editing that object
    /// after the event returns. A subscriber that keeps the reference will therefore see later
    /// edits too.
    /// </summary>
    [ToolboxItem(true), DesignTimeVisible(true)]
    public class StockConvertOrderPanel : OUserControl, IStockConvertOrderView
    {
        /// <summary>
        /// Written only by the OrderMode setter, whose branches are also the only code that reads
        /// it.
        /// </summary>
        private BatchConvertOrderMode localOrderMode;

        /// <summary>
        /// The panel never assigns this itself. The host must set Option before the user enters an
        /// amount or a value, because both Leave handlers read Option.OddDefaultCal when they round
        /// to a lot. btnSet_Click also edits and saves this object.
        /// </summary>
        private BatchConvertOrderOption _option = null;
        /// <summary>
        /// 批量转换配置
        /// </summary>
        public BatchConvertOrderOption Option
        {
            get { return _option; }
            set { _option = value; }
        }

        /// <summary>
        /// 模式切换
        /// </summary>
        public BatchConvertOrderMode OrderMode
        {
            // Setting the mode only adds flags. Decide sets both the adviser and decider flags.
            // Nothing here clears a flag, so switching Advise to Decide and back keeps the decider
            // flags set.
            set
            {
                localOrderMode = value;
                if (localOrderMode == BatchConvertOrderMode.Advise)
                {
                    cmbFund.IsInvestmentAdviser = true;
                    cmbAsset.IsInvestmentAdviser = true;
                    cmbFundGroup.IsAdvise = true;
                }
                else if (localOrderMode == BatchConvertOrderMode.Decide)
                {
                    cmbFund.IsInvestmentDecider = true;
                    cmbFund.IsInvestmentAdviser = true;
                    cmbAsset.IsInvestmentDecider = true;
                    cmbAsset.IsInvestmentAdviser = true;
                    cmbFundGroup.IsDecide = true;
                }
                // The fund and asset lists are refreshed after the flags are set, so the refreshed
                // lists use the new flags.
                cmbFund.RefreshData();
                cmbAsset.RefreshData();
            }
        }

        #region privateField
        /// <summary>
        /// Created in Init when the panel loads, so it is null until then. It supplies the
        /// price-type list and saves Option after the settings dialog.
        /// </summary>
        private IStockConvertPresenter _pres;
        /// <summary>
        /// Created in the constructor, even in the designer, and never replaced. Handlers edit it
        /// field by field, and nothing clears it as a whole. btnReset_Click, for example, leaves
        /// FundAssetList untouched.
        /// </summary>
        private StockConvertOrderInEntity _orderInEntity;
        /// <summary>
        /// The quote snapshot of the current sell security. Whether it is null decides if
        /// nudSellAmount_Leave and nudSellBalance_Leave use a price at all. cmbSellStock_Leave sets
        /// it or clears it, and btnReset_Click clears it.
        /// </summary>
        private Cache.IQuotationCache _sellH5Cache;

        /// <summary>
        /// Set by the two menu handlers. When it is false, FundGroup_Change does nothing, and
        /// cmbTargetMode_ValueChanged uses it to choose between the group and single-product y
        /// offsets.
        /// </summary>
        private bool _isFundGroup = false;  // 是否为组合
        /// <summary>
        /// Starts false and is changed only in CheckContainsHKT. It chooses the template family
        /// that is listed and saved, and the price types setManualPriceMode2DataSource allows.
        /// </summary>
        private bool _isContainsHKT;
        /// <summary>
        /// Filled when a sell security is chosen. Only its NumUnit is used, as the unit text of the
        /// amount box.
        /// </summary>
        private SpotEntrustEntity spotEntrustEntity;

        /// <summary>
        /// Each public event below adds to and removes from one of these private delegates. The
        /// code calls a delegate only after a null check, so the panel works with no subscribers.
        /// btnOrder_Click is the one place that reports an error when a delegate is null.
        /// </summary>
        private Action<StockConvertOrderInEntity> _orderEvent;
        private Action<StockConvertOrderInEntity> _assetChangedEvent;
        private Action<StockConvertOrderInEntity> _stockChangedEvent;
        private Action<StockConvertOrderInEntity> _entrustAmountChangedEvent;
        private Action<StockConvertOrderInEntity> _priceChangedEvent;
        private Action<StockConvertOrderInEntity> _limitPriceChangedEvent;
        #endregion

        #region event
        /// <summary>
        /// Raised only by btnOrder_Click, after every strategy field has been copied into the
        /// entity.
        /// </summary>
        [Category("扩展事件"), Description("下单事件"), Browsable(true)]
        public event Action<StockConvertOrderInEntity> OrderEvent
        {
            add { _orderEvent += value; }
            remove { _orderEvent -= value; }
        }

        /// <summary>
        /// Raised by cmbAsset_ValueChanged, and by FundGroup_Change in group mode, after
        /// FundAssetList has been rebuilt.
        /// </summary>
        [Category("扩展事件"), Description("单元改变事件"), Browsable(true)]
        public event Action<StockConvertOrderInEntity> AssetChangedEvent
        {
            add { _assetChangedEvent += value; }
            remove { _assetChangedEvent -= value; }
        }

        /// <summary>
        /// Raised by both security Leave handlers, but not when a duplicate pick is rejected, and
        /// by btnReset_Click with both securities null.
        /// </summary>
        [Category("扩展事件"), Description("证券改变事件"), Browsable(true)]
        public event Action<StockConvertOrderInEntity> StockChangedEvent
        {
            add { _stockChangedEvent += value; }
            remove { _stockChangedEvent -= value; }
        }

        /// <summary>
        /// Raised by both amount/value Leave handlers, by nudEntrustRatio_ValueChanged, and by
        /// rblstTriggerType_SelectedValueChanged after it zeroes amount and value.
        /// </summary>
        [Category("扩展事件"), Description("委托数量改变事件"), Browsable(true)]
        public event Action<StockConvertOrderInEntity> EntrustAmountChangedEvent
        {
            add { _entrustAmountChangedEvent += value; }
            remove { _entrustAmountChangedEvent -= value; }
        }

        /// <summary>
        /// Raised by the price-type handler, the three market price-type handlers, and the offset,
        /// sell-price and buy-price handlers.
        /// </summary>
        [Category("扩展事件"), Description("价格改变事件"), Browsable(true)]
        public event Action<StockConvertOrderInEntity> PriceChangedEvent
        {
            add { _priceChangedEvent += value; }
            remove { _priceChangedEvent -= value; }
        }

        /// <summary>
        /// Raised by the limit-type handler and by the limit-price box.
        /// </summary>
        [Category("扩展事件"), Description("极限价格改变事件"), Browsable(true)]
        public event Action<StockConvertOrderInEntity> LimitPriceChangedEvent
        {
            add { _limitPriceChangedEvent += value; }
            remove { _limitPriceChangedEvent -= value; }
        }
        #endregion

        /// <summary>
        /// Under the designer the entity is created but InitializeComponent is skipped. That keeps
        /// runtime-only services from being touched at design time.
        /// </summary>
        public StockConvertOrderPanel()
        {
            _orderInEntity = new StockConvertOrderInEntity();

            if (FormHelper.IsDesignMode())
            {
                return;
            }

            this.InitializeComponent();
            // The custom scrollbar is attached to oPanel2, the docked strategy area. It needs the
            // controls that InitializeComponent has just created.
            scrollbarComponent.SetUserCustomScrollbar(this.oPanel2, true);
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event first, so host Load handlers run before Init fills
            // the combos.
            base.OnLoad(e);

            if (FormHelper.IsDesignMode())
            {
                return;
            }

            // Init needs GContext services and data sources, so it runs on load rather than in the
            // constructor, and never in the designer.
            this.Init();
        }

        private void Init()
        {
            // The panel passes itself as the view, so the presenter can call FailHandle and
            // SetBtnOrderEnable on it.
            _pres = new StockConvertOrderViewPresenter(this);

            this.cmbFund.RefreshData();
            this.cmbAsset.RefreshData();

            // Both security boxes get the same type and market filters, so either leg can hold the
            // same kinds of securities.
            this.cmbSellStock.StockTypeLimit = "'E','F','B','C','j'";
            this.cmbSellStock.MarketLimit = "'1','2'";
            this.cmbBuyStock.StockTypeLimit = "'E','F','B','C','j'";
            this.cmbBuyStock.MarketLimit = "'1','2'";

            // KeyName and VisibleColumnNames are set before DataSource, so the binding uses them.
            this.cmbPriceType.KeyName = "Key";
            this.cmbPriceType.VisibleColumnNames = "key_name,value";
            this.cmbPriceType.DataSource = _pres.GetPriceTypeModel();

            this.cmbSH.RefreshData();
            this.cmbSZ.RefreshData();
            this.cmbKC.RefreshData();
            // Excludes is applied before RefreshData, so the refreshed limit-type list already
            // leaves that entry out.
            cmbLimitPriceType.Excludes = "2";
            this.cmbLimitPriceType.RefreshData();

            // Setting the trigger type runs rblstTriggerType_SelectedValueChanged when the
            // selection changes. That handler sets TriggerType and the target-mode Includes, and
            // the next line then selects the first allowed target mode.
            this.rblstTriggerType.SelectedIndex = 0;
            this.cmbTargetMode.SelectedIndex = 0;

            // Defaults are applied before the template list is bound, so the first template value
            // change overrides them.
            this.SetValue(null);


            // Init binds every stock-convert template, not only one family. The list is filtered
            // only when CheckContainsHKT flips _isContainsHKT, or after the template dialog or an
            // added template. A first pick outside 沪港通/深港通 flips nothing, so the full list stays
            // until then.
            this.cmbStratageTemplate.KeyName = "StratageId";
            this.cmbStratageTemplate.VisibleColumnNames = "StratageName,Value";
            this.cmbStratageTemplate.DataSource = StratageTemplateRecord.Instance.StockConvertTemplates;
        }

        /// <summary>
        /// A null entity restores the panel defaults. Otherwise the template is loaded into the
        /// controls. Templates store percentages as fractions, so they are multiplied by 100 for
        /// display: TriggerValue 0.1 shows as 10.
        /// </summary>
        private void SetValue(StratageTemplateEntity entity)
        {
            if (entity == null)
            {
                this.cmbSH.SelectedIndex = 0;
                this.cmbSZ.SelectedIndex = 0;
                this.cmbKC.SelectedIndex = 0;
                // Selecting the first arbitrage item runs its handler when the selection changes,
                // which hides the second-leg box and sets the % suffix before the values below are
                // written.
                this.rblstOrderArbitrage.SelectedIndex = 0;
                this.nudTriggerValue.Value = 10;
                this.nudSecondFlagTriggerPercent.Value = 100;
                this.nudEachFinishedPercent.Value = 100;
                this.nudEntrustIntervalEx.Value = 0;
                this.nudGapRatio.Value = 0;
                this.chkGapRatio.Checked = false;

                // This is index 1 of the presenter's price-type list, not the value "1". Which
                // value it selects depends on the order of that list.
                this.cmbPriceType.SelectedIndex = 1;
                this.nudSellPrice.Value = 0;
                this.nudBuyPrice.Value = 0;
                this.nudPriceOffset.Value = 0;
                this.chkPriceOffset.Checked = false;

                this.cmbLimitPriceType.SelectedIndex = 0;
                this.nudLimitPrice.Value = 0;
                this.nudUpDownLimit.Value = 0;
                this.chkUpDownLimit.Checked = false;

                nudReentrustTimeEx.Value = 0;
                chkCancelIntervals.Checked = false;

                this.rbtlstEntrustTime.SelectedIndex = 0;
            }
            else
            {
                // The three market price types are set twice in this branch, here and again after
                // cmbPriceType. The second set applies once the price-type handler has run.
                this.cmbSH.Value = entity.SHPriceType.ToString();
                this.cmbSZ.Value = entity.SZPriceType.ToString();
                this.cmbKC.Value = entity.KCPriceType.ToString();
                // The stored codes "0", "1" and "2" match the three radio items by their text. Any
                // other code leaves the previous selection. Selecting an item runs
                // rblstOrderArbitrage_SelectedValueChanged, which resets both trigger boxes to
                // their defaults. That is why the second-leg percent and the trigger value are
                // written after the selection.
                switch (entity.OrderArbitrage)
                {
                    case "0":
                        this.rblstOrderArbitrage.SelectedItem = "无";
                        break;
                    case "1":
                        this.rblstOrderArbitrage.SelectedItem = "副品种固定额溢价";
                        // Example: a stored 0.5 shows as 50.00. The value is loaded only for the
                        // two premium choices, so "0" keeps the default of 100 set by the handler.
                        this.nudSecondFlagTriggerPercent.Value = Convert.ToDecimal(entity.SecondFlagTriggerPercent * 100);
                        break;
                    case "2":
                        this.rblstOrderArbitrage.SelectedItem = "副品种固定比例溢价";
                        this.nudSecondFlagTriggerPercent.Value = Convert.ToDecimal(entity.SecondFlagTriggerPercent * 100);
                        break;
                }
                this.nudTriggerValue.Value = Convert.ToDecimal(entity.TriggerValue * 100);
                this.nudEachFinishedPercent.Value = Convert.ToDecimal(entity.EachFinishedPercent * 100);
                // Each "enable" box is set before its value. Its CheckedChanged handler resets the
                // value to 0, and reversing the order would wipe the loaded value.
                if (entity.GapRatio == 0) { this.chkGapRatio.Checked = false; }
                else { this.chkGapRatio.Checked = true; }
                this.nudGapRatio.Value = Convert.ToDecimal(entity.GapRatio * 100);
                // The interval is copied as it is, with no scaling, and btnAddTemplate_Click saves
                // it back the same way.
                this.nudEntrustIntervalEx.Value = Convert.ToDecimal(entity.EntrustIntervalEx);

                // The template holds the raw combo value, which btnAddTemplate_Click stores with
                // Convert.ToChar. Loading it back selects the same entry and runs
                // cmbPriceType_ValueChanged, which rebuilds the price layout.
                this.cmbPriceType.Value = entity.EntrustPriceType.ToString();
                this.cmbSH.Value = entity.SHPriceType.ToString();
                this.cmbSZ.Value = entity.SZPriceType.ToString();
                this.cmbKC.Value = entity.KCPriceType.ToString();
                // Fixed sell and buy prices are stored and loaded without scaling.
                this.nudSellPrice.Value = Convert.ToDecimal(entity.SellPrice);
                this.nudBuyPrice.Value = Convert.ToDecimal(entity.BuyPrice);
                if (entity.PriceIntervals == 0) { this.chkPriceOffset.Checked = false; }
                else { this.chkPriceOffset.Checked = true; }
                // The offset is an integer step count and is not scaled. The box is enabled only
                // when the check box above is on.
                this.nudPriceOffset.Value = Convert.ToDecimal(entity.PriceIntervals);

                // Setting the limit type runs its handler, which zeroes and hides the limit box
                // for 无 and 按实时价格. The check below compares only with 无, so for 按实时价格 the stored
                // fraction is still written into the hidden box.
                this.cmbLimitPriceType.Value = entity.LimitPriceType.ToString();
                // The limit price is loaded only when a limit type is set. When it is not, the
                // earlier value stays.
                if (this.cmbLimitPriceType.Value != ((int)LimitPriceTypeEnum.无).ToString())
                {
                    // LimitPrice is stored as a fraction: 0.05 shows as 5%.
                    this.nudLimitPrice.Value = Convert.ToDecimal(entity.LimitPrice * 100);
                }
                if (entity.UpDownLimit == 0) { this.chkUpDownLimit.Checked = false; }
                else { this.chkUpDownLimit.Checked = true; }
                // Unlike GapRatio, UpDownLimit is copied without any factor of 100.
                // btnAddTemplate_Click saves it the same way.
                this.nudUpDownLimit.Value = Convert.ToDecimal(entity.UpDownLimit);

                if (entity.CancelIntervals == 0) { this.chkCancelIntervals.Checked = false; }
                else { this.chkCancelIntervals.Checked = true; }
                // The template's CancelIntervals is shown in the retry-time box.
                // btnAddTemplate_Click saves that box back as CancelIntervals, and btnOrder_Click
                // sends it as ReentrustTimeEx.
                this.nudReentrustTimeEx.Value = Convert.ToDecimal(entity.CancelIntervals);

                // Codes 1 and 2 match the two radio items by text. Any other code keeps the
                // current entrust-time choice.
                switch (entity.EntrustTime)
                {
                    case 1:
                        this.rbtlstEntrustTime.SelectedItem = "交易时段委托";
                        break;
                    case 2:
                        this.rbtlstEntrustTime.SelectedItem = "全天委托";
                        break;
                }
            }
        }

        /// <summary>
        /// Takes the first configured tick size for the market and type. When none is configured it
        /// uses 0.01.
        /// </summary>
        private double GetPriceInterval(int marketNo, int stockType, int futureKindId = -1, int optionType = -1, string currencyNo = "CNY")
        {
            // Get1 takes the currency before the future kind and option type, which is a different
            // order from this method's parameters. Only the first match is used when several are
            // returned.
            var result = GContext.Get<IClientCacheReader>().PriceInterval.Get1(marketNo, stockType, currencyNo, futureKindId, optionType);
            if (result.Count > 0)
            {
                return result[0].PriceInterval;
            }
            else
            {
                return 0.01;
            }
        }

        /// <summary>
        /// Without Stock Connect all price types are offered. With it only "0" and "1" are allowed.
        /// Both branches select "0".
        /// </summary>
        private void setManualPriceMode2DataSource()
        {
            // Both branches set the value "2" first and then the allowed list. Without 沪港通/深港通
            // every price type is listed. With either market only "2" is listed. Setting "2" runs
            // cmbPriceType_ValueChanged, which shows the specified-price boxes, stores
            // EntrustPriceType '0' and raises PriceChangedEvent.
            if (!_isContainsHKT)
            {
                this.cmbPriceType.Value = "2";
                this.cmbPriceType.Includes = string.Empty;
            }
            else
            {
                this.cmbPriceType.Value = "2";
                this.cmbPriceType.Includes = "'2'";
            }
        }

        /// <summary>
        /// True only when a business configuration exists for this market, stock type, direction
        /// and block type. A null stock gives false.
        /// </summary>
        private bool supportValidate(Cache.IStockCache stock, int direction)
        {
            if (stock == null)
            {
                return false;
            }

            // The block type comes from the report code and market, so two securities with the
            // same market and type can still get different business configurations.
            string blockType = CommFunc.getBlockType(stock.ReportCode, stock.MarketNo);
            BusinessBaseEntity business = ComboComm.GetBusiness(stock.MarketNo, stock.StockType, direction, blockType);

            if (business != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// In group mode, if a security is already chosen and the group id differs from the stored
        /// one, the user must confirm. Declining restores the old group id. Either way the fund
        /// list below is then taken from the box.
        /// </summary>
        private void FundGroup_Change()
        {
            if (_isFundGroup)
            {
                // The confirmation is asked only once a security has been chosen. With neither leg
                // set, the group changes silently.
                if (_orderInEntity.BuyStock != null || _orderInEntity.SellStock != null)
                {
                    // An empty stored id means no group has been recorded yet, so the first group
                    // choice never prompts.
                    if (!string.IsNullOrEmpty(_orderInEntity.FundGroupId))
                    {
                        string fundGroupId = _orderInEntity.FundGroupId;
                        if (cmbFundGroup.FundGroupID != fundGroupId)
                        {
                            if (OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), "更改产品或组合将清空现有数据，是否确定？"))
                            {
                                // btnReset_Click clears both securities and the strategy controls
                                // but not FundAssetList. The list is replaced just below.
                                btnReset_Click(null, null);
                            }
                            else
                            {
                                // If restoring the old id raises ValueChanged again, the call that
                                // re-enters finds the ids equal and skips the prompt.
                                cmbFundGroup.FundGroupID = fundGroupId;
                            }
                        }
                    }
                }


                // The fund list is replaced, not merged, so every group change fully redefines
                // which products the order covers.
                List<EquityCommon.FundAssetPairEQ> fundAssetList = cmbFundGroup.FundAssetList;

                _orderInEntity.FundAssetList.Clear();
                _orderInEntity.FundAssetList.AddRange(fundAssetList);
                _orderInEntity.FundGroupId = cmbFundGroup.FundGroupID;



                // Raised whenever group mode is on, including after the user declines and the old
                // group is restored.
                if (_assetChangedEvent != null)
                {
                    _assetChangedEvent(_orderInEntity);
                }
            }
        }

        /// <summary>
        /// 检查是否含有同处一地的标的证券
        /// </summary>
        private void CheckContainsHKT()
        {

            // The flag is true when either leg trades on 沪港通 or 深港通. The sell leg alone does not
            // decide it.
            bool isSellHKT = false, isBuyHKT = false, isContainsHKT = false;
            if (_orderInEntity.SellStock != null)
            {
                isSellHKT = _orderInEntity.SellStock.MarketNo == (int)MarketNoEnum.沪港通 || _orderInEntity.SellStock.MarketNo == (int)MarketNoEnum.深港通;
            }
            if (_orderInEntity.BuyStock != null)
            {
                isBuyHKT = _orderInEntity.BuyStock.MarketNo == (int)MarketNoEnum.沪港通 || _orderInEntity.BuyStock.MarketNo == (int)MarketNoEnum.深港通;
            }
            if (isSellHKT || isBuyHKT)
            {
                isContainsHKT = true;

                // The rate is fetched again on every pick that involves one of these markets, so
                // choosing a security again refreshes the rate shown.
                LSOUTPUT_基础信息_汇率信息获取 model = CommonFunc.GetHKTExchangeRate();
                if (model != null)
                {
                    // The rate fields show the quote divided by 100 with two decimals, e.g. 92.35
                    // shows as "0.92". nudSellAmount_Leave multiplies by this rounded text, not by
                    // the raw quote.
                    ltbExchangeRateBuy.Value = (model.BidPriceCurrency / 100).ToString("F2");
                    ltbExchangeRateSell.Value = (model.AskPrice / 100).ToString("F2");
                }
                else
                {
                    // A rate of "0" makes nudSellAmount_Leave compute a value of 0, and makes
                    // nudSellBalance_Leave set the amount to 0 through its zero-rate guard.
                    ltbExchangeRateBuy.Value = "0";
                    ltbExchangeRateSell.Value = "0";
                }
            }
            else
            {
                isContainsHKT = false;

                ltbExchangeRateBuy.Value = "0";
                ltbExchangeRateSell.Value = "0";
            }
            // The template list is rebuilt only when the Stock Connect flag flips. The selected id
            // is put back afterwards, and if it is not in the new family
            // cmbStratageTemplate_ValueChanged loads defaults.
            if (_isContainsHKT != isContainsHKT)
            {
                _isContainsHKT = isContainsHKT;
                // The selected id is read before Clear, because Clear drops the current selection.
                string id = cmbStratageTemplate.Value;
                cmbStratageTemplate.Clear();
                cmbStratageTemplate.DataSource = StratageTemplateRecord.Instance.StockConvertTemplates.FindAll(x => (int)x.TemplateType == (_isContainsHKT ? (int)ImportType.示例模板_同处一地 : (int)ImportType.示例模板_不同处一地));
                cmbStratageTemplate.Value = id;
            }
            // Runs on every call, so the price type drops back to "0" whenever either security is
            // re-picked.
            setManualPriceMode2DataSource();
        }

        /// <summary>
        /// 交换数量与金额两个输入框的位置
        /// </summary>
        private void ChangeControlLocation(OLabelNumericUpDown amountControl, OLabelNumericUpDown balanceControl)
        {
            // One position is copied before it is overwritten, so the two boxes trade places
            // exactly. Calling this twice restores the original layout.
            int x = amountControl.Location.X;
            int y = amountControl.Location.Y;
            amountControl.Location = new Point(balanceControl.Location.X, balanceControl.Location.Y);
            balanceControl.Location = new Point(x, y);
        }

        #region method  - event handle

        private void oLinkLabel1_Click(object sender, EventArgs e)
        {
            // The menu opens 19 pixels below the top of the link label, just past its 18-pixel
            // height.
            this.cmsFundChange.Show(this.oLinkLabel1, 0, 19);
        }

        /// <summary>
        /// Single-product mode: the fund and asset boxes are shown and the panel moves down to make
        /// room for the asset row. Rerunning the target-mode and asset handlers rebuilds the layout
        /// and the fund list.
        /// </summary>
        private void 单产品ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _isFundGroup = false;
            this.cmbFund.Visible = true;
            this.cmbFundGroup.Visible = false;
            this.cmbAsset.Enabled = true;
            // The target mode is reset before the explicit handler call below. That call rebuilds
            // the layout even when index 0 was already selected.
            this.cmbTargetMode.SelectedIndex = 0;

            // Single-product mode puts pnl1 at y 98, under the asset row. Group mode uses 64,
            // because no asset row is shown.
            this.pnl1.Location = new Point(this.pnl1.Location.X, 98);

            nudSellAmount.LabelText = "P-委卖数量";
            nudSellBalance.LabelText = "Q-委卖金额";

            oLinkLabel1.Text = "单产品";
            // cmbAsset_ValueChanged does not check the mode. Calling it here turns FundAssetList
            // back into the single pair from the fund and asset boxes, and raises
            // AssetChangedEvent.
            cmbTargetMode_ValueChanged(null, null);
            cmbAsset_ValueChanged(null, null);
        }

        /// <summary>
        /// Group mode: the asset box is disabled and the panel sits higher. The labels say
        /// per-product because the amounts apply to each product in the group.
        /// </summary>
        private void 多产品ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag is set before FundGroup_Change is called below, because that method does
            // nothing while the flag is false.
            _isFundGroup = true;
            this.cmbFund.Visible = false;
            this.cmbFundGroup.Visible = true;
            this.cmbAsset.Enabled = false;
            this.cmbTargetMode.SelectedIndex = 0;
            this.pnl1.Location = new Point(this.pnl1.Location.X, 64);

            nudSellAmount.LabelText = "P-单产品委卖数量";
            nudSellBalance.LabelText = "Q-单产品委卖金额";

            oLinkLabel1.Text = "多产品";
            cmbTargetMode_ValueChanged(null, null);
            // This loads the group's fund list into the order as soon as the mode changes, without
            // waiting for the user to pick a group.
            cmbFundGroup_ValueChanged(null, null);
        }

        /// <summary>
        /// Same confirmation as FundGroup_Change, but comparing the first stored fund. After that,
        /// the asset box is reloaded for the chosen fund and set to its first entry.
        /// </summary>
        private void cmbFund_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // The check compares the new fund with the first entry of FundAssetList. In single
            // mode that list holds exactly one entry.
            if (_orderInEntity.BuyStock != null || _orderInEntity.SellStock != null)
            {
                if (_orderInEntity.FundAssetList.Count > 0)
                {
                    int fundId = _orderInEntity.FundAssetList[0].FundID;
                    if (this.cmbFund.FundID != fundId)
                    {
                        if (OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), "更改产品或组合将清空现有数据，是否确定？"))
                        {
                            btnReset_Click(null, null);
                        }
                        else
                        {
                            // If putting back the old fund raises ValueChanged again, the call
                            // that re-enters finds the ids equal and does not prompt.
                            this.cmbFund.Value = fundId.ToString();
                        }
                    }
                }
            }

            // The asset box follows the fund. Selecting its first entry runs cmbAsset_ValueChanged
            // when the value changes, and that rebuilds FundAssetList.
            this.cmbAsset.FundID = this.cmbFund.FundID.ToString();
            this.cmbAsset.RefreshData();
            this.cmbAsset.ItemIndex = 0;
        }

        /// <summary>
        /// Single-product mode keeps exactly one fund/asset/combi entry in FundAssetList.
        /// </summary>
        private void cmbAsset_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // Example: fund 12 with asset 3 and combi 5 becomes the only entry, so FundAssetList
            // never holds more than one pair in this path.
            EquityCommon.FundAssetPairEQ pair = new EquityCommon.FundAssetPairEQ();
            pair.FundID = this.cmbFund.FundID;
            pair.AssetID = this.cmbAsset.AssetId;
            pair.CombiID = this.cmbAsset.ComboId;

            _orderInEntity.FundAssetList.Clear();
            _orderInEntity.FundAssetList.Add(pair);

            if (_assetChangedEvent != null)
            {
                _assetChangedEvent(_orderInEntity);
            }
        }

        private void cmbFundGroup_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            FundGroup_Change();
        }

        private void cmbFundGroup_FundGroupConfigChanged(object sender, EquityCommon.FundGroupConfigChangedEventArgs e)
        {
            FundGroup_Change();
        }

        private void cmbSellStock_Leave(object sender, EventArgs e)
        {
            // The pick is stored before the duplicate check, so the check below can compare it
            // with the buy leg.
            _orderInEntity.SellStock = cmbSellStock.SelectedStockCache;
            // The same check runs in cmbBuyStock_Leave. Whichever box is left second gets cleared,
            // so both fields never hold the same security.
            if (_orderInEntity.BuyStock != null && _orderInEntity.SellStock != null && _orderInEntity.BuyStock.ReportCode == _orderInEntity.SellStock.ReportCode && _orderInEntity.BuyStock.MarketNo == _orderInEntity.SellStock.MarketNo)
            {
                OMsgBoxUtility.ShowError(this.FindForm(), "标的证券 与 证券的市场以及报价码不能相同", true);
                cmbSellStock.SelectedStockCache = null;
                _orderInEntity.SellStock = null;
                cmbSellStock.Focus();
                return;
            }

            // Falls back to 100 when no security is chosen, or when the Stock Connect snapshot is
            // missing or invalid. That keeps Increment above zero for the rounding in
            // nudSellAmount_Leave.
            int minVolume = 100;
            if (_orderInEntity.SellStock != null)
            {
                // The snapshot is fetched for every market. Its price feeds the amount and value
                // conversion, and for 沪港通/深港通 it also supplies the lot size.
                _sellH5Cache = GContext.Get<IQuotationService>().GetSnapShot(_orderInEntity.SellStock.ReportCode, _orderInEntity.SellStock.MarketNo);

                // Stock Connect lots come from the live snapshot's AmountPerHand. Other markets
                // use the minimum volume for a sell order of this stock type.
                if (_orderInEntity.SellStock.MarketNo == (int)MarketNoEnum.沪港通 || _orderInEntity.SellStock.MarketNo == (int)MarketNoEnum.深港通)
                {
                    if (_sellH5Cache != null && !_sellH5Cache.IsNull() && _sellH5Cache.Valid)
                    {
                        minVolume = _sellH5Cache.AmountPerHand;
                    }
                }
                else
                {
                    // Outside 沪港通/深港通 the lot is the minimum sell volume looked up for this
                    // security and stock type.
                    minVolume = CommonFunc.GetMinVolume(_orderInEntity.SellStock.ReportCode, _orderInEntity.SellStock.MarketNo, _orderInEntity.SellStock.StockType, (int)EntrustBSEnum.EntrustSell, ImportType.沪深股票基金);
                }

                string blockType = CommFunc.getBlockType(this._orderInEntity.SellStock.ReportCode, this._orderInEntity.SellStock.MarketNo);
                // The entrust info is looked up by market, stock type, sell direction and block
                // type. Its unit text becomes the unit shown on the amount box.
                this.spotEntrustEntity = CommFunc.GetEntrustInfo(this._orderInEntity.SellStock.MarketNo.ToString(), this._orderInEntity.SellStock.StockType.ToString(), ((int)EntrustBSEnum.EntrustSell).ToString(), blockType);
                this.nudSellAmount.NumericUpDownUnit = this.spotEntrustEntity.NumUnit;
            }
            else
            {
                // Clearing the snapshot makes the amount/value handlers skip the price
                // calculation, so nothing is computed from the previous security's price.
                _sellH5Cache = null;
            }
            // The lot becomes the spin step of the amount box and the rounding unit that
            // StockNumberFormat is given.
            nudSellAmount.Increment = minVolume;

            // Rounds the amount already typed to the new lot size and recomputes the value with
            // the new price. This runs after CheckContainsHKT, so the Stock Connect rate it reads
            // is the one for the current pick.
            CheckContainsHKT();
            // Zeroing the stored amount makes nudSellAmount_Leave treat the typed amount as new,
            // so it rounds it again. Example: 1,050 typed with an old lot of 100, then a new lot
            // of 500. The stored 0 differs from 1,050, so 1,050 is rounded to a multiple of 500
            // under Option.OddDefaultCal.
            _orderInEntity.SellAmount = 0;
            nudSellAmount_Leave(null, null);

            if(_stockChangedEvent != null)
            {
                _stockChangedEvent(_orderInEntity);
            }
        }

        private void cmbBuyStock_Leave(object sender, EventArgs e)
        {
            // A buy pick does not change the lot, the snapshot or the amount. It only runs
            // CheckContainsHKT, which can change the rates, the template list and the price type.
            _orderInEntity.BuyStock = cmbBuyStock.SelectedStockCache;
            if (_orderInEntity.BuyStock != null && _orderInEntity.SellStock != null && _orderInEntity.BuyStock.ReportCode == _orderInEntity.SellStock.ReportCode && _orderInEntity.BuyStock.MarketNo == _orderInEntity.SellStock.MarketNo)
            {
                OMsgBoxUtility.ShowError(this.FindForm(), "标的证券 与 证券的市场以及报价码不能相同", true);
                cmbBuyStock.SelectedStockCache = null;
                _orderInEntity.BuyStock = null;
                cmbBuyStock.Focus();
                return;
            }
            CheckContainsHKT();

            if (_stockChangedEvent != null)
            {
                _stockChangedEvent(_orderInEntity);
            }
        }

        /// <summary>
        /// Entry places the amount box above the value box, and exit places it below. The swap is
        /// done only when the order is wrong, so repeated calls do not toggle it back. Target modes
        /// depend on the operator's combi permission. Amount and value are reset because their
        /// meaning changes.
        /// </summary>
        private void rblstTriggerType_SelectedValueChanged(object sender, EventArgs e)
        {
            // The combi permission is read again on each change, so the allowed target modes
            // follow the current operator.
            var appSession = GContext.Get<IAppSession>();
            var combiEnable = appSession.OperatorInfo.CombiEnable;
            // The cases match the designer's item texts exactly. Any other text leaves TriggerType
            // and the allowed target modes as they were.
            switch (this.rblstTriggerType.SelectedItem.ToString())
            {
                case "入场时":
                    this._orderInEntity.TriggerType = "0";
                    var loctionSell = this.nudSellAmount.Location;
                    if (loctionSell.Y > this.nudSellBalance.Location.Y)
                    {
                        ChangeControlLocation(this.nudSellAmount, this.nudSellBalance);
                    }
                    if (combiEnable)
                    {
                        this.cmbTargetMode.Includes = "'0','1'";
                    }
                    else
                    {
                        this.cmbTargetMode.Includes = "'0'";
                    }
                    break;
                case "离场时":
                    this._orderInEntity.TriggerType = "1";
                    var loctionBuy = this.nudSellAmount.Location;
                    if (loctionBuy.Y < this.nudSellBalance.Location.Y)
                    {
                        ChangeControlLocation(this.nudSellAmount, this.nudSellBalance);
                    }
                    if (combiEnable)
                    {
                        this.cmbTargetMode.Includes = "'1'";
                    }
                    else
                    {
                        // Without combi permission an exit trigger offers no target mode.
                        this.cmbTargetMode.Includes = "''";
                    }
                    break;
            }

            // The list is refreshed after Includes is set, so only the allowed target modes
            // remain. Selecting the first one runs cmbTargetMode_ValueChanged when the value
            // changes.
            this.cmbTargetMode.RefreshData();
            this.cmbTargetMode.SelectedIndex = 0;

            // Unlike cmbTargetMode_ValueChanged, this zeroes both the boxes and the stored order
            // amounts, and then tells subscribers.
            this.nudSellAmount.Value = 0;
            this.nudSellBalance.Value = 0;

            this._orderInEntity.SellAmount = 0;
            this._orderInEntity.SellBalance = 0;
            if (_entrustAmountChangedEvent != null)
            {
                _entrustAmountChangedEvent(_orderInEntity);
            }
        }

        /// <summary>
        /// Modes "0" to "3" show the ratio row and move the rate fields to the top of pnl2. Any
        /// other mode places pnl2 higher and the rate fields under the ratio row. The y offsets
        /// depend on the single or group layout.
        /// </summary>
        private void cmbTargetMode_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // The raw dictionary value is stored as the target mode. The layout below depends on
            // whether it is one of "0" to "3".
            _orderInEntity.TargetMode = this.cmbTargetMode.Value;

            switch (this.cmbTargetMode.Value)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                    // Group mode uses y 164 and single mode uses 200, which is pnl2's designer
                    // position. The default case uses 131 in both modes.
                    if (_isFundGroup)
                    {
                        this.pnl2.Location = new Point(this.pnl2.Location.X, 164);
                    }
                    else
                    {
                        this.pnl2.Location = new Point(this.pnl2.Location.X, 200);
                    }
                    ltbExchangeRateBuy.Location = new Point(ltbExchangeRateBuy.Location.X, 0);
                    ltbExchangeRateSell.Location = new Point(ltbExchangeRateSell.Location.X, 0);
                    break;
                default:
                    this.pnl2.Location = new Point(this.pnl2.Location.X, 131);
                    ltbExchangeRateBuy.Location = new Point(ltbExchangeRateBuy.Location.X, 35);
                    ltbExchangeRateSell.Location = new Point(ltbExchangeRateSell.Location.X, 35);
                    break;
            }

            // Amount, value and ratio are reset on every mode change. Only the controls are reset,
            // not the stored order values.
            this.nudSellAmount.Value = 0;
            this.nudSellBalance.Value = 0;
            this.nudEntrustRatio.Value = 0;
        }

        /// <summary>
        /// Rounds the typed amount to the lot size, then derives the value from the last price, or
        /// the previous close if there is no trade yet. Example: 1,000 shares at 10.50 with rate 1
        /// gives 10,500.00. For Stock Connect the buy rate shown on screen is applied, e.g. 1,000 ×
        /// 10.50 × 0.92 = 9,660.00.
        /// </summary>
        private void nudSellAmount_Leave(object sender, EventArgs e)
        {
            // Skips rounding when the value is zero or was already stored, so leaving the box
            // twice does not round it again.
            if (nudSellAmount.Value > 0 && nudSellAmount.Value != _orderInEntity.SellAmount)
            {
                // The amount is rounded to a multiple of the current Increment. How odd lots are
                // treated is left to Option.OddDefaultCal.
                nudSellAmount.Value = (decimal)NumberHelper.StockNumberFormat(Convert.ToInt64(nudSellAmount.Value), Option.OddDefaultCal, Convert.ToInt32(nudSellAmount.Increment));
            }

            if (_sellH5Cache != null)
            {
                // The last traded price is used when it is above zero. Otherwise the previous
                // close is used.
                double price = _sellH5Cache.LastPrice > 0 ? _sellH5Cache.LastPrice : _sellH5Cache.PreClosePrice;
                // With no usable price the value is forced to 0 rather than a product of zero.
                if (NumberHelper.DoubleEqualZero(price))
                {
                    nudSellBalance.Value = 0;
                }
                else
                {
                    decimal exchangeRate = 1;
                    if (_orderInEntity.SellStock.MarketNo == (int)MarketNoEnum.沪港通 || _orderInEntity.SellStock.MarketNo == (int)MarketNoEnum.深港通)
                    {
                        // The rate is parsed from the rate box text, so the two-decimal rounded
                        // figure from CheckContainsHKT is what gets multiplied.
                        exchangeRate = Convert.ToDecimal(ltbExchangeRateBuy.Value);
                    }
                    nudSellBalance.Value = nudSellAmount.Value * (decimal)price * exchangeRate;
                }
                // The stored value is updated only when a snapshot exists. With no sell security,
                // only the amount below is stored.
                _orderInEntity.SellBalance = Convert.ToDouble(nudSellBalance.Value);
            }
            // The amount box has no decimal places, so the stored integer equals the rounded value
            // shown.
            _orderInEntity.SellAmount = Convert.ToInt32(nudSellAmount.Value);
            if (_entrustAmountChangedEvent != null)
            {

                _entrustAmountChangedEvent(_orderInEntity);
            }
        }

        /// <summary>
        /// Reverse of nudSellAmount_Leave: the amount is the value divided by price and rate, then
        /// rounded to the lot. Example: 10,500 ÷ 10.50 ÷ 1 = 1,000 shares. 10,600 gives about
        /// 1,009.5, which rounds to a lot multiple by the rule in Option.OddDefaultCal.
        /// </summary>
        private void nudSellBalance_Leave(object sender, EventArgs e)
        {
            if (_sellH5Cache != null)
            {
                double price = _sellH5Cache.LastPrice > 0 ? _sellH5Cache.LastPrice : _sellH5Cache.PreClosePrice;
                if (NumberHelper.DoubleEqualZero(price))
                {
                    nudSellAmount.Value = 0;
                }
                else
                {
                    decimal exchangeRate = 1;
                    if (_orderInEntity.SellStock.MarketNo == (int)MarketNoEnum.沪港通 || _orderInEntity.SellStock.MarketNo == (int)MarketNoEnum.深港通)
                    {
                        exchangeRate = Convert.ToDecimal(ltbExchangeRateBuy.Value);
                    }
                    // The zero-rate guard avoids dividing by a rate of "0". Example with a rate:
                    // 9,660 ÷ 10.50 ÷ 0.92 = 1,000 shares, which is then rounded to the lot.
                    nudSellAmount.Value = exchangeRate == 0 ? 0 : (decimal)NumberHelper.StockNumberFormat(Convert.ToDouble(nudSellBalance.Value / (decimal)price / exchangeRate), Option.OddDefaultCal, Convert.ToInt32(nudSellAmount.Increment));
                }
                // The amount is only rewritten when a snapshot exists. Without a security, just
                // the value is stored.
                _orderInEntity.SellAmount = Convert.ToInt32(nudSellAmount.Value);
            }

            // The value is stored in every case. When there is no snapshot, the amount is not
            // touched, so the two can stop matching until a security is picked.
            _orderInEntity.SellBalance = Convert.ToDouble(nudSellBalance.Value);
            if (_entrustAmountChangedEvent != null)
            {
                _entrustAmountChangedEvent(_orderInEntity);
            }
        }

        private void nudEntrustRatio_ValueChanged(object sender, EventArgs e)
        {
            // Example: 25 on screen is stored as 0.25. Because this runs on ValueChanged, the
            // resets to 0 in cmbTargetMode_ValueChanged and btnReset_Click also store 0 and raise
            // the event whenever the value actually changes.
            _orderInEntity.EntrustRatio = Convert.ToDouble(nudEntrustRatio.Value / 100);
            if (_entrustAmountChangedEvent != null)
            {

                _entrustAmountChangedEvent(_orderInEntity);
            }
        }

        private void cmbStratageTemplate_ValueChanged(object sender, EventArgs e)
        {
            string id = cmbStratageTemplate.Value;
            // Ids are compared as strings. When nothing matches, for example after the list is
            // refiltered, Find returns null and SetValue restores the defaults.
            var entity = StratageTemplateRecord.Instance.StockConvertTemplates.Find(x => x.StratageId.ToString() == id);
            this.SetValue(entity);
        }

        private void lkTemplate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The list is rebuilt whatever the dialog returns. If the selected template is gone
            // from the current family, restoring the id makes cmbStratageTemplate_ValueChanged
            // load the defaults.
            using (StratageTemplateUpdateForm stf = new StratageTemplateUpdateForm(StratageTemplateType.StockConvert))
            {
                stf.ShowDialog(this.FindForm());
                string id = cmbStratageTemplate.Value;
                cmbStratageTemplate.Clear();
                cmbStratageTemplate.DataSource = StratageTemplateRecord.Instance.StockConvertTemplates.FindAll(x => (int)x.TemplateType == (_isContainsHKT ? (int)ImportType.示例模板_同处一地 : (int)ImportType.示例模板_不同处一地));
                cmbStratageTemplate.Value = id;
            }
        }

        /// <summary>
        /// The fixed-amount premium shows the trigger in per mille (‰). The other choices use %.
        /// The trigger and the second-leg percent are reset to their defaults on every change.
        /// </summary>
        private void rblstOrderArbitrage_SelectedValueChanged(object sender, EventArgs e)
        {
            // The branches compare the item texts exactly. The second-leg box is visible only for
            // the two premium choices.
            if (this.rblstOrderArbitrage.SelectedItem.ToString() == "无")
            {
                this.lbTriggerValueSuf.Text = "%";
                nudSecondFlagTriggerPercent.Visible = false;
                lbSecondFlagTriggerPercentSuf.Visible = false;
            }
            else if (this.rblstOrderArbitrage.SelectedItem.ToString() == "副品种固定额溢价" || this.rblstOrderArbitrage.SelectedItem.ToString() == "副品种固定比例溢价")
            {
                nudSecondFlagTriggerPercent.Visible = true;
                lbSecondFlagTriggerPercentSuf.Visible = true;
                if (this.rblstOrderArbitrage.SelectedItem.ToString() == "副品种固定额溢价")
                {
                    this.lbTriggerValueSuf.Text = "‰";
                    lbSecondFlagTriggerPercentSuf.Text = "%";
                }
                else
                {
                    this.lbTriggerValueSuf.Text = "%";
                    lbSecondFlagTriggerPercentSuf.Text = "%";
                }
            }
            // Both trigger boxes go back to 10 and 100 on every change. Any code that loads a
            // template must therefore write them after it selects the arbitrage item.
            this.nudTriggerValue.Value = 10;
            this.nudSecondFlagTriggerPercent.Value = 100;
            // The scroll rule is checked again here, because this handler changes which controls
            // are visible.
            StockConvertOrderPanel_SizeChanged(null, null);
        }

        /// <summary>
        /// Panels taller than 800 scroll only in price type "3", which shows the extra per-market
        /// rows. Shorter panels always scroll.
        /// </summary>
        private void StockConvertOrderPanel_SizeChanged(object sender, EventArgs e)
        {
            // The designer height of 844 is above 800, so at the initial size scrolling depends on
            // the price type. Above 800, AutoScroll is on only for price type "1", which shows the
            // three market rows and moves pnlPrice down to 222.
            if (this.Size.Height > 800)
            {
                if (this.cmbPriceType.Value == "1")
                {
                    this.oPanel2.AutoScroll = true;
                }
                else
                {
                    this.oPanel2.AutoScroll = false;
                }
            }
            else
            {
                this.oPanel2.AutoScroll = true;
            }
        }

        /// <summary>
        /// Type "3" shows the per-market price boxes and disables the price offset. Type "1" shows
        /// the fixed sell/buy prices. The market price types are copied into the order only for
        /// "3".
        /// </summary>
        private void cmbPriceType_ValueChanged(object sender, EventArgs e)
        {
            // Value "1" shows the per-market price-type rows, moves pnlPrice down to 222, hides
            // the fixed prices and turns the price offset off. Unchecking the box runs
            // chkPriceOffset_CheckedChanged, which zeroes the offset.
            if (this.cmbPriceType.Value == "1")
            {
                this.pnlMarketPriceType.Visible = true;
                this.pnlPrice.Location = new Point(this.pnlPrice.Location.X, 222);
                this.pnlSpecifiedPrice.Visible = false;//指定价
                this.chkPriceOffset.Checked = false;
                this.chkPriceOffset.Enabled = false;
            }
            else if (this.cmbPriceType.Value == "2")
            {//指定价
                // Value "2" zeroes the offset and shows the fixed sell and buy price boxes.
                // pnlPrice moves back up to 110 because the market rows are hidden.
                this.nudPriceOffset.Value = 0;
                this.pnlMarketPriceType.Visible = false;
                this.pnlPrice.Location = new Point(this.pnlPrice.Location.X, 110);
                this.pnlSpecifiedPrice.Visible = true;
                this.chkPriceOffset.Enabled = true;
            }
            else
            {
                this.pnlMarketPriceType.Visible = false;
                this.pnlPrice.Location = new Point(this.pnlPrice.Location.X, 110);
                this.pnlSpecifiedPrice.Visible = false;//指定价
                this.chkPriceOffset.Enabled = true;
            }

            // "1" maps to 'S' and "2" maps to '0'. Any other value must be a single character,
            // which is used as it is, because Convert.ToChar rejects longer strings.
            this._orderInEntity.EntrustPriceType = this.cmbPriceType.Value == "1" ? 'S' : this.cmbPriceType.Value == "2" ? '0' : Convert.ToChar(this.cmbPriceType.Value);
            // This copies the market types only for "1". The three market handlers also store them
            // whenever those combos change, whatever the price type is.
            if (this.cmbPriceType.Value == "1")
            {
                this._orderInEntity.SHPriceType = Convert.ToChar(this.cmbSH.Value);
                this._orderInEntity.SZPriceType = Convert.ToChar(this.cmbSZ.Value);
                this._orderInEntity.KCPriceType = Convert.ToChar(this.cmbKC.Value);
            }
            if (_priceChangedEvent != null)
            {
                _priceChangedEvent(_orderInEntity);
            }
            // Price type "1" adds rows, so the scroll rule is checked again.
            this.StockConvertOrderPanel_SizeChanged(null, null);
        }

        private void cmbSH_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // The value must be one character for Convert.ToChar. It is stored and announced
            // whatever the current price type is.
            this._orderInEntity.SHPriceType = Convert.ToChar(this.cmbSH.Value);
            if (_priceChangedEvent != null)
            {
                _priceChangedEvent(_orderInEntity);
            }
        }

        private void cmbSZ_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // Same rule as the 沪 market combo: one character, stored under any price type.
            this._orderInEntity.SZPriceType = Convert.ToChar(this.cmbSZ.Value);
            if (_priceChangedEvent != null)
            {
                _priceChangedEvent(_orderInEntity);
            }
        }

        private void cmbKC_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // Same rule as the other market combos: one character, stored under any price type.
            this._orderInEntity.KCPriceType = Convert.ToChar(this.cmbKC.Value);
            if (_priceChangedEvent != null)
            {
                _priceChangedEvent(_orderInEntity);
            }
        }

        private void nudPriceOffset_ValueChanged(object sender, EventArgs e)
        {
            // The offset box has no decimal places, so the conversion keeps the whole step count.
            this._orderInEntity.PriceIntervals = Convert.ToInt32(this.nudPriceOffset.Value);
            if (_priceChangedEvent != null)
            {
                _priceChangedEvent(_orderInEntity);
            }
        }

        private void nudSellPrice_ValueChanged(object sender, EventArgs e)
        {
            // The fixed sell price is stored as shown, without scaling.
            this._orderInEntity.SellPrice = Convert.ToDouble(this.nudSellPrice.Value);
            if (_priceChangedEvent != null)
            {
                _priceChangedEvent(_orderInEntity);
            }
        }

        private void nudBuyPrice_ValueChanged(object sender, EventArgs e)
        {
            // The fixed buy price is stored as shown, without scaling.
            this._orderInEntity.BuyPrice = Convert.ToDouble(this.nudBuyPrice.Value);
            if (_priceChangedEvent != null)
            {
                _priceChangedEvent(_orderInEntity);
            }
        }

        /// <summary>
        /// "None" and "real-time price" hide the limit box and reset it to 0. Its ValueChanged
        /// handler then stores a LimitPrice of 0.
        /// </summary>
        private void cmbLimitPriceType_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // This dictionary excludes "2" both in the designer and in Init, so that entry never
            // reaches this handler.
            if (this.cmbLimitPriceType.Value == ((int)LimitPriceTypeEnum.无).ToString() ||
                this.cmbLimitPriceType.Value == ((int)LimitPriceTypeEnum.按实时价格).ToString())
            {
                this.nudLimitPrice.Value = 0;
                this.nudLimitPrice.Visible = false;
            }
            else
            {
                this.nudLimitPrice.Visible = true;
            }

            // The limit type is stored as one character even when the box is hidden, so
            // subscribers still see which type was chosen.
            this._orderInEntity.LimitPriceType = Convert.ToChar(this.cmbLimitPriceType.Value);
            if (_limitPriceChangedEvent != null)
            {
                _limitPriceChangedEvent(_orderInEntity);
            }
        }

        private void nudLimitPrice_ValueChanged(object sender, EventArgs e)
        {
            // The percentage on screen is stored as a fraction: 5 becomes 0.05.
            this._orderInEntity.LimitPrice = Convert.ToDouble(this.nudLimitPrice.Value / 100);
            if (_limitPriceChangedEvent != null)
            {
                _limitPriceChangedEvent(_orderInEntity);
            }
        }

        /// <summary>
        /// Toggling resets the offset to 0 either way. While unchecked it stays at 0 and is
        /// disabled.
        /// </summary>
        private void chkPriceOffset_CheckedChanged(object sender, EventArgs e)
        {
            // Zeroing the offset runs nudPriceOffset_ValueChanged when the value changes, which
            // stores PriceIntervals 0 and raises PriceChangedEvent.
            this.nudPriceOffset.Value = 0;
            if (this.chkPriceOffset.Checked)
            {
                this.nudPriceOffset.Enabled = true;
            }
            else
            {
                this.nudPriceOffset.Enabled = false;
            }
        }

        private void chkCancelIntervals_CheckedChanged(object sender, EventArgs e)
        {
            // The retry-time box has no ValueChanged handler. Its value reaches the order only
            // when btnOrder_Click reads it, and is 0 while the box is unchecked.
            this.nudReentrustTimeEx.Value = 0;
            if (this.chkCancelIntervals.Checked)
            {
                this.nudReentrustTimeEx.Enabled = true;
            }
            else
            {
                this.nudReentrustTimeEx.Enabled = false;
            }
        }

        private void chkGapRatio_CheckedChanged(object sender, EventArgs e)
        {
            // The gap ratio is read only when an order or template is built. Clearing the box
            // means 0 is sent.
            this.nudGapRatio.Value = 0;
            if (this.chkGapRatio.Checked)
            {
                this.nudGapRatio.Enabled = true;
            }
            else
            {
                this.nudGapRatio.Enabled = false;
            }
        }

        private void chkUpDownLimit_CheckedChanged(object sender, EventArgs e)
        {
            // The price limit is read only when an order or template is built. It stays 0 while
            // disabled.
            this.nudUpDownLimit.Value = 0;
            if (this.chkUpDownLimit.Checked)
            {
                this.nudUpDownLimit.Enabled = true;
            }
            else
            {
                this.nudUpDownLimit.Enabled = false;
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // Nothing is saved on cancel. After OK, this.Option is passed to the presenter, and
            // nothing is read back from form.Option here.
            using (BatchConvertOrderOptionForm form = new BatchConvertOrderOptionForm())
            {
                form.Option = this.Option;

                if (form.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                {
                    _pres.OptionSave(Option);
                }
            }
        }

        /// <summary>
        /// The new id is MaxId + 1, and it also numbers the default name, e.g. MaxId 7 gives
        /// "示例模板_8". The template is saved with the current Stock Connect family, so it is listed
        /// only while that family is active.
        /// </summary>
        private void btnAddTemplate_Click(object sender, EventArgs e)
        {
            // The id is computed before the dialog, so the suggested name and the saved id always
            // share the same number.
            var max = StratageTemplateRecord.Instance.MaxId + 1;
            string stratageName = string.Format("示例模板_{0}", max);
            using (SaveStratageTemplateForm ssf = new SaveStratageTemplateForm(StratageTemplateType.StockConvert))
            {
                ssf.StratageName = stratageName;
                if (ssf.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                {
                    StratageTemplateEntity entity = new StratageTemplateEntity();
                    entity.StratageName = ssf.StratageName;
                    // The family comes from the current securities, so the new template appears
                    // only while the same family is shown.
                    entity.TemplateType = _isContainsHKT ? ImportType.示例模板_同处一地 : ImportType.示例模板_不同处一地;
                    entity.StratageId = max;
                    // The second-leg percent is set only for the two premium choices. With "无",
                    // the entity keeps its default SecondFlagTriggerPercent.
                    switch (this.rblstOrderArbitrage.SelectedItem.ToString())
                    {
                        case "无":
                            entity.OrderArbitrage = "0";
                            break;
                        case "副品种固定额溢价":
                            entity.OrderArbitrage = "1";
                            entity.SecondFlagTriggerPercent = Convert.ToDouble(this.nudSecondFlagTriggerPercent.Value)/100;
                            break;
                        case "副品种固定比例溢价":
                            entity.OrderArbitrage = "2";
                            entity.SecondFlagTriggerPercent = Convert.ToDouble(this.nudSecondFlagTriggerPercent.Value / 100);
                            break;
                    }
                    // The inverse of SetValue: on-screen percentages are divided by 100 before
                    // saving, e.g. 10 becomes 0.1.
                    entity.TriggerValue = Convert.ToDouble(nudTriggerValue.Value / 100);
                    entity.EachFinishedPercent = Convert.ToDouble(nudEachFinishedPercent.Value / 100);
                    entity.EntrustIntervalEx = Convert.ToInt32(nudEntrustIntervalEx.Value);
                    entity.GapRatio = Convert.ToDouble(nudGapRatio.Value / 100);

                    // The raw combo value is saved, for example "1" as '1', not the 'S' mapping
                    // that cmbPriceType_ValueChanged puts on the order. SetValue reads it back the
                    // same raw way.
                    entity.EntrustPriceType = Convert.ToChar(cmbPriceType.Value);
                    entity.SHPriceType = Convert.ToChar(cmbSH.Value);
                    entity.SZPriceType = Convert.ToChar(cmbSZ.Value);
                    entity.KCPriceType = Convert.ToChar(cmbKC.Value);
                    entity.PriceIntervals = Convert.ToInt32(nudPriceOffset.Value);
                    entity.SellPrice = Convert.ToDouble(nudSellPrice.Value);
                    entity.BuyPrice = Convert.ToDouble(nudBuyPrice.Value);
                    entity.LimitPriceType = Convert.ToChar(cmbLimitPriceType.Value);
                    // With no limit type, LimitPrice is not written and keeps the entity default.
                    if (cmbLimitPriceType.Value != ((int)LimitPriceTypeEnum.无).ToString())
                    {
                        entity.LimitPrice = Convert.ToDouble(nudLimitPrice.Value / 100);
                    }
                    // The price limit is saved without dividing by 100, which matches how SetValue
                    // loads it.
                    entity.UpDownLimit = Convert.ToDouble(nudUpDownLimit.Value);
                    entity.CancelIntervals = Convert.ToInt32(nudReentrustTimeEx.Value);
                    switch (rbtlstEntrustTime.SelectedItem.ToString())
                    {
                        case "交易时段委托":
                            entity.EntrustTime = 1;
                            break;
                        case "全天委托":
                            entity.EntrustTime = 2;
                            break;
                    }

                    // MaxId is advanced only after the dialog returns OK, so cancelling does not
                    // use up an id.
                    StratageTemplateRecord.Instance.MaxId = max;
                    StratageTemplateRecord.Instance.StockConvertTemplates.Add(entity);
                    // The new id and template are both written to the record before Save, so the
                    // file holds the raised MaxId together with the template that uses it.
                    StratageTemplateRecord.Instance.Save();

                    cmbStratageTemplate.Clear();
                    cmbStratageTemplate.DataSource = StratageTemplateRecord.Instance.StockConvertTemplates.FindAll(x => (int)x.TemplateType == (_isContainsHKT ? (int)ImportType.示例模板_同处一地 : (int)ImportType.示例模板_不同处一地));
                    // Selecting the new id calls SetValue on it, which reloads the controls from
                    // the values just saved.
                    cmbStratageTemplate.Value = entity.StratageId.ToString();
                }
            }
        }

        /// <summary>
        /// Clears both securities and the snapshot first. The later Leave calls then find no price
        /// and store zeros, and StockChangedEvent is raised with both legs null.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // The combo boxes and the entity fields are both cleared. The subscribers are told
            // before the amounts are reset below.
            cmbSellStock.SelectedStockCache = null;
            cmbBuyStock.SelectedStockCache = null;
            _orderInEntity.SellStock = null;
            _orderInEntity.BuyStock = null;
            _sellH5Cache = null;
            if (_stockChangedEvent != null)
            {
                _stockChangedEvent(_orderInEntity);
            }

            // Resetting the trigger type runs its handler only when the selection changes. If it
            // does, that handler zeroes the amounts and raises EntrustAmountChangedEvent too.
            this.rblstTriggerType.SelectedIndex = 0;
            this.cmbTargetMode.SelectedIndex = 0;

            this.nudSellAmount.Value = 0;
            // With the snapshot cleared, this Leave call skips the price work and stores an amount
            // of 0. The next Leave call stores a value of 0, and each call raises
            // EntrustAmountChangedEvent.
            this.nudSellAmount_Leave(null, null);
            this.nudSellBalance.Value = 0;
            this.nudSellBalance_Leave(null, null);
            this.nudEntrustRatio.Value = 0;

            // Strategy controls return to their defaults. The fund selection and the template list
            // are left as they are.
            this.SetValue(null);
        }

        /// <summary>
        /// Builds the final order from the strategy controls and hands it to the host through
        /// OrderEvent. With no subscriber, only an error is shown.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            // The cases match the radio texts exactly. With "无", SecondFlagTriggerPercent keeps
            // whatever value it last had.
            switch (this.rblstOrderArbitrage.SelectedItem.ToString())
            {
                case "无":
                    _orderInEntity.OrderArbitrage = "0";
                    break;
                case "副品种固定额溢价":
                    _orderInEntity.OrderArbitrage = "1";
                    _orderInEntity.SecondFlagTriggerPercent = Convert.ToDouble(this.nudSecondFlagTriggerPercent.Value)/100;
                    break;
                case "副品种固定比例溢价":
                    _orderInEntity.OrderArbitrage = "2";
                    _orderInEntity.SecondFlagTriggerPercent = Convert.ToDouble(this.nudSecondFlagTriggerPercent.Value) / 100;
                    break;
            }
            // TriggerType is written again from the radio list, so the order does not depend on
            // the trigger handler having run.
            switch (this.rblstTriggerType.SelectedItem.ToString())
            {
                case "入场时":
                    _orderInEntity.TriggerType = "0";
                    break;
                case "离场时":
                    _orderInEntity.TriggerType = "1";
                    break;
            }
            // TriggerValue goes to the order as shown on screen. It is not divided by 100 here,
            // unlike EachFinishedPercent and GapRatio below.
            _orderInEntity.TriggerValue = Convert.ToDouble(nudTriggerValue.Value);

            // The retry-time box is 0 while its check box is off, because toggling that box always
            // zeroes it.
            _orderInEntity.ReentrustTimeEx = Convert.ToInt32(nudReentrustTimeEx.Value);
            _orderInEntity.EntrustIntervalEx = Convert.ToInt32(nudEntrustIntervalEx.Value);
            // Example: 100 on screen is sent as 1.0, and 50 is sent as 0.5.
            _orderInEntity.EachFinishedPercent = Convert.ToDouble(nudEachFinishedPercent.Value / 100);
            switch (rbtlstEntrustTime.SelectedItem.ToString())
            {
                case "交易时段委托":
                    _orderInEntity.EntrustTime = 1;
                    break;
                case "全天委托":
                    _orderInEntity.EntrustTime = 2;
                    break;
            }
            _orderInEntity.UpDownLimit = Convert.ToDouble(this.nudUpDownLimit.Value);
            // Example: a gap of 1.5 on screen is sent as 0.015.
            _orderInEntity.GapRatio = Convert.ToDouble(this.nudGapRatio.Value / 100);
            // Sends the template id that is selected, even if the controls have since been edited.
            _orderInEntity.StratageId = cmbStratageTemplate.Value;
            // Nothing here disables btnOrder. In the shown code only SetBtnOrderEnable and
            // InnerFailHandle change that button.
            if (_orderEvent != null)
            {
                _orderEvent(_orderInEntity);
            }
            else
            {
                OMsgBoxUtility.ShowError(this.FindForm(), "程序未设置订单暂存监听，请检查软件配置", true);
            }
        }

        #endregion

        #region IStockConvertOrderView 成员

        /// <summary>
        /// May be called off the UI thread. BeginInvoke posts the handling to the control's thread,
        /// where the order button is re-enabled and the error is shown.
        /// </summary>
        void IStockConvertOrderView.FailHandle(Exception ex)
        {
            // BeginInvoke needs the control's window handle, so this can only be called once the
            // panel has been created on screen. The call returns without waiting for the error to
            // be shown.
            this.BeginInvoke(new Action<Exception>(InnerFailHandle), ex);
        }

        private void InnerFailHandle(Exception ex)
        {
            this.btnOrder.Enabled = true;
            BRITEREX.BaseControlWF.OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
        }

        public void SetBtnOrderEnable(bool enable)
        {
            // Unlike FailHandle, this is not marshalled to the UI thread, so callers must already
            // be on that thread.
            this.btnOrder.Enabled = enable;
        }
        #endregion

        /// <summary>
        /// components owns cmsFundChange and scrollbarComponent, which were created with it. The
        /// other controls are released by base.Dispose through the Controls collection. In the
        /// designer components stays null, because InitializeComponent is skipped there.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.oLinkLabel1 = new BRITEREX.BaseControlWF.OLinkLabel();
            this.cmbFund = new BRITEREX.BizControlWF.ComboFund();
            this.cmbFundGroup = new BRITEREX.EquityCommon.EquityComboFundGroup();
            this.cmbAsset = new BRITEREX.BizControlWF.OComboAsset();
            this.sLineStockConvert = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.pnl1 = new BRITEREX.BaseControlWF.OPanel();
            this.rblstTriggerType = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.cmbBuyStock = new BRITEREX.BizControlWF.ComboStockHorizontal();
            this.cmbTargetMode = new BRITEREX.BizControlWF.ComboDictionary();
            this.pnl2 = new BRITEREX.BaseControlWF.OPanel();
            this.ltbExchangeRateBuy = new BRITEREX.BaseControlWF.OLabelTextBox();
            this.ltbExchangeRateSell = new BRITEREX.BaseControlWF.OLabelTextBox();
            this.nudEntrustRatio = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.nudSellBalance = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.nudSellAmount = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.lbTriggerType = new BRITEREX.BaseControlWF.OLabel();
            this.cmbSellStock = new BRITEREX.BizControlWF.ComboStockHorizontal();
            this.cmsFundChange = new BRITEREX.BaseControlWF.OContextMenuStrip(this.components);
            this.单产品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.多产品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oPanel2 = new BRITEREX.BaseControlWF.OPanel();
            this.cmbStratageTemplate = new BRITEREX.BaseControlWF.OLabelComboBox();
            this.rblstOrderArbitrage = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.pnlBottom = new BRITEREX.BaseControlWF.OPanel();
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
            this.lkTemplate = new BRITEREX.BaseControlWF.OLinkLabel();
            this.sLineStratage = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.pnlTriggerType = new BRITEREX.BaseControlWF.OPanel();
            this.nudEachFinishedPercent = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.lbSecondFlagTriggerPercentSuf = new BRITEREX.BaseControlWF.OLabel();
            this.nudSecondFlagTriggerPercent = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.nudTriggerValue = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.lbEachFinishedPercentSuf = new BRITEREX.BaseControlWF.OLabel();
            this.lbEachFinishedPercentPre = new BRITEREX.BaseControlWF.OLabel();
            this.lbTriggerValueSuf = new BRITEREX.BaseControlWF.OLabel();
            this.oLabel1 = new BRITEREX.BaseControlWF.OLabel();
            this.pnlBtn = new BRITEREX.BaseControlWF.OPanel();
            this.btnSet = new BRITEREX.BaseControlWF.OButton();
            this.btnOrder = new BRITEREX.BaseControlWF.OFlatButton();
            this.btnReset = new BRITEREX.BaseControlWF.OFlatButton();
            this.btnAddTemplate = new BRITEREX.BaseControlWF.OFlatButton();
            this.oPanel3 = new BRITEREX.BaseControlWF.OPanel();
            this.scrollbarComponent = new BRITEREX.BaseControlWF.OScrollbar(this.components);
            this.oPanel1.SuspendLayout();
            this.pnl1.SuspendLayout();
            this.pnl2.SuspendLayout();
            this.cmsFundChange.SuspendLayout();
            this.oPanel2.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlPrice.SuspendLayout();
            this.pnlSpecifiedPrice.SuspendLayout();
            this.pnlMarketPriceType.SuspendLayout();
            this.pnlTriggerType.SuspendLayout();
            this.pnlBtn.SuspendLayout();
            this.oPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // oPanel1
            // 
            this.oPanel1.Controls.Add(this.oLinkLabel1);
            this.oPanel1.Controls.Add(this.cmbFund);
            this.oPanel1.Controls.Add(this.cmbFundGroup);
            this.oPanel1.Controls.Add(this.cmbAsset);
            this.oPanel1.Controls.Add(this.sLineStockConvert);
            this.oPanel1.Location = new System.Drawing.Point(3, 4);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(274, 94);
            this.oPanel1.TabIndex = 0;
            // 
            // oLinkLabel1
            // 
            this.oLinkLabel1.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(114)))), ((int)(((byte)(202)))));
            this.oLinkLabel1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.oLinkLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(114)))), ((int)(((byte)(202)))));
            this.oLinkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.oLinkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(114)))), ((int)(((byte)(202)))));
            this.oLinkLabel1.LinkVisited = true;
            this.oLinkLabel1.Location = new System.Drawing.Point(10, 34);
            this.oLinkLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.oLinkLabel1.Name = "oLinkLabel1";
            this.oLinkLabel1.Size = new System.Drawing.Size(64, 18);
            this.oLinkLabel1.TabIndex = 1;
            this.oLinkLabel1.Text = "单产品";
            this.oLinkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oLinkLabel1.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(114)))), ((int)(((byte)(202)))));
            this.oLinkLabel1.Click += new System.EventHandler(this.oLinkLabel1_Click);
            // 
            // cmbFund
            // 
            this.cmbFund.AllowEmpty = false;
            this.cmbFund.CompanyID = null;
            this.cmbFund.DropDowStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbFund.EnableLockMode = true;
            this.cmbFund.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbFund.LabelText = "单产品";
            this.cmbFund.Location = new System.Drawing.Point(10, 28);
            this.cmbFund.MarketLimit = "'1','2'";
            this.cmbFund.Name = "cmbFund";
            this.cmbFund.OperateRight = BRITEREX.BaseControlWF.OperateRight.LookAndSubmit;
            this.cmbFund.Size = new System.Drawing.Size(264, 32);
            this.cmbFund.TabIndex = 2;
            this.cmbFund.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbFund_ValueChanged);
            // 
            // cmbFundGroup
            // 
            this.cmbFundGroup.CaptionCode = "多产品";
            this.cmbFundGroup.CustomTheme = false;
            this.cmbFundGroup.EnableLockMode = true;
            this.cmbFundGroup.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbFundGroup.ItemIndex = 0;
            this.cmbFundGroup.Location = new System.Drawing.Point(10, 28);
            this.cmbFundGroup.Margin = new System.Windows.Forms.Padding(15, 25, 15, 0);
            this.cmbFundGroup.Name = "cmbFundGroup";
            this.cmbFundGroup.Size = new System.Drawing.Size(264, 32);
            this.cmbFundGroup.SupportfirstFund = true;
            this.cmbFundGroup.TabIndex = 2;
            this.cmbFundGroup.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbFundGroup_ValueChanged);
            this.cmbFundGroup.FundGroupConfigChanged += new System.EventHandler<EquityCommon.FundGroupConfigChangedEventArgs>(this.cmbFundGroup_FundGroupConfigChanged);
            // 
            // cmbAsset
            // 
            this.cmbAsset.AllowEmpty = false;
            this.cmbAsset.AssetLabelText = "资产单元";
            this.cmbAsset.ComboFund = null;
            this.cmbAsset.ComboLabelText = "组合";
            this.cmbAsset.DropDowStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbAsset.EnableLockMode = true;
            this.cmbAsset.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbAsset.FundID = null;
            this.cmbAsset.Location = new System.Drawing.Point(10, 61);
            this.cmbAsset.MarketLimit = "'1','2'";
            this.cmbAsset.Name = "cmbAsset";
            this.cmbAsset.OperateRight = BRITEREX.BaseControlWF.OperateRight.LookAndSubmit;
            this.cmbAsset.Size = new System.Drawing.Size(264, 32);
            this.cmbAsset.TabIndex = 3;
            this.cmbAsset.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbAsset_ValueChanged);
            // 
            // sLineStockConvert
            // 
            this.sLineStockConvert.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.Skin;
            this.sLineStockConvert.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.sLineStockConvert.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Large;
            this.sLineStockConvert.IsLineVisible = true;
            this.sLineStockConvert.LabelInterval = 0;
            this.sLineStockConvert.LabelText = "证券转换";
            this.sLineStockConvert.LineInterval = 0;
            this.sLineStockConvert.LineLabelInterval = 0;
            this.sLineStockConvert.LineSize = new System.Drawing.Size(1, 5);
            this.sLineStockConvert.LineStyle = BRITEREX.BaseControlWF.LineType.Solid;
            this.sLineStockConvert.Location = new System.Drawing.Point(10, 0);
            this.sLineStockConvert.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.sLineStockConvert.MaximumSize = new System.Drawing.Size(1300, 23);
            this.sLineStockConvert.MinimumSize = new System.Drawing.Size(100, 23);
            this.sLineStockConvert.Name = "sLineStockConvert";
            this.sLineStockConvert.Size = new System.Drawing.Size(264, 23);
            this.sLineStockConvert.SkinType = BRITEREX.BaseControlWF.SkinType.Big;
            this.sLineStockConvert.TabIndex = 1;
            this.sLineStockConvert.TabStop = false;
            // 
            // pnl1
            // 
            this.pnl1.Controls.Add(this.rblstTriggerType);
            this.pnl1.Controls.Add(this.cmbBuyStock);
            this.pnl1.Controls.Add(this.cmbTargetMode);
            this.pnl1.Controls.Add(this.pnl2);
            this.pnl1.Controls.Add(this.nudSellBalance);
            this.pnl1.Controls.Add(this.nudSellAmount);
            this.pnl1.Controls.Add(this.lbTriggerType);
            this.pnl1.Controls.Add(this.cmbSellStock);
            this.pnl1.Location = new System.Drawing.Point(0, 101);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(277, 279);
            this.pnl1.TabIndex = 3;
            // 
            // rblstTriggerType
            // 
            this.rblstTriggerType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rblstTriggerType.ColumnWidth = 85;
            this.rblstTriggerType.Fillet = false;
            this.rblstTriggerType.FlatPadding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.rblstTriggerType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rblstTriggerType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.rblstTriggerType.FormattingEnabled = true;
            this.rblstTriggerType.ItemHeight = 25;
            this.rblstTriggerType.Items.AddRange(new object[] {
            "入场时",
            "离场时"});
            this.rblstTriggerType.Location = new System.Drawing.Point(79, 64);
            this.rblstTriggerType.Name = "rblstTriggerType";
            this.rblstTriggerType.Size = new System.Drawing.Size(196, 25);
            this.rblstTriggerType.TabIndex = 6;
            this.rblstTriggerType.SelectedValueChanged += new System.EventHandler(this.rblstTriggerType_SelectedValueChanged);
            // 
            // cmbBuyStock
            // 
            this.cmbBuyStock.AssetTypeLimit = "";
            this.cmbBuyStock.BoardTypeLimit = "";
            this.cmbBuyStock.CaptionCode = "标的证券";
            this.cmbBuyStock.EmptyTextTip = null;
            this.cmbBuyStock.EmptyTextTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.cmbBuyStock.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbBuyStock.Location = new System.Drawing.Point(13, 33);
            this.cmbBuyStock.MarketLimit = "";
            this.cmbBuyStock.MarketNo = 0;
            this.cmbBuyStock.Name = "cmbBuyStock";
            this.cmbBuyStock.Size = new System.Drawing.Size(264, 28);
            this.cmbBuyStock.StockTypeLimit = "";
            this.cmbBuyStock.TabIndex = 5;
            this.cmbBuyStock.TransferModeLimit = "";
            this.cmbBuyStock.TransferStatusLimit = "";
            this.cmbBuyStock.UsableRange = BRITEREX.BaseControlWF.OUsableRange.Enable;
            this.cmbBuyStock.Leave += new System.EventHandler(this.cmbBuyStock_Leave);
            // 
            // cmbTargetMode
            // 
            this.cmbTargetMode.DictionaryNo = 460009;
            this.cmbTargetMode.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbTargetMode.LabelText = "目标方式";
            this.cmbTargetMode.Location = new System.Drawing.Point(13, 94);
            this.cmbTargetMode.Name = "cmbTargetMode";
            this.cmbTargetMode.Size = new System.Drawing.Size(264, 32);
            this.cmbTargetMode.TabIndex = 7;
            this.cmbTargetMode.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbTargetMode_ValueChanged);
            // 
            // pnl2
            // 
            this.pnl2.Controls.Add(this.ltbExchangeRateBuy);
            this.pnl2.Controls.Add(this.ltbExchangeRateSell);
            this.pnl2.Controls.Add(this.nudEntrustRatio);
            this.pnl2.Location = new System.Drawing.Point(0, 200);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(277, 72);
            this.pnl2.TabIndex = 110;
            // 
            // ltbExchangeRateBuy
            // 
            this.ltbExchangeRateBuy.Enabled = false;
            this.ltbExchangeRateBuy.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ltbExchangeRateBuy.LabelText = "委买汇率";
            this.ltbExchangeRateBuy.Location = new System.Drawing.Point(13, 35);
            this.ltbExchangeRateBuy.Name = "ltbExchangeRateBuy";
            this.ltbExchangeRateBuy.Size = new System.Drawing.Size(132, 34);
            this.ltbExchangeRateBuy.TabIndex = 111;
            this.ltbExchangeRateBuy.Value = "0";
            // 
            // ltbExchangeRateSell
            // 
            this.ltbExchangeRateSell.Enabled = false;
            this.ltbExchangeRateSell.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ltbExchangeRateSell.LabelText = "委卖汇率";
            this.ltbExchangeRateSell.Location = new System.Drawing.Point(145, 35);
            this.ltbExchangeRateSell.Name = "ltbExchangeRateSell";
            this.ltbExchangeRateSell.Size = new System.Drawing.Size(132, 34);
            this.ltbExchangeRateSell.TabIndex = 112;
            this.ltbExchangeRateSell.Value = "0";
            // 
            // nudEntrustRatio
            // 
            this.nudEntrustRatio.DecimalPlaces = 2;
            this.nudEntrustRatio.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudEntrustRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudEntrustRatio.LabelText = "委托比例";
            this.nudEntrustRatio.LabelUnitWidth = 24;
            this.nudEntrustRatio.Location = new System.Drawing.Point(13, 0);
            this.nudEntrustRatio.MaxAllow = true;
            this.nudEntrustRatio.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudEntrustRatio.Name = "nudEntrustRatio";
            this.nudEntrustRatio.NumericUpDownUnit = "%";
            this.nudEntrustRatio.Size = new System.Drawing.Size(264, 32);
            this.nudEntrustRatio.TabIndex = 10;
            this.nudEntrustRatio.WatermarkWidth = 0;
            this.nudEntrustRatio.ValueChanged += new System.EventHandler(this.nudEntrustRatio_ValueChanged);
            // 
            // nudSellBalance
            // 
            this.nudSellBalance.DecimalPlaces = 2;
            this.nudSellBalance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudSellBalance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSellBalance.LabelText = "委卖金额";
            this.nudSellBalance.LabelUnitWidth = 24;
            this.nudSellBalance.Location = new System.Drawing.Point(13, 164);
            this.nudSellBalance.MaxAllow = true;
            this.nudSellBalance.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudSellBalance.Name = "nudSellBalance";
            this.nudSellBalance.NumericUpDownUnit = "元";
            this.nudSellBalance.Size = new System.Drawing.Size(264, 32);
            this.nudSellBalance.TabIndex = 9;
            this.nudSellBalance.WatermarkWidth = 0;
            this.nudSellBalance.Leave += new System.EventHandler(this.nudSellBalance_Leave);
            // 
            // nudSellAmount
            // 
            this.nudSellAmount.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudSellAmount.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudSellAmount.LabelText = "委卖数量";
            this.nudSellAmount.LabelUnitWidth = 24;
            this.nudSellAmount.Location = new System.Drawing.Point(13, 128);
            this.nudSellAmount.MaxAllow = true;
            this.nudSellAmount.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudSellAmount.Name = "nudSellAmount";
            this.nudSellAmount.NumericUpDownUnit = "股";
            this.nudSellAmount.Size = new System.Drawing.Size(264, 32);
            this.nudSellAmount.TabIndex = 8;
            this.nudSellAmount.WatermarkWidth = 0;
            this.nudSellAmount.Leave += new System.EventHandler(this.nudSellAmount_Leave);
            // 
            // lbTriggerType
            // 
            this.lbTriggerType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbTriggerType.Location = new System.Drawing.Point(17, 60);
            this.lbTriggerType.Name = "lbTriggerType";
            this.lbTriggerType.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lbTriggerType.Size = new System.Drawing.Size(77, 23);
            this.lbTriggerType.TabIndex = 105;
            this.lbTriggerType.Text = "触发类型";
            // 
            // cmbSellStock
            // 
            this.cmbSellStock.AssetTypeLimit = "";
            this.cmbSellStock.BoardTypeLimit = "";
            this.cmbSellStock.CaptionCode = "委卖证券";
            this.cmbSellStock.EmptyTextTip = null;
            this.cmbSellStock.EmptyTextTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.cmbSellStock.EnableMarketDisplay = true;
            this.cmbSellStock.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbSellStock.Location = new System.Drawing.Point(13, 0);
            this.cmbSellStock.MarketLimit = "";
            this.cmbSellStock.MarketNo = 0;
            this.cmbSellStock.Name = "cmbSellStock";
            this.cmbSellStock.Size = new System.Drawing.Size(264, 28);
            this.cmbSellStock.StockTypeLimit = "";
            this.cmbSellStock.TabIndex = 4;
            this.cmbSellStock.TransferModeLimit = "";
            this.cmbSellStock.TransferStatusLimit = "";
            this.cmbSellStock.UsableRange = BRITEREX.BaseControlWF.OUsableRange.Enable;
            this.cmbSellStock.Leave += new System.EventHandler(this.cmbSellStock_Leave);
            // 
            // cmsFundChange
            // 
            this.cmsFundChange.DropShadowEnabled = false;
            this.cmsFundChange.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmsFundChange.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsFundChange.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.单产品ToolStripMenuItem,
            this.多产品ToolStripMenuItem});
            this.cmsFundChange.Name = "contextMenuStrip1";
            this.cmsFundChange.Size = new System.Drawing.Size(124, 52);
            // 
            // 单产品ToolStripMenuItem
            // 
            this.单产品ToolStripMenuItem.Name = "单产品ToolStripMenuItem";
            this.单产品ToolStripMenuItem.Size = new System.Drawing.Size(123, 24);
            this.单产品ToolStripMenuItem.Text = "单产品";
            this.单产品ToolStripMenuItem.Click += new System.EventHandler(this.单产品ToolStripMenuItem_Click);
            // 
            // 多产品ToolStripMenuItem
            // 
            this.多产品ToolStripMenuItem.Name = "多产品ToolStripMenuItem";
            this.多产品ToolStripMenuItem.Size = new System.Drawing.Size(123, 24);
            this.多产品ToolStripMenuItem.Text = "多产品组合";
            this.多产品ToolStripMenuItem.Click += new System.EventHandler(this.多产品ToolStripMenuItem_Click);
            // 
            // oPanel2
            // 
            this.oPanel2.AutoScroll = true;
            this.oPanel2.AutoScrollMinSize = new System.Drawing.Size(0, 530);
            this.oPanel2.Controls.Add(this.cmbStratageTemplate);
            this.oPanel2.Controls.Add(this.rblstOrderArbitrage);
            this.oPanel2.Controls.Add(this.pnlBottom);
            this.oPanel2.Controls.Add(this.lbOrderArbitrage);
            this.oPanel2.Controls.Add(this.lkTemplate);
            this.oPanel2.Controls.Add(this.sLineStratage);
            this.oPanel2.Controls.Add(this.pnlTriggerType);
            this.oPanel2.Controls.Add(this.oLabel1);
            this.oPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oPanel2.Location = new System.Drawing.Point(0, 375);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Size = new System.Drawing.Size(388, 418);
            this.oPanel2.TabIndex = 11;
            // 
            // cmbStratageTemplate
            // 
            this.cmbStratageTemplate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbStratageTemplate.LabelText = "策略模板";
            this.cmbStratageTemplate.Location = new System.Drawing.Point(13, 29);
            this.cmbStratageTemplate.Name = "cmbStratageTemplate";
            this.cmbStratageTemplate.Size = new System.Drawing.Size(210, 32);
            this.cmbStratageTemplate.TabIndex = 1;
            this.cmbStratageTemplate.ValueChanged += new System.EventHandler(this.cmbStratageTemplate_ValueChanged);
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
            "无",
            "副品种固定额溢价",
            "副品种固定比例溢价"});
            this.rblstOrderArbitrage.Location = new System.Drawing.Point(78, 66);
            this.rblstOrderArbitrage.Name = "rblstOrderArbitrage";
            this.rblstOrderArbitrage.Size = new System.Drawing.Size(268, 25);
            this.rblstOrderArbitrage.TabIndex = 3;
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
            this.pnlBottom.Location = new System.Drawing.Point(0, 162);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(365, 397);
            this.pnlBottom.TabIndex = 5;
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
            this.nudEntrustIntervalEx.NumericUpDownUnit = "(秒)";
            this.nudEntrustIntervalEx.Size = new System.Drawing.Size(264, 32);
            this.nudEntrustIntervalEx.TabIndex = 1;
            this.nudEntrustIntervalEx.WatermarkWidth = 0;
            // 
            // chkGapRatio
            // 
            this.chkGapRatio.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Large;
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
            this.nudGapRatio.LabelText = "价格排除间隔";
            this.nudGapRatio.LabelUnitWidth = 24;
            this.nudGapRatio.Location = new System.Drawing.Point(13, 34);
            this.nudGapRatio.MaxAllow = true;
            this.nudGapRatio.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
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
            this.chkUpDownLimit.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Large;
            this.chkUpDownLimit.Location = new System.Drawing.Point(283, 79);
            this.chkUpDownLimit.Name = "chkUpDownLimit";
            this.chkUpDownLimit.Size = new System.Drawing.Size(61, 23);
            this.chkUpDownLimit.TabIndex = 6;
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
            this.nudBuyPrice.LabelText = "扫/买价";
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
            this.nudSellPrice.LabelText = "砸/卖价";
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
            this.chkPriceOffset.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Large;
            this.chkPriceOffset.Location = new System.Drawing.Point(220, 4);
            this.chkPriceOffset.Name = "chkPriceOffset";
            this.chkPriceOffset.Size = new System.Drawing.Size(61, 23);
            this.chkPriceOffset.TabIndex = 2;
            this.chkPriceOffset.Text = "启用";
            this.chkPriceOffset.UseVisualStyleBackColor = false;
            this.chkPriceOffset.CheckedChanged += new System.EventHandler(this.chkPriceOffset_CheckedChanged);
            // 
            // chkCancelIntervals
            // 
            this.chkCancelIntervals.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Large;
            this.chkCancelIntervals.Location = new System.Drawing.Point(283, 116);
            this.chkCancelIntervals.Name = "chkCancelIntervals";
            this.chkCancelIntervals.Size = new System.Drawing.Size(61, 23);
            this.chkCancelIntervals.TabIndex = 8;
            this.chkCancelIntervals.Text = "启用";
            this.chkCancelIntervals.UseVisualStyleBackColor = false;
            this.chkCancelIntervals.CheckedChanged += new System.EventHandler(this.chkCancelIntervals_CheckedChanged);
            // 
            // nudUpDownLimit
            // 
            this.nudUpDownLimit.DataRangeType = HSUCF.Controls.NumericRangeType.All;
            this.nudUpDownLimit.DecimalPlaces = 2;
            this.nudUpDownLimit.Enabled = false;
            this.nudUpDownLimit.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudUpDownLimit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudUpDownLimit.LabelText = "价格上下限";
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
            this.nudUpDownLimit.Mode = HSUCF.Controls.NumericUpDownMode.LabelUnit;
            this.nudUpDownLimit.Name = "nudUpDownLimit";
            this.nudUpDownLimit.NumericUpDownUnit = "%";
            this.nudUpDownLimit.Size = new System.Drawing.Size(264, 32);
            this.nudUpDownLimit.TabIndex = 5;
            this.nudUpDownLimit.WatermarkWidth = 0;
            // 
            // cmbLimitPriceType
            // 
            this.cmbLimitPriceType.DictionaryNo = 400021;
            this.cmbLimitPriceType.Excludes = "2";
            this.cmbLimitPriceType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbLimitPriceType.LabelText = "限价类型";
            this.cmbLimitPriceType.Location = new System.Drawing.Point(13, 38);
            this.cmbLimitPriceType.Name = "cmbLimitPriceType";
            this.cmbLimitPriceType.Size = new System.Drawing.Size(239, 32);
            this.cmbLimitPriceType.TabIndex = 3;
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
            this.nudPriceOffset.TabIndex = 1;
            this.nudPriceOffset.WatermarkWidth = 0;
            this.nudPriceOffset.ValueChanged += new System.EventHandler(this.nudPriceOffset_ValueChanged);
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
            "交易时段委托",
            "全天委托"});
            this.rbtlstEntrustTime.Location = new System.Drawing.Point(78, 148);
            this.rbtlstEntrustTime.Name = "rbtlstEntrustTime";
            this.rbtlstEntrustTime.Size = new System.Drawing.Size(191, 25);
            this.rbtlstEntrustTime.TabIndex = 9;
            // 
            // lbPriceOffsetUnit
            // 
            this.lbPriceOffsetUnit.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbPriceOffsetUnit.Location = new System.Drawing.Point(159, 4);
            this.lbPriceOffsetUnit.Name = "lbPriceOffsetUnit";
            this.lbPriceOffsetUnit.Size = new System.Drawing.Size(69, 18);
            this.lbPriceOffsetUnit.TabIndex = 16;
            this.lbPriceOffsetUnit.Text = "价位";
            // 
            // lbEntrustTime
            // 
            this.lbEntrustTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbEntrustTime.Location = new System.Drawing.Point(18, 147);
            this.lbEntrustTime.Name = "lbEntrustTime";
            this.lbEntrustTime.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lbEntrustTime.Size = new System.Drawing.Size(77, 23);
            this.lbEntrustTime.TabIndex = 12;
            this.lbEntrustTime.Text = "委托时段";
            // 
            // nudReentrustTimeEx
            // 
            this.nudReentrustTimeEx.DataRangeType = HSUCF.Controls.NumericRangeType.PositiveAll;
            this.nudReentrustTimeEx.Enabled = false;
            this.nudReentrustTimeEx.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudReentrustTimeEx.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudReentrustTimeEx.LabelText = "重试时间";
            this.nudReentrustTimeEx.LabelUnitWidth = 24;
            this.nudReentrustTimeEx.Location = new System.Drawing.Point(13, 112);
            this.nudReentrustTimeEx.MaxAllow = true;
            this.nudReentrustTimeEx.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudReentrustTimeEx.Name = "nudReentrustTimeEx";
            this.nudReentrustTimeEx.NumericUpDownUnit = "(秒)";
            this.nudReentrustTimeEx.Size = new System.Drawing.Size(264, 32);
            this.nudReentrustTimeEx.TabIndex = 7;
            this.nudReentrustTimeEx.WatermarkWidth = 0;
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
            this.nudLimitPrice.LabelText = "限价";
            this.nudLimitPrice.LabelUnitWidth = 24;
            this.nudLimitPrice.LabelWidth = 0;
            this.nudLimitPrice.Location = new System.Drawing.Point(258, 38);
            this.nudLimitPrice.MaxAllow = true;
            this.nudLimitPrice.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudLimitPrice.Name = "nudLimitPrice";
            this.nudLimitPrice.NumericUpDownUnit = "%";
            this.nudLimitPrice.Size = new System.Drawing.Size(104, 32);
            this.nudLimitPrice.TabIndex = 4;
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
            this.cmbKC.Includes = "'K','L','M','N','Q','W','R','T','O','X','Z'";
            this.cmbKC.LabelText = "科创市委买价";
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
            this.cmbSH.Includes = "'1','3','4','5','9','A','C','D','E'";
            this.cmbSH.LabelText = "沪市委买价";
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
            this.cmbSZ.Includes = "'2','6','7','8','9','F','G','H','I','J'";
            this.cmbSZ.LabelText = "深市委买价";
            this.cmbSZ.Location = new System.Drawing.Point(13, 35);
            this.cmbSZ.Name = "cmbSZ";
            this.cmbSZ.Size = new System.Drawing.Size(264, 32);
            this.cmbSZ.TabIndex = 2;
            this.cmbSZ.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbSZ_ValueChanged);
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbPriceType.LabelText = "价格类型";
            this.cmbPriceType.Location = new System.Drawing.Point(13, 69);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Size = new System.Drawing.Size(264, 32);
            this.cmbPriceType.TabIndex = 4;
            this.cmbPriceType.ValueChanged += new System.EventHandler(this.cmbPriceType_ValueChanged);
            // 
            // lbOrderArbitrage
            // 
            this.lbOrderArbitrage.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbOrderArbitrage.Location = new System.Drawing.Point(17, 62);
            this.lbOrderArbitrage.Name = "lbOrderArbitrage";
            this.lbOrderArbitrage.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lbOrderArbitrage.Size = new System.Drawing.Size(77, 23);
            this.lbOrderArbitrage.TabIndex = 6;
            this.lbOrderArbitrage.Text = "委托套利";
            // 
            // lkTemplate
            // 
            this.lkTemplate.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(114)))), ((int)(((byte)(202)))));
            this.lkTemplate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lkTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(114)))), ((int)(((byte)(202)))));
            this.lkTemplate.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(114)))), ((int)(((byte)(202)))));
            this.lkTemplate.Location = new System.Drawing.Point(222, 29);
            this.lkTemplate.Name = "lkTemplate";
            this.lkTemplate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lkTemplate.Size = new System.Drawing.Size(45, 32);
            this.lkTemplate.TabIndex = 2;
            this.lkTemplate.Text = "模板";
            this.lkTemplate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkTemplate_LinkClicked);
            // 
            // sLineStratage
            // 
            this.sLineStratage.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.Skin;
            this.sLineStratage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.sLineStratage.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Large;
            this.sLineStratage.IsLineVisible = true;
            this.sLineStratage.LabelInterval = 0;
            this.sLineStratage.LabelText = "策略";
            this.sLineStratage.LineInterval = 0;
            this.sLineStratage.LineLabelInterval = 0;
            this.sLineStratage.LineSize = new System.Drawing.Size(1, 5);
            this.sLineStratage.LineStyle = BRITEREX.BaseControlWF.LineType.Solid;
            this.sLineStratage.Location = new System.Drawing.Point(10, 5);
            this.sLineStratage.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.sLineStratage.MaximumSize = new System.Drawing.Size(1300, 20);
            this.sLineStratage.MinimumSize = new System.Drawing.Size(100, 20);
            this.sLineStratage.Name = "sLineStratage";
            this.sLineStratage.Size = new System.Drawing.Size(264, 20);
            this.sLineStratage.SkinType = BRITEREX.BaseControlWF.SkinType.Big;
            this.sLineStratage.TabIndex = 1;
            this.sLineStratage.TabStop = false;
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
            this.pnlTriggerType.Location = new System.Drawing.Point(76, 90);
            this.pnlTriggerType.Name = "pnlTriggerType";
            this.pnlTriggerType.Size = new System.Drawing.Size(289, 70);
            this.pnlTriggerType.TabIndex = 4;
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
            this.nudEachFinishedPercent.LabelText = "%";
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
            this.nudEachFinishedPercent.Size = new System.Drawing.Size(83, 30);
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
            this.lbSecondFlagTriggerPercentSuf.Location = new System.Drawing.Point(231, 9);
            this.lbSecondFlagTriggerPercentSuf.Name = "lbSecondFlagTriggerPercentSuf";
            this.lbSecondFlagTriggerPercentSuf.Size = new System.Drawing.Size(63, 23);
            this.lbSecondFlagTriggerPercentSuf.TabIndex = 9;
            this.lbSecondFlagTriggerPercentSuf.Text = "%";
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
            this.nudSecondFlagTriggerPercent.LabelText = "%";
            this.nudSecondFlagTriggerPercent.LabelWidth = 0;
            this.nudSecondFlagTriggerPercent.Location = new System.Drawing.Point(151, 5);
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
            this.nudTriggerValue.LabelText = "%";
            this.nudTriggerValue.LabelWidth = 0;
            this.nudTriggerValue.Location = new System.Drawing.Point(7, 5);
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
            this.lbEachFinishedPercentSuf.Location = new System.Drawing.Point(176, 40);
            this.lbEachFinishedPercentSuf.Name = "lbEachFinishedPercentSuf";
            this.lbEachFinishedPercentSuf.Size = new System.Drawing.Size(117, 23);
            this.lbEachFinishedPercentSuf.TabIndex = 6;
            this.lbEachFinishedPercentSuf.Text = "每次交易比例";
            // 
            // lbEachFinishedPercentPre
            // 
            this.lbEachFinishedPercentPre.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbEachFinishedPercentPre.Location = new System.Drawing.Point(4, 40);
            this.lbEachFinishedPercentPre.Name = "lbEachFinishedPercentPre";
            this.lbEachFinishedPercentPre.Size = new System.Drawing.Size(121, 23);
            this.lbEachFinishedPercentPre.TabIndex = 4;
            this.lbEachFinishedPercentPre.Text = "委托割比例";
            // 
            // lbTriggerValueSuf
            // 
            this.lbTriggerValueSuf.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbTriggerValueSuf.Location = new System.Drawing.Point(80, 9);
            this.lbTriggerValueSuf.Name = "lbTriggerValueSuf";
            this.lbTriggerValueSuf.Size = new System.Drawing.Size(96, 23);
            this.lbTriggerValueSuf.TabIndex = 3;
            this.lbTriggerValueSuf.Text = "%";
            // 
            // oLabel1
            // 
            this.oLabel1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.oLabel1.Location = new System.Drawing.Point(17, 90);
            this.oLabel1.Name = "oLabel1";
            this.oLabel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.oLabel1.Size = new System.Drawing.Size(77, 23);
            this.oLabel1.TabIndex = 12;
            this.oLabel1.Text = "触发条件";
            // 
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.btnSet);
            this.pnlBtn.Controls.Add(this.btnOrder);
            this.pnlBtn.Controls.Add(this.btnReset);
            this.pnlBtn.Controls.Add(this.btnAddTemplate);
            this.pnlBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBtn.Location = new System.Drawing.Point(0, 793);
            this.pnlBtn.Name = "pnlBtn";
            this.pnlBtn.Size = new System.Drawing.Size(388, 51);
            this.pnlBtn.TabIndex = 12;
            // 
            // btnSet
            // 
            this.btnSet.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Set;
            this.btnSet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSet.Location = new System.Drawing.Point(16, 11);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(18, 18);
            this.btnSet.TabIndex = 1;
            this.btnSet.TabStop = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnOrder
            // 
            this.btnOrder.ButtonStyleEx = BRITEREX.BaseControlWF.FlatButtonStyleEx.Red;
            this.btnOrder.DialogName = null;
            this.btnOrder.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnOrder.Location = new System.Drawing.Point(307, 13);
            this.btnOrder.MenuName2 = null;
            this.btnOrder.MenuName3 = null;
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(76, 30);
            this.btnOrder.TabIndex = 4;
            this.btnOrder.Text = "执行";
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnReset
            // 
            this.btnReset.ButtonStyleEx = BRITEREX.BaseControlWF.FlatButtonStyleEx.Gray;
            this.btnReset.DialogName = null;
            this.btnReset.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnReset.Location = new System.Drawing.Point(226, 13);
            this.btnReset.MenuName2 = null;
            this.btnReset.MenuName3 = null;
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(76, 30);
            this.btnReset.TabIndex = 3;
            this.btnReset.TabStop = false;
            this.btnReset.Text = "清空";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnAddTemplate
            // 
            this.btnAddTemplate.ButtonStyleEx = BRITEREX.BaseControlWF.FlatButtonStyleEx.Gray;
            this.btnAddTemplate.DialogName = null;
            this.btnAddTemplate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnAddTemplate.Location = new System.Drawing.Point(93, 13);
            this.btnAddTemplate.MenuName2 = null;
            this.btnAddTemplate.MenuName3 = null;
            this.btnAddTemplate.Name = "btnAddTemplate";
            this.btnAddTemplate.Size = new System.Drawing.Size(128, 30);
            this.btnAddTemplate.TabIndex = 2;
            this.btnAddTemplate.Text = "添加成模板";
            this.btnAddTemplate.Click += new System.EventHandler(this.btnAddTemplate_Click);
            // 
            // oPanel3
            // 
            this.oPanel3.Controls.Add(this.pnl1);
            this.oPanel3.Controls.Add(this.oPanel1);
            this.oPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.oPanel3.Location = new System.Drawing.Point(0, 0);
            this.oPanel3.Name = "oPanel3";
            this.oPanel3.Size = new System.Drawing.Size(388, 375);
            this.oPanel3.TabIndex = 13;
            // 
            // StockConvertOrderPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oPanel2);
            this.Controls.Add(this.oPanel3);
            this.Controls.Add(this.pnlBtn);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "StockConvertOrderPanel";
            this.Size = new System.Drawing.Size(388, 844);
            this.SizeChanged += new System.EventHandler(this.StockConvertOrderPanel_SizeChanged);
            this.oPanel1.ResumeLayout(false);
            this.pnl1.ResumeLayout(false);
            this.pnl2.ResumeLayout(false);
            this.cmsFundChange.ResumeLayout(false);
            this.oPanel2.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlPrice.ResumeLayout(false);
            this.pnlPrice.PerformLayout();
            this.pnlSpecifiedPrice.ResumeLayout(false);
            this.pnlMarketPriceType.ResumeLayout(false);
            this.pnlTriggerType.ResumeLayout(false);
            this.pnlBtn.ResumeLayout(false);
            this.oPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Null under the designer, because InitializeComponent never runs there.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private BRITEREX.BaseControlWF.OPanel oPanel1;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine sLineStockConvert;
        /// <summary>
        /// Shares its position with cmbFundGroup. The menu handlers show one of the two and hide
        /// the other.
        /// </summary>
        private BRITEREX.BizControlWF.ComboFund cmbFund;
        private BRITEREX.BaseControlWF.OPanel pnl1;
        private BRITEREX.BaseControlWF.OLinkLabel oLinkLabel1;
        private BRITEREX.BaseControlWF.OContextMenuStrip cmsFundChange;
        private System.Windows.Forms.ToolStripMenuItem 单产品ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 多产品ToolStripMenuItem;
        /// <summary>
        /// Its FundAssetList and FundGroupID are copied into the order by FundGroup_Change.
        /// </summary>
        private BRITEREX.EquityCommon.EquityComboFundGroup cmbFundGroup;
        private BRITEREX.BizControlWF.OComboAsset cmbAsset;
        private BRITEREX.BizControlWF.ComboStockHorizontal cmbSellStock;
        private BRITEREX.BizControlWF.ComboStockHorizontal cmbBuyStock;
        private BRITEREX.BaseControlWF.ORadioButtonList rblstTriggerType;
        private BRITEREX.BaseControlWF.OLabel lbTriggerType;
        /// <summary>
        /// Increment is replaced at runtime by the lot size of the sell security, and it is also
        /// the unit the typed amount is rounded to.
        /// </summary>
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudSellAmount;
        /// <summary>
        /// Holds the value derived from amount, price and rate. Its Leave handler converts back to
        /// an amount.
        /// </summary>
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudSellBalance;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudEntrustRatio;
        /// <summary>
        /// Disabled for input. Its text is parsed as the decimal rate that both amount/value
        /// conversions apply to 沪港通/深港通 sell securities.
        /// </summary>
        private BRITEREX.BaseControlWF.OLabelTextBox ltbExchangeRateBuy;
        /// <summary>
        /// Docked to fill the area between oPanel3 and the button bar.
        /// StockConvertOrderPanel_SizeChanged switches its AutoScroll.
        /// </summary>
        private BRITEREX.BaseControlWF.OPanel oPanel2;
        private BRITEREX.BaseControlWF.OPanel pnlBottom;
        private BRITEREX.BaseControlWF.OPanel pnlPrice;
        private BRITEREX.BizControlWF.ComboDictionary cmbLimitPriceType;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudPriceOffset;
        private BRITEREX.BaseControlWF.ORadioButtonList rbtlstEntrustTime;
        private BRITEREX.BaseControlWF.OLabel lbPriceOffsetUnit;
        private BRITEREX.BaseControlWF.OLabel lbEntrustTime;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudReentrustTimeEx;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudLimitPrice;
        private BRITEREX.BaseControlWF.OPanel pnlMarketPriceType;
        private BRITEREX.BizControlWF.ComboDictionary cmbKC;
        private BRITEREX.BizControlWF.ComboDictionary cmbSH;
        private BRITEREX.BizControlWF.ComboDictionary cmbSZ;
        /// <summary>
        /// Its items come from the presenter. Its value decides the price layout and the
        /// EntrustPriceType on the order.
        /// </summary>
        private BRITEREX.BaseControlWF.OLabelComboBox cmbPriceType;
        private BRITEREX.BaseControlWF.OPanel pnlTriggerType;
        private BRITEREX.BaseControlWF.OLabel lbEachFinishedPercentSuf;
        private BRITEREX.BaseControlWF.OLabel lbEachFinishedPercentPre;
        private BRITEREX.BaseControlWF.OLabel lbTriggerValueSuf;
        private BRITEREX.BaseControlWF.OLabel lbOrderArbitrage;
        private BRITEREX.BaseControlWF.ORadioButtonList rblstOrderArbitrage;
        private BRITEREX.BaseControlWF.OLinkLabel lkTemplate;
        /// <summary>
        /// Holds template ids as values. Each change loads a template, or the defaults, through
        /// SetValue.
        /// </summary>
        private BRITEREX.BaseControlWF.OLabelComboBox cmbStratageTemplate;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine sLineStratage;
        private BRITEREX.BaseControlWF.OLabel oLabel1;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudTriggerValue;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudSecondFlagTriggerPercent;
        private BRITEREX.BaseControlWF.OLabel lbSecondFlagTriggerPercentSuf;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudEachFinishedPercent;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudEntrustIntervalEx;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudGapRatio;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudUpDownLimit;
        private BRITEREX.BizControlWF.ComboDictionary cmbTargetMode;
        private BRITEREX.BaseControlWF.OPanel pnlSpecifiedPrice;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudBuyPrice;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudSellPrice;
        private BRITEREX.BaseControlWF.OPanel pnlBtn;
        private BRITEREX.BaseControlWF.OButton btnSet;
        private BRITEREX.BaseControlWF.OFlatButton btnOrder;
        private BRITEREX.BaseControlWF.OFlatButton btnReset;
        private BRITEREX.BaseControlWF.OFlatButton btnAddTemplate;
        private BRITEREX.BaseControlWF.OCheckBox chkCancelIntervals;
        private BRITEREX.BaseControlWF.OCheckBox chkPriceOffset;
        private BRITEREX.BaseControlWF.OCheckBox chkGapRatio;
        private BRITEREX.BaseControlWF.OCheckBox chkUpDownLimit;
        /// <summary>
        /// Holds the ratio and the two rate boxes. cmbTargetMode_ValueChanged moves it according to
        /// the target mode and layout.
        /// </summary>
        private BRITEREX.BaseControlWF.OPanel pnl2;
        private BRITEREX.BaseControlWF.OPanel oPanel3;
        private BRITEREX.BaseControlWF.OLabelTextBox ltbExchangeRateSell;
        /// <summary>
        /// Created with components, so it is disposed with them. The constructor attaches it to
        /// oPanel2.
        /// </summary>
        private BRITEREX.BaseControlWF.OScrollbar scrollbarComponent;
    }
}
