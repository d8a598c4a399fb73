namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 限价方式, the codes of dictionary 400021 the panel stores in LimitPriceType
    /// </summary>
    public enum LimitPriceMode
    {
        保护限价 = 1,

        正向溢价 = 3,

        反向溢价 = 4,

        当前最新价 = 2,

        买方溢价 = 5,

        卖方溢价 = 6,

        涨跌停价 = 7
    }
}
