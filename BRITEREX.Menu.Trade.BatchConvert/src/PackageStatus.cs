namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Package status. It shares values 1 to 9 with ClientStrategyStatus, but here 0 means 异常,
    /// while in ClientStrategyStatus 0 means 无 and 异常 is 12. A plain cast between the two therefore
    /// misreads 0, and values 10 to 12 have no member here.
    /// </summary>
    public enum PackageStatus
    {
        /// <summary>
        /// 异常
        /// </summary>
        异常 = 0,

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
        /// 申报 (a transitional status kept apart from 申报中; GetPackageStatus does not produce it)
        /// </summary>
        申报 = 10
    }
}
