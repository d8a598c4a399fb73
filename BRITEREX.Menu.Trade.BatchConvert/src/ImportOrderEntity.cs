using System.ComponentModel;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 委托信息导入实体类. 
    /// </summary>
    public class ImportOrderEntity
    {
        /// <summary>
        /// 错误信息.
        /// </summary>
        [DisplayName("错误信息")]
        [Browsable(true)]
        [ColumnWidth(120)]
        [ColumnColor(OSkinManager.ColorSetEnum.红色)]
        public string ErrorInfo { get; set; }
        /// <summary>  
        /// 证券代码. 
        /// </summary>
        [DisplayName("证券代码")]
        [Browsable(true)]
        [ColumnWidth(75)]
        [ColumnColor(OSkinManager.ColorSetEnum.黄色)]
        public string ReportCode { get; set; }
        /// <summary>
        /// 证券名称. 
        /// </summary>
        [DisplayName("证券名称")]
        [Browsable(true)]
        [ColumnWidth(75)]
        [ColumnColor(OSkinManager.ColorSetEnum.黄色)]
        public string StockName { get; set; }
        /// <summary>  
        /// 交易市场. 
        /// </summary>
        [DisplayName("交易市场")]
        [Browsable(true)]
        [ColumnWidth(75)]
        public string MarketNo { get; set; }
        /// <summary>  
        /// 委托方向. 
        /// </summary>
        [DisplayName("委托方向")]
        [Browsable(true)]
        [ColumnWidth(75)]
        public string EntrustDirect { get; set; }
        /// <summary>  
        /// 数量. 
        /// </summary>
        [DisplayName("数量")]
        [Browsable(true)]
        [ColumnWidth(90)]
        [ColumnColor(OSkinManager.ColorSetEnum.天蓝色)]
        public string EntrustAmount { get; set; }
        /// <summary>  
        /// 金额. 
        /// </summary>
        [DisplayName("金额")]
        [Browsable(true)]
        [ColumnWidth(90)]
        [ColumnColor(OSkinManager.ColorSetEnum.紫色)]
        public string EntrustBalance { get; set; }
        /// <summary>  
        /// 价格. 
        /// </summary>
        [DisplayName("价格")]
        [Browsable(true)]
        [ColumnWidth(75)]
        public string Price { get; set; }
        /// <summary>  
        /// 备注. 
        /// </summary>
        [DisplayName("备注")]
        [Browsable(true)]
        [ColumnWidth(120)]
        public string Remark { get; set; }
        /// <summary>  
        /// 数量 of a row that passed the import checks; empty while the row has an error. 
        /// </summary>
        [Browsable(false)]
        public string HopeQty
        {
            get { return string.IsNullOrEmpty(ErrorInfo) ? EntrustAmount : null; }
        }
        /// <summary>  
        /// 金额 of a row that passed the import checks; empty while the row has an error. 
        /// </summary>
        [Browsable(false)]
        public string HopeTotal
        {
            get { return string.IsNullOrEmpty(ErrorInfo) ? EntrustBalance : null; }
        }
    }
}
