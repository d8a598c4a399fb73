// Stand-in for the host framework's batch result image keys (BRITEREX.EquityCommon.BatchOne):
// the result column of a batch result row holds one of these, and the result dialog draws the
// matching image.
namespace BRITEREX.EquityCommon
{
    public static class BatchOne
    {
        public static class BatchDealResultImage
        {
            public const string Image_OK = "成功";
            public const string Image_ERROR = "失败";
        }
    }
}
