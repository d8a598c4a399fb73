/*
 * Wraps one instruction-stock cache record as a row for a batch order grid. The row exposes the
 * record's ids, display names resolved lazily, market data and editable price fields as
 * properties. Names, sell-available amount, position and quotation are fetched on first read from
 * caches obtained through GContext, then kept in fields so later reads reuse them. SetCheckResult
 * runs a fixed sequence of trading-rule checks that clear and then rebuild OrderStatus, Remark and
 * Enabled. ConverToViewData turns cache records into rows, drops records with nothing left to
 * order, and attaches the first matching strategy when one exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Linq.Expressions;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Filter;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Layout;

using BRITEREX.ThemeWF.Skin;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.QuotationService;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// One grid row per instruction-stock record. The IEquityInsStockCache passed in supplies every
    /// id, code, direction and amount column. The mutable price, status and remark fields are
    /// filled by callers and by SetCheckResult.
    /// </summary>
    public class StratageOrderViewEntity
    {
        ///<summary>
        /// 组合对应证券的缓存实体
        ///</summary>
        private IEquityInsStockCache localInsStockCache;

        ///<summary>
        /// 组合对应证券的策略缓存实体
        ///</summary>
        private ISpotStrategyCache localStrategyChache;

        ///<summary>
        /// 基础缓存读取接口
        ///</summary>
        private BRITEREX.Cache.IClientCacheReader localCacheReader;

        ///<summary>
        /// 现货交易缓存读取接口
        ///</summary>
        private BRITEREX.Cache.EquityCache.IClientCacheReader localCacheReaderEQ;

        ///<summary>
        /// 行情接口
        ///</summary>
        private IQuotationCache localQuotation;

        ///<summary>
        /// 产品名称
        ///</summary>
        private String localFundName;

        ///<summary>
        /// 单元名称
        ///</summary>
        private String localAssetName;

        ///<summary>
        /// 组合名称
        ///</summary>
        private String localCombiName;

        ///<summary>
        /// 证券名称
        ///</summary>
        private String localStockName;

        ///<summary>
        /// 市场名称
        ///</summary>
        private String localMarketName;

        ///<summary>
        /// 委托方向名称
        ///</summary>
        private String localEntrustDirectionName;

        ///<summary>
        /// 可编辑
        ///</summary>
        private Boolean _enabled = true;

        ///<summary>
        /// 可卖数量
        ///</summary>
        private double localSellAvailableAmount = 0;

        ///<summary>
        /// 组合该证券当前持仓
        ///</summary>
        private double localCurrentPositionAmount = 0;

        /// <summary>
        /// 订单状态
        /// </summary>
        private String _orderStatus;

        /// <summary>
        /// 极限价格
        /// </summary>
        private Double _limitPrice;

        /// <summary>
        /// 委托价格
        /// </summary>
        private String _entrustPrice;

        /// <summary>
        /// 参考委托价格
        /// </summary>
        private Double _entrustPriceReference;

        /// <summary>
        /// 限价保护
        /// </summary>
        private Double _protectEntrustPrice;

        /// <summary>
        /// 委托金额
        /// </summary>
        private Double _entrustBalance;

        /// <summary>
        /// 备注
        /// </summary>
        private String _remark;

        /// <summary>
        /// 订单编号
        /// </summary>
        private int _orderIndex;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="insStockCache">证券实体类</param>
        public StratageOrderViewEntity(IEquityInsStockCache insStockCache)
        {
            // Empty strings mark the cached names as not yet loaded. Each name getter below fills
            // its field from the base cache reader on its first read.
            localFundName = String.Empty;
            localAssetName = String.Empty;
            localCombiName = String.Empty;
            localStockName = String.Empty;
            localMarketName = String.Empty;
            localEntrustDirectionName = String.Empty;

            // The base cache reader resolved here serves the lazy name getters (fund, asset,
            // combi, stock, market and entrust direction).
            this.localCacheReader = GContext.Get<BRITEREX.Cache.IClientCacheReader>();
            this.localCacheReaderEQ = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>();

            // Stored without a null check. Every id, code and amount getter dereferences this
            // record, so it must not be null.
            localInsStockCache = insStockCache;
        }

        /// <summary>
        /// Attaches the strategy record read by StrategyStatus, then runs SetCheckResult. At that
        /// point LimitPrice, EntrustPriceReference and ProtectEntrustPrice are still 0 and
        /// EntrustPrice is null, so the checks see those defaults. Rows built with the one-argument
        /// constructor have null OrderStatus and Remark until a caller runs SetCheckResult.
        /// </summary>
        public StratageOrderViewEntity(IEquityInsStockCache insStockCache, ISpotStrategyCache strategyCache)
            : this(insStockCache)
        {
            localStrategyChache = strategyCache;
            this.SetCheckResult();
        }

        ///<summary>
        /// 底层证券信息
        ///</summary>
        [Browsable(false)]
        public IEquityInsStockCache StockCache 
        {
            get
            {
                return localInsStockCache;
            }
        }

        /// <summary>
        /// Set to true at the start of every SetCheckResult run. It is cleared only where a check
        /// marks the row Char.Partial; Char.Error results leave it true.
        /// </summary>
        [Browsable(false)]
        public Boolean Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        [CellCustomImage()]
        [DisplayName("状态")]
        [ColumnWidth(40)]
        [FixedStyle(FixedStyle.Left)]
        [Browsable(true)]
        public String OrderStatus
        {
            // After SetCheckResult this is the empty string when no check failed, or Char.Error or
            // Char.Partial otherwise. Remark separators are chosen by comparing this value with
            // Char.Error.
            get
            {
                return _orderStatus;
            }
            set
            {
                _orderStatus = value;
            }
        }

        /// <summary>
        /// 产品编号
        /// </summary>
        [DisplayName("产品编号")]
        [Browsable(false)]
        public int FundId
        {
            get
            {
                return localInsStockCache.FundId;
            }
        }

        /// <summary>
        /// 产品名称
        /// </summary>
        [DisplayName("产品名称")]
        [Browsable(true)]
        [ColumnWidth(120)]
        public String FundName
        {
            get
            {
                // The lookup runs only while the field is null or empty, so a fund whose cached
                // name is empty is looked up again on every read. The GetPK result is dereferenced
                // directly.
                if (String.IsNullOrEmpty(localFundName))
                {
                    localFundName = localCacheReader.Fund.GetPK(localInsStockCache.FundId).FundName;
                }
                return localFundName;
            }
        }

        /// <summary>
        /// 单元编号
        /// </summary>
        [DisplayName("单元编号")]
        [Browsable(false)]
        public int AssetId
        {
            get
            {
                return localInsStockCache.AssetId;
            }
        }

        /// <summary>
        /// 单元名称
        /// </summary>
        [DisplayName("单元名称")]
        [ColumnShowSupportComboFloor(false)]
        [ColumnWidth(120)]
        [Browsable(true)]
        public String AssetName
        {
            get
            {
                // Same lazy pattern as FundName, keyed by the record's AssetId.
                if (String.IsNullOrEmpty(localAssetName))
                {
                    localAssetName = localCacheReader.Asset.GetPK(localInsStockCache.AssetId).AssetName;
                }
                return localAssetName;
            }
        }

        /// <summary>
        /// 组合编号
        /// </summary>
        [DisplayName("组合编号")]
        [Browsable(false)]
        public int CombiId
        {
            get
            {
                return localInsStockCache.CombiId;
            }
        }

        /// <summary>
        /// 组合名称
        /// </summary>
        [DisplayName("组合名称")]
        [ColumnWidth(120)]
        [ColumnShowSupportComboFloor(true)]
        [Browsable(true)]
        public String CombiName
        {
            get
            {
                // Same lazy pattern as FundName, keyed by the record's CombiId.
                if (String.IsNullOrEmpty(localCombiName))
                {
                    localCombiName = localCacheReader.Combi.GetPK(localInsStockCache.CombiId).CombiName;
                }
                return localCombiName;
            }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        [DisplayName("证券代码")]
        [Browsable(true)] [ColumnColor(OSkinManager.ColorSetEnum.FontLink)]
        [ColumnFont(true)]
        [ColumnEditor(false)]
        public String ReportCode
        {
            get
            {
                return localInsStockCache.ReportCode;
            }
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        [DisplayName("证券名称")]
        [ColumnColor(OSkinManager.ColorSetEnum.FontSecondBlue)]
        [Browsable(true)]
        public String StockName
        {
            get
            {
                // Same lazy pattern, keyed by report code plus market number, in that argument
                // order.
                if (String.IsNullOrEmpty(localStockName))
                {
                    localStockName = localCacheReader.Stock.GetPK(localInsStockCache.ReportCode, localInsStockCache.MarketNo).StockName;
                }
                return localStockName;
            }
        }

        /// <summary>
        /// 市场编号
        /// </summary>
        [DisplayName("市场编号")]
        [Browsable(false)]
        public int MarketNo
        {
            get
            {
                return localInsStockCache.MarketNo;
            }
        }

        /// <summary>
        /// 交易市场
        /// </summary>
        [DisplayName("交易市场")]
        [Browsable(true)]
        public String MarketName
        {
            get
            {
                // Same lazy pattern, keyed by the record's market number.
                if (String.IsNullOrEmpty(localMarketName))
                {
                    localMarketName = localCacheReader.Market.GetPK(localInsStockCache.MarketNo).MarketName;
                }
                return localMarketName;
            }
        }

        /// <summary>
        /// 委托方向ID
        /// </summary>
        [DisplayName("委托方向ID")]
        [Browsable(false)]
        public int EntrustDirect
        {
            get
            {
                return localInsStockCache.EntrustDirection;
            }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        [DisplayName("委托方向")]
        [Browsable(true)]
        [EntrustDirectionCellColor("EntrustDirection")]
        public String EntrustDirectionName
        {
            get
            {
                // Same lazy pattern, keyed by the record's entrust direction number.
                if (String.IsNullOrEmpty(localEntrustDirectionName))
                {
                    localEntrustDirectionName = localCacheReader.EntrustDirectionDefine.GetPK(localInsStockCache.EntrustDirection).EntrustDirectionName;
                }
                return localEntrustDirectionName;
            }
        }

        /// <summary>
        /// 最新价
        /// </summary>
        [DisplayName("最新价")]
        [Browsable(true) , ColumnWidth(80)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.RangeOpen,"{0:N3}",RoundMode.None)]
        [ColumnEditor(false)]
        [CellDisplayColor("PreClosePrice", OSkinManager.ColorSetEnum.BackRed, OSkinManager.ColorSetEnum.BackGreen, OSkinManager.ColorSetEnum.BackNormal)]
        public Double LastPrice
        {
            get
            {
                // 无行情时，取证券静态页的最新价
                if (NumberHelper.DoubleEqualZero(QuotationCache.LastPrice))
                {
                    // The static stock query is keyed market first, then code, which is the
                    // reverse of the argument order used by Stock.GetPK elsewhere in this class.
                    IStockQueryCache stock = GContext.Get<BRITEREX.Cache.IClientCacheReader>().StockQuery.GetPK(this.MarketNo, this.ReportCode);
                    if (stock != null && !stock.IsNull())
                    {
                        // Prefers the static last price. When that is also zero it falls back to
                        // yesterday's close: quotation 0, static last 0 and close 10.5 returns
                        // 10.5.
                        if (!NumberHelper.DoubleEqualZero(stock.LastPrice))
                        {
                            return stock.LastPrice;
                        }
                        else
                        {
                            return stock.YesterdayClosePrice;
                        }
                    }
                }
                // Reached when the quotation price is nonzero, or when no usable static record
                // exists, in which case the zero quotation price itself is returned.
                return QuotationCache.LastPrice;
            }
        }

        /// <summary>
        /// 极限价格
        /// </summary>
        [DisplayName("极限价格")]
        [Browsable(true)]
        [ColumnWidth(80)]
        [ColumnFont(true)]
        [ColumnEditor(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.RangeOpen, "{0:N3}", RoundMode.None)]
        [ColumnColor(OSkinManager.ColorSetEnum.FontOrange)]
        public Double LimitPrice
        {
            get
            {
                return _limitPrice;
            }
            set
            {
                _limitPrice = value;
            }
        }

        /// <summary>
        /// 证券类型
        /// </summary>
        [DisplayName("证券类别")]
        [Browsable(false)]
        public int StockType
        {
            get
            {
                return localInsStockCache.StockType;
            }
        }

        /// <summary>
        /// 本次委托数量
        /// </summary>
        [DisplayName("本次委托数量")]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.RangeOpen, "{0:N0}", RoundMode.None)]
        [ColumnColor(OSkinManager.ColorSetEnum.BackSlateGray)]
        [ColumnFont(true)]
        public Double EntrustAmount
        {
            get
            {
                // Remaining quantity to order: instruction amount minus this record's entrusted
                // amount minus the total already entrusted, e.g. 1000 - 300 - 200 = 500. It is
                // recomputed from the record on every read. ConverToViewData uses the same formula
                // to drop finished records.
                return localInsStockCache.InsAmount - localInsStockCache.EntrustAmount - localInsStockCache.TotalEntrustAmount;
            }
        }

        /// <summary>
        /// 委托价格
        /// </summary>
        [DisplayName("委托价格")]
        [Browsable(true), ColumnWidth(115)]
        public String EntrustPrice
        {
            get
            {
                return _entrustPrice;
            }
            set
            {
                _entrustPrice = value;
            }
        }

        /// <summary>
        /// 参考委托价格
        /// </summary>
        [DisplayName("参考价格")]
        [Browsable(true), ColumnWidth(115)]
        [ColumnFont(true)]
        [CellNumberEditFormat("N3", 99999999.0, 0.0)]
        [CellNumberDisplayFormat(NumberDisplayFormat.RangeOpen, "{0:N3}", RoundMode.None)]
        [ColumnColor(OSkinManager.ColorSetEnum.FontLightSteelBlue)]
        public Double EntrustPriceReference
        {
            get
            {
                return _entrustPriceReference;
            }
            set
            {
                _entrustPriceReference = value;
            }
        }

        /// <summary>
        /// 限价保护
        /// </summary>
        [DisplayName("限价保护")]
        [Browsable(true), ColumnWidth(115)]
        [ColumnFont(true)]
        [ColumnEditor(true)]
        [CellNumberEditFormat("N3", 99999999.0, 0.0)]
        [CellNumberDisplayFormat(NumberDisplayFormat.RangeOpen, "{0:N3}", RoundMode.None)]
        [ColumnColor(OSkinManager.ColorSetEnum.FontLightSteelBlue)]
        public Double ProtectEntrustPrice
        {
            get
            {
                return _protectEntrustPrice;
            }
            set
            {
                _protectEntrustPrice = value;
            }
        }

        /// <summary>
        /// 委托金额
        /// </summary>
        [DisplayName("委托金额")]
        [Browsable(true)]
        [ColumnWidth(100)]
        [CellNumberDisplayFormat(NumberDisplayFormat.RangeOpen, "{0:N2}", RoundMode.None)]
        [ColumnColor(OSkinManager.ColorSetEnum.BackYellow)]
        [ColumnFont(true)]
        [ColumnEditor(false)]
        public Double EntrustBalance
        {
            get
            {
                return _entrustBalance;
            }
            set
            {
                _entrustBalance = value;
            }
        }

        /// <summary>
        /// 可卖数量
        /// </summary>
        [DisplayName("可卖数量")]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.RangeOpen, "{0:N0}", RoundMode.None)]
        [ColumnColor(OSkinManager.ColorSetEnum.BackSlateGray)]
        [ColumnFont(true)]
        [ColumnWidth(100)]
        public Double SellAvailableAmount
        {
            get
            {
                // Zero doubles as "not loaded", so a true available amount of zero is queried
                // again on each read. A nonzero amount is kept for the row's lifetime and does not
                // follow later cache changes.
                if (localSellAvailableAmount == 0)
                {
                    // Market numbers 35 and 36 read HkStockInsSellEnable, keyed asset, fund, combi
                    // first. Every other market reads SpotStockInsSellEnable, keyed combi first.
                    // The literal arguments are passed as they stand.
                    if (this.MarketNo == 35 ||
                       this.MarketNo == 36)
                    {
                        IHkStockInsSellEnableCache hkInsSellEnable = GContext.Get<Cache.EquityCache.IClientCacheReader>()
                               .HkStockInsSellEnable.GetPK(localInsStockCache.AssetId, localInsStockCache.FundId, localInsStockCache.CombiId, this.MarketNo, this.ReportCode, '\0', 2, true);
                        localSellAvailableAmount = hkInsSellEnable.AvailableAmount;
                    }
                    else
                    {
                        ISpotStockInsSellEnableCache sellInsSellEnable = GContext.Get<Cache.EquityCache.IClientCacheReader>()
                                .SpotStockInsSellEnable.GetPK(localInsStockCache.CombiId, this.MarketNo, this.ReportCode, '1', 2, localInsStockCache.FundId, localInsStockCache.AssetId, '0', true);
                        localSellAvailableAmount = sellInsSellEnable.AvailableAmount;
                    }
                }
                return localSellAvailableAmount;
            }
        }

        /// <summary>
        /// 组合该证券当前持仓
        /// </summary>
        [DisplayName("当前持仓")]
        [Browsable(true)]
        [ColumnWidth(100)]
        [CellNumberDisplayFormat(NumberDisplayFormat.RangeOpen, "{0:N0}", RoundMode.None)]
        [ColumnColor(OSkinManager.ColorSetEnum.BackSlateGray)]
        [ColumnFont(true)]
        public Double CurrentPositionAmount
        {
            get
            {
                // Same zero-means-unloaded caching as SellAvailableAmount, so a position of zero
                // is searched for again on every read.
                if (localCurrentPositionAmount == 0)
                {
                    // Linear search for the first position whose fund, asset, combi, code and
                    // market all match this record. The CurrentAmount of the found item is read
                    // directly.
                    ISpotPositionCache insPosition = GContext.Get<Cache.EquityCache.IClientCacheReader>().SpotPosition.Find(delegate(ISpotPositionCache p)
                        {
                            return p.FundId == localInsStockCache.FundId
                                && p.AssetId == localInsStockCache.AssetId
                                && p.CombiId == localInsStockCache.CombiId
                                && p.ReportCode == this.ReportCode
                                && p.MarketNo == this.MarketNo;
                        });
                    localCurrentPositionAmount = insPosition.CurrentAmount;
                }
                return localCurrentPositionAmount;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [DisplayName("备注")]
        [Browsable(true)]
        [ColumnWidth(500)]
        [ColumnEditor(false)]
        public String Remark
        {
            get
            {
                return _remark;
            }
            set
            {
                _remark = value;
            }
        }
        /// <summary>
        /// 判断是否是科创板票无涨跌幅限制
        /// </summary>
        [DisplayName("是否是科创板")]
        [Browsable(false)]
        public Boolean IsKcb
        {
            get
            {
                // Evaluated on every read. SetCheckResult uses it for the market-price protection
                // check and calls CommFunc.isKcbStock directly in the quantity checks.
                return CommFunc.isKcbStock(this.ReportCode, this.MarketNo);
            }
        }
              /// <summary>
        /// 委托价格最小价差
        /// </summary>
        [DisplayName("最小价差")]
        [Browsable(false)]
        public Double MinPriceSpread
        {
            get
            {
                // This stock lookup sits outside the try block, so a failure here propagates
                // instead of producing the 0.01 default.
                int stockType = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(this.localInsStockCache.ReportCode, this.localInsStockCache.MarketNo).StockType;
                try
                {
                    // Intervals are queried by market, stock type and BriterexConst.CurrencyNo,
                    // with the two -1 arguments passed as they stand. Only the first returned
                    // interval is used.
                    IList<IPriceIntervalCache> list = GContext.Get<BRITEREX.Cache.IClientCacheReader>().PriceInterval.Get1(this.localInsStockCache.MarketNo, stockType, Common.BriterexConst.CurrencyNo, -1, -1);
                    if (list.Count > 0)
                    {
                        return list[0].PriceInterval;
                    }
                    else
                    {
                        // 0.01 is returned both when no interval matches and, through the catch
                        // below, when the interval query throws.
                        return 0.01;
                    }
                }
                catch { return 0.01; }
            }
        }

        /// <summary>
        /// 行情实体类
        /// </summary>
        [DisplayName("H5行情实体类")]
        [Browsable(false)]
        public IQuotationCache QuotationCache 
        {
            get
            {
                // The snapshot is requested once per row and kept. Later reads only call
                // RefreshAccessTime on it, so the many reads inside SetCheckResult all touch the
                // same object.
                if (this.localQuotation == null)
                {
                    this.localQuotation = GContext.Get<IQuotationService>().GetSnapShot(
                                  this.localInsStockCache.ReportCode,
                                  this.localInsStockCache.MarketNo,
                                  true,
                                  ProxyQuotationType.AllInfoExceptDynamic,
                                  true);
                }
                else
                {
                    this.localQuotation.RefreshAccessTime();
                }
                return this.localQuotation;
            }
        }

        /// <summary>
        /// 策略状态
        /// </summary>
        [DisplayName("策略状态")]
        [Browsable(false)]
        public ClientStrategyStatus StrategyStatus
        {
            get
            {
                // Rows built without a strategy, or holding one that reports IsNull, show 无.
                if (this.localStrategyChache == null || this.localStrategyChache.IsNull())
                {
                    return ClientStrategyStatus.无;
                }

                // Maps each SchemeStatus character listed below to its enum member. Any character
                // not listed falls through to 无 after the switch.
                switch (this.localStrategyChache.SchemeStatus)
                {
                    case '1':
                        return ClientStrategyStatus.申报中;
                    case '7':
                        return ClientStrategyStatus.启动中;
                    case '2':
                        return ClientStrategyStatus.运行;
                    case '4':
                        return ClientStrategyStatus.暂停中;
                    case '5':
                        return ClientStrategyStatus.暂停;
                    case '9':
                        return ClientStrategyStatus.撤销中;
                    case 'a':
                        return ClientStrategyStatus.已撤;
                    case 'c':
                        return ClientStrategyStatus.失败;
                    case 'd':
                        return ClientStrategyStatus.已过期;
                    case 'b':
                        return ClientStrategyStatus.完成;
                    case 'E':
                        return ClientStrategyStatus.未生效;
                }
                return ClientStrategyStatus.无;
            }
        }

        /// <summary>
        /// 证券下单序号
        /// </summary>
        [DisplayName("证券下单序号")]
        [Browsable(false)]
        public int OrderIndex
        {
            get
            {
                return this._orderIndex;
            }
            set
            {
                this._orderIndex = value;
            }
        }

        /// <summary>
        /// 检查结果
        /// 错误委托数量小于200股
        /// 错误价格
        /// </summary>
        public void SetCheckResult()
        {
            // 默认为可下单
            Enabled = true;

            #region 清空备注与状态
            // Clearing status and remark at the start means repeated calls rebuild them from
            // scratch rather than accumulating messages from earlier runs. Every check below only
            // appends to Remark.
            this.OrderStatus = String.Empty;
            this.Remark = String.Empty;

            #endregion

            // 证件相关
            #region 代码，名称，交易类别相关
            if ((this.EntrustDirect != 3 &&
                this.EntrustDirect != 4 &&
                this.EntrustDirect != 30 &&
                this.EntrustDirect != 31) &&
                this.MarketNo != 35 &&
                this.MarketNo != 36 &&
                this.QuotationCache != null &&
                !this.QuotationCache.IsNull())
            {
                // These quotation checks run only when the direction is not 3, 4, 30 or 31, the
                // market is not 35 or 36, and a non-null quotation exists. A last price equal to
                // the down-limit or up-limit price, compared by CommFunc.DoubleEqual with argument
                // 3, marks the row Char.Error.
                if (CommFunc.DoubleEqual(this.QuotationCache.LastPrice, this.QuotationCache.DownlimitedPrice, 3))
                {
                    // Every message append in this method follows one pattern. While OrderStatus
                    // is not Char.Error the text is added with no separator; once it is Char.Error
                    // a leading full-width comma is added. The first error therefore stands alone
                    // and later ones are comma-joined. A message following a Char.Partial mark
                    // gets no comma.
                    this.Remark += (this.OrderStatus != Char.Error ? "禁止交易" : "，禁止交易");
                    this.OrderStatus = Char.Error;
                }
                else if (CommFunc.DoubleEqual(this.QuotationCache.LastPrice, this.QuotationCache.UplimitedPrice, 3))
                {
                    this.Remark += (this.OrderStatus != Char.Error ? "禁止交易" : "，禁止交易");
                    this.OrderStatus = Char.Error;

                }
            }
            // The block type and the static stock record feed the risk-warning and block-type
            // checks below. The stock record is used without a null check.
            String blockType = CommFunc.getBlockType(this.ReportCode, this.MarketNo);
            BRITEREX.Cache.IStockCache stock = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(this.ReportCode, this.MarketNo);
            //科创板风险警示
            RiskWarnMsg riskWarn = CommonRiskWarnMsg.GetTradeRiskWarnPriceType(stock.StockStatus, stock.MarketNo, stock.StockType, stock.BoardType, this.EntrustDirect);
            // A risk-warning trade price type combined with a market-price order marks the row
            // Char.Partial, disables it and returns at once. None of the later checks, including
            // quantity and position, run for such a row.
            if (riskWarn.Success && this.EntrustPrice == Char.Market)
            {
                this.Remark += (this.OrderStatus != Char.Error ? riskWarn.singleExecMsg: "，" + riskWarn.singleExecMsg);
                this.OrderStatus = Char.Partial;
                this.Enabled = false;
                return;
            }
            //科创板风险警示
            RiskWarnMsg riskWarn2 = CommonRiskWarnMsg.GetRiskWarnMsg(stock.StockStatus,stock.MarketNo,stock.StockType,stock.BoardType,this.EntrustDirect);
            
            // Unlike the previous risk check, this one marks Char.Error and keeps going, so its
            // message can be followed by price, quantity and position messages.
            if (riskWarn2.Success)
            {
                this.Remark += (this.OrderStatus != Char.Error ? riskWarn2.Message : "，" + riskWarn2.Message);
                this.OrderStatus = Char.Error;
            }
            // The same block-type, stock-type 1 or 27 and status '4' or '5' condition appears
            // again in the rules section. Rows meeting it skip the price-limit checks here, but
            // market-price orders are still caught there.
            if (blockType == Char.KCBBlock && (this.StockType == 1 || this.StockType == 27) && (stock.StockStatus == '4' || stock.StockStatus == '5'))
            {
                // 科创板风险警示证券不做涨跌停价检查
            }
            else if ((this.EntrustDirect != 3 &&
                this.EntrustDirect != 4 &&
                this.EntrustDirect != 30 &&
                this.EntrustDirect != 31) &&
                this.MarketNo != 35 &&
                this.MarketNo != 36 &&
                this.QuotationCache != null &&
                !this.QuotationCache.IsNull())
            {
                // A limit price above a nonzero up-limit fails: up-limit 11.0 with limit 11.5
                // appends 超出涨停价[11]. The lower test is skipped for a zero limit price, so the
                // default 0 never fails it.
                if (this.LimitPrice > this.QuotationCache.UplimitedPrice && !BRITEREX.Common.NumberHelper.DoubleEqualZero(this.QuotationCache.UplimitedPrice))
                {
                    this.Remark += (this.OrderStatus != Char.Error ? "超出涨停价[" + this.QuotationCache.UplimitedPrice + "]" : "，超出涨停价[" + this.QuotationCache.UplimitedPrice + "]");
                    this.OrderStatus = Char.Error;
                }
                else if (this.LimitPrice < this.QuotationCache.DownlimitedPrice && !BRITEREX.Common.NumberHelper.DoubleEqualZero(this.LimitPrice))
                {
                    this.Remark += (this.OrderStatus != Char.Error ? "低于跌停价[" + this.QuotationCache.DownlimitedPrice + "]" : "，低于跌停价[" + this.QuotationCache.DownlimitedPrice + "]");
                    this.OrderStatus = Char.Error;
                }

                // The reference price is tested against the same two bounds, independently of the
                // limit price, so both can append messages in one run. Its lower test carries no
                // zero exemption, so any value below DownlimitedPrice is flagged.
                if (this.EntrustPriceReference > this.QuotationCache.UplimitedPrice && !BRITEREX.Common.NumberHelper.DoubleEqualZero(this.QuotationCache.UplimitedPrice))
                {
                    this.Remark += (this.OrderStatus != Char.Error ? "超出涨停价[" + this.QuotationCache.UplimitedPrice + "]" : "，超出涨停价[" + this.QuotationCache.UplimitedPrice + "]");
                    this.OrderStatus = Char.Error;
                }
                else if (this.EntrustPriceReference < this.QuotationCache.DownlimitedPrice)
                {
                    this.Remark += (this.OrderStatus != Char.Error ? "低于跌停价[" + this.QuotationCache.DownlimitedPrice + "]" : "，低于跌停价[" + this.QuotationCache.DownlimitedPrice + "]");
                    this.OrderStatus = Char.Error;
                }
            }

            // For a market-price order on a stock that IsKcb accepts, the protection price is
            // bounded by the up-limit only for direction 1 and by the down-limit only for
            // direction 2. This block reads QuotationCache without the null and direction guards
            // used above.
            if (IsKcb && this.EntrustPrice == Char.Market)
            {
                if (this.ProtectEntrustPrice > this.QuotationCache.UplimitedPrice 
                    && !BRITEREX.Common.NumberHelper.DoubleEqualZero(this.QuotationCache.UplimitedPrice)
                    && this.EntrustDirect == 1)
                {
                    this.Remark += (this.OrderStatus != Char.Error ? "超出涨停价[" + this.QuotationCache.UplimitedPrice + "]" : "，超出涨停价[" + this.QuotationCache.UplimitedPrice + "]");
                    this.OrderStatus = Char.Error;
                }

                if (this.ProtectEntrustPrice < this.QuotationCache.DownlimitedPrice
                    && this.EntrustDirect == 2)
                {
                    this.Remark += (this.OrderStatus != Char.Error ? "低于跌停价[" + this.QuotationCache.DownlimitedPrice + "]" : "，低于跌停价[" + this.QuotationCache.DownlimitedPrice + "]");
                    this.OrderStatus = Char.Error;
                }
            }

            #endregion

            #region 数量与额度相关
            // Direction 2 below 200 fails only when at least 200 are available to sell. A sell of
            // 150 with 1000 available fails, while a sell of 150 with 150 available passes.
            // Direction 1 below 200 on such a stock always fails.
            if (this.EntrustAmount < 200)
            {
                //科创板不能卖出小于200股
                if (this.EntrustDirect == 2)
                {
                    if (CommFunc.isKcbStock(this.ReportCode, this.MarketNo) && this.SellAvailableAmount >= 200)
                    {
                        this.Remark += (this.OrderStatus != Char.Error ? "科创板股票卖出不能小于200" : "，科创板股票卖出不能小于200");
                        this.OrderStatus = Char.Error;
                    }
                }
                else if (this.EntrustDirect == 1 && CommFunc.isKcbStock(this.ReportCode, this.MarketNo))
                {
                    this.Remark += (this.OrderStatus != Char.Error ? "科创板委托最小申报数量为200股" : "，科创板委托最小申报数量为200股");
                    this.OrderStatus = Char.Error;

                }
            }

            // Applies only to direction 1 on stocks that CommFunc.isCYBStock accepts. An order of
            // 50 fails and one of 100 passes; this runs independently of the 200-share rule above.
            if (this.EntrustAmount < 100 && this.EntrustDirect != 2 && this.EntrustDirect == 1 && CommFunc.isCYBStock(this.ReportCode, this.MarketNo))
            {
                this.Remark += (this.OrderStatus != Char.Error ? "创业板委托最小数量为100股" : "，创业板委托最小数量为100股");
                this.OrderStatus = Char.Error;
            }
            #endregion

            #region 委托规则相关
            // Rows meeting the condition that skipped the price-limit checks are handled here. A
            // market-price order is marked Char.Partial and disabled, but the run continues, so
            // later checks may still append messages.
            if (blockType == Char.KCBBlock && (this.StockType == 1 || this.StockType == 27)
            && (stock.StockStatus == '4' || stock.StockStatus == '5'))
            {
                if (this.EntrustPrice == Char.Market)
                {
                    // The _Check format variant takes Environment.NewLine as its first argument
                    // and is used when an error is already recorded. StockType 1 selects
                    // Strings.gp; any other type selects Strings.jjetf.
                    this.Remark += (this.OrderStatus != Char.Error ? String.Format(Strings.KCBZSDWTCheck, (this.StockType == 1 ? Strings.gp : Strings.jjetf)) : String.Format(Strings.KCBZSDWTCheck_Check, Environment.NewLine, (this.StockType == 1 ? Strings.gp : Strings.jjetf)));
                    this.OrderStatus = Char.Partial;
                    this.Enabled = false;
                }
            }

            // A market-price order on a code rejected by CommFunc.StockInfoCheck_SH is marked
            // Char.Partial and disabled without returning. A later check may still set Char.Error
            // while Enabled stays false.
            if (!CommFunc.StockInfoCheck_SH(this.ReportCode, this.MarketNo) && this.EntrustPrice == Char.Market)
            {
                this.Remark += (this.OrderStatus != Char.Error ? String.Format(Strings.SHDZJCheck, (this.StockType == 1 ? Strings.gp : Strings.jjetf)) : String.Format(Strings.SHDZJCheck_Check, Environment.NewLine, (this.StockType == 1 ? Strings.gp : Strings.jjetf)));
                this.OrderStatus = Char.Partial;
                this.Enabled = false;
            }
            // Stock status '2' appends 强制退市，禁止交易 and marks Char.Error. Enabled is left as it was.
            if (stock.StockStatus == '2')
            {
                this.Remark += (this.OrderStatus != Char.Error ? "强制退市，禁止交易" : "，强制退市，禁止交易");
                this.OrderStatus = Char.Error;
            }
            // The second early return. The row becomes Char.Partial and disabled, overwriting any
            // Char.Error set above, and the position check below is skipped.
            if (CommFunc.IsDoubleTransferSingle(this.MarketNo, this.ReportCode, this.EntrustDirect))
            {
                //双向收单禁止交易
                this.Remark += (this.OrderStatus != Char.Error ? String.Format(Strings.SXSDJYCheck, this.ReportCode, this.StockName) : String.Format(Strings.SXSDJYCheck_Check, Environment.NewLine, this.ReportCode, this.StockName));
                this.OrderStatus = Char.Partial;
                this.Enabled = false;
                return;
            }
            #endregion

            #region 持仓相关
            // Only direction 2 is compared with SellAvailableAmount, which may trigger the lazy
            // sell-enable lookup at this point. Ordering 800 against 500 available fails.
            if (this.EntrustDirect == 2)
            {
                if (this.SellAvailableAmount < this.EntrustAmount)
                {
                    this.Remark += (this.OrderStatus != Char.Error ? "委托数量大于可卖数量" : "，委托数量大于可卖数量");
                    this.OrderStatus = Char.Error;
                }

            }
            #endregion

         
        }

        #region 静态方法
        
        
        /// <summary>
        /// 将证券转换为界面显示实体
        /// </summary>
        /// <param name="stockCache">证券缓存</param>
        /// <returns></returns>
        public static List<StratageOrderViewEntity> ConverToViewData(List<IEquityInsStockCache> stockCache)
        {
            // Resolved once for the whole list and reused for every strategy lookup in the loop.
            BRITEREX.Cache.EquityCache.IClientCacheReader cacheReader = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>();
            List<StratageOrderViewEntity> viewDataList = new List<StratageOrderViewEntity>();
            foreach (IEquityInsStockCache insStock in stockCache)
            {
                // A record whose remaining amount, computed as in EntrustAmount, is zero per
                // NumberHelper.DoubleEqualZero produces no row. A negative remainder is nonzero
                // and still produces one.
                if (!NumberHelper.DoubleEqualZero(insStock.InsAmount - insStock.EntrustAmount - insStock.TotalEntrustAmount))
                {
                    StratageOrderViewEntity viewData = null;

                    // Strategies are looked up by instruction, instruction-stock, combi, code and
                    // market. When several match, only the first is attached to the row.
                    IList<ISpotStrategyCache> strategyCacheList = cacheReader.SpotStrategy.Get3(insStock.InsId, insStock.InsStockId, insStock.CombiId, insStock.ReportCode, insStock.MarketNo);
                    if (strategyCacheList == null || strategyCacheList.Count == 0)
                    {
                        //如果策略存在，则一定需要查询到对应的策略实体，否则会报错
                        viewData = new StratageOrderViewEntity(insStock);
                    }
                    else
                    {
                        // The two-argument constructor also runs SetCheckResult, so these rows
                        // arrive already checked, while rows built in the other branch carry no
                        // status yet.
                        viewData = new StratageOrderViewEntity(insStock, strategyCacheList[0]);
                    }

                    viewDataList.Add(viewData);
                }
            }
            // Rows keep the input order. An empty input, or one where every record is exhausted,
            // yields an empty list rather than null.
            return viewDataList;
        }
        #endregion
    }
}
