// Stand-in for the host framework's menu number constants (the ones the plug-in uses).
namespace BRITEREX.Common
{
    public static class MenuNo
    {
        public const int CNS_40006801_组合调仓 = 40006801;
        public const int CNS_40006802_互换单 = 40006802;
        public const int CNS_40006803_调仓监控 = 40006803;
        public const int CNS_42001701_组合调仓投资建议 = 42001701;
        public const int CNS_42001702_互换单投资建议 = 42001702;
        public const int CNS_42001703_调仓监控投资建议 = 42001703;
        public const int CNS_43001501_组合调仓投资决策 = 43001501;
        public const int CNS_43001502_互换单投资决策 = 43001502;
        public const int CNS_43001503_调仓监控投资决策 = 43001503;
    }
}
