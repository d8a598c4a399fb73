// Stand-in for the host framework's order result texts (BRITEREX.EquityCommon.Tz.ResultStatus).
namespace BRITEREX.EquityCommon.Tz
{
    public static class ResultStatus
    {
        public const string 成功 = "成功";
        public const string 失败 = "失败";
    }
}
