/*
 * Gives the columns of one row in the cancel result grid, with attributes for header, visibility,
 * width and colour, and is reached through IResultForm. Its columns match StrategyAcitivateyResult
 * one for one. The difference is that Result reads its two texts from the SBTvV4pngVkBUA0l7sov
 * group rather than kE33KRPDBv8UBNel4RDi.
 */
using System.ComponentModel;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using BRITEREX.Authority.bp8WXoDM7Tq7ilL6TV;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class StrategyCancelResult : IResultForm
    {
        #region 列定义
        [DisplayName("序号")]
        [Browsable(true)]
        [ColumnWidth(75)]
        public int InsBatchSerialNo { get; set; }

        /// <summary>
        /// Hidden from the grid by Browsable(false) but kept as row data.
        /// </summary>
        [Browsable(false)]
        public int InsId { get; set; }

        [DisplayName("方案类型")]
        [Browsable(true)]
        [ColumnWidth(80)]
        public string StratageTypeName { get; set; }
        /// <summary>
        /// Computed on every read with no backing field: ErrorNo == 0 gives the first
        /// SBTvV4pngVkBUA0l7sov text, and anything else, for example -1 or 5, gives the second.
        /// </summary>
        [DisplayName("执行结果")]
        [Browsable(true)]
        [CellCustomImageAttribute]
        [ColumnWidth(75)]
        public string Result
        {
            get
            {
                if (ErrorNo == 0)
                {
                    return varLocalized.SBTvV4pngVkBUA0l7sov.lDbEEDcaJp5I1YfdD7bA;
                }
                else
                {
                    return varLocalized.SBTvV4pngVkBUA0l7sov.OnS7zjBeOUD9aPkVm56Y;
                }
            }
        }
        [DisplayName("产品名称")]
        [Browsable(true)]
        [ColumnWidth(120)]
        public string FundName { get; set; }

        [DisplayName("单元名称")]
        [Browsable(true)]
        [ColumnWidth(120)]
        [ColumnShowSupportComboFloor(false)]
        public string AssetName { get; set; }

        [DisplayName("组合名称")]
        [Browsable(true)]
        [ColumnWidth(120)]
        [ColumnShowSupportComboFloor(true)]
        public string CombiName { get; set; }

        [DisplayName("证券代码")]
        [Browsable(true)]
        [ColumnWidth(75)]
        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        public string ReportCode { get; set; }

        [DisplayName("证券名称")]
        [Browsable(true)]
        [ColumnWidth(75)]
        [ColumnColor(OSkinManager.ColorSetEnum.Green)]
        public string StockName { get; set; }

        [Browsable(false)]
        public int MarketNo { get; set; }

        [DisplayName("交易市场")]
        [Browsable(true)]
        [ColumnWidth(75)]
        public string MarketName { get; set; }

        /// <summary>
        /// Kept hidden, but named by the string in EntrustDirectionName's EntrustDirectionCellColor
        /// attribute, so the two names must stay equal.
        /// </summary>
        [DisplayName("委托方向")]
        [Browsable(false)]
        [ColumnWidth(75)]
        public int EntrustDirection { get; set; }

        [DisplayName("委托方向")]
        [Browsable(true)]
        [ColumnWidth(75)]
        [EntrustDirectionCellColor("EntrustDirection")]
        public string EntrustDirectionName { get; set; }


        /// <summary>
        /// Sole input to Result; changing it changes the result cell as well as this one.
        /// </summary>
        [DisplayName("错误编号")]
        [Browsable(true)]
        [ColumnWidth(75)]
        [ColumnColor(OSkinManager.ColorSetEnum.Read)]
        public int ErrorNo { get; set; }


        [DisplayName("错误信息")]
        [Browsable(true)]
        [ColumnWidth(200)]
        [ColumnColor(OSkinManager.ColorSetEnum.Read)]
        public string ErrorInfo { get; set; }
        #endregion
        /// <summary>
        /// Leaves every property at its default, so ErrorNo starts at 0 and Result starts on its
        /// first branch.
        /// </summary>
        public StrategyCancelResult()
        {
        }
    }
}
