// Stand-in for the host framework's business-table row base (BRITEREX.EquityCommon.BusinessBaseEntity).
namespace BRITEREX.EquityCommon
{
    public class BusinessBaseEntity
    {
    }
}
