// Stand-in for the host framework's entrust result row and dialog (BRITEREX.EquityCommon
// .EntrustResultForm): a row per entrust sent (id, security, direction, price, quantity, error)
// and Show, which lists them with a "不再提示" box (IsNoTipsAgain).
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;

namespace BRITEREX.EquityCommon
{
    public class EntrustResultForm : IResultForm
    {
        [DisplayName("结果")]
        [ColumnWidth(60)]
        [CellCustomImage]
        public string Result
        {
            get { return ErrorNo == 0 ? BatchOne.BatchDealResultImage.Image_OK : BatchOne.BatchDealResultImage.Image_ERROR; }
        }

        [DisplayName("委托序号")]
        [ColumnWidth(70)]
        public int Id { get; set; }

        [Browsable(false)]
        public int FundID { get; set; }

        [Browsable(false)]
        public int AssetID { get; set; }

        [Browsable(false)]
        public int CombiID { get; set; }

        [Browsable(false)]
        public int MarkerNo { get; set; }

        [DisplayName("证券代码")]
        [ColumnWidth(75)]
        public string ReportCode { get; set; }

        [DisplayName("证券名称")]
        [ColumnWidth(85)]
        public string StockName
        {
            get { return BizWFHelper.GetStockName(MarkerNo, ReportCode); }
        }

        [Browsable(false)]
        public int StockType { get; set; }

        [Browsable(false)]
        public int EntrustDirection { get; set; }

        [DisplayName("委托方向")]
        [ColumnWidth(70)]
        [EntrustDirectionCellColor("EntrustDirection")]
        public string EntrustDirectionName
        {
            get
            {
                IEntrustDirectionDefineCache define = GContext.Get<IClientCacheReader>().EntrustDirectionDefine.GetPK(EntrustDirection);
                return define == null || define.IsNull() ? EntrustDirection.ToString() : define.EntrustDirectionName;
            }
        }

        [Browsable(false)]
        public char PriceType { get; set; }

        [DisplayName("委托价格")]
        [ColumnWidth(75)]
        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Double, "{0:N3}")]
        public double Price { get; set; }

        [DisplayName("委托数量")]
        [ColumnWidth(80)]
        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Double, "{0:N0}")]
        public double Value { get; set; }

        [DisplayName("委托金额")]
        [ColumnWidth(90)]
        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Double, "{0:N2}")]
        public double Amount { get; set; }

        [Browsable(false)]
        public int ErrorNo { get; set; }

        [DisplayName("错误信息")]
        [ColumnWidth(200)]
        public string ErrorInfo { get; set; }

        /// <summary>Whether "不再提示" was ticked in the last Show.</summary>
        public static bool IsNoTipsAgain { get; private set; }

        /// <summary>Lists the results (modal); allSuccess tells whether every entrust went through.</summary>
        public static void Show(IWin32Window owner, List<EntrustResultForm> data, bool allSuccess)
        {
            using (EntrustOrInsResult<EntrustResultForm> dialog = new EntrustOrInsResult<EntrustResultForm>(data, "委托结果", allSuccess))
            {
                dialog.Active = "委托";
                dialog.Noun = string.Empty;
                dialog.Unit = "笔";
                dialog.ShowDialog(owner);
                IsNoTipsAgain = dialog.IsNoTipsAgainChecked;
            }
        }
    }
}
