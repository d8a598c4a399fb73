/*
 * Describes one row of the advise tree grid as a read-only contract, since every member is a
 * getter. Each getter's attributes carry its column settings, such as a TreeBrowsable visibility
 * flag, a DisplayName header, a width, a colour or a number format. Most business fields come in
 * pairs: a raw id or code marked TreeBrowsable(false) beside a text property marked
 * TreeBrowsable(true) with a header. ParentKey and PrimaryKey are hidden string keys, and
 * AdviseCache exposes an IAdviseCache with the row. Regions split the members into combo-rebalance
 * keys, common fields, and OrderDateTime and ApproveRefuseReason outside combo rebalancing.
 */
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.Service.EQ;
using System.ComponentModel;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Extends ITreeModelForEquity. The number formats are standard .NET N patterns that use the
    /// current culture's separators: {0:N0} shows an EntrustAmount of 12345.6 as 12,346, and {0:N3}
    /// shows an EntrustPrice of 10.5 as 10.500. EntrustBalance keeps a header and a format while
    /// marked TreeBrowsable(false). EntrustDirectionName names EntrustDirection by string in its
    /// colour attribute, so renaming that property means changing the string as well.
    /// ApproveRefuseReason is the only member that also carries System.ComponentModel's
    /// Browsable(true).
    /// </summary>
    public interface IPackageAdviseModel : ITreeModelForEquity
    {
        #region 组合调仓
        /// <summary>
        /// 找到父节点
        /// </summary>
        [TreeBrowsable(false)]
        string ParentKey { get; }

        /// <summary>
        /// 主键
        /// </summary>
        [TreeBrowsable(false)]
        string PrimaryKey { get; }
        #endregion 组合调仓

        #region 公用属性
        /// <summary>
        /// 序号
        /// </summary>
        [TreeColumnWidth(75)]
        [TreeColumnFont(true)]
        [TreeBrowsable(true)]
        [DisplayName("序号")]
        int AdviseId { get; }

        /// <summary>
        /// 建议状态
        /// </summary>
        [TreeBrowsable(true)]
        [TreeColumnWidth(80)]
        [DisplayName("建议状态")]
        string AdviseStatusStr { get; }

        /// <summary>
        /// Raw status as a char, hidden beside the shown AdviseStatusStr. Comparisons of status
        /// belong on this value, not on the display text, and an unset char is '\0'.
        /// </summary>
        [TreeBrowsable(false)]
        char AdviseStatus { get; }

        /// <summary>
        /// 建议类型
        /// </summary>
        [DisplayName("建议类型")]
        [TreeBrowsable(true)]
        [TreeColumnWidth(80)]
        string AdviseTypeStr { get; }

        /// <summary>
        /// Raw advise type as an int, hidden beside the shown AdviseTypeStr. The same hidden-raw,
        /// shown-text pairing holds for FundId, AssetId, CombiId, MarketNo and EntrustDirection
        /// with their name properties.
        /// </summary>
        [TreeBrowsable(false)]
        int AdviseType { get; }
        /// <summary>
        /// 产品Id
        /// </summary>
        [TreeBrowsable(false)]
        int FundId { get; }

        /// <summary>
        /// 产品名称
        /// </summary>
        [TreeBrowsable(true)]
        [TreeColumnWidth(100)]
        [DisplayName("产品名称")]
        string FundName { get; }

        /// <summary>
        /// 单元Id
        /// </summary>
        [TreeBrowsable(false)]
        int AssetId { get; }

        /// <summary>
        /// 单元名称
        /// </summary>
        [TreeBrowsable(true)]
        [TreeColumnWidth(100)]
        [TreeColumnShowSupportComboFloor(false)]
        [DisplayName("单元名称")]
        string AssetName { get; }

        /// <summary>
        /// 组合Id
        /// </summary>
        [TreeBrowsable(false)]
        int CombiId { get; }

        /// <summary>
        /// 组合名称
        /// </summary>
        [TreeBrowsable(true)]
        [TreeColumnWidth(100)]
        [TreeColumnShowSupportComboFloor(true)]
        [DisplayName("组合名称")]
        string CombiName { get; }

        /// <summary>
        /// 交易市场标识
        /// </summary>
        [TreeBrowsable(false)]
        int MarketNo { get; }

        /// <summary>
        /// 交易市场名称
        /// </summary>
        [TreeColumnWidth(75)]
        [DisplayName("交易市场")]
        [TreeBrowsable(true)]
        string MarketName { get; }

        /// <summary>
        /// 报告代码
        /// </summary>
        [TreeColumnWidth(80)]
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.Color32_动态灰绿)]
        [TreeBrowsable(true)]
        [DisplayName("证券代码")]
        string ReportCode { get; }

        /// <summary>
        /// 证券名称
        /// </summary>
        [TreeColumnWidth(80)]
        [TreeBrowsable(true)]
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.Color31_动态灰蓝)]
        [DisplayName("证券名称")]
        string StockName { get; }

        /// <summary>
        /// 委托方向
        /// </summary>
        [TreeBrowsable(false)]
        int EntrustDirection { get; }

        /// <summary>
        /// 委托方向 买，卖，调整到
        /// </summary>
        [DisplayName("委托方向")]
        [TreeColumnWidth(80)]
        [TreeEntrustDirectionCellColor("EntrustDirection")]
        [TreeBrowsable(true)]
        string EntrustDirectionName { get; }

        /// <summary>
        /// 建议数量
        /// </summary>
        [TreeBrowsable(true)]
        [DisplayName("建议数量")]
        [TreeColumnWidth(80)]
        [TreeColumnFont(true)]
        [TreeCellNumberDisplayFormat(Common.NumberDisplayFormat.定制格式, "{0:N0}")]
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.Color38_动态白色)]
        double EntrustAmount { get; }

        /// <summary>
        /// 建议价格
        /// </summary>
        [TreeCellNumberDisplayFormat(Common.NumberDisplayFormat.定制格式, "{0:N3}")]
        [TreeBrowsable(true)]
        [TreeColumnWidth(80)]
        [TreeColumnFont(true)]
        [DisplayName("建议价格")]
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.Color37_动态青灰)]
        double EntrustPrice { get; }

        /// <summary>
        /// 建议金额
        /// </summary>
        [TreeColumnFont(true)]
        [TreeBrowsable(false)]
        [TreeColumnWidth(80)]
        [TreeCellNumberDisplayFormat(Common.NumberDisplayFormat.定制格式, "{0:N3}")]
        [DisplayName("建议金额")]
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.Color40_动态蓝色)]
        double EntrustBalance { get; }

        /// <summary>
        /// 对应的参数信息
        /// </summary>
        [TreeBrowsable(false)]
        IAdviseCache AdviseCache { get; }
        #endregion 公用属性

        #region 非组合调仓属性
        /// <summary>
        /// 日期
        /// </summary>
        [TreeColumnWidth(120)]
        [TreeBrowsable(true)]
        [DisplayName("日期")]
        string OrderDateTime { get; }

        /// <summary>
        /// 非组合调仓，审批拒绝原因
        /// </summary>
        [DisplayName("审批拒绝原因")]
        [TreeColumnWidth(120)]
        [TreeBrowsable(true)]
        [Browsable(true)]
        string ApproveRefuseReason { get; }

        #endregion 非组合调仓属性

    }
}
