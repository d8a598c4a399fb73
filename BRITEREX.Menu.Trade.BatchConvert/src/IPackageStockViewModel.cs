/*
 * Describes one stock row of a package tree grid as a read-only contract extending ITreeModel.
 * Every getter carries a TreeBrowsable flag. All except PrimaryKey, ParentKey and StrategyStatus
 * also carry a DisplayName header, and many add a width, colour, font or number format. The hidden
 * members are the two string keys, OrderWay and the raw ids EntrustDirect and StrategyStatus,
 * which sit beside their shown names EntrustDirectName and StrategyStatusName. Quantities and
 * prices are doubles, DealRate is an int and StrategyStatus is a ClientStrategyStatus.
 */
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using System.ComponentModel;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Number formats follow .NET N patterns and the current culture: {0:N0} shows a TargetAmount
    /// of 1500 as 1,500, {0:N2} shows a DealBalance of 4800 as 4,800.00, and {0:N3} shows an
    /// InsPrice of 3.2 as 3.200. DealRate is an int whose progress-bar attribute carries the
    /// arguments 0 and 100. The interface sets no relation among the target, entrusted, unentrusted
    /// and dealt amounts, so each implementer supplies every one of them. EntrustDirectName's
    /// colour attribute names EntrustDirect by string. ClientStrategyStatus gives 无 and 未下达 the
    /// same value 0, so StrategyStatus cannot tell them apart.
    /// </summary>
    public interface IPackageStockViewModel : ITreeModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        [TreeBrowsable(false)]
        string PrimaryKey { get; }

        /// <summary>
        /// 父Id
        /// </summary>
        [TreeBrowsable(false)]
        string ParentKey { get; }
        /// <summary>
        /// 产品名称
        /// </summary>
        [TreeBrowsable(true)]
        [DisplayName("产品名称")]
        [TreeColumnWidth(120)]
        string FundName { get; }

        /// <summary>
        /// 单元名称
        /// </summary>
        [TreeColumnWidth(120)]
        [DisplayName("单元名称")]
        [TreeColumnShowSupportComboFloor(false)]
        [TreeBrowsable(true)]
        string AssetName { get; }

        /// <summary>
        /// 组合名称
        /// </summary>
        [TreeColumnShowSupportComboFloor(true)]
        [DisplayName("组合名称")]
        [TreeBrowsable(true)]
        [TreeColumnWidth(120)]
        string CombiName { get; }

        /// <summary>
        /// 报告代码
        /// </summary>
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.Color32_动态灰绿)]
        [DisplayName("证券代码")]
        [TreeBrowsable(true)]
        [TreeColumnWidth(80)]
        string ReportCode { get; }

        /// <summary>
        /// 证券名称
        /// </summary>
        [TreeColumnWidth(80)]
        [DisplayName("证券名称")]
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.Color31_动态灰蓝)]
        [TreeBrowsable(true)]
        string StockName { get; }

        /// <summary>
        /// 交易市场名称
        /// </summary>
        [DisplayName("交易市场")]
        [TreeColumnWidth(80)]
        [TreeBrowsable(true)]
        string MarketName { get; }

        /// <summary>
        /// 委托方向Id
        /// </summary>
        [TreeBrowsable(false)]
        [DisplayName("委托方向ID")]
        int EntrustDirect { get; }

        /// <summary>
        /// 委托方向
        /// </summary>
        [DisplayName("委托方向")]
        [TreeColumnWidth(80)]
        [TreeEntrustDirectionCellColor("EntrustDirect")]
        [TreeBrowsable(true)]
        string EntrustDirectName { get; }

        /// <summary>
        /// 执行方式
        /// </summary>
        [DisplayName("执行方式")]
        [TreeBrowsable(false)]
        string OrderWay { get; }

        /// <summary>
        /// 目标数量
        /// </summary>
        [TreeColumnWidth(80)]
        [TreeBrowsable(true)]
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.Color38_动态白色)]
        [TreeColumnFont(true)]
        [DisplayName("目标数量")]
        [TreeCellNumberDisplayFormat(Common.NumberDisplayFormat.定制格式, "{0:N0}")]
        double TargetAmount { get; }

        /// <summary>
        /// 成交完成进度
        /// </summary>
        [DisplayName("成交进度")]
        [TreeBrowsable(true)]
        [TreeColumnFont(true)]
        [TreeColumnProgressBar(true, 0, 100)]
        [TreeColumnWidth(85)]
        int DealRate { get; }

        /// <summary>
        /// 委托数量
        /// </summary>
        [TreeCellNumberDisplayFormat(Common.NumberDisplayFormat.定制格式, "{0:N0}")]
        [TreeColumnWidth(80)]
        [TreeBrowsable(true)]
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.Color38_动态白色)]
        [TreeColumnFont(true)]
        [DisplayName("委托数量")]
        double EntrustAmount { get; }

        /// <summary>
        /// 未委托数量
        /// </summary>
        [TreeCellNumberDisplayFormat(Common.NumberDisplayFormat.定制格式, "{0:N0}")]
        [TreeBrowsable(true)]
        [TreeColumnFont(true)]
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.Color38_动态白色)]
        [TreeColumnWidth(80)]
        [DisplayName("未委托数量")]
        double UnEntrustAmount { get; }

        /// <summary>
        /// 成交数量
        /// </summary>
        [DisplayName("成交数量")]
        [TreeBrowsable(true)]
        [TreeColumnFont(true)]
        [TreeCellNumberDisplayFormat(Common.NumberDisplayFormat.定制格式, "{0:N0}")]
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.Color38_动态白色)]
        [TreeColumnWidth(80)]
        double DealAmount { get; }

        /// <summary>
        /// 极限价格
        /// </summary>
        [DisplayName("极限价格")]
        [TreeCellNumberDisplayFormat(Common.NumberDisplayFormat.定制格式, "{0:N3}")]
        [TreeBrowsable(true)]
        [TreeColumnWidth(80)]
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.Color36_动态紫红)]
        double InsPrice { get; }


        /// <summary>
        /// 成交金额
        /// </summary>
        [TreeColumnWidth(80)]
        [TreeBrowsable(true)]
        [DisplayName("成交金额")]
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.Color40_动态蓝色)]
        [TreeColumnFont(true)]
        [TreeCellNumberDisplayFormat(Common.NumberDisplayFormat.定制格式, "{0:N2}")]
        double DealBalance { get; }

        /// <summary>
        /// 成交均价
        /// </summary>
        [TreeColumnWidth(80)]
        [TreeBrowsable(true)]
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.Color40_动态蓝色)]
        [TreeColumnFont(true)]
        [TreeCellNumberDisplayFormat(Common.NumberDisplayFormat.定制格式, "{0:N3}")]
        [DisplayName("成交均价")]
        double DealAvgPrice { get; }

        /// <summary>
        /// 策略单序号
        /// </summary>
        [TreeBrowsable(true)]
        [DisplayName("策略单序号")]
        string StrategySerialNo { get; }

        /// <summary>
        /// 方案明细序号
        /// </summary>
        [TreeBrowsable(true)]
        [DisplayName("方案明细序号")]
        string SchemeInsSerialNo { get; }

        /// <summary>
        /// 策略状态
        /// </summary>
        [DisplayName("策略状态")]
        [TreeBrowsable(true)]
        string StrategyStatusName { get; }

        /// <summary>
        /// 策略状态Id
        /// </summary>
        [TreeBrowsable(false)]
        ClientStrategyStatus StrategyStatus { get; }

        /// <summary>
        /// 备注 单独的备注信息结果
        /// </summary>
        [DisplayName("备注")]
        [TreeBrowsable(true)]
        [TreeColumnWidth(160)]
        string Remark { get; }
    }
}
