// Stand-in for the host framework's error codes of the trading plug-ins (BRITEREX.Common).
namespace BRITEREX.Common
{
    /// <summary>Codes an OException carries; the message box shows the code's text.</summary>
    public static class ErrorCode_TORREBEX
    {
        public const string cancelAdviceErr = "撤销投资建议失败";

        public const string cancelInsErr = "撤销投资决策失败";
    }
}
