// Stand-in for the host framework's currency codes (BRITEREX.EquityCommon.CurrencyConst).
namespace BRITEREX.EquityCommon
{
    public static class CurrencyConst
    {
        public const string HKD = "HKD";

        public const string RMB = "CNY";
    }
}
