namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 委托时间 of a 互换单 strategy, as kept in its EntrustTime.
    /// </summary>
    public enum StratageParamEntrustTime
    {
        日内有效 = 1,

        执行两笔 = 2
    }
}
