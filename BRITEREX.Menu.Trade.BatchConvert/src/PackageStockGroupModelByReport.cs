/*
 * Collapses a list of stock instruction cache entries (Detail) for one market and report code into
 * a single summary row for a tree grid. Identity columns come from the first entry, quantity and
 * balance columns are sums over every entry, and the stock and market names are fetched once from
 * the global client cache and then kept in fields. Detail must hold at least one entry before any
 * getter that indexes Detail[0] runs. Columns for fund, strategy, price and remark return fixed
 * empty or zero values at this level.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using System.Linq;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class PackageStockGroupModelByReport :CacheTreeGroupModel<IEquityInsStockCache>, IPackageStockViewModel
    {
        public override string PrimaryKey
        {
            get
            {
                // Market number and report code are joined with no separator and then suffixed
                // with "#0", so market 1 with code "600000" gives "1600000#0".
                return string.Format("{0}#0", this.Detail[0].MarketNo + (this.Detail[0].ReportCode));
            }
        }

        public override string ParentKey
        {
            // Returns the literal text "NULL", not a null reference.
            get { return "NULL"; }
        }

        public IEnumerable<IEquityInsStockCache> StockCacheList
        {
            get { return this.Detail; }
        }

        #region 绑定属性

        [TreeBrowsable(true)]
        [DisplayName("产品名称")]
        public string FundName
        {
            get { return string.Empty; }
        }

        [TreeBrowsable(true)]
        [DisplayName("单元名称")]
        [ColumnShowSupportComboFloor(false)]
        public string AssetName
        {
            get
            {

                // Shows the number of grouped entries, so three entries render as "组合3个".
                return string.Format("组合{0}个", this.Detail.Count);
            }
        }

        [DisplayName("组合名称")]
        [TreeBrowsable(true)]
        [ColumnShowSupportComboFloor(true)]
        public string CombiName
        {
            get { return string.Format("批量转换证券{0}条", this.Detail.Count); }
        }

        [DisplayName("证券代码")]
        [TreeBrowsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.zhubiaotizi)]
        [ColumnEditor(false)]
        public string ReportCode
        {
            get { return this.Detail[0].ReportCode; }
        }

        private string localStockName;

        [TreeBrowsable(true)]
        [DisplayName("证券名称")]
        [ColumnEditor(false)]
        [ColumnColor(OSkinManager.ColorSetEnum.only08)]
        public string StockName
        {
            get
            {
                // The name is looked up only while the field is null or empty, so a cache entry
                // whose StockName is empty triggers a new lookup on every read.
                if (localStockName == null || string.IsNullOrEmpty(localStockName))
                {
                    // Uses this row's ReportCode and MarketNo, both taken from the first Detail
                    // entry.
                    IEquityMarketStockCache distCache = GContext.Get<IClientCacheReader>().Stock.
                        GetPK(this.ReportCode, this.MarketNo, false);

                    localStockName = distCache.StockName;
                }

                return localStockName;
            }
        }

        [DisplayName("市场编号")]
        [TreeBrowsable(false)]
        public int MarketNo
        {
            get { return Detail[0].MarketNo; }
        }

        private string localMarketName;

        [DisplayName("交易市场")]
        [TreeBrowsable(true)]
        public string MarketName
        {
            get
            {
                // Same lazy pattern as StockName, keyed only by MarketNo.
                if (localMarketName == null || string.IsNullOrEmpty(localMarketName))
                {
                    IMarketCache distCache = GContext.Get<IClientCacheReader>().Market.GetPK(MarketNo, false);
                    localMarketName = distCache.MarketName;
                }

                return localMarketName;
            }
        }


        [DisplayName("委托方向ID")]
        [TreeBrowsable(false)]
        public int EntrustDirect
        {
            get
            {
                // If any entry's direction differs from the first entry's, 9999 is returned
                // instead of a real direction. For example, directions 1 and 2 give 9999, while 1
                // and 1 give 1.
                if (Detail.Exists(temp => temp.EntrustDirection != Detail[0].EntrustDirection))
                {
                    return 9999;
                }

                return Detail[0].EntrustDirection;
            }
        }

        //委托方向显示
        [DisplayName("委托方向")]
        [TreeBrowsable(true)]
        [EntrustDirectionCellColor("EntrustDirect")]
        [ColumnEditor(false)]
        public string EntrustDirectName
        {
            get
            {
                // Casts the direction to DirectionEnum for display. If the enum has no member for
                // the value, such as the 9999 mixed marker, ToString returns the number's digits.
                return ((DirectionEnum)this.EntrustDirect).ToString();
            }

        }

        //执行方式
        [DisplayName("执行方式")]
        [TreeBrowsable(false)]
        public string OrderWay { get; set; }

        //目标数量
        [DisplayName("目标数量")]
        [TreeBrowsable(true)]
        [ColumnEditor(false)]
        [CellNumberDisplayFormat(NumberDisplayFormat.无小数点)]
        public double TargetAmount
        {
            // Sums InsAmount over all entries. This total is the denominator for DealRate and the
            // base for UnEntrustAmount.
            get { return Detail.Sum(temp => temp.InsAmount); }
        }

        //成交进度
        [DisplayName("成交进度")]
        [TreeBrowsable(true)]
        [ColumnEditor(false)]
        [ColumnWidth(85)]
        [ColumnProgressBar(0, 100)]
        public int DealRate
        {
            get
            {
                // Computes the percentage in double and then truncates it. For example, DealAmount
                // 3 and TargetAmount 1000 give 0.3, which truncates to 0.
                var rate = (int)((DealAmount / TargetAmount) * 100);
                // A nonzero deal that truncates to 0% is raised to 1, so the 0–100 progress bar
                // still shows that trading has started.
                if (rate == 0 && DealAmount > 0)
                {
                    return 1;
                }

                return rate;
            }
        }

        //委托数量
        [DisplayName("委托数量")]
        [TreeBrowsable(true)]
        [ColumnEditor(false)]
        [CellNumberDisplayFormat(NumberDisplayFormat.无小数点)]
        public double EntrustAmount
        {
            // Each entry adds both its EntrustAmount and its TotalEntrustAmount, and the group
            // total is the sum of those pairs.
            get { return Detail.Sum(temp => temp.EntrustAmount + temp.TotalEntrustAmount); }
        }

        //未委托数量
        [DisplayName("未委托数量")]
        [TreeBrowsable(true)]
        [ColumnEditor(false)]
        [CellNumberDisplayFormat(NumberDisplayFormat.无小数点)]
        public double UnEntrustAmount
        {
            get
            {
                // Derived from the two sums above. For example, a target of 1000 with 600
                // entrusted leaves 400. The result goes negative if more has been entrusted than
                // the target.
                return this.TargetAmount - this.EntrustAmount;
            }
        }

        //成交数量
        [DisplayName("成交数量")]
        [TreeBrowsable(true)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.无小数点)]
        public double DealAmount
        {
            // Adds each entry's TotalDealAmount and DealAmount. DealRate reads this value and
            // divides it by TargetAmount.
            get { return Detail.Sum(temp => temp.TotalDealAmount + temp.DealAmount); }
        }

        //极限价格
        [DisplayName("极限价格")]
        [TreeBrowsable(true)]
        [ColumnEditor(false)]
        public double InsPrice
        {
            // The group row shows no limit price and always reports 0.
            get { return 0d; }
        }

        //成交金额
        [DisplayName("成交金额")]
        [TreeBrowsable(true)]
        [ColumnEditor(false)]
        [CellNumberDisplayFormat(NumberDisplayFormat.无小数点, "{0:N2}")]
        public double DealBalance
        {
            // Sums each entry's DealBalance plus TotalDealBalance. The attribute's "{0:N2}" format
            // string is meant to render it with two decimals.
            get { return Detail.Sum(temp => temp.DealBalance + temp.TotalDealBalance); }
        }

        //成交均价
        [DisplayName("成交均价")]
        [TreeBrowsable(true)]
        [ColumnEditor(false)]
        public double DealAvgPrice
        {
            // No average price is computed at group level, so this is always 0.
            get { return 0d; }
        }



        //策略单序号
        [DisplayName("策略单序号")]
        [TreeBrowsable(true)]
        [ColumnEditor(false)]
        [CellCustomImage()]
        public string StrategySerialNo
        {
            get { return string.Empty; }
        }

        //方案明细序号
        [DisplayName("方案明细序号")]
        [TreeBrowsable(true)]
        [ColumnEditor(false)]
        [CellCustomImage()]
        public string SchemeInsSerialNo
        {
            get { return string.Empty; }
        }

        //策略状态
        [DisplayName("策略状态")]
        [TreeBrowsable(true)]
        [ColumnEditor(false)]
        [CellCustomImage()]
        public string StrategyStatusName
        {
            get { return string.Empty; }
        }

        public ClientStrategyStatus StrategyStatus
        {
            // The group row always reports the 无 strategy status.
            get { return ClientStrategyStatus.无; }
        }

        //备注
        [DisplayName("备注")]
        [TreeBrowsable(true)]
        [ColumnEditor(false)]
        [ColumnWidth(160)]
        public string Remark
        {
            get { return string.Empty; }
        }

        #endregion

        #region 构造函数

        public PackageStockGroupModelByReport()
        {

        }
        #endregion

        #region 私有方法


        private const string cnsDefaultStr = "-";

       
       
       
        public override void SetValue()
        {
           
        }

        #endregion
    }
}
