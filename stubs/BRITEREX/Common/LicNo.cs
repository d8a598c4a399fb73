// Stand-in for the host framework's licence number constants (the ones the plug-in uses).
namespace BRITEREX.Common
{
    public static class LicNo
    {
        public const int LIC_5118_上交所港股通业务交易 = 5118;
        public const int LIC_5119_深交所港股通业务交易 = 5119;
        public const int LIC_7001_组合调仓 = 7001;
        public const int LIC_7138_互换单 = 7138;
    }
}
