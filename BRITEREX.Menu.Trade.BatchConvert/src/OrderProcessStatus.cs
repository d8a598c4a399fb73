namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 下单流程
    /// </summary>
    public enum OrderProcessStatus
    {

        /// <summary>
        /// 初始化
        /// </summary>
        初始化 = 0,

        /// <summary>
        /// 指令下达
        /// </summary>
        指令下达 = 1,

        /// <summary>
        /// 委托下达
        /// </summary>
        委托下达 = 2,

        /// <summary>
        /// 策略下达
        /// </summary>
        策略下达 = 3
    }
}
