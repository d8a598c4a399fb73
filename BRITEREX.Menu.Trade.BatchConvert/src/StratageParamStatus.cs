namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Preview is 0, so it is the default when nothing is set.
    /// </summary>
    public enum StratageParamStatus
    {

        /// <summary>
        /// 预览
        /// </summary>
        Preview = 0,

        /// <summary>
        /// 编辑中
        /// </summary>
        Edit =1,

        /// <summary>
        /// 新增 (the view is read-only and only Save is shown)
        /// </summary>
        AddStratage = 2
    }
}
