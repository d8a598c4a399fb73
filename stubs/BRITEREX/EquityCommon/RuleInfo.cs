// Stand-in for the host framework's risk rule hit entity (BRITEREX.EquityCommon.RuleInfo).
namespace BRITEREX.EquityCommon
{
    public class RuleInfo
    {
        public int FundID { get; set; }
        public int AssetID { get; set; }
        public int CombiID { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustAmount { get; set; }
        public string EntrustAmountUnit { get; set; }
        public double EntrustPrice { get; set; }
        public string EntrustPriceCurrencyNo { get; set; }
        public string EntrustPriceUnit { get; set; }
        public string RuleID { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public int RiskSerialNo { get; set; }
        public int WarnOperation { get; set; }
        /// <summary>1 大于, 2 等于, 3 小于, 4 不等于.</summary>
        public string CompareDirection { get; set; }
        public double CalcValue { get; set; }
        public double SetValue { get; set; }
        public string DisplayUnit { get; set; }
        public string Remark { get; set; }

        public string CalcValueText
        {
            get { return CalcValue.ToString("0.####") + DisplayUnit; }
        }

        public string SetValueText
        {
            get { return SetValue.ToString("0.####") + DisplayUnit; }
        }
    }
}
