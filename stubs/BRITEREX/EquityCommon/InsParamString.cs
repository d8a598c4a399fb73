// Stand-in for the host framework's instruction action names (BRITEREX.EquityCommon.InsParamString).
namespace BRITEREX.EquityCommon
{
    public static class InsParamString
    {
        /// <summary>Action word of the instruction confirm and result dialogs.</summary>
        public const string ABILITYORDERSTOCKIN = "下达";
    }
}
