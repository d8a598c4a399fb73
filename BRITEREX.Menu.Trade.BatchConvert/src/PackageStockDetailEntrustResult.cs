/*
 * Holds one row of a batch-order result tree, where KeyId and ParentId link rows into groups and
 * the display attributes decide which properties become columns, with what width, colour and
 * number format. ErrorNo is the single input that drives both the Result text and SuccStatus, so
 * both change together whenever it is set. The Result text is looked up from the standard table
 * cache on each read rather than stored.
 */
using BRITEREX.GlobalContext;
using System.ComponentModel;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using Skin = BRITEREX.ThemeWF.Skin;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 股票详情委托返回结果
    /// </summary>
    public class PackageStockDetailEntrustResult : ITreeResultModel
    {

        /// <summary>
        /// Identifies this row in the tree; other rows refer to it through their ParentId, so it
        /// should be unique within one result set.
        /// </summary>
        private string keyId;
        /// <summary>
        /// 关键字ID
        /// </summary>
        [TreeBrowsable(false)]
        public string KeyId
        {
            get { return this.keyId; }
            set { this.keyId = value; }
        }

        /// <summary>
        /// An empty string here marks a top-level group row, as tested by IsGroupRow; a null value
        /// does not count as empty there.
        /// </summary>
        private string parentId;
        /// <summary>
        /// 父关键字ID
        /// </summary>
        [TreeBrowsable(false)]
        public string ParentId
        {
            get { return this.parentId; }
            set { this.parentId = value; }
        }

        /// <summary>
        /// 执行结果
        /// </summary> 
        [DisplayName("执行结果")]
        [TreeColumnWidth(75)]
        [TreeBrowsable(true)]
        [TreeCellCustomImageAttribute]
        public string Result
        {
            // Nothing is stored, so the text always follows the current ErrorNo. For example,
            // ErrorNo -1 reads entry 2 of the TradeSucceedStatus table, while ErrorNo 0 reads
            // entry 1; either way column D is returned.
            get
            {
                // Any non-zero code, negative or positive, takes the first branch, which matches
                // the rule in SuccStatus.
                if (this.ErrorNo != 0)
                {
                    //长名称失败失败
                    return StandardTableCache.GetTableManager().GetValue("TradeSucceedStatus", 2).ColumnD;
                }
                else
                {
                    //长名称默认空
                    return StandardTableCache.GetTableManager().GetValue("TradeSucceedStatus", 1).ColumnD;
                }

            }
        }

        private string reportCode;
        /// <summary>
        /// 证券代码
        /// </summary> 
        [DisplayName("证券代码")]
        [TreeColumnColor(Skin.OSkinManager.ColorSetEnum.CommGreen)]
        [TreeColumnWidth(80)]
        [TreeBrowsable(true)]
        public string ReportCode
        {
            get { return this.reportCode; }
            set { this.reportCode = value; }
        }

        private string stockName;
        /// <summary>
        /// 证券名称
        /// </summary> 
        [DisplayName("证券名称")]
        [TreeColumnColor(Skin.OSkinManager.ColorSetEnum.CommYellow)]
        [TreeColumnWidth(80)]
        [TreeBrowsable(true)]
        public string StockName
        {
            get { return this.stockName; }
            set { this.stockName = value; }
        }

        /// <summary>
        /// Hidden from the grid but still needed: the EntrustDirectionCellColor attribute on
        /// EntrustDirectionStr names this property by string, so renaming it means updating that
        /// string too.
        /// </summary>
        private int entrustDirection;

        /// <summary>
        /// 委托方向
        /// </summary>
        [TreeBrowsable(false)]
        public int EntrustDirection
        {
            get { return entrustDirection; }
            set { entrustDirection = value; }
        }
        /// <summary>
        /// Set separately from EntrustDirection and never derived from it, so whoever fills the row
        /// must keep the two values consistent.
        /// </summary>
        private string entrustDirectionStr;
        /// <summary>
        /// 委托方向 - Str
        /// </summary>
        [TreeColumnWidth(80)]
        [DisplayName("委托方向")]
        [TreeBrowsable(true)]
        [EntrustDirectionCellColor("EntrustDirection")]
        public string EntrustDirectionStr
        {
            get { return entrustDirectionStr; }
            set { entrustDirectionStr = value; }
        }

        /// <summary>
        /// Stored as a double but shown with the N0 format, so 1500 displays as "1,500" and 1500.6
        /// rounds to "1,501" on screen only.
        /// </summary>
        private double entrustAmount;
        /// <summary>
        /// 委托数量
        /// </summary>
        [TreeColumnWidth(80)]
        [DisplayName("委托数量")]
        [TreeCellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.D_0, "{0:N0}")]//仿照 无小数点 {0:n}
        [TreeBrowsable(true)]
        [ColumnColor(Skin.OSkinManager.ColorSetEnum.GridTradeXiao)]//小字体，在批量页面 展示不下
        [TreeColumnFont(true)]//批量转换 按账户汇总展示 需要展示全部列
        public double EntrustAmount
        {
            get { return this.entrustAmount; }
            set { this.entrustAmount = value; }
        }

        /// <summary>
        /// 委托价格
        /// </summary>
        //权限类 - 单独提出来两列(区别大小字号 放置 展示不下的问题)
        [DisplayName("委托价格")]
        [TreeColumnWidth(115)]
        [TreeBrowsable(false)]
        [ColumnColor(Skin.OSkinManager.ColorSetEnum.GridEntrustPrice)]
        public string EntrustPrice { get; set; }

        /// <summary>
        /// This is the price column that is actually shown; the string EntrustPrice above has the
        /// same display name but is hidden, and neither value is derived from the other.
        /// </summary>
        private double entrustPriceValue;
        /// <summary>
        /// 委托价格
        /// </summary>
        [DisplayName("委托价格")]
        [TreeColumnWidth(115)]
        [TreeBrowsable(true)]
        [ColumnColor(Skin.OSkinManager.ColorSetEnum.GridEntrustPrice)]
        public double EntrustPriceValue
        {
            get { return this.entrustPriceValue; }
            set { this.entrustPriceValue = value; }
        }

        private string marketName;
        /// <summary>
        /// 交易市场
        /// </summary>
        [DisplayName("交易市场")]
        [TreeColumnWidth(75)]
        [TreeBrowsable(true)]
        public string MarketName
        {
            get { return this.marketName; }
            set { this.marketName = value; }
        }

        private string fundName;
        /// <summary>
        /// 产品名称
        /// </summary>
        [TreeBrowsable(true)]
        [DisplayName("产品名称")]
        [TreeColumnWidth(120)]
        public string FundName
        {
            get { return this.fundName; }
            set { this.fundName = value; }
        }

        private string assetName;
        /// <summary>
        /// 单元名称
        /// </summary>
        [DisplayName("单元名称")]
        [TreeColumnWidth(120)]
        [TreeBrowsable(true)]
        public string AssetName
        {
            get { return this.assetName; }
            set { this.assetName = value; }
        }

        /// <summary>
        /// Kept hidden alongside the visible CombiName; the two are set independently.
        /// </summary>
        private int combiId;
        /// <summary>
        /// 组合ID
        /// </summary>
        [TreeBrowsable(false)]
        public int CombiId
        {
            get { return this.combiId; }
            set { this.combiId = value; }
        }

        private string combiName;
        /// <summary>
        /// 组合名称
        /// </summary>
        [TreeBrowsable(true)]
        [TreeColumnWidth(120)]
        [DisplayName("组合名称")]
        public string CombiName
        {
            get { return this.combiName; }
            set { this.combiName = value; }
        }

        /// <summary>
        /// Zero means success; any other value makes Result read the failure entry and SuccStatus
        /// return Failed.
        /// </summary>
        private int errorNo;
        /// <summary>
        /// 错误编号
        /// </summary>
        [TreeBrowsable(true)]
        [DisplayName("错误编号")]
        [ColumnColor(Skin.OSkinManager.ColorSetEnum.GridRedYellow)]
        //和错误信息 一个颜色
        [TreeColumnWidth(75)]
        public int ErrorNo
        {
            get { return this.errorNo; }
            set { this.errorNo = value; }
        }

        /// <summary>
        /// Free text shown beside ErrorNo; nothing here checks that it agrees with the code.
        /// </summary>
        private string errorInfo;
        /// <summary>
        /// 错误信息
        /// </summary>
        [TreeBrowsable(true)]
        [DisplayName("错误信息")]
        [ColumnColor(Skin.OSkinManager.ColorSetEnum.GridRedYellow)]//单元格变色
        //和错误编号 一个颜色
        [TreeColumnWidth(200)]//文本应该显示全 => 放大宽度
        public string ErrorInfo
        {
            get { return this.errorInfo; }
            set { this.errorInfo = value; }
        }

        /// <summary>
        ///  执行结果(处于委执行/撤单执行/成交执行)
        /// </summary>
        [TreeBrowsable(false)]
        public SuccStatus SuccStatus
        {
            // Uses the same zero-versus-non-zero test as Result, so the hidden status and the
            // visible result column cannot disagree.
            get
            {
                if (ErrorNo != 0)
                {
                    return SuccStatus.Failed;
                }
                else
                {
                    return SuccStatus.Success;
                }
            }
        }

        /// <summary>
        /// Only an exact empty ParentId marks a group row; a null ParentId makes this return false,
        /// so such a row is treated as a child.
        /// </summary>
        public bool IsGroupRow()
        {
            return this.ParentId == "" ? true : false;
        }
    }
}
