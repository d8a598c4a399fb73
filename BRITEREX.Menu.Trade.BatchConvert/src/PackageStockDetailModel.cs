/*
 * Presents one instruction-security cache record as a grid row, exposing its quantities, prices
 * and strategy state as read-only properties. The record comes from the base view model's
 * CacheItem, and every other value is either read straight from it or looked up in client caches
 * fetched through GContext. Looked-up values are then held in private fields. Name lookups and the
 * matching strategy are loaded on first read, and a lookup that yields an empty name or no
 * strategy is repeated on the next read. Derived figures such as progress, unentrusted quantity,
 * average price and strategy status are recomputed from the underlying amounts on every read.
 */
using System.Collections.Generic;
using System.ComponentModel;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.Cache.DataFile;
using BRITEREX.EquityCommon;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.Service.EQ;
using DevExpress.Data;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 交易综合查询 买方面板右侧 grid 实体类
    /// </summary>
    public class PackageStockDetailModel : CacheViewModel<IEquityInsStockCache>
    {
        /// <summary>
        /// Lookup results filled lazily by the getters below. An instruction or strategy field that
        /// is null or reports IsNull, and a name field that is null or empty, counts as not yet
        /// loaded and triggers a fresh lookup on the next read.
        /// </summary>
        private IEquityInsCache localInsCache;
        private ISpotStrategyCache localStrategyCache;
        private string localFundName;
        private string localAssetName;
        private string localCombiName;
        private string localMarketName;
        private string localStockName;
        private string localEntrustDirection;
        private string localStrategyRemark;

        /// <summary>
        /// 指令证券缓存对象
        /// </summary>
        [Browsable(false)]
        [DisplayName("指令证券缓存对象")]
        public IEquityInsStockCache StockCache
        {
            // Every other property reads through this record, but the cached names and strategy
            // are never cleared in this class, so they keep the first non-empty value found.
            get { return CacheItem; }
        }

        /// <summary>
        /// 指令缓存对象
        /// </summary>
        [DisplayName("指令缓存对象")]
        [Browsable(false)]
        public IEquityInsCache InsCache
        {
            get
            {
                // Refetches by the record's InsId whenever nothing is cached or the cached entry
                // reports IsNull, so a missing instruction is looked up again on each read.
                if ((localInsCache == null) || (localInsCache.IsNull())) 
                {
                    localInsCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().EquityIns.GetPK(StockCache.InsId);
                }
                return localInsCache;
            }
        }

        /// <summary>
        /// 策略缓存对象
        /// </summary>
        [DisplayName("策略缓存对象")]
        [Browsable(false)]
        public ISpotStrategyCache StrategyCache
        {
            get
            {
                // 无策略时，每次都会向下继续查询
                if ((localStrategyCache == null) || (localStrategyCache.IsNull()))
                {
                    // Queries strategies matching instruction, instruction-security, combination,
                    // report code and market together, and keeps only the first match; a null or
                    // empty list leaves the field null.
                    List<ISpotStrategyCache> stockSchemes = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotStrategy.Get3(
                        StockCache.InsId, StockCache.InsStockId, StockCache.CombiId, StockCache.ReportCode,
                        StockCache.MarketNo);

                    localStrategyCache = (stockSchemes == null || stockSchemes.Count == 0) ? null : stockSchemes[0];
                }
                return localStrategyCache;
            }
        }

        /// <summary>
        /// 产品名称
        /// </summary>
        [Browsable(true)]
        [DisplayName("产品名称")]
        public string FundName
        {
            get
            {
                if (string.IsNullOrEmpty(localFundName))
                {
                    // Loaded by FundId; if the name comes back empty, the lookup runs again on the
                    // next read. The asset, combination, stock, market and direction names below
                    // follow the same pattern.
                    localFundName = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Fund.GetPK(StockCache.FundId).FundName;
                }
                return localFundName;
            }
        }

        /// <summary>
        /// 单元名称
        /// </summary>
        [DisplayName("单元名称")]
        [ColumnShowSupportComboFloor(false)]
        [Browsable(true)]
        public string AssetName
        {
            get
            {
                if (string.IsNullOrEmpty(localAssetName))
                {
                    localAssetName = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Asset.GetPK(StockCache.AssetId).AssetName;
                }
                return localAssetName;
            }
        }

        /// <summary>
        /// 组合名称
        /// </summary>
        [DisplayName("组合名称")]
        [ColumnShowSupportComboFloor(true)]
        [Browsable(true)]
        public string CombiName
        {
            get
            {
                if (string.IsNullOrEmpty(localCombiName))
                {
                    localCombiName = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Combi.GetPK(StockCache.CombiId).CombiName;
                }
                return localCombiName;
            }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        [ColumnColor(OSkinManager.ColorSetEnum.ReportCodeColor, OSkinManager.ColorSetEnum.None, OSkinManager.ColorSetEnum.None, OSkinManager.ColorSetEnum.None)]
        [Browsable(true)]
        [ColumnEditor(false, null, UnboundColumnType.Bound)]
        [DisplayName("证券代码")]
        public string ReportCode
        {
            get { return StockCache.ReportCode; }
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        [Browsable(true)]
        [DisplayName("证券名称")]
        [ColumnEditor(false, null, UnboundColumnType.Bound)]
        [ColumnColor(OSkinManager.ColorSetEnum.StockNameColor, OSkinManager.ColorSetEnum.None, OSkinManager.ColorSetEnum.None, OSkinManager.ColorSetEnum.None)]
        public string StockName
        {
            get
            {
                if (string.IsNullOrEmpty(localStockName))
                {
                    // The stock is looked up by the pair of report code and market number rather
                    // than by code alone.
                    localStockName = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(StockCache.ReportCode, StockCache.MarketNo).StockName;
                }
                return localStockName;
            }
        }

        /// <summary>
        /// 市场编号
        /// </summary>
        [Browsable(false)]
        [DisplayName("市场编号")]
        public int MarketNo
        {
            get { return StockCache.MarketNo; }
        }

        /// <summary>
        /// 市场名称
        /// </summary>
        [Browsable(false)]
        [DisplayName("市场名称")]
        public string MarketName
        {
            get
            {
                if (string.IsNullOrEmpty(localMarketName))
                {
                    localMarketName = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Market.GetPK(StockCache.MarketNo).MarketName;
                }
                return localMarketName;
            }
        }

        /// <summary>
        /// 委托方向ID
        /// </summary>
        [Browsable(false)]
        [DisplayName("委托方向ID")]
        public int EntrustDirect
        {
            get { return StockCache.EntrustDirection; }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        [Browsable(true)]
        [DisplayName("委托方向")]
        [ColumnEditor(false, null, UnboundColumnType.Bound)]
        [EntrustDirectionCellColor("EntrustDirect")]
        public string EntrustDirectName
        {
            get
            {
                if (string.IsNullOrEmpty(localEntrustDirection))
                {
                    // Resolves the numeric direction through the dictionary by passing 610403 and
                    // the direction value converted to a string, then keeps the SubDicName of the
                    // entry found.
                    localEntrustDirection = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(610403, StockCache.EntrustDirection.ToString()).SubDicName;
                }
                return localEntrustDirection;
            }
        }

        /// <summary>
        /// 目标数量
        /// </summary>
        [Browsable(true)]
        [DisplayName("目标数量")]
        [ColumnEditor(false, null, UnboundColumnType.Bound)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}", RoundMode.Round)]
        public double TargetAmount
        {
            // The instruction amount on the record is the denominator for DealRate and the base
            // from which UnEntrustAmount is subtracted.
            get { return StockCache.InsAmount; }
        }

        /// <summary>
        /// 成交进度
        /// </summary>
        [ColumnProgressBar(true, 0, 100)]
        [DisplayName("成交进度")]
        [ColumnWidth(85, -1, -1, true)]
        [ColumnEditor(false, null, UnboundColumnType.Bound)]
        [Browsable(true)]
        public int DealRate
        {
            get
            {
                // Computes deal progress as a whole percentage truncated by the int cast. For
                // example, 500 dealt of 1000 gives 50, and 999 of 1000 gives 99.9, which truncates
                // to 99. The value reaches 100 only once the dealt quantity reaches the target.
                int rate = (int)(DealAmount / TargetAmount * 100d);
                // Keeps any partial fill visible on the progress bar: 3 dealt of 1000 gives 0.3,
                // which truncates to 0, so 1 is returned instead.
                if (rate == 0 && DealAmount > 0d)
                {
                    return 1;
                }
                return rate;
            }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        [DisplayName("委托数量")]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}", RoundMode.Round)]
        [ColumnEditor(false, null, UnboundColumnType.Bound)]
        public double EntrustAmount
        {
            // Sums the record's EntrustAmount and TotalEntrustAmount; the dealt quantity and deal
            // balance below are summed from their paired fields the same way.
            get { return StockCache.EntrustAmount + StockCache.TotalEntrustAmount; }
        }

        /// <summary>
        /// 未委托数量
        /// </summary>
        [DisplayName("未委托数量")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}", RoundMode.Round)]
        [Browsable(true)]
        [ColumnEditor(false, null, UnboundColumnType.Bound)]
        public double UnEntrustAmount
        {
            // For example, a target of 1000 with 300 plus 200 entrusted leaves 500 unentrusted; an
            // entrusted total above the target gives a negative value.
            get { return TargetAmount - EntrustAmount; }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        [DisplayName("成交数量")]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}", RoundMode.Round)]
        [Browsable(true)]
        public double DealAmount
        {
            get { return StockCache.DealAmount + StockCache.TotalDealAmount; }
        }

        /// <summary>
        /// 极限价格
        /// </summary>
        [ColumnEditor(false, null, UnboundColumnType.Bound)]
        [DisplayName("极限价格")]
        [Browsable(true)]
        public double InsPrice
        {
            get { return StockCache.InsPrice; }
        }

        /// <summary>
        /// 成交金额
        /// </summary>
        [DisplayName("成交金额")]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N2}", RoundMode.Round)]
        [ColumnEditor(false, null, UnboundColumnType.Bound)]
        public double DealBalance
        {
            get { return StockCache.DealBalance + StockCache.TotalDealBalance; }
        }

        /// <summary>
        /// 成交均价
        /// </summary>
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N3}", RoundMode.Round)]
        [DisplayName("成交均价")]
        [ColumnEditor(false, null, UnboundColumnType.Bound)]
        public double DealAvgPrice
        {
            get
            {
                // Divides the total deal balance by the total dealt quantity, so 10500 over 1000
                // gives 10.5; with nothing dealt, it returns 0 instead of dividing by zero.
                if (DealAmount != 0d)
                {
                    return DealBalance / DealAmount;
                }
                return 0d;
            }
        }

        /// <summary>
        /// 策略单序号
        /// </summary>
        [DisplayName("策略单序号")]
        [CellCustomImage]
        [ColumnEditor(false, null, UnboundColumnType.Bound)]
        [Browsable(true)]
        public string StrategySerialNo
        {
            get
            {
                // Both serial-number columns show empty text when no strategy matches, and in that
                // case each read of StrategyCache may run the strategy query again.
                if (StrategyCache == null || StrategyCache.IsNull())
                {
                    return string.Empty;
                }
                return StrategyCache.StrategySerialNo.ToString();
            }
        }

        /// <summary>
        /// 方案明细序号
        /// </summary>
        [CellCustomImage]
        [Browsable(true)]
        [DisplayName("方案明细序号")]
        [ColumnEditor(false, null, UnboundColumnType.Bound)]
        public string SchemeInsSerialNo
        {
            get
            {
                if (StrategyCache == null || StrategyCache.IsNull())
                {
                    return string.Empty;
                }
                return StrategyCache.SchemeInsSerialNo.ToString();
            }
        }

        /// <summary>
        /// 策略状态名称
        /// </summary>
        [Browsable(true)]
        [DisplayName("策略状态")]
        [ColumnEditor(false, null, UnboundColumnType.Bound)]
        [CellCustomImage]
        public string StrategyStatusName
        {
            get
            {
                // Relies on StrategyStatus. The 无 value, which stands for no strategy or an
                // unrecognised status code, becomes empty text; any other value shows its enum
                // member name.
                ClientStrategyStatus status = StrategyStatus;
                if (status == ClientStrategyStatus.无)
                {
                    return string.Empty;
                }
                return status.ToString();
            }
        }

        /// <summary>
        /// 策略状态
        /// </summary>
        [Browsable(false)]
        [DisplayName("策略状态")]
        public ClientStrategyStatus StrategyStatus
        {
            get
            {
                // The no-strategy check comes before the progress check, so a row without a
                // strategy shows no status even when fully dealt.
                if (StrategyCache == null || StrategyCache.IsNull())
                {
                    return ClientStrategyStatus.无;
                }
                // A row whose DealRate is exactly 100 reports 完成 whatever the strategy's own
                // scheme status says, so 1000 of 1000 dealt with scheme status '2' still gives 完成.
                if (DealRate == 100)
                {
                    return ClientStrategyStatus.完成;
                }
                // Maps the single-character scheme status code to the client enum. Matching is
                // case-sensitive, so 'E' and 'e' differ, and any code not listed falls to 无.
                switch (StrategyCache.SchemeStatus)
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
                    case 'h':
                        return ClientStrategyStatus.异常;
                    default:
                        return ClientStrategyStatus.无;
                }
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [DisplayName("备注")]
        [ColumnEditor(false, null, UnboundColumnType.Bound)]
        [ColumnWidth(160, -1, -1, true)]
        [Browsable(true)]
        public string Remark
        {
            get
            {
                // A non-empty remark is kept once built. An empty result leaves the field empty,
                // so the remark is rebuilt on the next read.
                if (!string.IsNullOrEmpty(localStrategyRemark))
                {
                    return localStrategyRemark;
                }
                if (StrategyCache != null && !StrategyCache.IsNull())
                {
                    // Adds the separator only when both parts contain non-whitespace text: 'A' and
                    // 'B' give 'A;B', while 'A' with an empty remark gives just 'A'.
                    if (!string.IsNullOrWhiteSpace(StrategyCache.WarnMessage) && !string.IsNullOrWhiteSpace(StrategyCache.Remark))
                    {
                        localStrategyRemark = StrategyCache.WarnMessage + ";" + StrategyCache.Remark;
                    }
                    else
                    {
                        localStrategyRemark = StrategyCache.WarnMessage + StrategyCache.Remark;
                    }
                    return localStrategyRemark;
                }
                // With no matching strategy, the remark is empty text and nothing is cached.
                return string.Empty;
            }
        }

        public override void SetValue()
        {
        }
    }
}
