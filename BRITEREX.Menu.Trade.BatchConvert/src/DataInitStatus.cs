namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 界面上下文状态
    /// </summary>
    public enum DataInitStatus
    {
        /// <summary>
        /// 未加载
        /// </summary>
        未加载,

        /// <summary>
        /// 加载中
        /// </summary>
        加载中,

        /// <summary>
        /// 加载完成
        /// </summary>
        加载完成,

        /// <summary>
        /// 部分加载
        /// </summary>
        部分加载,

        /// <summary>
        /// 等待加载 (the state before any load, the same value as 未加载)
        /// </summary>
        等待加载 = 未加载
    }
}
