/*
 * Values run from 1 to 3, so the default of 0 matches no member.
 */
namespace BRITEREX.Menu.Trade.BatchConvert
{
    public enum PackageTradeType
    {
        策略 = 1,
        算法 = 2,
        手工 = 3
    }
}
