// Stand-in for the host framework's money display styles.
namespace BRITEREX.Common
{
    public enum MoneyShowStyle
    {
        /// <summary>Thousands separators.</summary>
        MillimeticDigit = 0,
    }
}
