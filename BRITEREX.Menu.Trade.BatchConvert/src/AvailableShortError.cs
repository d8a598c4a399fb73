namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 错误类 // 为列出错误报单时使用
    /// </summary>
    public class AvailableShortError
    {
        /// <summary>
        /// Company and internal code tell which order this error belongs to.
        /// </summary>
        public int CompanyNo { get; set; }
        public int InterCode { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorInfo { get; set; }
        public string ErrorPathInfo { get; set; }
        /// <summary>
        /// The stock the error belongs to, as it was sent.
        /// </summary>
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public double EntrustPrice { get; set; }
        public double MktEntrustAmount { get; set; }
        /// <summary>
        /// The errors of this stock; the server reports one per stock.
        /// </summary>
        public System.Collections.Generic.List<AvailableShortError> ErrorInfoList
        {
            get { return new System.Collections.Generic.List<AvailableShortError> { this }; }
        }
    }

}
