namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 限价类型 (dictionary 400021) that need no limit ratio
    /// </summary>
    public enum LimitPriceTypeEnum
    {
        /// <summary>
        /// 无 (400021 "1")
        /// </summary>
        无 = 1,

        /// <summary>
        /// 按实时价格 (400021 "2")
        /// </summary>
        按实时价格 = 2
    }
}
