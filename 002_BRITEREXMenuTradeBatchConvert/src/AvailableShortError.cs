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
    }

}
