// Stand-in for the host framework's rounding modes (number formatting and division helpers).
namespace BRITEREX.Common
{
    /// <summary>Rounding before a number is shown or divided: None leaves it to the format
    /// string, Round rounds half away from zero, RoundAll and RoundingV2 half to even.</summary>
    public enum RoundMode
    {
        None = 0,
        Round,
        RoundAll,
        RoundingV2,
    }
}
