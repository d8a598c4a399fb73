namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Remark texts of the strategy order rows. The *_Check forms continue a remark that already
    /// holds an error: {0} is the line break there.
    /// </summary>
    public static class Strings
    {
        public const string gp = "股票";

        public const string jjetf = "基金ETF";

        /// <summary>{0}: gp or jjetf.</summary>
        public const string KCBZSDWTCheck = "科创板风险警示{0}不能使用市价委托";

        public const string KCBZSDWTCheck_Check = "{0}科创板风险警示{1}不能使用市价委托";

        /// <summary>{0}: gp or jjetf.</summary>
        public const string SHDZJCheck = "该账户{0}暂时无法使用市价委托";

        public const string SHDZJCheck_Check = "{0}该账户{1}暂时无法使用市价委托";

        /// <summary>{0}: code, {1}: name.</summary>
        public const string SXSDJYCheck = "该证券{0} {1}没有单边交易机制，禁止交易";

        public const string SXSDJYCheck_Check = "{0}该证券{1} {2}没有单边交易机制，禁止交易";
    }
}
