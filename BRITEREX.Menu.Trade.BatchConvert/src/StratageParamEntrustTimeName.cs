namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// The texts of StratageParamEntrustTime in the parameter view's list.
    /// </summary>
    public static class StratageParamEntrustTimeName
    {
        public const string 日内有效 = "日内有效";

        public const string 执行两笔 = "执行两笔";
    }
}
