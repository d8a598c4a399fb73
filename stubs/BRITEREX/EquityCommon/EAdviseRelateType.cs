// Stand-in for the host framework's advice relate types (BRITEREX.EquityCommon.EAdviseRelateType).
namespace BRITEREX.EquityCommon
{
    /// <summary>What an advice (IAdviseCache.AdviseRelateType) stands on.</summary>
    public enum EAdviseRelateType
    {
        /// <summary>An advice on an instruction's strategy: cancelled through its instruction.</summary>
        AdviseMemo = 4
    }
}
