// Stand-in for the host framework's advice types (BRITEREX.EquityCommon.EAdviseType).
namespace BRITEREX.EquityCommon
{
    /// <summary>Kind of advice (IAdviseCache.AdviseType, dictionary 90012).</summary>
    public enum EAdviseType
    {
        /// <summary>A trade advice under an instruction.</summary>
        Ins = 1
    }
}
