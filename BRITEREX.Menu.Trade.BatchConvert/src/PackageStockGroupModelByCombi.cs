/*
 * Builds one group row for a tree grid that summarises a list of stock instruction cache records
 * held in Detail, all grouped under the combination of the first record. Its key, ids and the
 * direction check all read Detail[0], so Detail must hold at least one record before those members
 * are read. Fund, asset and combination names are looked up on first read through the client cache
 * reader from GContext and kept in private fields. The quantity and amount columns add up the
 * Detail records on every read. The strategy, price and remark columns return fixed values: the
 * "-" placeholder, zero or an empty string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BRITEREX.Common;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.EquityCommon;
using BRITEREX.Common.BizModel.Equity;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class PackageStockGroupModelByCombi : CacheTreeGroupModel<IEquityInsStockCache>, IPackageStockViewModel
    {
        /// <summary>
        /// 数据默认显示 -
        /// </summary>
        private const string cnsDefaultStr = "-";

        /// <summary>
        /// Name caches filled by the name getters; because those getters test IsNullOrEmpty, a
        /// lookup that returns an empty name is repeated on the next read.
        /// </summary>
        private string localFundName;
        private string localAssetName;
        private string localCombiName;
        private string localMarketName;
        #region IPackageStockViewModel 成员

        public override string PrimaryKey
        {
            // The key comes from the first record's CombiId; for example, CombiId 12 gives
            // "StockGroup12".
            get { return "StockGroup" + this.Detail[0].CombiId;}
        }

        public override string ParentKey
        {
            // Every instance returns the same constant parent key, so the group's place in the
            // tree does not depend on the data it holds.
            get { return "Combi"; }
        }

        public IEnumerable<IEquityInsStockCache> StockCacheList
        {
            get { return this.Detail; }
        }

        public int FundId
        {
            get { return this.Detail[0].FundId; }
        }

        [DisplayName("产品名称")]
        [TreeBrowsable(true)]
        public string FundName
        {
            get 
            {
                if (string.IsNullOrEmpty(this.localFundName))
                {
                    // The fund is fetched by the FundId of the first record, and the name is
                    // stored so that later reads skip the cache lookup.
                    this.localFundName = GContext.Get<IClientCacheReader>().Fund.GetPK(this.FundId, false).FundName;
                }
                return this.localFundName;
            }
        }

        public int AssetId
        {
            get { return this.Detail[0].AssetId; }
        }

        [TreeBrowsable(true)]
        [DisplayName("单元名称")]
        [ColumnShowSupportComboFloor(false)]
        public string AssetName
        {
            get
            {
                if (string.IsNullOrEmpty(this.localAssetName))
                {
                    // Same lazy lookup as FundName, keyed by the first record's AssetId.
                    this.localAssetName = GContext.Get<IClientCacheReader>().Asset.GetPK(AssetId, false).AssetName;
                }
                return this.localAssetName; ;
            }
        }

        public int CombiId
        {
            get { return this.Detail[0].CombiId; }
        }

        [ColumnShowSupportComboFloor(true)]
        [TreeBrowsable(true)]
        [DisplayName("组合名称")]
        public string CombiName
        {
            get
            {
                if (string.IsNullOrEmpty(this.localCombiName))
                {
                    // Same lazy lookup as FundName, keyed by the first record's CombiId.
                    this.localCombiName = GContext.Get<IClientCacheReader>().Combi.GetPK(CombiId, false).CombiName;
                }
                return this.localCombiName;
            }
        }
        [ColumnColor(OSkinManager.ColorSetEnum.FourthColor)]
        [ColumnEditor(false)]
        [TreeBrowsable(true)]
        [DisplayName("证券代码")]
        public string ReportCode
        {
            // The code column shows the record count, not a security code; three records in Detail
            // display as "3笔".
            get { return string.Format("{0}笔", this.Detail.Count); }
        }
        [TreeBrowsable(true)]
        [DisplayName("证券名称")]
        [ColumnColor(OSkinManager.ColorSetEnum.ThirdColor)]
        [ColumnEditor(false)]
        public string StockName
        {
            // The group spans several securities, so the name column shows the "-" placeholder.
            get { return cnsDefaultStr; }
        }

        [DisplayName("交易市场")]
        [TreeBrowsable(false)]
        public string MarketName
        {
            get { return cnsDefaultStr; }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        [TreeBrowsable(false)]
        [DisplayName("委托方向ID")]
        public int EntrustDirect
        {
            get 
            {
                // Any record whose direction differs from the first makes the group report 无动向;
                // otherwise the shared direction is returned. For example, one buy record and one
                // sell record give 无动向.
                if (this.Detail.Exists(temp => temp.EntrustDirection != this.Detail[0].EntrustDirection))
                {
                    return (int)DirectionEnum.无动向;
                }
                return this.Detail[0].EntrustDirection;
            }
        }
        [DisplayName("委托方向")]
        [TreeBrowsable(true)]
        [EntrustDirectionCellColor("EntrustDirect")]
        [ColumnEditor(false)]
        public string EntrustDirectName
        {
            // The result is the enum member's name; an integer that matches no DirectionEnum
            // member prints as its number.
            get { return ((DirectionEnum)this.EntrustDirect).ToString(); }
        }

        [TreeBrowsable(false)]
        [DisplayName("执行方式")]
        public string OrderWay
        {
            // The only settable column; nothing in this class reads or writes it.
            get;
            set;
        }

        /// <summary>
        /// 目标数量
        /// </summary>
        [ColumnEditor(false)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Currency0Decimal, "{0:N0}")]
        [TreeBrowsable(true)]
        [DisplayName("目标数量")]
        public double TargetAmount
        {
            // The target is the sum of InsAmount over all records. It is the denominator of
            // DealRate and the starting figure for UnEntrustAmount.
            get { return this.Detail.Sum(temp=> temp.InsAmount); }
        }

        /// <summary>
        /// 成交进度
        /// </summary>
        [ColumnProgressBar(0, 100)]
        [ColumnEditor(false)]
        [TreeBrowsable(true)]
        [DisplayName("成交进度")]
        [ColumnWidth(85)]
        public int DealRate 
        {
            get 
            {
                // The percentage is truncated to an integer. For example, a DealAmount of 250
                // against a TargetAmount of 1000 gives 25.
                int value = (int)(this.DealAmount / this.TargetAmount * 100);
                // A small fill that truncates to zero is raised to 1 so the progress bar shows
                // that some deals exist. For example, 3 of 1000 gives 0.3, which becomes 0 and is
                // then shown as 1.
                if (value == 0 && DealAmount > 0)
                {
                    value = 1;
                }
                return value;
            }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        [ColumnEditor(false)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Currency0Decimal, "{0:N0}")]
        [DisplayName("委托数量")]
        [TreeBrowsable(true)]
        public double EntrustAmount
        {
            // Each record adds both its EntrustAmount and its TotalEntrustAmount.
            get { return this.Detail.Sum(temp=> temp.EntrustAmount + temp.TotalEntrustAmount); }
        }

        /// <summary>
        /// 未委托数量
        /// </summary>
        [DisplayName("未委托数量")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Currency0Decimal, "{0:N0}")]
        [ColumnEditor(false)]
        [TreeBrowsable(true)]
        public double UnEntrustAmount
        {
            // This figure goes negative if the entrusted quantity exceeds the target.
            get { return this.TargetAmount - this.EntrustAmount; }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        [DisplayName("成交数量")]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Currency0Decimal, "{0:N0}")]
        [TreeBrowsable(true)]
        public double DealAmount
        {
            // Each record adds its DealAmount and its TotalDealAmount; the sum also drives
            // DealRate.
            get { return this.Detail.Sum(temp=> temp.DealAmount + temp.TotalDealAmount); }
        }

        /// <summary>
        /// 极限价格
        /// </summary>
        [ColumnEditor(false)]
        [DisplayName("极限价格")]
        [TreeBrowsable(true)]
        public double InsPrice
        {
            get 
            {
                // A group has no single limit price, so the column shows zero.
                return 0;
            }
        }

        /// <summary>
        /// 成交金额
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.Currency0Decimal, "{0:N2}")]
        [TreeBrowsable(true)]
        [ColumnEditor(false)]
        [DisplayName("成交金额")]
        public double DealBalance
        {
            // Each record adds its DealBalance and its TotalDealBalance, in the same way as
            // DealAmount.
            get { return this.Detail.Sum(temp => temp.DealBalance + temp.TotalDealBalance); }
        }

        /// <summary>
        /// 成交均价
        /// </summary>
        [ColumnEditor(false)]
        [DisplayName("成交均价")]
        [TreeBrowsable(true)]
        public double DealAvgPrice
        {
            // The group average price is not derived from DealBalance and DealAmount; it is fixed
            // at zero.
            get { return 0; }
        }

        /// <summary>
        /// 策略单序号
        /// </summary>
        [ColumnEditor(false)]
        [TreeBrowsable(true)]
        [DisplayName("策略单序号")]
        [CellCustomImage]
        public string StrategySerialNo
        {
            get {return cnsDefaultStr; }
        }

        /// <summary>
        /// 方案明细序号
        /// </summary>
        [ColumnEditor(false)]
        [TreeBrowsable(true)]
        [DisplayName("方案明细序号")]
        [CellCustomImage]
        public string SchemeInsSerialNo
        {
            get { return cnsDefaultStr; }
        }

        /// <summary>
        /// 策略的状态名称
        /// </summary>
        [ColumnEditor(false)]
        [TreeBrowsable(true)]
        [DisplayName("策略状态")]
        [CellCustomImage]
        public string StrategyStatusName
        {
            get { return cnsDefaultStr; }
        }

        /// <summary>
        /// 策略的状态
        /// </summary>
        public ClientStrategyStatus StrategyStatus
        {
            // A group always reports the 无 strategy status, in step with the placeholder strategy
            // columns above.
            get { return ClientStrategyStatus.无; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [ColumnEditor(false)]
        [TreeBrowsable(true)]
        [DisplayName("备注")]
        [ColumnWidth(160)]
        public string Remark
        {
            // The remark is always an empty string, not the "-" placeholder.
            get { return string.Empty; }
        }

        #endregion

        /// <summary>
        /// The override is empty because every column is computed on read from Detail or the name
        /// caches, so there is nothing to push into the row.
        /// </summary>
        public override void SetValue()
        {
        }


    }
}
