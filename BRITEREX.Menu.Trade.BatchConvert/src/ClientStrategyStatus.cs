namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 券商策略单状态
    /// </summary>
    public enum ClientStrategyStatus
    {
        /// <summary>
        /// Default value, meaning no strategy status. Values 10 to 12 have no counterpart in
        /// PackageStatus.
        /// </summary>
        无 = 0,

        /// <summary>
        /// 申报中
        /// </summary>
        申报中 = 1,

        /// <summary>
        /// 启动中
        /// </summary>
        启动中 = 2,

        /// <summary>
        /// 运行
        /// </summary>
        运行 = 3,

        /// <summary>
        /// 暂停中
        /// </summary>
        暂停中 = 4,

        /// <summary>
        /// 暂停
        /// </summary>
        暂停 = 5,

        /// <summary>
        /// 撤销中
        /// </summary>
        撤销中 = 6,

        /// <summary>
        /// 已撤
        /// </summary>
        已撤 = 7,

        /// <summary>
        /// 完成
        /// </summary>
        完成 = 8,

        /// <summary>
        /// 未生效
        /// </summary>
        未生效 = 9,

        /// <summary>
        /// 失败
        /// </summary>
        失败 = 10,

        /// <summary>
        /// 已过期
        /// </summary>
        已过期 = 11,

        /// <summary>
        /// 异常
        /// </summary>
        异常 = 12,

        /// <summary>
        /// 未下达: no strategy has been placed for the row yet, the same value as 无
        /// </summary>
        未下达 = 无
    }
}
