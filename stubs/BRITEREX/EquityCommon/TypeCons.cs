// Stand-in for the host framework's security-type constants (BRITEREX.EquityCommon.TypeCons).
namespace BRITEREX.EquityCommon
{
    public static class TypeCons
    {
        /// <summary>Board type of the STAR market (CommFunc.getBlockType answers the stock's BoardType).</summary>
        public const string 櫒 = "3";

        /// <summary>Name of security type 1.</summary>
        public const string 柴 = "股票";

        /// <summary>Name of security type 27.</summary>
        public const string 絃 = "存托凭证";
    }
}
