// Stand-in for the host framework's number display kinds used by the grid format attributes.
namespace BRITEREX.Common
{
    /// <summary>Kind of a number cell; the attribute's format string gives the pattern shown.</summary>
    public enum NumberDisplayFormat
    {
        NONE = 0,
        Auto,
        Number,
        Double,
        Custom,
        Customer,
        定制格式,
        Round,
        NumThousandsDecimal,
        ThousandsInteger,
        Currency0Decimal,
        无小数点,
        D_0,
        NAV,
        ThreeFixedLength,
        P,
        RangeOpen,
        Shang0if0B,
    }
}
