namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 调仓类型 as the strategy dialogs name it; the same codes as StratageType.
    /// </summary>
    public static class StratageConvertType
    {
        /// <summary>
        /// 组合调仓
        /// </summary>
        public const string BatchConvert = StratageType.BatchConvert;
    }
}
