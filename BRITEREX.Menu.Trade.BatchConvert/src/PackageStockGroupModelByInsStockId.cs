/*
 * Presents a basket of instruction stock cache entries, held in base.Detail, as one row of a tree
 * grid. Quantity and amount columns are summed over every entry on each read. Code, market and
 * direction come from the first entry, so Detail must hold at least one entry before those members
 * are read. Stock and market names are fetched once from the client cache through GContext and
 * kept in fields, and several columns return fixed values.
 */
namespace BRITEREX.Menu.Trade.BatchConvert
{
    using BRITEREX.BizControlWF.GridControls;
    using BRITEREX.Cache;
    using BRITEREX.Cache.EquityCache;
    using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;
    using BRITEREX.Common;
    using BRITEREX.EquityCommon;
    using BRITEREX.GlobalContext;
    using BRITEREX.ThemeWF.Skin;
    using DevExpress.Data;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public class PackageStockGroupModelByInsStockId : CacheTreeGroupModel<IEquityInsStockCache>, IPackageStockViewModel, ITreeModel
    {
        private const string cnsDefaultStr = "-";
        /// <summary>
        /// Cached display names; they stay null or empty until the matching property is first read.
        /// </summary>
        private string localMarketName;
        private string localStockName;

        /// <summary>
        /// Backing field for OrderWay, the only settable property; nothing in this class sets it.
        /// </summary>
        private string ln;

        public System.Collections.Generic.IEnumerable<BRITEREX.Cache.EquityCache.IEquityInsStockCache> StockCacheList
        {
            get
            {
                // Gives callers the same entries that all the aggregated columns are computed
                // from.
                return base.Detail;
            }
        }

        [ColumnShowSupportComboFloor(true), TreeBrowsable(true), DisplayName("组合名称")]
        public string CombiName
        {
            get
            {
                // Shows the entry count inside the label, so a basket of 3 entries renders with
                // "3" in the text; AssetName builds the same string.
                return ("一篮子(共" + base.Detail.Count.ToString() + "只)");
            }
        }

        [TreeBrowsable(true), TreeCellNumberDisplayFormat(NumberDisplayFormat.NumThousandsDecimal, "{0:N0}", RoundMode.RoundingV2), DisplayName("成交数量")]
        public double DealAmount
        {
            get
            {
                // Adds the cumulative and current deal amounts of each entry, e.g. entries (100,
                // 50) and (200, 0) give 350; an empty Detail gives 0.
                return base.Detail.Sum<IEquityInsStockCache>(delegate(IEquityInsStockCache temp) {
                    return temp.TotalDealAmount + temp.DealAmount;
                });
            }
        }

        [ColumnEditor(false, null, 0), DisplayName("成交均价"), TreeBrowsable(true)]
        public double DealAvgPrice
        {
            get
            {
                return 0.0;
            }
        }

        [ColumnEditor(false, null, 0), DisplayName("成交金额"), TreeBrowsable(true), CellNumberDisplayFormat(NumberDisplayFormat.NumThousandsDecimal, "{0:N2}", RoundMode.RoundingV2)]
        public double DealBalance
        {
            get
            {
                // Uses the same per-entry pairing as DealAmount, current plus cumulative balance.
                return base.Detail.Sum<IEquityInsStockCache>(delegate(IEquityInsStockCache temp) {
                    return temp.DealBalance + temp.TotalDealBalance;
                });
            }
        }

        [DisplayName("成交进度"), TreeBrowsable(true), ColumnProgressBar(0, 100), ColumnEditor(false, null, 0), ColumnWidth(0x55, -1, -1, true)]
        public int DealRate
        {
            get
            {
                // Truncates the percentage toward zero, e.g. 350 / 1000 gives 35; a deal of 5
                // against 1000 gives 0.5, which truncates to 0.
                int num = (int) ((this.DealAmount / this.TargetAmount) * 100.0);
                // Raises a truncated 0 to 1 when anything has been dealt, so a partial fill still
                // shows some progress.
                if ((num == 0) && (this.DealAmount > 0.0))
                {
                    num = 1;
                }
                return num;
            }
        }

        [ColumnEditor(false, null, 0), DisplayName("委托数量"), TreeBrowsable(true), CellNumberDisplayFormat(NumberDisplayFormat.NumThousandsDecimal, "{0:N0}", RoundMode.RoundingV2)]
        public double EntrustAmount
        {
            get
            {
                return base.Detail.Sum<IEquityInsStockCache>(delegate(IEquityInsStockCache temp) {
                    // Entrusted quantity per entry is its current plus cumulative entrust amount.
                    return temp.EntrustAmount + temp.TotalEntrustAmount;
                });
            }
        }

        [ColumnEditor(false, null, 0), TreeBrowsable(true), DisplayName("未委托数量"), CellNumberDisplayFormat(NumberDisplayFormat.NumThousandsDecimal, "{0:N0}", RoundMode.RoundingV2)]
        public double UnEntrustAmount
        {
            get
            {
                // Target minus entrusted; the result goes negative if more has been entrusted than
                // targeted.
                return this.TargetAmount - this.EntrustAmount;
            }
        }

        [ColumnEditor(false, null, 0), TreeBrowsable(true), EntrustDirectionCellColor("EntrustDirect"), DisplayName("委托方向")]
        public string EntrustDirectName
        {
            get
            {
                // Relies on EntrustDirect, so a basket with mixed directions passes 0x270f to the
                // enum cast.
                return ((DirectionEnum) this.EntrustDirect).ToString();
            }
        }

        [DisplayName("产品名称"), TreeBrowsable(true)]
        public string FundName
        {
            get
            {
                return "0";
            }
        }

        [DisplayName("策略状态"), CellCustomImage, ColumnEditor(false, null, 0), TreeBrowsable(true)]
        public string StrategyStatusName
        {
            get
            {
                return "0";
            }
        }

        [ColumnColor(OSkinManager.ColorSetEnum.HighLight, OSkinManager.ColorSetEnum.None, OSkinManager.ColorSetEnum.None, OSkinManager.ColorSetEnum.None), DisplayName("证券名称"), ColumnEditor(false, null, 0), TreeBrowsable(true)]
        public string StockName
        {
            get
            {
                // Looks the name up only while the cached value is null or empty; a lookup that
                // returns an empty name is repeated on every read.
                if (string.IsNullOrEmpty(this.localStockName))
                {
                    // Keys the stock lookup on the first entry's code and market, so every entry
                    // is taken to share them.
                    this.localStockName = GContext.Get<IClientCacheReader>().Stock.GetPK(this.ReportCode, this.MarketNo, false).StockName;
                }
                return this.localStockName;
            }
        }

        [ColumnEditor(false, null, 0), DisplayName("策略单序号"), TreeBrowsable(true), CellCustomImage]
        public string StrategySerialNo
        {
            get
            {
                return "0";
            }
        }

        [ColumnEditor(false, null, 0), DisplayName("目标数量"), TreeBrowsable(true), CellNumberDisplayFormat(NumberDisplayFormat.NumThousandsDecimal, "{0:N0}", RoundMode.RoundingV2)]
        public double TargetAmount
        {
            get
            {
                // Target quantity is the sum of InsAmount over all entries.
                return base.Detail.Sum<IEquityInsStockCache>(delegate(IEquityInsStockCache temp) {
                    return temp.InsAmount;
                });
            }
        }

        [DisplayName("交易市场"), TreeBrowsable(true)]
        public string MarketName
        {
            get
            {
                if (string.IsNullOrEmpty(this.localMarketName))
                {
                    // Same lazy lookup as StockName, keyed on MarketNo only.
                    this.localMarketName = GContext.Get<IClientCacheReader>().Market.GetPK(this.MarketNo, false).MarketName;
                }
                return this.localMarketName;
            }
        }

        [ColumnEditor(false, null, 0), DisplayName("证券代码"), TreeBrowsable(true), ColumnColor(OSkinManager.ColorSetEnum.ChangedRow, OSkinManager.ColorSetEnum.None, OSkinManager.ColorSetEnum.None, OSkinManager.ColorSetEnum.None)]
        public string ReportCode
        {
            get
            {
                // Reads index 0, so an empty Detail throws here and in MarketNo, EntrustDirect and
                // PrimaryKey.
                return base.Detail[0].ReportCode;
            }
        }

        [DisplayName("执行方式"), TreeBrowsable(false)]
        public string OrderWay
        {
            get
            {
                return this.ln;
            }
            set
            {
                this.ln = value;
            }
        }

        [ColumnEditor(false, null, 0), DisplayName("极限价格"), TreeBrowsable(true)]
        public double InsPrice
        {
            get
            {
                return 0.0;
            }
        }

        public ClientStrategyStatus StrategyStatus
        {
            get
            {
                return ClientStrategyStatus.无;
            }
        }

        [ColumnEditor(false, null, 0), ColumnWidth(160, -1, -1, true), TreeBrowsable(true), DisplayName("备注")]
        public string Remark
        {
            get
            {
                return string.Empty;
            }
        }

        [DisplayName("委托方向ID"), TreeBrowsable(false)]
        public int EntrustDirect
        {
            get
            {
                // Compares each entry with the first; a single differing direction is enough for
                // the basket to count as mixed.
                if (base.Detail.Exists(delegate (IEquityInsStockCache temp) {
                    return temp.EntrustDirection != base.Detail[0].EntrustDirection;
                }))
                {
                    // Returned for mixed directions, e.g. directions 1, 1, 2 give 0x270f while 1,
                    // 1 give 1.
                    return 0x270f;
                }
                return base.Detail[0].EntrustDirection;
            }
        }

        [ColumnShowSupportComboFloor(false), TreeBrowsable(true), DisplayName("单元名称")]
        public string AssetName
        {
            get
            {
                return ("一篮子(共" + base.Detail.Count.ToString() + "只)");
            }
        }

        [DisplayName("市场编号"), TreeBrowsable(false)]
        public int MarketNo
        {
            get
            {
                // Market of the first entry stands for the whole basket.
                return base.Detail[0].MarketNo;
            }
        }

        [ColumnEditor(false, null, 0), DisplayName("方案明细序号"), TreeBrowsable(true), CellCustomImage]
        public string SchemeInsSerialNo
        {
            get
            {
                return "0";
            }
        }

        public override string ParentKey
        {
            get
            {
                return "0";
            }
        }

        public override string PrimaryKey
        {
            get
            {
                // Joins market number, code and InsStockId of the first entry with no separator,
                // e.g. 1, "600000" and 7 give "16000007"; the int on the left is concatenated, not
                // added.
                return (this.MarketNo + base.Detail[0].ReportCode + base.Detail[0].InsStockId);
            }
        }

        /// <summary>
        /// Left empty because every column is derived from Detail on each read, so there is nothing
        /// to copy in.
        /// </summary>
        public override void SetValue()
        {
        }
    }
}
