// Stand-in for the host framework's field names of decision rows (BRITEREX.Service.EQ.PackageAdvise).
namespace BRITEREX.Service.EQ.PackageAdvise
{
    /// <summary>
    /// Column field names of a decision tree. Where the advice rows (IPackageAdviseModel) have the
    /// field, the name is theirs (status, type, number, security code and name, refusal reason);
    /// the others name fields those rows don't have.
    /// </summary>
    public static class OBrokerMsgFieldConst
    {
        public const string PackageStatus = "AdviseStatusStr";

        public const string PackageName = "AdviseTypeStr";

        public const string AdviseId = "AdviseId";

        public const string InsCode = "ReportCode";

        public const string InsName = "StockName";

        public const string ErrorInfo = "ApproveRefuseReason";

        public const string ADescription = "ADescription";

        public const string PackageType = "PackageType";

        public const string InPrice = "InPrice";

        public const string EntrustVol = "EntrustVol";

        public const string InVol = "InVol";
    }
}
