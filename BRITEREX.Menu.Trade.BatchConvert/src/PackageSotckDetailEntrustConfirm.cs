/*
 * Describes one row of a tree grid that lists orders for confirmation. Each public property
 * becomes a column or stays hidden according to its TreeBrowsable attribute, and the other
 * attributes set its caption, width, colour and number format. Callers fill the plain properties.
 * The computed ConfirmResult, ConfirmStr and TipStr depend only on EntrustAmount, so a positive
 * amount passes with an empty tip, and a zero amount gives a warning plus an explanatory message.
 */
using System.ComponentModel;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache.EquityCache;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class PackageSotckDetailEntrustConfirm : ITreeConfirmModel
    {
        /// <summary>
        /// Uses an exact comparison: only a strictly positive amount passes, while zero or any
        /// negative amount gives Warning. For example, 100 gives Pass and 0 gives Warning.
        /// </summary>
        [TreeBrowsable(false)]
        public ConfirmType ConfirmResult
        {
            get
            {
                if (EntrustAmount > 0)
                    return ConfirmType.Pass;
                return ConfirmType.Warning;
            }

        }
        /// <summary>
        /// Formats the enum value, so the column shows the member name, such as Pass or Warning,
        /// rather than its number.
        /// </summary>
        [DisplayName("提示")]
        [TreeBrowsable(true)]
        [TreeColumnWidth(75)]
        public string ConfirmStr
        {
            get
            {
                return string.Format("{0}", ConfirmResult);
            }
        }
        private string _keyId;
        [TreeBrowsable(false)]
        public string KeyId
        {
            get
            {
                return _keyId;
            }
            set
            {
                _keyId = value;
            }
        }
        private string _parentId;
        [TreeBrowsable(false)]
        public string ParentId
        {
            get
            {
                return _parentId;
            }
            set
            {
                _parentId = value;
            }
        }
        private string _reportCode;
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.BodyText)]
        [TreeBrowsable(true)]
        [TreeColumnWidth(80)]
        [DisplayName("证券代码")]
        public string ReportCode
        {
            get { return _reportCode; }
            set { _reportCode = value; }
        }
        private string _stockName;
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.ReadOnlyText)]
        [TreeBrowsable(true)]
        [TreeColumnWidth(80)]
        [DisplayName("证券名称")]
        public string StockName
        {
            get { return _stockName; }
            set { _stockName = value; }
        }
        private int _entrustDirection;
        [TreeBrowsable(false)]
        public int EntrustDirection
        {
            get { return _entrustDirection; }
            set { _entrustDirection = value; }
        }
        private string _entrustDirectionStr;
        /// <summary>
        /// The cell colour attribute names the hidden EntrustDirection property as a string, so
        /// that string must follow any rename of the property. The text shown here is set
        /// separately from the numeric direction.
        /// </summary>
        [TreeColumnWidth(80)]
        [DisplayName("委托方向")]
        [EntrustDirectionCellColor("EntrustDirection")]
        [TreeBrowsable(true)]
        public string EntrustDirectionStr
        {
            get { return _entrustDirectionStr; }
            set { _entrustDirectionStr = value; }
        }
        private double _entrustAmount;
        /// <summary>
        /// The amount is rounded and shown with group separators and no decimals. For example,
        /// 1234.6 is displayed as 1,235, while the stored value keeps its fraction for the checks
        /// in ConfirmResult and TipStr.
        /// </summary>
        [TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.NumberColor)]
        [DisplayName("委托数量")]
        [TreeColumnFont(true)]
        [TreeCellNumberDisplayFormat(Common.NumberDisplayFormat.Round, "{0:N0}")]
        [TreeColumnWidth(80)]
        [TreeBrowsable(true)]
        public double EntrustAmount
        {
            get { return _entrustAmount; }
            set { _entrustAmount = value; }
        }
        /// <summary>
        /// The displayed price text is independent of the hidden EntrustPrice and EntrustPriceType.
        /// Nothing in this class derives one from the others, so whoever builds the row must set
        /// all three consistently.
        /// </summary>
        [TreeColumnWidth(115)]
        [TreeBrowsable(true)]
        [DisplayName("委托价格")]
		[TreeColumnColor(ThemeWF.Skin.OSkinManager.ColorSetEnum.GeneralText)]
        public string EntrustPriceStr
        {
            get { return _entrustPriceStr; }
            set { _entrustPriceStr = value; }
        }
        private string _entrustPriceStr;
        [TreeBrowsable(false)]
        public double EntrustPrice
        {
            get { return _entrustPrice; }
            set { _entrustPrice = value; }
        }
        private double _entrustPrice;
        [TreeBrowsable(false)]
        public char EntrustPriceType
        {
            get { return _entrustPriceType; }
            set { _entrustPriceType = value; }
        }
        private char _entrustPriceType;

		private string _marketName;

        [TreeBrowsable(true)]
        [TreeColumnWidth(75)]
        [DisplayName("交易市场")]
		public string MarketName
		{
            get { return _marketName; }
            set { _marketName = value; }
		}
		
        private string _fundName;
        [TreeColumnWidth(120)]
        [DisplayName("产品名称")]
        [TreeBrowsable(true)]
        public string FundName
        {
            get { return _fundName; }
            set { _fundName = value; }
        }
        private string _assetName;
        [TreeColumnWidth(120)]
        [DisplayName("单元名称")]
        [TreeBrowsable(true)]
        public string AssetName
        {
            get { return _assetName; }
            set { _assetName = value; }
        }
        
        private int _combiId;
        [TreeBrowsable(false)]
        public int CombiId
        {
            get { return _combiId; }
            set { _combiId = value; }
        }
        

        private string _combiName;
        [TreeColumnWidth(120)]
        [DisplayName("组合名称")]
        [TreeBrowsable(true)]
        public string CombiName
        {
            get { return _combiName; }
            set { _combiName = value; }
        }

		private IEquityInsStockCache _stockCache;

        /// <summary>
        /// Hidden so that the grid does not try to render the cache object as a column.
        /// </summary>
        [TreeBrowsable(false)]
		public IEquityInsStockCache StockCache
		{
            get { return _stockCache; }
            set { _stockCache = value; }
		}

		
        /// <summary>
        /// Unlike ConfirmResult, this uses the tolerance check DoubleEqualZero. The message
        /// therefore appears only when the amount counts as zero, and any other amount leaves the
        /// column blank with an empty string.
        /// </summary>
        [DisplayName("提示信息")]
        [TreeBrowsable(true)]
        [TreeColumnWidth(200)]
        public string TipStr
        {
            get
            {
                if (!Common.NumberHelper.DoubleEqualZero(this.EntrustAmount))
                    return string.Empty;
                return "当前组合持仓数量为0,无法执行可转股逆回购委托";
            }
        }
    }
}
