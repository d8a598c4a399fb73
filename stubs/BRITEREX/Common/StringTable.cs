// Stand-in for the host framework's localized string table (BRITEREX.Common.StringTable).
namespace BRITEREX.Common
{
    public static class StringTable
    {
        /// <summary>The table itself is not available: like the obfuscator's table, the id comes back as text.</summary>
        public static string GetString(int id)
        {
            return id.ToString();
        }
    }
}
