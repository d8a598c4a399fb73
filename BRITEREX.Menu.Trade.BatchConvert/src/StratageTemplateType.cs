/*
 * Two template kinds; BatchConvert is 0 and so is also the default.
 */
namespace BRITEREX.Menu.Trade.BatchConvert
{
    public enum StratageTemplateType
    {
        BatchConvert =0,

        StockConvert =1
    }
}
