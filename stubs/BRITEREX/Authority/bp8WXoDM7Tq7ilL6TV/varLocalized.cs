// Stand-in for an obfuscated text table of the host framework (BRITEREX.Authority.bp8WXoDM7Tq7ilL6TV
// .varLocalized). As with the obfuscator's string table nothing is decoded: each text is its own
// member name.
namespace BRITEREX.Authority.bp8WXoDM7Tq7ilL6TV
{
    public static class varLocalized
    {
        public static class kE33KRPDBv8UBNel4RDi
        {
            public static string lDbEEDcaJp5I1YfdD7bA { get { return "lDbEEDcaJp5I1YfdD7bA"; } }
            public static string OnS7zjBeOUD9aPkVm56Y { get { return "OnS7zjBeOUD9aPkVm56Y"; } }
        }

        public static class SBTvV4pngVkBUA0l7sov
        {
            public static string lDbEEDcaJp5I1YfdD7bA { get { return "lDbEEDcaJp5I1YfdD7bA"; } }
            public static string OnS7zjBeOUD9aPkVm56Y { get { return "OnS7zjBeOUD9aPkVm56Y"; } }
        }
    }
}
