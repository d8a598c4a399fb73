namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 限价方式, the codes of dictionary 400021 the panel stores in LimitPriceType
    /// </summary>
    public enum LimitPriceMode
    {
        保护限价 = 0,

        正向溢价 = 1,

        反向溢价 = 2,

        当前最新价 = 3,

        买方溢价 = 4,

        卖方溢价 = 5,

        涨跌停价 = 6
    }
}
