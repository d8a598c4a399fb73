using System.Collections.Generic;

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
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public double EntrustPrice { get; set; }
        public double MktEntrustAmount { get; set; }

        private List<AvailableShortErrorInfo> localErrorInfoList;

        /// <summary>
        /// 该证券的各条错误 (最多10条); unset, it is the row's own ErrorNo / ErrorInfo.
        /// </summary>
        public List<AvailableShortErrorInfo> ErrorInfoList
        {
            get
            {
                return localErrorInfoList ?? new List<AvailableShortErrorInfo> { new AvailableShortErrorInfo { ErrorNo = ErrorNo, ErrorInfo = ErrorInfo } };
            }
            set { localErrorInfoList = value; }
        }
    }

    public class AvailableShortErrorInfo
    {
        public int ErrorNo { get; set; }
        public string ErrorInfo { get; set; }
        public string ErrorPathInfo { get; set; }
    }

}
