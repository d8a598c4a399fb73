// Stand-in for the host framework's lot-rounding modes of an entrust quantity.
namespace BRITEREX.Common
{
    /// <summary>Lot-rounding modes of an entrust quantity (NumberHelper.StockNumberFormat and the
    /// entrust-quantity helpers): the package settings offer StockUnit / Hand / All.</summary>
    public enum StockNumberMode
    {
        Auto = 0,
        One,
        Integer,
        StockNumber,
        Increment,
        StockUnit,
        Hand,
        All,
    }
}
