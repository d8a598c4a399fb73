/*
 * Carries the outcome of one security's operation in a combination sub-pool as a flat row for a
 * result grid, implementing IResultForm. Callers fill each value through plain get/set properties
 * backed by private fields, with no validation or change notification. The grid then reads the
 * properties and uses their attributes for header text, width, colour, font, number format,
 * dictionary lookup and visibility. Only Result is computed: it is read-only and derived from
 * ErrorNo at every read, so the status icon follows whatever ErrorNo holds at that moment. The
 * compliance-rule values are kept on the row but marked Browsable(false).
 */
using System.ComponentModel;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 操作组合子池证券的明细结果
    /// </summary>
    public class ComboResultDetailViewModel:IResultForm
    {
        private string reportCode;

        private string stockName;

        private int marketNo;

        private string marketName;

        private int entrustDirect;

        private double entrustValue;

        private double entrustPrice;

        private string entrustPriceType;

        /// <summary>
        /// Starts at 0 for a new instance, so a row whose error number is never assigned reports
        /// success through Result.
        /// </summary>
        private int errorNo;

        private string errorInfo;

        private string errorPathInfo;

        private string remarkShort;

        private int riskSerialNo;

        private int ruleId;

        private string ruleSummary;

        private int ruleType;

        private string ruleTypeName;

        private double setValue;

        private int warnLevel;

        private int warnOperation;

        /// <summary>
        /// 执行结果，用来控制图片用
        /// </summary>
        [TreeBrowsable(true)]
        [CellCustomImage] 
        [DisplayName("执行结果")]
        [TreeColumnWidth(75)]
        public string Result
        {
            // Recomputed on every read with no cached value, so changing ErrorNo later changes the
            // icon the next time the grid reads this property.
            get
            {
                // Any nonzero code, negative or positive, counts as failure: ErrorNo 0 yields the
                // Green16 key, while 5 or -1 yields Red16.
                if (this.ErrorNo!=0)
                {
                    // Returns a resource key string from the skin manager, not an image object, so
                    // the cell's value is that key.
                    return Authority.OSkinManager.GetImageResourceKey("Red16");
                }
                else
                {
                    return Authority.OSkinManager.GetImageResourceKey("Green16");
                }
            }
        }

        /// <summary>
        /// 交易证券代码
        /// </summary>
        [DisplayName("证券代码")]
        [ColumnColor(OSkinManager.ColorSetEnum.CellForeActive)]
        [ColumnFont(true)]
        [Browsable(true)]
        public string ReportCode
        {
            get { return reportCode; }
            set { reportCode = value; }
        }

        /// <summary>
        /// 交易证券名称
        /// </summary>
        [DisplayName("证券名称")]
        [ColumnColor(OSkinManager.ColorSetEnum.CellForeNotActive)]
        [Browsable(true)]
        public string StockName
        {
            get { return stockName; }
            set { stockName = value; }
        }

        /// <summary>
        /// 交易市场
        /// </summary>
         [DisplayName("市场ID")]
        [Browsable(false)]
        public int MarketNo
        {
            // Hidden numeric market id; it and the visible MarketName are set separately, and
            // nothing here keeps the two in step.
            get { return marketNo; }
            set { marketNo = value; }
        }

        /// <summary>
        /// 交易市场
        /// </summary>
         [DisplayName("交易市场")]
        [Browsable(true)]
        public string MarketName
        {
            get { return marketName; }
            set { marketName = value; }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
         [DisplayName("委托方向")]
         [CellDictionary(610403)]
         [EntrustDirectionCellColor("EntrustDirect")]
         [Browsable(true)]
         public int EntrustDirect
        {
            // Stores the raw direction code; the displayed text comes from the dictionary
            // attribute, so the number itself is what callers must set.
            get { return entrustDirect; }
            set { entrustDirect = value; }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
         [DisplayName("委托数量")]
         [CellNumberDisplayFormat(NumberDisplayFormat.P, "{0:N0}", RoundMode.None)]
         [ColumnColor(OSkinManager.ColorSetEnum.CellBackColorHasValue)]
         [ColumnFont(true)]
         [Browsable(true)]
         public double EntrustValue
        {
            // Stored as a double but formatted with "{0:N0}" by its attribute, which in .NET shows
            // group separators and no decimals, so 1500 displays as "1,500".
            get { return entrustValue; }
            set { entrustValue = value; }
        }

        /// <summary>
        /// 委托价格
        /// </summary>
         [DisplayName("委托价格")]
         [CellNumberDisplayFormat(NumberDisplayFormat.P, "{0:N3}", RoundMode.None)]
         [ColumnColor(OSkinManager.ColorSetEnum.CellBackColorNotChange)]
         [Browsable(true)]
        public double EntrustPrice
        {
            // Formatted with "{0:N3}", so a price of 10.5 displays as "10.500".
            get { return entrustPrice; }
            set { entrustPrice = value; }
        }

        /// <summary>
        /// 委托价格类型
        /// </summary>
         [DisplayName("委托价格类型")]
         [CellDictionary(610088)]
         [Browsable(true)]
         public string EntrustPriceType
        {
            // Unlike the other dictionary-mapped columns, this code is kept as a string.
            get { return entrustPriceType; }
            set { entrustPriceType = value; }
        }

        /// <summary>
        /// 错误号
        /// </summary>
         [DisplayName("错误编号")]
         [ColumnColor(OSkinManager.ColorSetEnum.CellWarnColor)]
         [ColumnFont(true)]
         [Browsable(true)]
         public int ErrorNo
        {
            // The only input of Result, so setting it decides the status icon as well as this
            // column.
            get { return errorNo; }
            set { errorNo = value; }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
         [DisplayName("错误信息")]
         [ColumnColor(OSkinManager.ColorSetEnum.CellWarnColor)]
         [Browsable(true)]
         public string ErrorInfo
        {
            get { return errorInfo; }
            set { errorInfo = value; }
        }

        /// <summary>
        /// 错误路径信息
        /// </summary>
         [DisplayName("错误路径")]
         [Browsable(false)]
         public string ErrorPathInfo
        {
            // Hidden from the grid: the value is carried on the row but not shown as a column.
            get { return errorPathInfo; }
            set { errorPathInfo = value; }
        }

        /// <summary>
        /// 短的备注
        /// </summary>
         [DisplayName("简短备注")]
         [Browsable(false)]
         public string RemarkShort
        {
            get { return remarkShort; }
            set { remarkShort = value; }
        }

        /// <summary>
        /// 监控指标序号
        /// </summary>
         [DisplayName("合规业务序号")]
         [ColumnFont(true)]
         [Browsable(false)]
        public int RiskSerialNo
        {
            // The rule-related values from here to the end of the class are all marked
            // Browsable(false), so they travel with the row without being shown as columns.
            get { return riskSerialNo; }
            set { riskSerialNo = value; }
        }

        /// <summary>
        /// 监控规则序号
        /// </summary>
        [DisplayName("合规规则序号")]
        [ColumnFont(true)]
        [Browsable(false)]
        public int RuleId
        {
            get { return ruleId; }
            set { ruleId = value; }
        }

        /// <summary>
        /// 监控规则说明
        /// </summary>
         [DisplayName("合规规则说明")]
         [Browsable(false)]
         public string RuleSummary
        {
            get { return ruleSummary; }
            set { ruleSummary = value; }
        }

        /// <summary>
        /// 监控规则类型
        /// </summary>
         [DisplayName("合规规则类型ID")]
        [Browsable(false)]
        public int RuleType
        {
            get { return ruleType; }
            set { ruleType = value; }
        }

        /// <summary>
        /// 监控规则类型说明
        /// </summary>
         [DisplayName("合规规则类型")]
        [Browsable(false)]
        public string RuleTypeName
        {
            get { return ruleTypeName; }
            set { ruleTypeName = value; }
        }

        /// <summary>
        /// 设定值
        /// </summary>
         [DisplayName("设置值")]
        [Browsable(false)]
        [ColumnFont(true)]
        public double SetValue
        {
            get { return setValue; }
            set { setValue = value; }
        }

        /// <summary>
        /// 预警级别
        /// </summary>
         [DisplayName("触警级别")]
        [Browsable(false)]
        public int WarnLevel
        {
            get { return warnLevel; }
            set { warnLevel = value; }
        }

        /// <summary>
        /// 预警操作
        /// </summary>
         [DisplayName("触警操作")]
         [CellDictionary(410007)]
        [Browsable(false)]
        public int WarnOperation
        {
            // Mapped through a dictionary attribute like EntrustDirect, so the raw integer code is
            // what gets stored, even though the column is hidden.
            get { return warnOperation; }
            set { warnOperation = value; }
        }
    }
}
