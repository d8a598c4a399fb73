// Stand-in for the host framework's result-image keys of batch result grids.
namespace BRITEREX.BizControlWF.GridControls
{
    public static class BatchOne
    {
        /// <summary>Image keys of a result cell; ThemeWF.Skin.OSkinManager.GetImage(key) draws them.</summary>
        public static class BatchDealResultImage
        {
            public const string Image_OK = "Green16";

            public const string Image_ERROR = "Red16";
        }
    }
}
