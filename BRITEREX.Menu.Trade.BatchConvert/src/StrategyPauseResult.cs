/*
 * Describes one row of a results grid showing the outcome of a strategy operation in a batch.
 * Attributes on each property set the column header, width, colour and whether the column is
 * shown. Most values are plain get/set pairs filled by the caller. Result is derived from ErrorNo
 * on every read, and the visible direction-name column points back to the hidden numeric
 * EntrustDirection by its property name.
 */
using  System.ComponentModel;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Implements IResultForm, so instances can be used wherever that interface is expected for
    /// result display.
    /// </summary>
    public class StrategyPauseResult : IResultForm
    {
        private int insBatchSerialNo;

        [DisplayName("序号")]
        [Browsable(true)]
        [ColumnWidth(75)]
        public int InsBatchSerialNo
        {
            get { return insBatchSerialNo; }
            set { insBatchSerialNo = value; }
        }

        private int insId;

        /// <summary>
        /// Hidden from the grid with Browsable(false), but still settable for code that needs the
        /// id.
        /// </summary>
        [Browsable(false)]
        public int InsId
        {
            get { return insId; }
            set { insId = value; }
        }

        [DisplayName("方案类型")]
        [ColumnWidth(80)]
        [Browsable(true)]
        public string StratageTypeName
        {
            get;
            set;
        }

        [Browsable(true)]
        [ColumnWidth(75)]
        [DisplayName("执行结果")]
        [CellCustomImage()]
        public string Result
        {
            get
            {
                return ErrorNo==0 ? BatchOne.BatchDealResultImage.Image_OK : BatchOne.BatchDealResultImage.Image_ERROR;
            }
        }

        private string fundName;

        [DisplayName("产品名称")]
        [Browsable(true)]
        [ColumnWidth(120)]
        public string FundName
        {
            get { return fundName; }
            set { fundName = value; }
        }

        private string assetName;

        /// <summary>
        /// 单元名称
        /// </summary>
        [ColumnShowSupportComboFloor(false)]
        [Browsable(true)]
        [ColumnWidth(120)]
        [DisplayName("单元名称")]
        public string AssetName
        {
            get { return assetName; }
            set { assetName = value; }
        }

        private string combiName;

        /// <summary>
        /// 组合名称
        /// </summary>
        [DisplayName("组合名称")]
        [ColumnWidth(120)]
        [ColumnShowSupportComboFloor(true)]
        [Browsable(true)]
        public string CombiName
        {
            get { return combiName; }
            set { combiName = value; }
        }

        private string reportCode;

        [Browsable(true)]
        [DisplayName("证券代码")]
        [ColumnWidth(75),ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.DeepGreen)]
        public string ReportCode
        {
            get { return reportCode; }
            set { reportCode = value; }
        }

        private string stockName;
        
        [DisplayName("证券名称")]
        [ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.ShallowGreen)]
        [Browsable(true)]
        [ColumnWidth(75)]
        public string StockName
        {
            get { return stockName; }
            set { stockName = value; }
        }

        private int marketNo;

        /// <summary>
        /// Hidden numeric market; MarketName is set separately and is not derived from this value.
        /// </summary>
        [Browsable(false)]
        public int MarketNo
        {
            get { return marketNo; }
            set { marketNo = value; }
        }

        private string marketName;

        [Browsable(true)]
        [ColumnWidth(75)]
        [DisplayName("交易市场")]
        public string MarketName
        {
            get { return marketName; }
            set { marketName = value; }
        }

        private int entrustDirection;

        /// <summary>
        /// Hidden, yet the EntrustDirectionName column names it by the string "EntrustDirection".
        /// Renaming this property without updating that string would break the link without any
        /// compile error.
        /// </summary>
        [Browsable(false)]
        [ColumnWidth(75)]
        [DisplayName("委托方向")]
        public int EntrustDirection
        {
            get { return entrustDirection; }
            set { entrustDirection = value; }
        }

        private string entrustDirectionName;

        [ColumnWidth(75)]
        [DisplayName("委托方向")]
        [EntrustDirectionCellColor("EntrustDirection")]
        [Browsable(true)]
        public string EntrustDirectionName
        {
            get { return entrustDirectionName; }
            set { entrustDirectionName = value; }
        }

        private int errorNo;

        [Browsable(true)]
        [ColumnWidth(75)]
        [DisplayName("错误编号")]
        [ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.Red)]
        public int ErrorNo
        {
            get { return errorNo; }
            set { errorNo = value; }
        }

        private string errorInfo;

        [DisplayName("错误信息")]
        [Browsable(true)]
        [ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.Red)]
        [ColumnWidth(200)]
        public string ErrorInfo
        {
            get { return errorInfo; }
            set { errorInfo = value; }
        }
    }
}
