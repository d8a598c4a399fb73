/*
 * Wraps an equity instruction-stock cache record as one row of a batch order grid. IDs, amounts
 * and limit price are read straight from that record on every access. Fund, asset, combination,
 * stock, market and direction names are looked up once through the global client cache reader and
 * then kept. The row also holds its own entrust amount and prices, which are not written back to
 * the record. An optional spot strategy record supplies strategy status and identifiers, with
 * defaults when none is attached. The two static converters build rows from a list of records,
 * pairing each with the first strategy found for it.
 */
using System;
using System.Collections.Generic;
using System.Text;

using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using BRITEREX.Cache.EquityCache;
using BRITEREX.ThemeWF;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.QuotationService;
using System.ComponentModel;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class PackageBatchOrderViewEntity
    {
        /// <summary>
        /// Source record for every pass-through property; set once by the constructor and never
        /// replaced, so row values follow later changes to that record.
        /// </summary>
        private IEquityInsStockCache localInsStockCache;
        /// <summary>
        /// Optional strategy record; it stays null when the single-argument constructor is used,
        /// and every strategy property checks for that.
        /// </summary>
        private ISpotStrategyCache localStrategyChache;
        private BRITEREX.Cache.IClientCacheReader localCacheReader;
        private BRITEREX.Cache.EquityCache.IClientCacheReader localCacheReaderEQ;
        /// <summary>
        /// Quotation snapshot, fetched on the first read of QuotationCache and reused after that.
        /// </summary>
        private IQuotationCache localQuotation;
        public PackageBatchOrderViewEntity(IEquityInsStockCache insStockCache)
        {
            // The name caches start as empty strings because each name getter treats empty as "not
            // loaded yet". A name that resolves to an empty string is therefore looked up again on
            // every read.
            localFundName = string.Empty;localAssetName = string.Empty;localCombiName = string.Empty;localStockName = string.Empty;localMarketName = string.Empty;localEntrustDirectionName = string.Empty;
            // Both cache readers are taken from the global context at construction, so a row must
            // be created only after GContext can supply them.
            localCacheReader = GContext.Get<BRITEREX.Cache.IClientCacheReader>();
            localCacheReaderEQ = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>();
            localInsStockCache = insStockCache;
        }
        public PackageBatchOrderViewEntity(IEquityInsStockCache insStockCache,ISpotStrategyCache strategyCache)
            :this(insStockCache)
        {
            // The chained constructor runs first, so the name caches and readers are already set
            // when the strategy is attached.
            localStrategyChache = strategyCache;
        }
        [Browsable(false)]
        public IEquityInsStockCache StockCache
        {
            get 
            { 
                return localInsStockCache; 
            }
        }
        [DisplayName("指令号")]
        [Browsable(false)]
        public int InsId
        {
            get 
            {
                return localInsStockCache.InsId;
            }
        }
        [Browsable(false)]
        [DisplayName("产品序号")]
        public int FundId
        {
            get
            {
                return localInsStockCache.FundId;
            }
        }
        private string localFundName;
        [DisplayName("产品名称")]
        [Browsable(true)]
        [ColumnWidthAttribute(120, -1, -1, true)]
        public string FundName
        {
            get 
            {
                if (string.IsNullOrEmpty(localFundName))
                {
                    // Lazy lookup by primary key. The result's FundName is read directly, so the
                    // lookup must find a fund for this FundId.
                    localFundName = localCacheReader.Fund.GetPK(localInsStockCache.FundId, false).FundName;
                }
                return localFundName;
            }
        }
        [DisplayName("单元序号")]
        [Browsable(false)]
        public int AssetId
        {
            get
            {
                return localInsStockCache.AssetId;
            }
        }
        private string localAssetName;
        [DisplayName("单元名称")]
        [ColumnShowSupportComboFloor(false)]
        [Browsable(true)]
        [ColumnWidthAttribute(120, -1, -1, true)]
        public string AssetName
        {
            get 
            {
                if (string.IsNullOrEmpty(localAssetName))
                {
                    // Same lazy pattern as FundName, keyed by the record's AssetId.
                    localAssetName = localCacheReader.Asset.GetPK(localInsStockCache.AssetId, false).AssetName;
                }
                return localAssetName;
            }
        }
        [DisplayName("组合序号")]
        [Browsable(false)]
        public int CombiId
        {
            get
            {
                return localInsStockCache.CombiId;
            }
        }
        private string localCombiName;
        [ColumnShowSupportComboFloor(true)]
        [ColumnWidthAttribute(120, -1, -1, true)]
        [DisplayName("组合名称")]
        [Browsable(true)]
        public string CombiName
        {
            get 
            {
                if (string.IsNullOrEmpty(localCombiName))
                {
                    // Same lazy pattern, keyed by CombiId.
                    localCombiName = localCacheReader.Combi.GetPK(localInsStockCache.CombiId, false).CombiName;
                }
                return localCombiName;
            }
        }
        [DisplayName("证券代码")]
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.InputControl_LabelColor1)]
        [ColumnEditorAttribute(false)]
        [Browsable(true)]
        [ColumnFontAttribute(true)]
        public string ReportCode
        {
            get 
            {
                return localInsStockCache.ReportCode;
            }
        }
        private string localStockName;

        [DisplayName("证券名称")]
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.InputControl_NumberEditColor1)]
        [Browsable(true)]
        public string StockName
        {
            get 
            {
                if (string.IsNullOrEmpty(localStockName))
                {
                    // Stocks are keyed by the pair of report code and market number. The same code
                    // on two markets gives two different names.
                    localStockName = localCacheReader.Stock.GetPK(localInsStockCache.ReportCode,localInsStockCache.MarketNo, false).StockName;
                }
                return localStockName;
            }
        }

        [DisplayName("指令证券序号")]
        [Browsable(false)]
        public int InsStockId
        {
            get
            {
                return localInsStockCache.InsStockId;
            }
        }
        [Browsable(false)]
        [DisplayName("市场编号")]
        public int MarketNo
        {
            get 
            {
                return localInsStockCache.MarketNo;
            }
        }
        private string localMarketName;
        [Browsable(true)]
        [DisplayName("交易市场")]
        public string MarketName
        {
            get 
            {
                if (string.IsNullOrEmpty(localMarketName))
                {
                    // Same lazy pattern, keyed by MarketNo.
                    localMarketName = localCacheReader.Market.GetPK(localInsStockCache.MarketNo, false).MarketName;
                }
                return localMarketName;
            }
        }

        [Browsable(false)]
        [DisplayName("委托方向ID")]
        public int EntrustDirection
        {
            get
            {
                return localInsStockCache.EntrustDirection;
            }
        }
        private string localEntrustDirectionName;
        [DisplayName("委托方向")]
        [Browsable(true)]
        [EntrustDirectionCellColor("EntrustDirection")]
        public string EntrustDirectionName
        {
            get
            {
                if (string.IsNullOrEmpty(localEntrustDirectionName))
                {
                    // Same lazy pattern, keyed by the record's entrust direction value.
                    localEntrustDirectionName = localCacheReader.EntrustDirectionDefine.GetPK(localInsStockCache.EntrustDirection, false).EntrustDirectionName;
                }
                return localEntrustDirectionName;
            }
        }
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
        /// Quantity for the current order, held only on this row. Nothing in this class fills it
        /// from the record, so it stays 0 until set.
        /// </summary>
        private double entrustAmount;
        [ColumnWidthAttribute(85, -1, -1, true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}")]
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.ControlContainerColorSet_RedBoldText)]
        [ColumnFontAttribute(true)]
        [DisplayName("本次委托数量")]
        [Browsable(true)]
        public double EntrustAmount
        {
            get 
            {
                return entrustAmount;
            }
            set 
            {
                // Stored as given, with no check against UnEntrustAmount or TargetAmount.
                entrustAmount = value;
            }
        }
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.ControlContainerColorSet_RedBoldText)]

        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}")]
        [DisplayName("未委托数量")]
        [Browsable(true)]
        [ColumnFontAttribute(true)]
        public double UnEntrustAmount
        {
            get
            {
                // Remaining quantity is the instruction amount minus both entrust amounts,
                // recomputed from the record on each read. For example, 10000 − 3000 − 2000 gives
                // 5000. ConverToViewData applies this same formula to decide which records become
                // rows.
                return localInsStockCache.InsAmount - localInsStockCache.EntrustAmount - localInsStockCache.TotalEntrustAmount;
            }
        }
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.ControlContainerColorSet_RedBoldText)]
        [ColumnFontAttribute(true)]
        [ColumnEditorAttribute(false)]
        [Browsable(true)]
        [DisplayName("目标数量")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}")]
        public double TargetAmount
        {
            get 
            {
                // The target is the full instruction amount, regardless of what has already been
                // entrusted or dealt.
                return localInsStockCache.InsAmount;
            }
        }
        [ColumnEditorAttribute(false)]
        [Browsable(false)]
        [DisplayName("成交数量")]
        [ColumnFontAttribute(true)]
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.ControlContainerColorSet_RedBoldText)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}")]
        public double DealAmount
        {
            get 
            {
                // Adds both deal counters from the record. For example, 1500 + 500 shows as 2000.
                return localInsStockCache.DealAmount + localInsStockCache.TotalDealAmount;
            }
        }

        private double entrustPrice;
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N3}")]
        [ColumnEditorAttribute(true)]
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.InputControl_NumberEditColor2)]
        [DisplayName("委托价格")]
        [CellNumberEditFormat("N3",10000000,0.0)]
        public double EntrustPrice
        {
            get
            {
                return entrustPrice;
            }
            set
            {
                // Stored as given; any limits come from the edit-format attribute, not from this
                // setter.
                entrustPrice = value;
            }
        }
        private double protectEntrustPrice;
        [CellNumberEditFormat("N3", 10000000, 0.0)]
        [ColumnEditorAttribute(true)]
        [Browsable(false)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N3}")]
        [DisplayName("限价保护")]
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.InputControl_NumberEditColor2)]
        public double ProtectEntrustPrice
        {
            get
            {
                return protectEntrustPrice;
            }
            set
            {
                // Kept separate from EntrustPrice and never derived from it or from InsPrice here.
                protectEntrustPrice = value;
            }
        }
        [Browsable(false)]
        [DisplayName("最小价差")]
        public double MinPriceSpread
        {
            get 
            {
                // The stock type comes from the stock cache on every read, not from the record's
                // StockType property. This call sits outside the try block, so a failure in this
                // lookup is not caught here.
                int stockType = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(localInsStockCache.ReportCode, localInsStockCache.MarketNo, false).StockType;
                try
                {
                    // Price-interval rows are filtered by market, the looked-up stock type and a
                    // string-table entry. Only the first matching row is used.
                    List<BRITEREX.Cache.IPriceIntervalCache> count = GContext.Get<BRITEREX.Cache.IClientCacheReader>().PriceInterval.Get1(localInsStockCache.MarketNo, stockType, StringTable.GetString(8372), -1, -1);
                    if (count.Count > 0)
                    {
                        return count[0].PriceInterval;
                    }
                    // A default tick of 0.01 is used when no interval row matches.
                    return 0.01;
                }
                catch (Exception ex)
                {
                    // Any exception from the interval lookup also falls back to 0.01, so callers
                    // always get a positive spread from this path.
                    return 0.01;
                }
            }
        }
        [DisplayName("极限价格")]
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.InputControl_NumberEditColor3)]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N3}")]

        public double InsPrice
        {
            get
            {
                // Read directly from the record on each access; not cached on the row.
                return localInsStockCache.InsPrice;
            }
        }
        [Browsable(false)]
        [DisplayName("H5行情实体类")]
        public IQuotationCache QuotationCache
        {
            get
            {
                if (localQuotation == null)
                {
                    // The first read fetches a snapshot for this stock's code and market from the
                    // quotation service in the global context.
                    localQuotation = GContext.Get<BRITEREX.QuotationService.IQuotationService>().GetSnapShot(localInsStockCache.ReportCode, localInsStockCache.MarketNo, true, ProxyQuotationType.web, true);
                }
                else
                {
                    // Later reads return the same snapshot object and only call RefreshAccessTime
                    // on it.
                    localQuotation.RefreshAccessTime();
                }
                return localQuotation;
            }
        }
        [Browsable(false)]
        [DisplayName("策略状态")]
        public char StrategyStatusCode
        {
            get 
            {
                if (localStrategyChache == null)
                {
                    // '-' stands for "no strategy attached". Only null is checked here, unlike
                    // StrategyStatus, which also checks IsNull().
                    return '-';
                }
                else
                {
                    return localStrategyChache.SchemeStatus;
                }
            }
        }
        [DisplayName("策略状态")]
        [Browsable(false)]
        public ClientStrategyStatus StrategyStatus
        {
            get
            {
                // A strategy record that reports IsNull() is treated the same as no strategy, so
                // both cases show the none status.
                if (localStrategyChache == null || localStrategyChache.IsNull())
                {
                    return ClientStrategyStatus.无;
                }
                else
                {
                    // Maps the one-character scheme status code to the enum. Codes are
                    // case-sensitive: 'E' is matched, but 'e' would fall to the default.
                    switch (localStrategyChache.SchemeStatus)
                    {
                        case '1': //申报中	1
                            return ClientStrategyStatus.申报中;
                        case '7':  //启动中	7
                            return ClientStrategyStatus.启动中;
                        case '2': //	运行	2
                            return ClientStrategyStatus.运行;
                        case '4': //	暂停中	4
                            return ClientStrategyStatus.暂停中;
                        case '5': //		暂停	5
                            return ClientStrategyStatus.暂停;
                        case '9': //		撤销中	9
                            return ClientStrategyStatus.撤销中;
                        case 'a': //	已撤	a
                            return ClientStrategyStatus.已撤;
                        case 'c': //		失败	c
                            return ClientStrategyStatus.失败;
                        case 'd': //		已过期	d
                            return ClientStrategyStatus.已过期;
                        case 'b': //		完成	b
                            return ClientStrategyStatus.完成;
                        case 'E': //		未生效	E
                            return ClientStrategyStatus.未生效;
                        // Any code not listed, including '-', maps to the none value rather than
                        // throwing.
                        default:
                            return ClientStrategyStatus.无;
                    }
                }
            }
        }
        [DisplayName("策略序号")]
        [Browsable(false)]
        public int StrategyId
        {
            get 
            {
                if (localStrategyChache == null)
                {
                    // 0 is returned when no strategy is attached.
                    return 0;
                }
                else
                {
                    return localStrategyChache.StrategySerialNo;
                }
            }
            
        }
        [DisplayName("策略方案编号")]
        [Browsable(false)]
        public string SchemeCode
        {
            get 
            {
                if (localStrategyChache == null)
                {
                    // An empty string is returned when no strategy is attached; callers cannot
                    // tell this apart from a strategy whose scheme code is empty.
                    return string.Empty;
                }
                else
                {
                    return localStrategyChache.SchemeCode;
                }
            }
        }
        [DisplayName("方案明细序号")]
        [Browsable(false)]
        public int SchemeInsSerialNo
        {
            get 
            {
                if (localStrategyChache == null)
                {
                    // 0 is returned when no strategy is attached, matching StrategyId.
                    return 0;
                }
                else
                {
                    return localStrategyChache.SchemeInsSerialNo;
                }
            }
        }

        /// <summary>
        /// 将证券指令实体转换成视图界面所需的数据
        /// </summary>
        public static List<PackageBatchOrderViewEntity> ConverToViewData(List<IEquityInsStockCache> stockCache)
        {
            // Strategy lookups go through the equity cache reader. The result list keeps the input
            // order, minus the skipped records. stockCache must not be null, because the foreach
            // would throw.
            BRITEREX.Cache.EquityCache.IClientCacheReader localCacheReader = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>();
            List<PackageBatchOrderViewEntity> result = new List<PackageBatchOrderViewEntity>();
            foreach (var cache in stockCache)
            {
                // Records with nothing left to entrust are skipped. DoubleEqualZero is used
                // instead of == 0, so tiny rounding leftovers from the subtraction also count as
                // zero. The formula is the same as UnEntrustAmount.
                if (!NumberHelper.DoubleEqualZero(cache.InsAmount - cache.EntrustAmount - cache.TotalEntrustAmount))
                {
                    PackageBatchOrderViewEntity entity = null;
                    // Strategies are matched on instruction, instruction-stock, combination, code
                    // and market together.
                    var strategyList = localCacheReader.SpotStrategy.Get3(cache.InsId, cache.InsStockId, cache.CombiId, cache.ReportCode, cache.MarketNo);
                    // A null or empty lookup result builds a row without a strategy, so its
                    // strategy properties return their defaults.
                    if (strategyList == null || strategyList.Count == 0)
                    {
                        entity = new PackageBatchOrderViewEntity(cache);
                    }
                    else
                    {
                        // When several strategies match, only the first is attached and the rest
                        // are ignored.
                        entity = new PackageBatchOrderViewEntity(cache, strategyList[0]);
                    }

                    result.Add(entity);
                }
            }
            return result;
        }
        /// <summary>
        /// 将证券指令实体转换成视图界面所需的数据
        /// </summary>
        public static List<PackageBatchOrderViewEntity> AlgoConverToViewData(List<IEquityInsStockCache> stockCache)
        {
            // Same construction as ConverToViewData, but with no filter on the remaining amount.
            BRITEREX.Cache.EquityCache.IClientCacheReader localCacheReader = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>();

            List<PackageBatchOrderViewEntity> result = new List<PackageBatchOrderViewEntity>();
            // Every input record yields exactly one row, in input order, including records already
            // fully entrusted.
            foreach (var cache in stockCache)
            {
                PackageBatchOrderViewEntity entity = null;
                // Uses the same five-key strategy lookup as ConverToViewData.
                var strategyList = localCacheReader.SpotStrategy.Get3(cache.InsId, cache.InsStockId, cache.CombiId, cache.ReportCode, cache.MarketNo);
                if (strategyList == null || strategyList.Count == 0)
                {
                    entity = new PackageBatchOrderViewEntity(cache);
                }
                else
                {
                    // As in ConverToViewData, only the first matching strategy is attached.
                    entity = new PackageBatchOrderViewEntity(cache, strategyList[0]);
                }

                result.Add(entity);
            }
            return result;
        }
    }
}
