// Stand-in for the host framework's market numbers (BRITEREX.EquityCommon.EMarketNo).
namespace BRITEREX.EquityCommon
{
    /// <summary>Trading markets by number, as the market cache numbers them.</summary>
    public enum EMarketNo
    {
        沪港通 = 35,
        深港通 = 36
    }
}
