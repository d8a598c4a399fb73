// Stand-in for the host framework's skin image-key lookup (BRITEREX.Authority.OSkinManager).
namespace BRITEREX.Authority
{
    /// <summary>Resource keys of skin images; BRITEREX.ThemeWF.Skin.OSkinManager.GetImage(key) draws them.</summary>
    public static class OSkinManager
    {
        public static string GetImageResourceKey(string imageName)
        {
            return BRITEREX.ThemeWF.Skin.OSkinManager.GetImage(imageName) != null ? imageName : string.Empty;
        }
    }
}
