namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 股票挂单计算类
    /// </summary>
    public class OrderCalcService
    {
    }
}
