// Stand-in for the host framework's common constants: the "no error" number and the advice
// (投资建议) status codes (dictionary 90011, coded as the advice panels read them: 0/1 live,
// 2 done, 3-6 stopped or refused).
namespace BRITEREX.Common
{
    public static class CommonConst
    {
        public const int NoError = 0;

        public const char AdviseStatus有效 = '0';
        public const char AdviseStatus已出价 = '1';
        public const char AdviseStatus已完成 = '2';
        public const char AdviseStatus已失效 = '4';
        public const char AdviseStatus撤消中 = '5';
        public const char AdviseStatus禁用 = '6';
        public const char AdviseStatus错误 = '3';
    }
}
