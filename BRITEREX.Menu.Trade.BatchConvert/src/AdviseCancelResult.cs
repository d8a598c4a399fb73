/*
 * Wraps one investment advice model as a row of a tree result grid. Most columns read straight
 * through to the wrapped model, and the Tree and DisplayName attributes set each column's title,
 * width, colour, font, format and visibility. The report code, error number, error text and
 * success status are held on the row itself, so a caller can write the outcome of an operation
 * onto each row after building it. KeyId and ParentId pass the model's keys through so the grid
 * can nest rows, and IsGroupRow tells group rows from single advice rows.
 */
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF.Skin;
using System.ComponentModel;
using BRITEREX.Common;

///投资建议的结果显示
namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 投资建议项目
    /// </summary>
    public class AdviseCancelResult : ITreeResultModel
    {
        /// <summary>
        /// The wrapped advice; every read-only column except ReportCode, Result, ErrorNo and
        /// ErrorInfo is read from it on each access.
        /// </summary>
        private IPackageAdviseModel localData;
        /// <summary>
        /// Row-local copy of the report code, so the setter can change what the grid shows without
        /// touching the model.
        /// </summary>
        private string localReportCode;
        private int localErrorNo;
        private string localErrorInfo;
        /// <summary>
        /// Outcome shown in the Result column; it holds the enum's default value until a caller
        /// sets SuccStatus.
        /// </summary>
        private SuccStatus localSuccResult;

        /// <summary>
        /// The data argument must not be null, because its ReportCode is read at once.
        /// </summary>
        public AdviseCancelResult(IPackageAdviseModel data)
        {
            localReportCode = string.Empty;
            localData = data;
            // Copied once here, so later changes to the model's ReportCode do not reach this row.
            localReportCode = data.ReportCode;
        }

        /// <summary>
        /// 序号
        /// </summary>
        [TreeColumnFont(true)]
        [TreeBrowsable(true)]
        [DisplayName("序号")]
        [TreeColumnWidth(75)]
        public int AdviseId
        {
            get { return localData.AdviseId; }
        }

        /// <summary>
        /// 建议类型
        /// </summary>
        [DisplayName("建议类型")]
        [TreeColumnWidth(80)]
        [TreeBrowsable(true)]
        public string AdviseTypeStr
        {
            get { return localData.AdviseTypeStr; }
        }

        /// <summary>
        /// 执行结果
        /// </summary>
        [TreeBrowsable(true)]
        [TreeColumnWidth(75)]
        [DisplayName("执行结果")]
        [TreeCellCustomImage]
        public string Result
        {
            // Shows the enum member name of SuccStatus as text, so renaming a member changes the
            // text shown in the grid.
            get { return SuccStatus.ToString(); }
        }


        /// <summary>
        /// 产品名称
        /// </summary>
        [DisplayName("产品名称")]
        [TreeBrowsable(true)]
        [TreeColumnWidth(100)]
        public string FundName
        {
            get { return localData.FundName; }
        }

        /// <summary>
        /// 单元名称
        /// </summary>
        [TreeBrowsable(true)]
        [DisplayName("单元名称")]
        [TreeColumnShowSupportComboFloor(false)]
        [TreeColumnWidth(100)]
        public string AssetName
        {
            get { return localData.AssetName; }
        }

        /// <summary>
        /// 组合名称
        /// </summary>
        [DisplayName("组合名称")]
        [TreeBrowsable(true)]
        [TreeColumnWidth(100)]
        [TreeColumnShowSupportComboFloor(true)]
        public string CombiName
        {
            get { return localData.CombiName; }
        }

        /// <summary>
        /// 交易市场
        /// </summary>
        [TreeBrowsable(true)]
        [DisplayName("交易市场")]
        [TreeColumnWidth(75)]
        public string MarketName
        {
            get { return localData.MarketName; }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        [DisplayName("证券代码")]
        [TreeBrowsable(true)]
        [TreeColumnWidth(80)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.ListBack)]
        public string ReportCode
        {
            // Returns the local copy, not the model's current value.
            get { return localReportCode; }
            set { localReportCode = value; }
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        [TreeBrowsable(true)]
        [TreeColumnWidth(80)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.CancelableColor)]
        [DisplayName("证券名称")]
        public string StockName
        {
            get { return localData.StockName; }
        }

        /// <summary>
        /// 委托方向名称
        /// </summary>
        [TreeColumnWidth(80)]
        [TreeBrowsable(true)]
        [DisplayName("委托方向")]
        [TreeEntrustDirectionCellColor("EntrustDirection")]
        public string EntrustDirectionName
        {
            get { return localData.EntrustDirectionName; }
        }

        /// <summary>
        /// 委托方向代码
        /// </summary>
        [TreeBrowsable(false)]
        public int EntrustDirection
        {
            // Hidden from the grid, but EntrustDirectionName's colour attribute names this
            // property by the string "EntrustDirection", so renaming it breaks that link.
            get { return localData.EntrustDirection; }
        }


        /// <summary>
        /// 委托数量
        /// </summary>
        [TreeBrowsable(true)]
        [TreeColumnFont(true)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.CellEditableColor)]
        [DisplayName("建议数量")]
        [TreeColumnWidth(80)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.NAV, "{0:N0}")]
        public double EntrustAmount
        {
            get
            {
                // The {0:N0} format rounds to no decimals and groups digits, e.g. 12345 shows as
                // "12,345" under a comma-grouping culture.
                return localData.EntrustAmount;
            }
        }


        /// <summary>
        /// 委托价格
        /// </summary>
        [TreeBrowsable(true)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.CellEditablePriceColor)]
        [DisplayName("建议价格")]
        [TreeColumnFont(true)]
        [TreeColumnWidth(80)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.NAV, "{0:N3}")]
        public double EntrustPrice
        {
            get { return localData.EntrustPrice; }
        }

        /// <summary>
        /// 委托金额
        /// </summary>
        [TreeColumnFont(true)]
        [DisplayName("建议金额")]
        [TreeBrowsable(false)]
        [TreeColumnWidth(80)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.ReadonlyColor)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.NAV, "{0:N3}")]
        public double EntrustBalance
        {
            // Hidden column (TreeBrowsable false); the value is still read from the model if asked
            // for.
            get { return localData.EntrustBalance; }
        }

        /// <summary>
        /// 委托时间
        /// </summary>
        [DisplayName("日期")]
        [TreeColumnWidth(120)]
        [TreeBrowsable(true)]
        public string OrderDateTime
        {
            get { return localData.OrderDateTime; }
        }

        /// <summary>
        /// 错误编号
        /// </summary>
        [DisplayName("错误编号")]
        [TreeBrowsable(true)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.CellErrorColor)]
        [TreeColumnWidth(75)]
        public int ErrorNo
        {
            get
            {
                // Zero until a caller sets it.
                return localErrorNo;
            }
            set
            {
                localErrorNo = value;
            }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        [TreeBrowsable(true)]
        [TreeColumnWidth(200)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.CellErrorColor)]
        [DisplayName("错误信息")]
        public string ErrorInfo
        {
            get
            {
                // Null until a caller sets it.
                return localErrorInfo;
            }
            set
            {
                localErrorInfo = value;
            }
        }

        /// <summary>
        /// 主键
        /// </summary>
        [TreeBrowsable(false)]
        public string KeyId
        {
            // Taken from the model's PrimaryKey; the tree matches other rows' ParentId against it
            // to nest them.
            get { return localData.PrimaryKey; }
        }

        /// <summary>
        /// 父键（如有子键）
        /// </summary>
        [TreeBrowsable(false)]
        public string ParentId
        {
            // Taken from the model's ParentKey; it places this row under the row whose KeyId
            // matches.
            get { return localData.ParentKey; }
        }

        /// <summary>
        /// 批量撤单成功与否
        /// </summary>
        [TreeBrowsable(false)]
        public SuccStatus SuccStatus
        {
            get { return localSuccResult; }
            set { localSuccResult = value; }
        }

        public bool IsGroupRow()
        {
            // True only when the wrapped model is a PackageAdviseGroupModel or derives from it;
            // any other IPackageAdviseModel counts as a single advice row.
            return (localData is PackageAdviseGroupModel);
        }
    }

}
