// Stand-in for the host framework's currency constants.
namespace BRITEREX.Common
{
    public static class BriterexConst
    {
        /// <summary>Currency of the SH / SZ markets.</summary>
        public const string CurrencyNo = "CNY";

        /// <summary>Currency of the HK Connect markets.</summary>
        public const string CurrencyHK = "HKD";
    }
}
