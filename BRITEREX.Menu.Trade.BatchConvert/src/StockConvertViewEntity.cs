/*
 * Holds one row of a batch conversion order grid. Each instance carries the fund, asset, combi,
 * security and order fields a user edits, plus attributes that tell the grid how to size, color,
 * format and edit each column. Fund, asset, combi and market names are looked up from the client
 * cache on every read. The quotation snapshot and the available-cash caches are fetched lazily
 * through GContext and kept in fields. SetCheckResult validates the row against quotes, stock
 * status and available balances and writes OrderStatus, Remark, Enabled and Selected; a buy row
 * linked through SellStockConvertViewEntity also reads and can change its sell row's state, so the
 * sell row's own check must have run first for that result to hold.
 */
using System;
using System.ComponentModel;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.QuotationService;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using ColorSetEnum = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Properties marked Browsable(true) are the visible grid columns; Browsable(false) members are
    /// carried on the row for lookups and checks but not shown.
    /// </summary>
    public class StockConvertViewEntity
    {
        #region selected bool

        /// <summary>
        /// Backing field for the check-box column. The constructor sets it to true, and
        /// SetCheckResult clears it on several error paths.
        /// </summary>
        private bool selected;

        #endregion

        #region _enabled bool

        /// <summary>
        /// The constructor sets this to true. SetCheckResult resets it to true on each run and
        /// clears it when a check ends in OrderStatusConst.Error.
        /// </summary>
        private bool _enabled;

        #endregion

        #region Enabled bool

        [Browsable(false)]
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        #endregion

        #region fundId int

        private int fundId;

        #endregion

        #region assetId int

        private int assetId;

        #endregion

        #region combiId int

        private int combiId;

        #endregion

        #region OrderStatus string

        /// <summary>
        /// SetCheckResult clears this and then sets it to OrderStatusConst.Waring or
        /// OrderStatusConst.Error. The CellCustomImage attribute draws the cell from that value.
        /// </summary>
        [ColumnWidth(40)]
        [DisplayName("状态")]
        [CellCustomImage]
        [Browsable(true)]
        [FixedStyle(DevExpress.XtraGrid.Columns.FixedStyle.Left)]
        public string OrderStatus { get; set; }

        #endregion

        #region reportCode string

        private string reportCode;

        #endregion

        #region stockName string

        private string stockName;

        #endregion

        #region marketNo int

        private int marketNo;

        #endregion

        #region currencyType string

        private string currencyType;

        #endregion

        #region currencyTypeID string

        private string currencyTypeID;

        #endregion

        #region TradeStatus string

        [ColumnWidth(85)]
        [Browsable(false)]
        [DisplayName("交易状态")]
        [CellCustomImage]
        public string TradeStatus
        {
            get
            {
                // Shows "--" instead of failing when H5Cache gives no usable snapshot.
                return this.H5Cache == null || this.H5Cache.IsNull() ? "--" : this.H5Cache.TradeStatusText;
            }
        }

        #endregion

        #region H5Cache BRITEREX.Cache.IQuotationCache

        /// <summary>
        /// The cached quotation snapshot. The H5Cache getter fills it, and the LastPrice getter can
        /// replace it with a fresh one.
        /// </summary>
        private BRITEREX.Cache.IQuotationCache localH5Cache;
        [DisplayName("行情缓存")]
        [Browsable( false )]
        public BRITEREX.Cache.IQuotationCache H5Cache
        {
            get
            {
                // The snapshot is keyed by ReportCode and MarketNo, so both must be set before the
                // first read; once the field is filled, changing them does not refetch it.
                if (localH5Cache == null)
                {
                    localH5Cache = GContext.Get<BRITEREX.QuotationService.IQuotationService>().GetSnapShot(ReportCode, MarketNo,
                                         true,
                                         ProxyQuotationType.IndexsOfSix
                                         , true);
                }
                else
                {
                    // A held snapshot is reused even if it reports IsNull; only the LastPrice
                    // getter swaps in a new one. ShszInsAvail and HKInsAvail behave differently
                    // and refetch on IsNull.
                    localH5Cache.RefreshAccessTime();
                }
                return localH5Cache;
            }
        }

        #endregion

        #region remark string

        private string remark;

        #endregion

        #region stockType int

        private int stockType;

        #endregion

        #region entrustDirect int

        private int entrustDirect;

        #endregion

        #region IsKcb bool

        /// <summary>
        /// Set from outside the class. SetCheckResult uses this flag only for the protect-price
        /// range check; its amount checks call CommFunc.isKcbStock instead.
        /// </summary>
        [DisplayName("是否是科创板")]
        [Browsable( false )]
        public bool IsKcb
        {
            get { return _isKcb; }
            set { _isKcb = value; }
        }

        #endregion

        #region _isKcb bool

        private bool _isKcb;

        #endregion

        #region minPriceSpread double

        private double minPriceSpread;

        #endregion

        #region minVolume int

        private int minVolume;

        #endregion

        #region sellStockConvertViewEntity StockConvertViewEntity

        /// <summary>
        /// Set only on buy rows, to the sell row whose proceeds fund the buy. SetCheckResult reads
        /// this link and may change that row.
        /// </summary>
        private StockConvertViewEntity sellStockConvertViewEntity;

        #endregion

        #region ShszInsAvail BRITEREX.Cache.EquityCache.IShszInsAvailCache

        private IShszInsAvailCache _shszInsAvail;

        [DisplayName("沪深指令可用缓存对象")]
        [Browsable( false )]
        public BRITEREX.Cache.EquityCache.IShszInsAvailCache ShszInsAvail
        {
            get
            {
                // Refetched whenever missing or IsNull, keyed by FundId and AssetId, so both must
                // be set before this is read. Otherwise the held entry only has its access time
                // refreshed.
                if (null == _shszInsAvail || _shszInsAvail.IsNull())
                {
                    _shszInsAvail = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszInsAvail.GetPK(FundId, AssetId, false);
                }
                else
                {
                    _shszInsAvail.RefreshAccessTime();
                }
                return _shszInsAvail;
            }
        }

        #endregion

        #region HKInsAvail BRITEREX.Cache.EquityCache.IHkStockInsAvailCache

        private IHkStockInsAvailCache _hkInsAvail;

        [DisplayName("港股通指令可用缓存对象")]
        [Browsable(false)]
        public IHkStockInsAvailCache HKInsAvail
        {
            get
            {
                if (null == _hkInsAvail || _hkInsAvail.IsNull())
                {
                    // Same lazy pattern as ShszInsAvail, drawn from the HkStockInsAvail cache with
                    // the same FundId and AssetId key.
                    _hkInsAvail = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().HkStockInsAvail.GetPK(FundId, AssetId, false);
                }
                else
                {
                    _hkInsAvail.RefreshAccessTime();
                }
                return _hkInsAvail;
            }
        }

        #endregion

        #region exchangeRate double

        /// <summary>
        /// Multiplier that puts this row's balances on a common scale in the buy-side funding
        /// check. A value of 0 there makes this row's amounts count as nothing.
        /// </summary>
        private double exchangeRate;

        #endregion

        #region Selected
        /// <summary>
        /// The editable check-box column. A user can tick it, but SetCheckResult clears it when the
        /// row is set to Error.
        /// </summary>
        [Browsable(true)]
        [DisplayName(" ")]
        [ColumnEditor(true,null)]
        [FixedStyle(DevExpress.XtraGrid.Columns.FixedStyle.Left)]
        [ColumnWidth( 40 )]
        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
            }
        }
        #endregion

        #region FundId
        [DisplayName("产品编号")]
        [Browsable( false )]
        public int FundId
        {
            get
            {
                return fundId;
            }
            set
            {
                fundId = value;
            }
        }
        #endregion

        #region FundName
        [ColumnWidth( 115 )]
        [DisplayName("产品名称")]
        [Browsable( true )]
        public string FundName
        {
            get
            {
                // Queried again on every read rather than stored. An entry that is missing, null
                // or not flagged '1' gives an empty name rather than an error. AssetName,
                // CombiName and MarketName follow the same rule.
                BRITEREX.Cache.IFundCache fund = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Fund.GetPK(FundId, false);
                if (fund == null || fund.IsNull() || fund.CacheValidFlag != '1')
                {
                    return string.Empty;
                }
                return fund.FundName;
            }
        }
        #endregion

        #region AssetId
        [DisplayName("单元编号")]
        [Browsable( false )]
        public int AssetId
        {
            get
            {
                return assetId;
            }
            set
            {
                assetId = value;
            }
        }
        #endregion

        #region AssetName
        [ColumnWidth( 115 )]
        [DisplayName("单元名称")]
        [Browsable( true )]
        public string AssetName
        {
            get
            {
                // Looked up by AssetId alone, with no reference to FundId.
                BRITEREX.Cache.IAssetCache asset = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Asset.GetPK(AssetId, false);
                if (asset == null || asset.IsNull() || asset.CacheValidFlag != '1')
                {
                    return string.Empty;
                }
                return asset.AssetName;
            }
        }
        #endregion

        #region CombiId
        [DisplayName("组合编号")]
        [Browsable( false )]
        public int CombiId
        {
            get
            {
                return combiId;
            }
            set
            {
                combiId = value;
            }
        }
        #endregion

        #region CombiName
        [ColumnWidth( 115 )]
        [DisplayName("组合名称")]
        [Browsable( true )]
        public string CombiName
        {
            get
            {
                // Looked up by CombiId; unset ids resolve to an empty name through the validity
                // test.
                BRITEREX.Cache.ICombiCache combi = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Combi.GetPK(CombiId, false);
                if (combi == null || combi.IsNull() || combi.CacheValidFlag != '1')
                {
                    return string.Empty;
                }
                return combi.CombiName;
            }
        }
        #endregion

        #region ReportCode
        /// <summary>
        /// The key for the quotation snapshot, the stock cache and the CommFunc classification
        /// calls. SetCheckResult does nothing when it is null or empty.
        /// </summary>
        [ColumnEditor(false, null)]
        [ColumnFont( true )]
        [ColumnColor(ColorSetEnum.交易_交易信息表格_证券代码)]
        [ColumnWidth( 70 )]
        [DisplayName("证券代码")]
        [Browsable( true )]
        [FixedStyle(DevExpress.XtraGrid.Columns.FixedStyle.Left)]
        public string ReportCode
        {
            get
            {
                return reportCode;
            }
            set
            {
                reportCode = value;
            }
        }
        #endregion

        #region StockName
        [ColumnEditor(false, null)]
        [ColumnColor(ColorSetEnum.涨跌_证券名称字段涨跌颜色)]
        [ColumnWidth( 70 )]
        [DisplayName("证券名称")]
        [Browsable( true )]
        [FixedStyle(DevExpress.XtraGrid.Columns.FixedStyle.Left)]
        public string StockName
        {
            get
            {
                return stockName;
            }
            set
            {
                stockName = value;
            }
        }
        #endregion

        #region EntrustDirectName
        /// <summary>
        /// The cell color comes from the EntrustDirect property, named by string. Renaming that
        /// property changes what the attribute binds to.
        /// </summary>
        [EntrustDirectionCellColor( "EntrustDirect" )]
        [ColumnWidth( 65 )]
        [DisplayName("委托方向")]
        [Browsable( true )]
        [FixedStyle(DevExpress.XtraGrid.Columns.FixedStyle.Left)]
        public string EntrustDirectName
        {
            get;
            set;
        }

        #endregion

        #region limitPrice

        /// <summary>
        /// Backing field for LimitPrice; 0 is treated as unset by the lower-limit check.
        /// </summary>
        private double limitPrice;

        #endregion

        #region entrustPrice

        /// <summary>
        /// Stored as a string because SetCheckResult compares it with
        /// HKTBasicConstant.OrderPriceType.ProtectPrice to detect protect-price orders.
        /// </summary>
        private string entrustPrice;

        #endregion

        #region entrustPriceReference

        private double entrustPriceReference;

        #endregion

        #region protectEntrustPrice

        private double protectEntrustPrice;

        #endregion

        #region entrustAmount

        private double entrustAmount;

        #endregion

        #region entrustBalance

        private double entrustBalance;

        #endregion

        #region sellAvailableAmount

        private double sellAvailableAmount;

        #endregion

        #region curPositoinAmount

        private double curPositoinAmount;

        #endregion

        #region LastPrice
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N3}")]
        [ColumnWidth( 80 )]
        [ColumnFont( true )]
        [CellDisplayColor("PreClosePrice", ColorSetEnum.涨跌_现价数字正常涨颜色, ColorSetEnum.涨跌_现价数字正常跌颜色, ColorSetEnum.涨跌_现价数字正常平盘颜色)]
        [ColumnEditor(false, null)]
        [DisplayName("最新价")]
        [Browsable( true )]
        public  double LastPrice
        {
            get
            {
                // Fallback chain when the held price is zero: refetch the snapshot, then use the
                // StockQuery cache's last price, then its yesterday close. For example, if the
                // snapshot shows 0 twice and StockQuery shows 0 last and 10.5 yesterday close, the
                // result is 10.5. If StockQuery has no entry, the refetched 0 is returned.
                if (H5Cache.LastPrice.DoubleEqualZero())
                {
                    IQuotationService _quotationService = GContext.Get<IQuotationService>();
                    // Writing straight into localH5Cache means later H5Cache reads, including
                    // those in SetCheckResult, see this refreshed snapshot.
                    localH5Cache = _quotationService.GetSnapShot(ReportCode, MarketNo,
                                         true
                                         ,
                                         ProxyQuotationType.IndexsOfSix
                                         , true);
                    if (localH5Cache.LastPrice.DoubleEqualZero())
                    {
                        BRITEREX.Cache.IStockQueryCache sq = GContext.Get<BRITEREX.Cache.IClientCacheReader>().StockQuery.GetPK(MarketNo,
                                                                                                    ReportCode,
                                                                                                    false);
                        if (sq != null && sq.IsNull() == false)
                        {
                            if (!sq.LastPrice.DoubleEqualZero())
                            {
                                return sq.LastPrice;
                            }
                            else
                            {
                                return sq.YesterdayClosePrice;
                            }
                        }
                    }
                    return localH5Cache.LastPrice;
                }
                return H5Cache.LastPrice;
            }
        }
        #endregion

        #region LimitPrice
        [ColumnFont( true )]
        [ColumnColor(ColorSetEnum.交易_委托订单字段_保护价_余额)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N3}")]
        [ColumnEditor(true, null)]
        [ColumnWidth( 80 )]
        [DisplayName("极限价格")]
        [Browsable( true )]
        public double LimitPrice
        {
            get
            {
                return limitPrice;
            }
            set
            {
                limitPrice = value;
            }
        }
        #endregion

        #region EntrustPrice
        /// <summary>
        /// Free text rather than a number. Only equality with the ProtectPrice constant affects the
        /// checks.
        /// </summary>
        [ColumnWidth( 115 )]
        [Browsable(true)]
        [DisplayName("委托价格")]
        public string EntrustPrice
        {
            get
            {
                return entrustPrice;
            }
            set
            {
                entrustPrice = value;
            }
        }

        #endregion

        #region EntrustPriceReference
        /// <summary>
        /// Compared with the snapshot's up and down limits in SetCheckResult. Editing is capped at
        /// 99999999 with three decimals.
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N3}")]
        [CellNumberEditFormat("N3", 99999999)]
        [ColumnWidth( 115 )]
        [ColumnFont( true )]
        [ColumnColor(ColorSetEnum.交易_价格字段_固定颜色)]
        [DisplayName("参考价格")]
        [Browsable( true )]
        public double EntrustPriceReference
        {
            get
            {
                return entrustPriceReference;
            }
            set
            {
                entrustPriceReference = value;
            }
        }
        #endregion

        #region ProtectEntrustPrice
        /// <summary>
        /// Range-checked only when IsKcb is true and EntrustPrice equals the ProtectPrice constant.
        /// It is compared with the upper limit for direction 1 and the lower limit for direction 2.
        /// </summary>
        [ColumnFont( true )]
        [ColumnColor(ColorSetEnum.交易_价格字段_固定颜色)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N3}")]
        [CellNumberEditFormat("N3", 99999999)]
        [ColumnWidth( 115 )]
        [Browsable( true )]
        [DisplayName("限价保护")]
        [ColumnEditor(true, null)]
        public double ProtectEntrustPrice
        {
            get
            {
                return protectEntrustPrice;
            }
            set
            {
                protectEntrustPrice = value;
            }
        }
        #endregion

        #region EntrustAmount
        /// <summary>
        /// Whole-number quantity, capped at 100000000 in the editor. SetCheckResult tests it
        /// against thresholds of 200 and 100 and against SellAvailableAmount.
        /// </summary>
        [ColumnWidth( 100 )]
        [ColumnFont( true )]
        [ColumnColor(ColorSetEnum.交易_委托订单字段_委托数量_当前持仓)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N0}")]
        [CellNumberEditFormat("N0", 100000000)]
        [DisplayName("委托数量")]
        [ColumnEditor(true, null)]
        [Browsable( true )]
        public double EntrustAmount
        {
            get
            {
                return entrustAmount;
            }
            set
            {
                entrustAmount = value;
            }
        }
        #endregion

        #region EntrustBalance
        /// <summary>
        /// Read-only in the grid. The funding check multiplies it by ExchangeRate on both the buy
        /// row and its linked sell row.
        /// </summary>
        [ColumnFont( true )]
        [ColumnColor(ColorSetEnum.交易_委托订单字段_委托金额_VIP手续费)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N2}")]
        [ColumnWidth( 100 )]
        [DisplayName("委托金额")]
        [ColumnEditor(false, null)]
        [Browsable( true )]
        public double EntrustBalance
        {
            get
            {
                return entrustBalance;
            }
            set
            {
                entrustBalance = value;
            }
        }
        #endregion

        #region SellAvailableAmount
        /// <summary>
        /// Compared with EntrustAmount on direction 2 rows. It also decides whether a small sell
        /// amount is flagged under the 200 rule.
        /// </summary>
        [ColumnWidth( 100 )]
        [ColumnFont( true )]
        [ColumnColor(ColorSetEnum.交易_委托订单字段_委托数量_当前持仓)]
        [CellNumberDisplayFormat( NumberDisplayFormat.Number, "{0:N0}")]
        [DisplayName("可卖数量")]
        [Browsable( true )]
        public double SellAvailableAmount
        {
            get
            {
                return sellAvailableAmount;
            }
            set
            {
                sellAvailableAmount = value;
            }
        }
        #endregion

        #region CurrentPositionAmount
        [ColumnWidth( 100 )]
        [ColumnFont( true )]
        [ColumnColor(ColorSetEnum.交易_委托订单字段_委托数量_当前持仓)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N0}")]
        [DisplayName("当前持仓")]
        [Browsable( true )]
        public double CurrentPositionAmount
        {
            get
            {
                return curPositoinAmount;
            }
            set
            {
                curPositoinAmount = value;
            }
        }
        #endregion

        #region MarketNo
        /// <summary>
        /// Chooses which snapshot and stock entry are read. In SetCheckResult, 1 and 2 read
        /// ShszInsAvail and 35 and 36 read HKInsAvail, and 35 and 36 skip the price-limit checks.
        /// </summary>
        [DisplayName("交易市场")]
        [Browsable( false )]
        public int MarketNo
        {
            get
            {
                return marketNo;
            }
            set
            {
                marketNo = value;
            }
        }
        #endregion

        #region MarketName
        [ColumnWidth( 60 )]
        [DisplayName("交易市场")]
        [Browsable( true )]
        public string MarketName
        {
            get
            {
                BRITEREX.Cache.IMarketCache market = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Market.GetPK(MarketNo, false);
                if (market == null || market.IsNull() || market.CacheValidFlag != '1')
                {
                    return string.Empty;
                }
                return market.MarketName;
            }
        }
        #endregion

        #region CurrencyType
        [ColumnWidth( 70 )]
        [DisplayName("币种")]
        [Browsable( true )]
        public string CurrencyType
        {
            get
            {
                return currencyType;
            }
            set
            {
                currencyType = value;
            }
        }
        #endregion

        #region CurrencyTypeID
        [DisplayName("币种ID")]
        [Browsable( false )]
        public string CurrencyTypeID
        {
            get
            {
                return currencyTypeID;
            }
            set
            {
                currencyTypeID = value;
            }
        }
        #endregion

        #region Remark
        [ColumnEditor(false, null)]
        [ColumnWidth( 500 )]
        [Browsable( true )]
        [DisplayName("备注")]
        public string Remark
        {
            get
            {
                return remark;
            }
            set
            {
                remark = value;
            }
        }
        #endregion

        #region StockType
        [DisplayName("证券类别")]
        [Browsable( false )]
        public int StockType
        {
            get
            {
                return stockType;
            }
            set
            {
                stockType = value;
            }
        }
        #endregion

        #region EntrustDirect
        [DisplayName("委托方向代码")]
        [Browsable( false )]
        public int EntrustDirect
        {
            get
            {
                 return entrustDirect;
            }
            set
            {
                 entrustDirect = value;
            }
        }
        #endregion

        #region MinPriceSpread
        [DisplayName("最小价差")]
        [Browsable( false )]
        public double MinPriceSpread
        {
            get
            {
                return minPriceSpread;
            }
            set
            {
                minPriceSpread = value;
            }
        }
        #endregion

        #region MinVolume
        [DisplayName("最小委托量")]
        [Browsable( false )]
        public int MinVolume
        {
            get
            {
                return minVolume;
            }
            set
            {
                minVolume = value;
            }
        }
        #endregion

        #region SellStockConvertViewEntity
        [DisplayName("对应的卖出券数据")]
        [Browsable( false )]
        public StockConvertViewEntity SellStockConvertViewEntity
        {
            get
            {
                return sellStockConvertViewEntity;
            }
            set
            {
                sellStockConvertViewEntity = value;
            }
        }
        #endregion

        #region ExchangeRate
        [DisplayName("汇率")]
        [Browsable( false )]
        public double ExchangeRate
        {
            get
            {
                return exchangeRate;
            }
            set
            {
                exchangeRate = value;
            }
        }
        #endregion

        #region SetCheckResult
        /// <summary>
        /// Rebuilds the row's validation state from scratch. Warnings keep the row enabled. Errors
        /// disable it and usually deselect it. Three error paths return early and skip every later
        /// check.
        /// </summary>
        public void SetCheckResult()
        {
            // Leaves OrderStatus, Remark and Enabled from any earlier run untouched when there is
            // no code.
            if (string.IsNullOrEmpty(ReportCode))
            {
                return;
            }
            // Reset first so repeated calls start from a clean state instead of adding to an old
            // Remark.
            this.Enabled = true;
            this.OrderStatus = string.Empty;
            this.Remark = string.Empty;

            // Direction codes 3, 4, 30 and 31 and markets 35 and 36 skip this check on the price
            // sitting at a limit; the same exclusions guard the limit-price checks below.
            if (EntrustDirect != 3 && EntrustDirect != 4 && EntrustDirect != 30 &&
                EntrustDirect != 31 && MarketNo != 35 && MarketNo != 36)
            {
                if (H5Cache != null && !H5Cache.IsNull())
                {
                    // A last price equal to either limit sets a warning status without adding
                    // message text.
                    if (CommFunc.DoubleEqual(H5Cache.LastPrice, H5Cache.DownlimitedPrice, 3))
                    {
                        this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? "" : string.Format("\n");
                        this.OrderStatus = OrderStatusConst.Waring;
                    }
                    else if (CommFunc.DoubleEqual(H5Cache.LastPrice, H5Cache.UplimitedPrice, 3))
                    {
                        this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? "" : string.Format("\n");
                        this.OrderStatus = OrderStatusConst.Waring;
                    }
                }
            }
            // The block type and stock entry are fetched once here and reused by all the
            // status-based checks below.
            string block = CommFunc.getBlockType(ReportCode, MarketNo);
            IStockCache stock = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(ReportCode, MarketNo, false);
            // A successful price-type warning combined with a protect-price order is an immediate
            // error. It returns before every later check.
            RiskWarnMsg priceTypeMsg = CommonRiskWarnMsg.GetTradeRiskWarnPriceType(stock.StockStatus, stock.MarketNo, stock.StockType, stock.BoardType, this.EntrustDirect);
            if (priceTypeMsg.Success && this.EntrustPrice == HKTBasicConstant.OrderPriceType.ProtectPrice)
            {
                this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? "" : string.Format("\n");
                this.OrderStatus = OrderStatusConst.Error;
                this.Enabled = false;
                this.Selected = false;
                return;
            }
            RiskWarnMsg riskWarnMsg = CommonRiskWarnMsg.GetRiskWarnMsg(stock.StockStatus, stock.MarketNo, stock.StockType, stock.BoardType, this.EntrustDirect);
            if (riskWarnMsg.Success)
            {
                // Each message starts with a newline only when the status is already Waring, so
                // the first warning is written without a leading line break.
                this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? string.Format(riskWarnMsg.Message) : string.Format("{0}{1}", Environment.NewLine, riskWarnMsg.Message);
                this.OrderStatus = OrderStatusConst.Waring;
            }

            // Rows in the TypeCons.櫒 block with StockType 1 or 27 and stock status '4' or '5' skip
            // the limit checks. The same condition with a protect-price order is turned into an
            // error further down.
            bool skipLimitCheck = false;
            if (block == TypeCons.櫒)
            {
                if (StockType == 1 || StockType == 27)
                {
                    if (stock.StockStatus == '4' || stock.StockStatus == '5')
                    {
                        skipLimitCheck = true;
                    }
                }
            }

            if (!skipLimitCheck && EntrustDirect != 3 && EntrustDirect != 4 && EntrustDirect != 30 &&
                EntrustDirect != 31 && MarketNo != 35 && MarketNo != 36)
            {
                if (H5Cache != null && !H5Cache.IsNull())
                {
                    // An upper limit of zero is treated as no limit data, and a zero LimitPrice
                    // skips the lower test. For example, with an upper limit of 11.00, a limit
                    // price of 11.50 adds a warning quoting 11.00.
                    if (LimitPrice > H5Cache.UplimitedPrice && !H5Cache.UplimitedPrice.DoubleEqualZero())
                    {
                        this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? string.Format("虔橘蝶(眔<{0}>)", H5Cache.UplimitedPrice) : string.Format("{0}虔橘蝶(眔<{1}>)", Environment.NewLine, H5Cache.UplimitedPrice);
                        this.OrderStatus = OrderStatusConst.Waring;
                    }
                    else if (LimitPrice < H5Cache.DownlimitedPrice && !LimitPrice.DoubleEqualZero())
                    {
                        this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? string.Format("えけ虔橘蝶(眔<{0}>虔)", H5Cache.DownlimitedPrice) : string.Format("{0}えけ虔橘蝶(眔<{1}>虔)", Environment.NewLine, H5Cache.DownlimitedPrice);
                        this.OrderStatus = OrderStatusConst.Waring;
                    }
                    // Checked independently of LimitPrice, so both prices can each add a line. The
                    // lower test here has no zero guard, so a reference price of 0 under a
                    // positive down limit warns.
                    if (EntrustPriceReference > H5Cache.UplimitedPrice && !H5Cache.UplimitedPrice.DoubleEqualZero())
                    {
                        this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? string.Format("﹚﹗虔(ㄒ<{0}>)", H5Cache.UplimitedPrice) : string.Format("{0}ㄅ参考价﹚﹗虔(ㄒ<{1}>)", Environment.NewLine, H5Cache.UplimitedPrice);
                        this.OrderStatus = OrderStatusConst.Waring;
                    }
                    else if (EntrustPriceReference < H5Cache.DownlimitedPrice)
                    {
                        this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? string.Format("﹚﹗えけ虔(ㄒ<{0}>)", H5Cache.DownlimitedPrice) : string.Format("{0}ㄅ参考价﹚﹗えけ虔(ㄒ<{1}>)", Environment.NewLine, H5Cache.DownlimitedPrice);
                        this.OrderStatus = OrderStatusConst.Waring;
                    }

                }
            }
            // The protect-price range check applies only to rows flagged IsKcb. Directions other
            // than 1 and 2 are not tested.
            if (IsKcb && this.EntrustPrice == HKTBasicConstant.OrderPriceType.ProtectPrice)
            {
                if (this.ProtectEntrustPrice > H5Cache.UplimitedPrice && !H5Cache.UplimitedPrice.DoubleEqualZero() && EntrustDirect == 1)
                {
                    this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? string.Format("岸緞虔橘蝶(眔<{0}>)", H5Cache.UplimitedPrice) : string.Format("{0}岸緞虔橘蝶(眔<{1}>)", Environment.NewLine, H5Cache.UplimitedPrice);
                    this.OrderStatus = OrderStatusConst.Waring;
                }
                if (this.ProtectEntrustPrice < H5Cache.DownlimitedPrice && EntrustDirect == 2)
                {
                    this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? string.Format("えけ虔橘蝶(眔<{0}>虔)", H5Cache.DownlimitedPrice) : string.Format("{0}えけ虔橘蝶(眔<{1}>虔)", Environment.NewLine, H5Cache.DownlimitedPrice);
                    this.OrderStatus = OrderStatusConst.Waring;
                }
            }
            // Amounts under 200 are flagged only for securities CommFunc.isKcbStock accepts. A
            // sell is flagged only when at least 200 are available: selling 150 with 180 available
            // passes, but with 500 available it warns.
            if (EntrustAmount < 200)
            {
                if (EntrustDirect == 2)
                {
                    if (CommFunc.isKcbStock(ReportCode, MarketNo) && SellAvailableAmount >= 200)
                    {
                        this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? string.Format("菏鋼ㄤ赣200") : string.Format("菏鋼ㄤ赣200", Environment.NewLine);
                        this.OrderStatus = OrderStatusConst.Waring;

                    }
                }
                else if (EntrustDirect == 1)
                {
                    if (CommFunc.isKcbStock(ReportCode, MarketNo))
                    {
                        this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? string.Format("菏鋼ㄤ赣200") : string.Format("菏鋼ㄤ赣200", Environment.NewLine);
                        this.OrderStatus = OrderStatusConst.Waring;
                    }
                }
            }
            // Only direction 1 is tested here, for securities CommFunc.isCYBStock accepts. For
            // example, a buy of 50 warns.
            if (EntrustAmount < 100)
            {
                if (EntrustDirect != 2)
                {
                    if (EntrustDirect == 1)
                    {
                        if (CommFunc.isCYBStock(ReportCode, MarketNo))
                        {
                            this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? "眈敦症鋼ㄤ赣100" : string.Format("{0}眈敦症鋼ㄤ赣100", Environment.NewLine);
                            this.OrderStatus = OrderStatusConst.Waring;
                        }
                    }
                }
            }
            // This sets Error and disables the row but does not return. Later checks still run,
            // and the buy-side pairing below then passes the disabled state on to the sell row.
            if (block == TypeCons.櫒)
            {
                if (StockType == 1 || StockType == 27)
                {
                    if (stock.StockStatus == '4' || stock.StockStatus == '5')
                    {
                        if (EntrustPrice == HKTBasicConstant.OrderPriceType.ProtectPrice)
                        {
                            this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? string.Format("{0}<歠麎┓鞏暱>參隙┓腹謗", StockType == 1 ? TypeCons.柴 : TypeCons.絃) :
                                string.Format("{0}{1}<歠麎┓鞏暱>參隙┓腹謗", Environment.NewLine, StockType == 1 ? TypeCons.柴 : TypeCons.絃);
                            this.OrderStatus = OrderStatusConst.Error;
                            this.Selected = false;
                            this.Enabled = false;
                        }
                    }
                }
            }
            // Rows failing CommFunc.StockInfoCheck_SH cannot use a protect-price order. The row is
            // disabled, and the checks that follow still run.
            if (!CommFunc.StockInfoCheck_SH(ReportCode, MarketNo))
            {
                if (this.EntrustPrice == HKTBasicConstant.OrderPriceType.ProtectPrice)
                {
                    this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? string.Format("{0}羲<鼎堤腹謗>", (StockType == 1 ? TypeCons.柴 : TypeCons.絃)) :
                        string.Format("{0}{1}<鼎堤腹謗>", Environment.NewLine, (StockType == 1 ? TypeCons.柴 : TypeCons.絃));
                    this.OrderStatus = OrderStatusConst.Error;
                    this.Selected = false;
                    this.Enabled = false;
                }
            }
            // Stock status '2' adds a warning only.
            if (stock.StockStatus == '2')
            {
                this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? "熱⑹諉潑艘" : string.Format("{0}熱⑹諉潑艘", Environment.NewLine);
                this.OrderStatus = OrderStatusConst.Waring;
            }
            // The last early return. Rows that CommFunc.IsDoubleTransferSingle matches never reach
            // the available-amount check or the buy/sell pairing.
            if (CommFunc.IsDoubleTransferSingle(this.MarketNo, this.ReportCode, this.EntrustDirect))
            {
                this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? string.Format("扂黍豱{0}{1}岆汜傖, 幛芛毓", ReportCode, StockName) : string.Format("{0}扂黍豱{1}{2}岆汜傖;{0}幛芛毓;", Environment.NewLine, ReportCode, StockName);
                this.OrderStatus = OrderStatusConst.Error;
                this.Enabled = false;
                this.Selected = false;
                return;
            }
            // Selling more than is available is only a warning. The row stays enabled and
            // selected.
            if (EntrustDirect == 2 && SellAvailableAmount < EntrustAmount)
            {
                this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? "靡備翺昹汜傖" : string.Format("{0}靡備翺昹汜傖", Environment.NewLine);
                this.OrderStatus = OrderStatusConst.Waring;
            }

            if (EntrustDirect == 1 && SellStockConvertViewEntity != null)
            {
                // Stays 0 for markets other than 1, 2, 35 and 36, so only the paired sell proceeds
                // count toward funding.
                double avBalance = 0;
                if (MarketNo == 1 || MarketNo == 2)
                {
                    avBalance = this.ShszInsAvail.T1CashAvailableValue;
                }
                else if (MarketNo == 35 || MarketNo == 36)
                {
                    // The HKInsAvail amount is scaled by this row's ExchangeRate, while the
                    // ShszInsAvail cash value above is used as is.
                    avBalance = HKInsAvail.T2TradeAvailable * this.ExchangeRate;
                }
                // Example: available 50,000 plus a sell balance of 30,000 at rate 1 gives 80,000,
                // which is below a buy balance of 90,000 at rate 1, so a warning is added.
                if (avBalance + SellStockConvertViewEntity.EntrustBalance * SellStockConvertViewEntity.ExchangeRate
                    < EntrustBalance * ExchangeRate)
                {
                    this.Remark += (this.OrderStatus != OrderStatusConst.Waring) ? string.Format("华勤翺昹汜傖") : string.Format("{0}华勤翺昹汜傖", Environment.NewLine);
                    this.OrderStatus = OrderStatusConst.Waring;
                }
                // Unticking the buy row unticks its sell row. Ticking the sell row alone is left
                // as the user set it.
                if (SellStockConvertViewEntity.Selected && !this.Selected)
                {
                    SellStockConvertViewEntity.Selected = false;
                }
                // A disabled sell row makes the buy row an error. Remark is overwritten here, so
                // warnings gathered earlier in this run are dropped.
                if (!SellStockConvertViewEntity.Enabled)
                {
                    this.Remark = "盺麯ㄌ靡備昢苞";
                    this.OrderStatus = OrderStatusConst.Error;
                    this.Enabled = false;
                    return;
                }
                else if (SellStockConvertViewEntity.Enabled && !this.Enabled)
                {
                    // Only reached when an earlier non-returning error in this call disabled the
                    // buy row. The sell row is then disabled too, and its Remark is replaced.
                    SellStockConvertViewEntity.Enabled = false;
                    SellStockConvertViewEntity.Remark = "盺麯ㄌ翺昹汜傖";
                    SellStockConvertViewEntity.OrderStatus = OrderStatusConst.Error;
                }
            }
        }
        #endregion

        #region StockConvertViewEntity
        /// <summary>
        /// New rows start ticked and enabled, so they are included until SetCheckResult or the user
        /// says otherwise.
        /// </summary>
        public StockConvertViewEntity()
        {
            selected = true;
            _enabled = true;
        }
        #endregion
    }
}
