// Stand-in for the host framework's market-list markers (BRITEREX.Cache.MarketNoEnum): a unit's
// MarketNoList is comma separated, so wrapped in Separator it contains ",35," when the unit trades
// Shanghai Hong Kong Connect and ",36," for Shenzhen; 沪港通 and 深港通 are the two market numbers.
namespace BRITEREX.Cache
{
    public static class MarketNoEnum
    {
        public const string Separator = ",";
        public const string SH000003 = ",35,";
        public const string SZ000003 = ",36,";
        public const int 沪港通 = 35;
        public const int 深港通 = 36;
    }
}
