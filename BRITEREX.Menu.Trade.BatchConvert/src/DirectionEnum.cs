namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 调整到 is 9999, not the next number after 1 and 2, so code must compare against the named
    /// member and not assume a contiguous range. Declaration order does not match numeric order.
    /// </summary>
    public enum DirectionEnum
    {
        /// <summary>
        /// 调整到
        /// </summary>
        调整到 = 9999,

        /// <summary>
        /// 买入方向
        /// </summary>
        买入 = 1,

        /// <summary>
        /// 卖出方向
        /// </summary>
        卖出 = 2,

        /// <summary>
        /// 无动向: the lines of a group do not share one direction
        /// </summary>
        无动向 = 0
    }
}
