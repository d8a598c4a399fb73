// Stand-in for the host framework's window caption constants (BRITEREX.EquityCommon.CaptionNameConstants).
namespace BRITEREX.EquityCommon
{
    public static class CaptionNameConstants
    {
        /// <summary>Caption of the compliance dialog raised from the package order window.</summary>
        public const string OrderWindowType_CDTL = "打包下单-风控提示";
    }
}
