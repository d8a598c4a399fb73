// Stand-in for the host framework's trading application constants (BRITEREX.EquityCommon.AppConstants).
namespace BRITEREX.EquityCommon
{
    public static class AppConstants
    {
        /// <summary>Strategy type id of orders placed straight from the monitor (no strategy).</summary>
        public const string TradeStrategy_MonitorEntrust = "0";

        /// <summary>Grid field name of the order price column (the rows' EntrustPrice).</summary>
        public const string OrderPrice = "EntrustPrice";
    }
}
