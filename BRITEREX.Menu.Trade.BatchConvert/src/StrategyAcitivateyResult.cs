/*
 * Describes one row of a result grid. Each public property is a column, and its attributes set the
 * header text, whether the column is shown, its width and its colour. The class is used through
 * IResultForm. Result has no stored value and is worked out from ErrorNo each time it is read.
 */
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using BRITEREX.Authority.bp8WXoDM7Tq7ilL6TV;
using BRITEREX.ThemeWF.Skin;
using System.ComponentModel;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class StrategyAcitivateyResult : IResultForm
    {
        #region 列定义
        [DisplayName("序号")]
        [Browsable(true)]
        [ColumnWidth(75)]
        public int InsBatchSerialNo { get; set; }

        /// <summary>
        /// Browsable(false) keeps InsId on the row but out of the grid, as with MarketNo and
        /// EntrustDirection below.
        /// </summary>
        [Browsable(false)]
        public int InsId { get; set; }

        [DisplayName("方案类型")]
        [Browsable(true)]
        [ColumnWidth(80)]
        public string StratageTypeName { get; set; }
        /// <summary>
        /// Read-only column with no setter. ErrorNo 0 returns the first text of the
        /// kE33KRPDBv8UBNel4RDi group, and any other value, negative ones included, returns the
        /// second, so this cell only changes when ErrorNo does.
        /// </summary>
        [DisplayName("执行结果")]
        [Browsable(true)]
        [CellCustomImageAttribute]
        [ColumnWidth(75)]
        public string Result
        {
            get
            {
                if (ErrorNo==0)
                {
                    return varLocalized.kE33KRPDBv8UBNel4RDi.lDbEEDcaJp5I1YfdD7bA;
                }
                else
                {
                    return varLocalized.kE33KRPDBv8UBNel4RDi.OnS7zjBeOUD9aPkVm56Y;
                }
            }
        }
        [DisplayName("产品名称")]
        [Browsable(true)]
        [ColumnWidth(120)]
        public string FundName { get; set; }
        
        [Browsable(true)]
        [ColumnWidth(120)]
        [DisplayName("单元名称")]
        [ColumnShowSupportComboFloor(false)]
        public string AssetName { get; set; }

        [Browsable(true)]
        [ColumnWidth(120)]
        [DisplayName("组合名称")]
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
        /// The numeric direction stays hidden, but EntrustDirectionName passes this property's name
        /// as a string to EntrustDirectionCellColor, so renaming it means changing that string too.
        /// </summary>
        [DisplayName("委托方向")]
        [Browsable(false)]
        [ColumnWidth(75)]
        public int EntrustDirection { get; set; }

        /// <summary>
        /// Visible text for the direction; it has the same header text as the hidden numeric column
        /// above.
        /// </summary>
        [DisplayName("委托方向")]
        [Browsable(true)]
        [ColumnWidth(75)]
        [EntrustDirectionCellColor("EntrustDirection")]
        public string EntrustDirectionName { get; set; }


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
        /// Sets nothing, so a new row has 0 in its int columns and null in its strings; since
        /// ErrorNo is 0, Result takes the first branch until an error number is assigned.
        /// </summary>
        public StrategyAcitivateyResult()
        {
            
        }
    }
}
