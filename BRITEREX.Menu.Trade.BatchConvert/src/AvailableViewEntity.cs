/*
 * A grid row describing one order that the batch conversion could not place, with the stock,
 * direction, prices, amount and error number and text. Attributes on each property steer the grid:
 * DisplayName gives the column header, Browsable(false) keeps a property out of the visible
 * columns, and the custom attributes set colours, fonts and number formats. The market name is the
 * only computed column; every other value is whatever the code filling the row assigns.
 */
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class AvailableViewEntity : IResultForm
    {
        [BRITEREX.BizControlWF.GridControls.ColumnFont(true)]
        [System.ComponentModel.DisplayName("证券代码")]
        [BRITEREX.BizControlWF.GridControls.ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.ListBack)]
        [System.ComponentModel.Browsable(true)]
        public string ReportCode { get; set; }

        [System.ComponentModel.DisplayName("证券名称")]
        [System.ComponentModel.Browsable(true)]
        [BRITEREX.BizControlWF.GridControls.ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.CancelableColor)]
        public string StockName { get; set; }

        /// <summary>
        /// Hidden, but MarketName is derived from it on every read, so a changed MarketNo changes
        /// the shown market name with no extra step.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("市场号")]
        public int MarketNo { get; set; }

        [System.ComponentModel.DisplayName("交易市场")]
        [System.ComponentModel.Browsable(true)]
        public string MarketName
        {
            get
            {
                // Looked up in the client cache on every read with the current MarketNo; the
                // result's MarketName is read directly, so an unknown market number can throw
                // here.
                return GContext.Get<IClientCacheReader>().Market.GetPK(MarketNo, false).MarketName;
            }
        }

        /// <summary>
        /// Holds the raw direction code; the EntrustDirectText property further down is a separate
        /// string that nothing here fills from this value.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [BRITEREX.BizControlWF.GridControls.CellDictionary(610403, new string[] { }, new string[] { })]
        [System.ComponentModel.DisplayName("委托方向")]
        [BRITEREX.EquityCommon.EntrustDirectionCellColor]
        public int EntrustDirect { get; set; }

        /// <summary>
        /// The "{0:N3}" format shows three decimals with group separators, so 12.5 is shown as
        /// 12.500 and 1234.5 as 1,234.500 under an English culture.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [BRITEREX.BizControlWF.GridControls.ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.CellEditableLimitColor)]
        [BRITEREX.BizControlWF.GridControls.ColumnFont(true)]
        [BRITEREX.BizControlWF.GridControls.CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.NAV, "{0:N3}")]
        [System.ComponentModel.DisplayName("极限价格")]
        public double LimitPrice { get; set; }

        [System.ComponentModel.Browsable(true)]
        [BRITEREX.BizControlWF.GridControls.ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.CellErrorColor)]
        [System.ComponentModel.DisplayName("错误编号")]
        public int ErrorNo { get; set; }

        [BRITEREX.BizControlWF.GridControls.ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.CellErrorColor)]
        [System.ComponentModel.DisplayName("错误信息")]
        [System.ComponentModel.Browsable(true)]
        public string ErrorInfo { get; set; }


        /// <summary>
        /// Hidden from the grid; holds detail the error columns don't show.
        /// </summary>
        [System.ComponentModel.DisplayName("错误路径")]
        [System.ComponentModel.Browsable(false)]
        public string ErrorPathInfo { get; set; }

        [System.ComponentModel.DisplayName("委托价格")]
        [System.ComponentModel.Browsable(true)]
        [BRITEREX.BizControlWF.GridControls.CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.NAV, "{0:N3}")]
        public double EntrustPrice { get; set; }

        /// <summary>
        /// Unlike the two prices, no display format is set, so the grid uses its default formatting
        /// for the double.
        /// </summary>
        [System.ComponentModel.DisplayName("委托数量")]
        [System.ComponentModel.Browsable(true)]
        public double MktEntrustAmount { get; set; }

        /// <summary>
        /// Hidden strings kept alongside the visible columns; this class neither sets them nor
        /// derives them from other properties.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string EntrustMarket { get; set; }

        [System.ComponentModel.Browsable(false)]
        public string FundAccount { get; set; }

        [System.ComponentModel.Browsable(false)]
        public string FundAccountInfo { get; set; }

        [System.ComponentModel.Browsable(false)]
        public string EntrustDirectText { get; set; }

        [System.ComponentModel.Browsable(false)]
        public string EntrustAmountText { get; set; }

        /// <summary>
        /// 4 = failed
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int StockStatus { get; set; }

        /// <summary>
        /// Hidden flag that starts false.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool Selected { get; set; }
    }
}
