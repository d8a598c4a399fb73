/*
 * Holds one row of a batch order grid. Each instance pairs a security's identifying and order
 * fields with live quotation data fetched through GContext, and the attributes on its properties
 * tell the grid how to lay out, colour, format and allow edits in each column. Quotation data is
 * pulled lazily through H5Cache, which LastPrice, TradeStatus and SetCheckResult all read.
 * SetCheckResult is the validation pass: it clears the row's status and remark, then runs a fixed
 * sequence of checks that append messages to Remark and set OrderStatus to a "橙" or "红" marker;
 * blocking cases also disable and deselect the row. ReportCode and MarketNo must be set before any
 * quotation-backed member is read, because they key every cache lookup.
 */
using System;
using BRITEREX.BaseControlWF;
using BRITEREX.GlobalContext;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using BRITEREX.Common;
using System.ComponentModel;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.Authority;
using BRITEREX.Cache;
using BRITEREX.QuotationService;
using DevExpress.Data;
using BRITEREX.Service;
using BRITEREX.Service.EQ;
using ColorSetEnum = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Grid row for one security in a batch order. Properties marked Browsable(true) carry the
    /// column layout attributes, and Browsable(false) properties hold data the grid does not show.
    /// The properties ending in Text, plus EntrustMarket, FundAccount and FundAccountInfo, feed the
    /// display of rows that failed.
    /// </summary>
    public class BatchConvertViewEntity
    {
        /// <summary>
        /// Backing snapshot for H5Cache. It stays null until the first read, and LastPrice may
        /// replace it with a fresh snapshot.
        /// </summary>
        IQuotationCache localH5Cache;

        [Browsable(false)]
        [DisplayName("行情缓存")]
        public IQuotationCache H5Cache
        {
            // Fetches the snapshot for ReportCode and MarketNo on first access and reuses it
            // afterwards. Each later read refreshes the snapshot's access time instead of fetching
            // again.
            get
            {
                if (localH5Cache == null)
                {
                    // Depends on ReportCode and MarketNo already being set. Changing either one
                    // later does not refetch, because the cached snapshot is kept once it is
                    // non-null.
                    localH5Cache = GContext.Get<IQuotationService>().GetSnapShot(ReportCode, MarketNo, true, ProxyQuotationType.LimitOrder, true);

                }
                else
                {
                    // Marks the cached snapshot as recently used on every read through this
                    // property, including the many reads inside SetCheckResult.
                    localH5Cache.RefreshAccessTime();
                }

                return localH5Cache;
            }
        }

        private bool selected;

        /// <summary>
        /// Rows start enabled. SetCheckResult resets this to true on every run, and only its
        /// blocking checks set it back to false.
        /// </summary>
        private bool _enabled = true;

        [Browsable(false)]
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        private bool _isKcb;

        /// <summary>
        /// 科创板票
        /// </summary>
        [DisplayName("是否是科创板")]
        [Browsable(false)]
        public bool IsKcb
        {
            get { return _isKcb; }
            set { _isKcb = value; }
        }

        /// <summary>
        /// 是否被选择
        /// </summary>
        [ColumnWidth(Width = 40, IsAutoWidth = true)]
        [DisplayName(" ")]
        [Browsable(true)]
        [FixedStyle(FixedStyle.Left)]
        [ColumnEditor(IsEditable = true)]
        public  bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        /// <summary>
        /// Defaults to true, so a row counts as imported unless a caller clears the flag.
        /// </summary>
        private bool _isImportStock = true;

        [DisplayName("是否导入的证券")]
        [Browsable(false)]
        public bool IsImportStock
        {
            get { return _isImportStock; }
            set { _isImportStock = value; }
        }

        private string orderStatus;

        /// <summary>
        /// 订单状态
        /// </summary>
        [Browsable(true)]
        [FixedStyle(FixedStyle.Left)]
        [CellCustomImage]
        [DisplayName("状态")]
        [ColumnWidth(Width = 40, IsAutoWidth = true)]
        public string OrderStatus
        {
            get { return orderStatus; }
            set { orderStatus = value; }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        [Browsable(true)]
        [ColumnFont(IsBold = true)]
        [ColumnEditor(IsEditable = false)]
        [FixedStyle(FixedStyle.Left)]
        [ColumnColorAttribute(ForeColor = ColorSetEnum.SkinCodeForeColor)]
        [DisplayName("证券代码")]
        [ColumnWidth(Width = 70, IsAutoWidth = true)]
        public string ReportCode { get; set; } 

        /// <summary>
        /// 证券简称
        /// </summary>
        [ColumnWidth(Width = 70, IsAutoWidth = true)]
        [Browsable(true)]
        [FixedStyle(FixedStyle.Left)]
        [DisplayName("证券名称")]
        [ColumnColor(BackColor = ColorSetEnum.HKSCouponReferenceInterestRate2)]
        [ColumnEditor(IsEditable = false)]
        public string StockName { get; set; }

        /// <summary>
        /// 委托方向，买入卖出 
        /// </summary>
        [Browsable(true)]
        [DisplayName("委托方向")]
        [EntrustDirectionCellColor(EntrustDirectField = "EntrustDirect")]
        [FixedStyle(FixedStyle.Left)]
        [ColumnWidth(Width = 65, IsAutoWidth = true)]
        public string EntrustDirectName { get; set; }

        /// <summary>
        /// 最新价
        /// </summary>
        [Browsable(true)]
        [CellDisplayColor(HColorField = "PreClosePrice", ForeColor = ColorSetEnum.SkinRisingColor, NColorField = ColorSetEnum.SkinEvenColor, FColorField = ColorSetEnum.SkinFallingColor)]
        [DisplayName("最新价")]
        [ColumnEditor(IsEditable = false)]
        [ColumnFont(IsBold = true)]
        [CellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.Double,FormatString = "{0:N3}",RoundMode=RoundMode.RoundAll)]
        [ColumnWidth(Width = 80, IsAutoWidth = true)]
        public double LastPrice
        {
            // Resolves a usable price in up to three steps. It uses the cached snapshot when that
            // price is non-zero. If the price is zero, it fetches a fresh snapshot. If that is
            // still zero, it falls back to the client stock query cache. For example, if both
            // snapshots give 0 and the query record has LastPrice 0 and YesterdayClosePrice 12.5,
            // the getter returns 12.5.
            get
            {
                if (NumberHelper.DoubleEqualZero(H5Cache.LastPrice))
                {
                    // Replaces the cached snapshot outright, so later reads of H5Cache see the new
                    // object rather than the one that reported a zero price.
                    localH5Cache = GContext.Get<IQuotationService>().GetSnapShot(ReportCode, MarketNo, true, ProxyQuotationType.LimitOrder, true);
                    
                    if (NumberHelper.DoubleEqualZero(localH5Cache.LastPrice))
                    {
                        // Note the argument order: this lookup takes MarketNo first, while the
                        // snapshot and Stock lookups take ReportCode first.
                        var stockQryData = GContext.Get<IClientCacheReader>().StockQuery.GetPK(MarketNo, ReportCode, false);

                        if (stockQryData != null && !stockQryData.IsNull())
                        {
                            // A zero last price in the query record falls back to the previous
                            // close, so a security that has not traded today still shows a price.
                            return NumberHelper.DoubleEqualZero(stockQryData.LastPrice)
                                       ? stockQryData.YesterdayClosePrice
                                       : stockQryData.LastPrice;
                        }
                    }

                    // Reached when the fresh snapshot has a price, or when no usable query record
                    // exists. In the second case the result can still be zero.
                    return localH5Cache.LastPrice;
                }
                else
                {
                    return H5Cache.LastPrice;
                }
            }
        }

        /// <summary>
        /// 极限价格
        /// </summary>
        [Browsable(true)]
        [ColumnFont(IsBold = true)]
        [CellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.Double, FormatString = "{0:N3}", RoundMode = RoundMode.RoundAll)]
        [ColumnEditor(IsEditable = true)]
        [ColumnWidth(Width = 80, IsAutoWidth = true)]
        [ColumnColor(BackColor = ColorSetEnum.SkinDefaultInputColor)]
        [DisplayName("极限价格")]
        public double LimitPrice { get; set; }

        /// <summary>
        /// 目标持仓数量
        /// </summary>
        [Browsable(true)]
        [ColumnFont(IsBold = true)]
        [CellNumberEditFormat(EditFormat = "N0", MaxValue = 99999999)]
        [ColumnEditor(IsEditable = true)]
        [DisplayName("目标数量")]
        [ColumnColor(BackColor = ColorSetEnum.SkinDefaultInputColor)]
        [ColumnWidth(Width = 100, IsAutoWidth = true)]
        public double TargetAmount { get; set; }

        /// <summary>
        /// 目标持仓余额
        /// </summary>
        [Browsable(true)]
        [ColumnFont(IsBold = true)]
        [ColumnEditor(IsEditable = true)]
        [DisplayName("目标金额")]
        [CellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.Double, FormatString = "{0:N2}", RoundMode = RoundMode.RoundAll)]
        [ColumnColor(BackColor = ColorSetEnum.SkinCanAccessColor)]
        [ColumnWidth(Width = 100, IsAutoWidth = true)]
        public double TargetBalance { get; set; }

        /// <summary>
        /// 委托价格 
        /// </summary>
        [DisplayName("委托价格")]
        [Browsable(true)]
        [ColumnWidth(Width = 115, IsAutoWidth = true)]
        public string EntrustPrice { get; set; }

        /// <summary>
        /// 参考价格
        /// </summary>
        [Browsable(true)]
        [DisplayName("参考价格")]
        [ColumnFont(IsBold = true)]
        [CellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.Double, FormatString = "{0:N3}", RoundMode = RoundMode.RoundAll)]
        [ColumnColor(BackColor = ColorSetEnum.HKMsgHighColor)]
        [CellNumberEditFormat(EditFormat = "N3", MaxValue = 99999999)]
        [ColumnWidth(Width = 115, IsAutoWidth = true)]
        public double EntrustPriceReference { get; set; }

        /// <summary>
        /// 保护限价
        /// </summary>
        [DisplayName("限价保护")]
        [ColumnEditor(IsEditable = true)]
        [ColumnFont(IsBold = true)]
        [CellNumberEditFormat(EditFormat = "N3", MaxValue = 99999999)]
        [ColumnColor(BackColor = ColorSetEnum.HKMsgHighColor)]
        [Browsable(true)]
        [CellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.Double, FormatString = "{0:N3}", RoundMode = RoundMode.RoundAll)]
        [ColumnWidth(Width = 115, IsAutoWidth = true)] 
        public double ProtectEntrustPrice { get; set; }

        /// <summary>
        /// 委托数量
        /// </summary>
        [Browsable(true)]
        [ColumnFont(IsBold = true)]
        [ColumnEditor(IsEditable = true)]
        [DisplayName("委托数量")]
        [ColumnColor(BackColor = ColorSetEnum.SkinDefaultInputColor)]
        [CellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.Double, FormatString = "{0:N0}", RoundMode = RoundMode.RoundAll)]
        [ColumnWidth(Width = 100, IsAutoWidth = true)]
        [CellNumberEditFormat(EditFormat = "N0", MaxValue = 100000000)]  
        public double EntrustAmount { get; set; }

        /// <summary>
        /// 委托金额
        /// </summary>
        [Browsable(true)]
        [ColumnFont(IsBold = true)]
        [ColumnEditor(IsEditable = false)]
        [DisplayName("委托金额")]
        [CellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.Double, FormatString = "{0:N2}", RoundMode = RoundMode.RoundAll)]
        [ColumnColor(BackColor = ColorSetEnum.SkinCanAccessColor)]
        [ColumnWidth(Width = 100, IsAutoWidth = true)]
        public double EntrustBalance { get; set; }

        /// <summary>
        /// 可卖数量
        /// </summary>
        [Browsable(true)]
        [DisplayName("可卖数量")]
        [ColumnFont(IsBold = true)]
        [ColumnColor(BackColor = ColorSetEnum.SkinDefaultInputColor)]
        [ColumnWidth(Width = 100, IsAutoWidth = true)]
        [CellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.Double, FormatString = "{0:N0}", RoundMode = RoundMode.RoundAll)]
        public Double SellAvailableAmount { get; set; }

        /// <summary>
        /// 当前持仓数量
        /// </summary>
        [Browsable(true)]
        [DisplayName("当前持仓")]
        [ColumnFont(IsBold = true)]
        [CellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.Double, FormatString = "{0:N0}", RoundMode = RoundMode.RoundAll)]
        [ColumnWidth(Width = 100, IsAutoWidth = true)]
        [ColumnColor(BackColor = ColorSetEnum.SkinDefaultInputColor)]
        public double CurrentPositionAmount { get; set; }

        /// <summary>
        /// 交易市场，H股港交所意义不大，可隐藏
        /// </summary>
        [Browsable(false)]
        [DisplayName("交易市场")]
        public int MarketNo
        {
            get;
            set;            
        }

        /// <summary>
        /// 交易市场名称
        /// </summary>
        [Browsable(true)]
        [DisplayName("交易市场")]
        [ColumnWidth(Width =60,IsAutoWidth=true)]
        public string MarketName { get; set; }

        /// <summary>
        /// 币种
        /// </summary>
        [Browsable(true)]
        [DisplayName("币种")]
        [ColumnWidth(Width = 70, IsAutoWidth = true)]
        public string CurrencyType { get; set; }

        /// <summary>
        /// 币种ID
        /// </summary>
        [Browsable(false)]
        [DisplayName("币种ID")]
        public string CurrencyTypeID { get; set; }

        /// <summary>
        /// 交易状态
        /// </summary>
        [DisplayName("交易状态")]
        [Browsable(false)]
        [CellCustomImage]
        [ColumnWidth(Width = 85, IsAutoWidth = true)]
        public string TradeStatus
        {
            // Shows "-" when no snapshot is available or the snapshot reports itself as null.
            // Otherwise it passes through the snapshot's trade status text.
            get
            {
                if (H5Cache == null || H5Cache.IsNull())
                {
                    return "-";
                }

                return H5Cache.TradeStatusText;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [ColumnEditor(IsEditable = false)]
        [Browsable(true)]
        [DisplayName("备注")]
        [ColumnWidth(Width = 500, IsAutoWidth = true)]
        public string Remark { get; set; }
        /// <summary>
        /// 证券类型
        /// </summary>
        [DisplayName("证券类别")]
        [Browsable(false)]
        public int StockType { get; set; }

        /// <summary>
        /// 委托方向:1-买入，2-卖出
        /// </summary>
        [Browsable(false)]
        [DisplayName("委托方向代码")]
        public int EntrustDirect { get; set; }

        /// <summary>
        /// 最小价差
        /// </summary>
        [DisplayName("最小价差")]
        [Browsable(false)]
        public double MinPriceSpread { get; set; }

        /// <summary>
        /// 模板数量
        /// </summary>
        [DisplayName("模板数量")]
        [Browsable(false)]
        public double OldAmount { get; set; }

        /// <summary>
        /// 最小委托量
        /// </summary>
        [DisplayName("最小委托量")]
        [Browsable(false)]
        public int MinVolume { get; set; }

        /// <summary>
        /// 证券下单序号
        /// </summary>
        [DisplayName("证券下单序号")]
        [Browsable(false)]
        public int OrderIndex { get; set; } 

        /// <summary>
        /// 交易市场（出错行显示用）
        /// </summary>
        [Browsable(false)]
        public string EntrustMarket
        {
            // Read-only alias of MarketName, used to show the market on a failed row.
            get { return MarketName; }
        }

        /// <summary>
        /// 资金账号（出错行显示用）
        /// </summary>
        [Browsable(false)]
        public string FundAccount { get; set; }

        /// <summary>
        /// 资金账号说明（出错行显示用）
        /// </summary>
        [Browsable(false)]
        public string FundAccountInfo { get; set; }

        /// <summary>
        /// 委托方向（出错行显示用）
        /// </summary>
        [Browsable(false)]
        public string EntrustDirectText
        {
            // Read-only alias of EntrustDirectName, used to show the direction on a failed row.
            get { return EntrustDirectName; }
        }

        /// <summary>
        /// 委托数量（出错行显示用）
        /// </summary>
        [Browsable(false)]
        public string EntrustAmountText
        {
            // Formats EntrustAmount with the default double ToString, not the N0 grid format, so a
            // fractional amount keeps its decimals here.
            get { return EntrustAmount.ToString(); }
        }

        /// <summary>
        /// Recomputes OrderStatus, Remark, Enabled and, in blocking cases, Selected from the
        /// current field values and quotation data. It must be called again after any edit that
        /// should be revalidated. Checks run top to bottom, and two blocking checks return early
        /// and skip everything after them. Other "红" checks do not return, so a later warning can
        /// set OrderStatus back to "橙" while Enabled and Selected stay false.
        /// </summary>
        public void SetCheckResult()
        {
            // Resets the outcome of any previous run. Selected is not reset here, so a row
            // deselected by an earlier run stays deselected until the user or caller changes it.
            Enabled = true;
            OrderStatus = string.Empty;
            Remark = string.Empty;

            // The limit-up/limit-down touch warning applies only outside EntrustDirect 3, 4, 30
            // and 31 and outside MarketNo 35 and 36. The same exclusion guards the price-limit
            // checks further down.
            if (EntrustDirect != 3 && EntrustDirect != 4 && EntrustDirect != 30 && EntrustDirect != 31 && MarketNo != 35 && MarketNo != 36)
            {
                if (H5Cache != null && !H5Cache.IsNull())
                {
                    // Compares the last price with the snapshot's limit prices. A price at the
                    // down limit is reported and the up-limit branch is skipped.
                    if (CommFunc.DoubleEqual(H5Cache.LastPrice, H5Cache.DownlimitedPrice, 3))
                    {
                        // Separator rule used by every message: the text gets a leading newline
                        // only when OrderStatus is already "橙". For example, a first warning
                        // leaves Remark as just its own text, and a second warning on the same run
                        // is appended on a new line.
                        Remark += this.OrderStatus != "橙" ? string.Format("该证券已达跌停价") : string.Format("{0}该证券已达跌停价", Environment.NewLine);
                        OrderStatus = "橙";
                    }
                    else if (CommFunc.DoubleEqual(H5Cache.LastPrice, H5Cache.UplimitedPrice, 3))
                    {
                        Remark += this.OrderStatus != "橙" ? string.Format("该证券已达涨停价") : string.Format("{0}该证券已达涨停价", Environment.NewLine);
                        OrderStatus = "橙";
                    }
                }
            }

            // Block type and the stock cache record are looked up once and reused by several later
            // checks. stockCache is read without a null check.
            string blockType = CommFunc.getBlockType(ReportCode, MarketNo);
            IStockCache stockCache = GContext.Get<IClientCacheReader>().Stock.GetPK(ReportCode, MarketNo, false);

            RiskWarnMsg tradeRiskWarnMsg = CommonRiskWarnMsg.GetTradeRiskWarnPriceType(stockCache.StockStatus, stockCache.MarketNo, stockCache.StockType, stockCache.BoardType, this.EntrustDirect);
            // Blocking check: a market-price order on a stock whose trade risk-warning lookup
            // succeeds marks the row "红", disables and deselects it, and returns before any later
            // check runs.
            if (tradeRiskWarnMsg.Success && EntrustPrice == "市价")
            {
                Remark += this.OrderStatus != "橙" ? string.Format("限价交易无法使用市价委托") : string.Format("{0}限价交易无法使用市价委托", Environment.NewLine);
                OrderStatus = "红";

                this.Enabled = false;
                this.Selected = false;
                return;
            }
            // A successful general risk-warning lookup only adds its own message and marks the row
            // "橙". It does not block the order.
            RiskWarnMsg riskWarnMsg = CommonRiskWarnMsg.GetRiskWarnMsg(stockCache.StockStatus, stockCache.MarketNo, stockCache.StockType, stockCache.BoardType, this.EntrustDirect);
            if (riskWarnMsg.Success)
            {
                Remark += this.OrderStatus != "橙" ? string.Format(riskWarnMsg.Message) : string.Format("{0}{1}", Environment.NewLine, riskWarnMsg.Message);
                OrderStatus = OrderStatus = "橙";
            }

            // True only for the US block type, StockType 1 or 27, and stock status '4' or '5'.
            // That same combination is checked again further down for market-price orders.
            bool skipPriceLimitCheck = blockType == CommFunc.BLOCK_TYPE_US
                                       && (StockType == 1 || StockType == 27)
                                       && (stockCache.StockStatus == '4' || stockCache.StockStatus == '5');

            if (!skipPriceLimitCheck)
            {
                // The up-limit comparisons run only when the snapshot has a non-zero up limit. The
                // LimitPrice down-limit comparison also skips a zero LimitPrice, so an unfilled
                // limit price is not reported.
                if (EntrustDirect != 3 && EntrustDirect != 4 && EntrustDirect != 30 && EntrustDirect != 31 && MarketNo != 35 && MarketNo != 36 )
                {
                    if (H5Cache != null && !H5Cache.IsNull())
                    {
                        if (LimitPrice > H5Cache.UplimitedPrice && !NumberHelper.DoubleEqualZero(H5Cache.UplimitedPrice))
                        {
                            Remark += this.OrderStatus != "橙" ? string.Format("该证券极限价超过跌停价{0}", H5Cache.UplimitedPrice) : string.Format("{0}该证券极限价超过跌停价{1}", Environment.NewLine, H5Cache.UplimitedPrice);
                            OrderStatus = OrderStatus = "橙";
                        }
                        else if (LimitPrice < H5Cache.DownlimitedPrice && !NumberHelper.DoubleEqualZero(LimitPrice))
                        {
                            Remark += this.OrderStatus != "橙" ? string.Format("该证券极限价低于跌停价{0}", H5Cache.DownlimitedPrice) : string.Format("{0}该证券极限价低于跌停价{1}", Environment.NewLine, H5Cache.DownlimitedPrice);
                            OrderStatus = OrderStatus = "橙";
                        }

                        // EntrustPriceReference is checked against the same limits independently
                        // of LimitPrice, so one row can collect messages for both.
                        if (EntrustPriceReference > H5Cache.UplimitedPrice && !NumberHelper.DoubleEqualZero(H5Cache.UplimitedPrice))
                        {
                            Remark += this.OrderStatus != "橙" ? string.Format("该证券委托价超过跌停价{0}", H5Cache.UplimitedPrice) : string.Format("{0}该证券委托价超过跌停价{1}", Environment.NewLine, H5Cache.UplimitedPrice);
                            OrderStatus = OrderStatus = "橙";
                        }
                        else if (EntrustPriceReference < H5Cache.DownlimitedPrice)
                        {
                            Remark += this.OrderStatus != "橙" ? string.Format("该证券委托价低于跌停价{0}", H5Cache.DownlimitedPrice) : string.Format("{0}该证券委托价低于跌停价{1}", Environment.NewLine, H5Cache.DownlimitedPrice);
                            OrderStatus = OrderStatus = "橙";
                        }
                    }
                }
            }

            // Applies only when the IsKcb flag is set and the order is at market price. It checks
            // ProtectEntrustPrice against the up limit for EntrustDirect 1 and against the down
            // limit for EntrustDirect 2. H5Cache is read here without the null guard used above.
            if (IsKcb && EntrustPrice == "市价")
            {
                //科创板涨跌停
                if (ProtectEntrustPrice > H5Cache.UplimitedPrice && !NumberHelper.DoubleEqualZero(H5Cache.UplimitedPrice) && EntrustDirect == 1)
                {
                    Remark += this.OrderStatus != "橙" ? string.Format("科创板委托价不可高于涨停价{0}，请调整", H5Cache.UplimitedPrice) : string.Format("{0}科创板委托价不可高于涨停价{1}，请调整", Environment.NewLine, H5Cache.UplimitedPrice);
                    OrderStatus = OrderStatus = "橙";
                }

                if (ProtectEntrustPrice < H5Cache.DownlimitedPrice && EntrustDirect == 2)
                {
                    Remark += this.OrderStatus != "橙" ? string.Format("科创板委托价不可低于跌停价{0}，请调整", H5Cache.DownlimitedPrice) : string.Format("{0}科创板委托价不可低于跌停价{1}，请调整", Environment.NewLine, H5Cache.DownlimitedPrice);
                    OrderStatus = OrderStatus = "橙";
                }
            }

            // Triggers when either the target or the entrust amount is below 200, and uses
            // CommFunc.isKcbStock rather than the IsKcb flag. For example, a sell with
            // TargetAmount 150 and SellAvailableAmount 300 gets the clear-out warning, while the
            // same sell with SellAvailableAmount 150 gets no message here.
            if (TargetAmount < 200 || EntrustAmount < 200)
            {
                if (EntrustDirect == 2) //目标数量上交所科创板不满200 卖出需清空
                {
                    if (CommFunc.isKcbStock(ReportCode, MarketNo) && SellAvailableAmount >= 200)
                    {
                        Remark += this.OrderStatus != "橙" ? string.Format("该科创板用户目标持仓数量低于最低200股限制；提交交易将以其当前可用余额清仓") : string.Format("{0}该科创板用户目标持仓数量低于最低200股限制；提交交易将以其当前可用余额清仓", Environment.NewLine);
                        OrderStatus = OrderStatus = "橙";  
                    }
                }
                else if (EntrustDirect == 1)
                {
                    if (CommFunc.isKcbStock(ReportCode, MarketNo))
                    {
                        Remark += this.OrderStatus != "橙" ? string.Format("该证券委托数量低于最低200股限制，该委托将不能下单；请调整") : string.Format("{0}该证券委托数量低于最低200股限制，该委托将不能下单；请调整", Environment.NewLine);
                        OrderStatus = OrderStatus = "橙";
                    }
                }
            }

            // Independent of the 200 check above, so a buy of 50 on a security that both
            // isKcbStock and isCYBStock accept would collect both messages.
            if (TargetAmount < 100 || EntrustAmount < 100)
            {
                if (EntrustDirect == 1)
                {
                    if (CommFunc.isCYBStock(ReportCode, MarketNo))
                    {
                        Remark += this.OrderStatus != "橙" ? string.Format("该创业板用户目标持仓数量低于最低100股限制；将忽略此证券") : string.Format("{0}该创业板用户目标持仓数量低于最低100股限制；将忽略此证券", Environment.NewLine);
                        OrderStatus = "橙";
                    }
                }
            }

            // Marks the row "红" and disables and deselects it without returning, so the checks
            // that follow still run and can append more text.
            if (blockType == CommFunc.BLOCK_TYPE_US)
            {
                if (StockType == 1 || StockType == 27)
                {
                    if (stockCache.StockStatus == '4' || stockCache.StockStatus == '5')
                    {
                        if (EntrustPrice == "市价")
                        {
                            Remark += this.OrderStatus != "橙" ? string.Format("该{0}盘后，该账户暂时无法委托市价单，将忽略此证券", (StockType == 1 ? "ETF证券" : "沪股通")) : string.Format("{0}{1}启用限价委托，历史持仓仅作为此次盘后委托默认价格参考，以当前实时行情为准，盘前予以延迟处理，当前无法查询", Environment.NewLine, (StockType == 1 ? "ETF证券" : "沪股通"));
                            OrderStatus = "红";
                            this.Selected = false;
                            this.Enabled = false;
                        }
                    }
                }
            }

            // Applies when CommFunc.StockInfoCheck_SH rejects the security and the order is at
            // market price. It blocks the row the same way as the check above, also without
            // returning.
            if (!CommFunc.StockInfoCheck_SH(ReportCode, MarketNo))
            {
                if (this.EntrustPrice == "市价")
                {
                    Remark += this.OrderStatus != "橙" ? string.Format("该账户{0}暂时无法参与交易", (StockType == 1 ? "ETF证券" : "沪股通")) : string.Format("{0}该账户{1}暂时无法参与交易", Environment.NewLine, (StockType == 1 ? "ETF证券" : "沪股通"));
                    OrderStatus = "红";
                    this.Selected = false;
                    this.Enabled = false;
                }
            }

            // Stock status '2' produces an informational "橙" message only. The row stays enabled.
            if (stockCache.StockStatus == '2')
            {
                Remark += this.OrderStatus != "橙" ? string.Format("该证券当前资金账户无证券登记，将以目标数量生成普通委托单") : string.Format("{0}该证券当前资金账户无证券登记，将以目标数量生成普通委托单", Environment.NewLine);
                OrderStatus = "橙";
            }

            // Second early-return blocking check: the row is marked "红", disabled and deselected,
            // and the final sell-quantity check is skipped.
            if (CommFunc.IsDoubleTransferSingle(MarketNo, ReportCode, EntrustDirect))
            {
                Remark += this.OrderStatus != "橙" ? string.Format("该证券{0} {1}没有单边交易机制，该账户无法操作此证券", ReportCode, StockName) : string.Format("{0}该证券{1} {2}没有单边交易机制，该账户无法操作此证券", Environment.NewLine, ReportCode, StockName);
                OrderStatus = "红";
                this.Enabled = false;
                this.Selected = false;
                return;
            }

            // For EntrustDirect 2 only: an entrust amount above the available sell quantity is a
            // warning, not a block. For example, EntrustAmount 1000 with SellAvailableAmount 600
            // adds the message and sets "橙".
            if ((EntrustDirect == 2) && SellAvailableAmount< EntrustAmount)
            {
                Remark += this.OrderStatus != "橙" ? string.Format("该证券可用持仓数量不足；提交交易将以其当前可用余额清仓；") : string.Format("{0}该证券可用持仓数量不足；提交交易将以其当前可用余额清仓；", Environment.NewLine);
                OrderStatus = "橙";
            }
        }
    }
}
