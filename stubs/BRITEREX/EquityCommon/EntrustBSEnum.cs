// Stand-in for the host framework's entrust direction enum (BRITEREX.EquityCommon.EntrustBSEnum).
namespace BRITEREX.EquityCommon
{
    public enum EntrustBSEnum
    {
        EntrustSell = 2
    }
}
