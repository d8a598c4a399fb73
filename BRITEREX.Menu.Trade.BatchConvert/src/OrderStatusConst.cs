namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// OrderStatus texts of a stock convert row; the preview panel reads the same codes.
    /// </summary>
    public static class OrderStatusConst
    {
        /// <summary>
        /// The row cannot be ordered; the preview leaves its amounts at 0.
        /// </summary>
        public const string Error = "1";

        /// <summary>
        /// The row is warned; it is cleared before the next submit.
        /// </summary>
        public const string Waring = "2";
    }
}
