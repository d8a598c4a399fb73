namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 投资建议关联类型 (IAdviseCache.AdviseRelateType). The advice panel compares the same codes as
    /// plain numbers: 4 is a package (its advices are grouped), 1 and 2 are single advices.
    /// </summary>
    public enum PackageRelateAdviseType
    {
        FSZD = 1,

        ZSCD = 2,

        XZCL = 3,

        JHSB = 4
    }

    /// <summary>
    /// 投资建议类型 (IAdviseCache.AdviseType).
    /// </summary>
    public enum PackageAdviseType
    {
        /// <summary>
        /// 单笔建议 (only these can be cancelled one by one)
        /// </summary>
        Single = 1
    }
}
