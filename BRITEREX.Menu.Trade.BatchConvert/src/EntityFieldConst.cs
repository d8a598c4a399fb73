namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Field names and codes the strategy views share with their combo boxes.
    /// </summary>
    public static class EntityFieldConst
    {
        /// <summary>
        /// Key field of a strategy template row (StratageTemplateEntity.StratageId).
        /// </summary>
        public const string StratageId = "StratageId";

        /// <summary>
        /// Price-type code of a specified price (限价委托 in the price-type lists).
        /// </summary>
        public const string EntrustPriceTypeH = "2";
    }
}
