namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Status and price texts of a strategy order row (StratageOrderViewEntity). Declared here, so
    /// it is found before System.Char inside this namespace.
    /// </summary>
    public static class Char
    {
        /// <summary>
        /// The row cannot be ordered (StratageCreateNewForm refuses to send while one is left).
        /// </summary>
        public const string Error = "1";

        /// <summary>
        /// The row is warned (or failed on the server last time) and is cleared before a resend.
        /// </summary>
        public const string Partial = "2";

        /// <summary>
        /// EntrustPrice text of the market price type.
        /// </summary>
        public const string Market = "市价";

        /// <summary>
        /// Block type of the STAR market (科创板), as CommFunc.getBlockType returns it.
        /// </summary>
        public static readonly string KCBBlock = BRITEREX.EquityCommon.CommFunc.BLOCK_TYPE_US;
    }
}
