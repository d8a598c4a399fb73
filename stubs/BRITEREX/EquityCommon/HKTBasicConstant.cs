// Stand-in for the host framework's trading constants (BRITEREX.EquityCommon.HKTBasicConstant).
namespace BRITEREX.EquityCommon
{
    public static class HKTBasicConstant
    {
        public static class OrderPriceType
        {
            /// <summary>Name of the protect-price order type, as a row's 委托价格 shows it.</summary>
            public const string ProtectPrice = "保护限价";
        }
    }
}
