// Stand-in for the host framework's order command constants (BRITEREX.EquityCommon.Command.Define).
namespace BRITEREX.EquityCommon.Command
{
    public static class Define
    {
        /// <summary>Strategy type id of quantity strategies (besides StratageType 1 and 2).</summary>
        public const string QUANTITY_STRATAGE_ID = "3";
        public const string ENTRUST_FAIL = "委托失败";
        public const string ENTRUST_RETURN_NULL = "委托没有返回结果";
    }
}
