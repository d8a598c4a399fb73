namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 委托时间 of a stock-convert strategy, the EntrustTime codes the order panel writes (1, 2).
    /// </summary>
    public enum StratageParamEntrustTime
    {
        日内有效 = 1,

        执行两笔 = 2
    }
}
