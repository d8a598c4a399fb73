// Stand-in for the host framework's equity enums and constants (BRITEREX.EquityCommon).
namespace BRITEREX.EquityCommon
{
    /// <summary>Entrust direction codes of buy and sell.</summary>
    public enum DirectFlag
    {
        Buy = 1,
        Sell = 2
    }

    /// <summary>Outcome of a row in a result dialog.</summary>
    public enum SuccStatus
    {
        None,
        Success,
        Fail,
        Succ = Success,
        Failed = Fail,
        Two
    }

    /// <summary>How GetIncreasedPrice moves a price: from the last price (Last) or the previous
    /// close (Pre); by a ratio of the price or of the up/down range (Range); up (UpWith, 提高),
    /// down (OffTo, 降低) or, for the others, up for a buy and down for a sell.</summary>
    public enum IncPriceType
    {
        Price,
        Range,
        UpWith,
        OffTo,
        Pre,
        Last,
        提高 = UpWith,
        降低 = OffTo
    }
}
