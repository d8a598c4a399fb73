// Stand-in for the host framework's client entrust cache row (BRITEREX.Cache.EntrustCache).
namespace BRITEREX.Cache
{
    public class EntrustCache
    {
    }
}
