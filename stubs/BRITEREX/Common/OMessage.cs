// Stand-in for the host framework's message table: each message gives its own id as text.
namespace BRITEREX.Common
{
    public static class OMessage
    {
        public const string DMTL9276 = "DMTL9276";

        public const string DMTL9279 = "DMTL9279";

        public const string DMTL9282 = "DMTL9282";

        public const string DMTLC10664 = "DMTLC10664";
    }
}
