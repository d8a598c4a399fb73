/*
 * Holds one row of a combination trade result and implements IResultForm, carrying the fund, asset
 * unit and combination it belongs to, the instruction and stock details, and the outcome of the
 * submission. Every property is an auto-property, so nothing is validated or derived on
 * assignment. The attributes on each property set how a bound result grid shows it:
 * Browsable(false) properties keep ids and state out of view, while the rest carry a DisplayName
 * header and, on some, colours or numeric format strings. Clone is the only method and builds a
 * new row from a subset of the fields.
 */
using BRITEREX.BizControlWF.GridControls;
using System.ComponentModel;
using BRITEREX.Common;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.EquityCommon;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 组合交易返回结果实体
    /// </summary>
    public class PackageTradeResult : IResultForm
    {
        #region properties

        #region 基础信息
        /// <summary>
        /// 产品名称
        /// </summary>
        [DisplayName("产品名称"), ColumnWidth(75), Browsable(true)]
        public string FundName { get; set; }
        /// <summary>
        /// id信息
        /// </summary>
        [Browsable(false)]
        public int FundId { get; set; }
        /// <summary>
        /// 单元名称
        /// </summary>
        [DisplayName("单元名称"), ColumnWidth(75), Browsable(true), ColumnShowSupportComboFloor(false)]
        public string AssetName { get; set; }
        /// <summary>
        /// id信息
        /// </summary>
        [Browsable(false)]
        public int AssetId { get; set; }
        /// <summary>
        /// 组合名称
        /// </summary>
        [DisplayName("组合名称"), ColumnWidth(75), Browsable(true), ColumnShowSupportComboFloor(true)]
        public string CombiName { get; set; }
        /// <summary>
        /// id信息
        /// </summary>
        [Browsable(false)]
        public int CombiId { get; set; }
        /// <summary>
        /// 指令批号
        /// </summary>
        [Browsable(false)]
        public int InsBatchSerialNo { get; set; }

        /// <summary>
        /// 指令ID
        /// </summary>
        [Browsable(false)]
        public int InsId { get; set; }
        /// <summary>
        /// 明细指令ID
        /// </summary>
        [Browsable(false)]
        public int InsStockId { get; set; }
        /// <summary>
        /// 指令状态
        /// </summary>
        [DisplayName("指令状态"), ColumnWidth(75), Browsable(false)]
        public char InsStatus { get; set; }
        /// <summary>
        /// 执行状态描述
        /// </summary>
        [DisplayName("执行结果"), ColumnWidth(75), Browsable(true), CellCustomImage]
        public string Result { get; set; }

        #endregion
        #region 明细股数据信息
        /// <summary>
        /// 篮子序号
        /// </summary>
        [DisplayName("篮子序号"), ColumnWidth(75), Browsable(true), ColumnFont(true)]
        public string PackageIdStr { get; set; }
        /// <summary>
        /// 股票代码
        /// </summary>
        [DisplayName("证券代码"), ColumnWidth(75), Browsable(true), ColumnFont(true), ColumnColor(OSkinManager.ColorSetEnum.TextForeColor,OSkinManager.ColorSetEnum.Empty,OSkinManager.ColorSetEnum.Empty,OSkinManager.ColorSetEnum.Empty)]
        public string StockCode { get; set; }
        /// <summary>
        /// 股票名称
        /// </summary>
        [DisplayName("证券名称"), ColumnWidth(75), Browsable(true), ColumnColor(OSkinManager.ColorSetEnum.TextForeColorDark,OSkinManager.ColorSetEnum.Empty,OSkinManager.ColorSetEnum.Empty,OSkinManager.ColorSetEnum.Empty)]
        public string StockName { get; set; }
  
        /// <summary>
        /// 交易市场
        /// </summary>
        [DisplayName("交易市场"), ColumnWidth(75), Browsable(true)]
        public string InsMarketNo { get; set; }
        /// <summary>
        /// 交易市场号
        /// </summary>
        [DisplayName("交易市场"),ColumnWidth(75), Browsable(false)]
        public int MarketNo { get; set; }
        /// <summary>
        /// 买卖方向
        /// </summary>
        [Browsable(false)]
        public int Direction { get; set; }
        /// <summary>
        /// 委托方向
        /// </summary>
        [DisplayName("委托方向"), ColumnWidth(75), Browsable(true), EntrustDirectionCellColor("Direction")]
        public string EntrustDirection { get; set; }
        /// <summary>
        /// 指令价格
        /// </summary>
        [DisplayName("极限价格"), ColumnWidth(80), Browsable(true), ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.TextColorFormDark)]
        public string InsPrice { get; set; }
        /// <summary>
        /// 指令数量
        /// </summary>
        [DisplayName("目标数量"), ColumnWidth(80), Browsable(true), ColumnColor(OSkinManager.ColorSetEnum.TextColorForm), CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Auto, "{0:N0}"), ColumnFont(true)]
        public double InsAmount { get; set; }
        /// <summary>
        /// 目标金额
        /// </summary>
        [DisplayName("目标金额"), ColumnWidth(80), Browsable(true), ColumnColor(OSkinManager.ColorSetEnum.TextColorFormLight), CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Auto, "{0:N3}"), ColumnFont(true)]
        public double InsBalance { get; set; }
        /// <summary>
        /// 委托数量
        /// </summary>
        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Auto, "{0:N0}"), ColumnFont(true), DisplayName("委托数量"), ColumnWidth(80), Browsable(true), ColumnColor(OSkinManager.ColorSetEnum.TextColorForm)]
        public double EntrustAmount { get; set; }
        #endregion
        /// <summary>
        /// 当前组合委托是否成功
        /// </summary>
        [Browsable(false)]
        public bool IsPackageSuccess { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        [DisplayName("错误编号"), ColumnColor(OSkinManager.ColorSetEnum.ColorYellow), Browsable(true), ColumnWidth(75)]
        public int ErrorNo { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        [DisplayName("返回信息"), Browsable(true), ColumnColor(OSkinManager.ColorSetEnum.ColorYellow), ColumnWidth(240)]
        public string ErrorInfo { get; set; }
        /// <summary>
        /// 风控流水号
        /// </summary>
        [Browsable(false)]
        public int RiskSerialNo { get; set; }
        /// <summary>
        /// 对应的keyid
        /// </summary>
        [Browsable(false)]
        public string KeyId { get; set; }
        /// <summary>
        /// 成交状态
        /// </summary>
        [Browsable(false)]
        public SuccStatus SuccStatus { get; set; }
        #endregion properties

        #region  methods
        /// <summary>
        /// Builds a field-by-field copy of this row. Every copied property is a string, int, char
        /// or double, so the new object shares no mutable state with the source, and later edits to
        /// either leave the other unchanged. PackageIdStr, EntrustAmount, IsPackageSuccess,
        /// RiskSerialNo and SuccStatus are not assigned, so they keep their type defaults on the
        /// copy. A newly added property is not carried over unless it gets its own line here.
        /// </summary>
        public PackageTradeResult Clone()
        {
            // Starts from the parameterless constructor, so each property left unassigned below
            // starts at its type's default value.
            PackageTradeResult item = new PackageTradeResult();
            // Each name is copied with its numeric id (AssetName with AssetId, CombiName with
            // CombiId, FundName with FundId), so the copy still points at the same asset unit,
            // combination and fund as the source.
            item.AssetName = this.AssetName;
            item.CombiName = this.CombiName;
            item.AssetId = this.AssetId;
            item.CombiId = this.CombiId;
            // EntrustDirection's colour attribute names the Direction property, so both are copied
            // together to keep the shown direction text and its numeric code in step.
            item.Direction = this.Direction;
            item.EntrustDirection = this.EntrustDirection;
            // Error number and text are copied from the source, so a clone of a failed row keeps
            // showing that failure until these are overwritten.
            item.ErrorInfo = this.ErrorInfo;
            item.ErrorNo = this.ErrorNo;
            item.FundName = this.FundName;
            item.FundId = this.FundId;
            // InsAmount and InsBalance are copied but EntrustAmount is not, so the copy shows the
            // source's target quantity and amount with an entrusted quantity of 0.
            item.InsAmount = this.InsAmount;
            item.InsBalance = this.InsBalance;
            item.InsPrice = this.InsPrice;
            // KeyId and the instruction identifiers below (batch serial number, instruction id and
            // detail instruction id) are copied unchanged, so the clone refers to the same
            // instruction records as the source.
            item.KeyId = this.KeyId;
            item.InsBatchSerialNo = this.InsBatchSerialNo;
            item.InsId = this.InsId;
            item.InsStockId = this.InsStockId;
            item.InsStatus = this.InsStatus;
            item.Result = this.Result;
            item.StockCode = this.StockCode;
            item.StockName = this.StockName;
            // Both market fields are copied: InsMarketNo is the visible market column, and
            // MarketNo is the hidden numeric market code that shares its display name.
            item.InsMarketNo = this.InsMarketNo;
            item.MarketNo = this.MarketNo;
            return item;
        }
        #endregion methods
    }
}
