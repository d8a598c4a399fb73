namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 方案类型 as the monitor reads it from the instruction remark; the same codes as StratageType.
    /// </summary>
    public static class ClientStratageType
    {
        /// <summary>
        /// 组合调仓
        /// </summary>
        public const string BatchConvert = StratageType.BatchConvert;
    }
}
