// Stand-in for the host framework's entrust price types (BRITEREX.EquityCommon.EntrustPriceType,
// cast to the char the server takes) and its text constants (EquityTextEntryConstConvert).
namespace BRITEREX.EquityCommon
{
    public enum EntrustPriceType
    {
        LimitPrice = '1',
        FiveToStopDealPrice = 'a',
        FiveToLimitPrice = 'b',
        BestOppoAssistantPrice = 'c',
        BestMyAssistantPrice = 'd',
        CurrentPriceToStopDealPrice = 'e',
        LowMyAssistantPrice = 'f'
    }

    /// <summary>The framework's text table: like the obfuscator stand-in, it gives the id as text.</summary>
    public static class EquityTextEntryConstConvert
    {
        public static string ConvertConst(int id)
        {
            return id.ToString();
        }
    }
}
