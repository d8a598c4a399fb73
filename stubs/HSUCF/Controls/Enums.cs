// Stand-in for the HSUCF control library's numeric box enums.
namespace HSUCF.Controls
{
    /// <summary>Which numbers a numeric box accepts.</summary>
    public enum NumericRangeType { All, Integer, PositiveAll }

    public enum NumericUpDownMode { Normal, LabelUnit }
}
