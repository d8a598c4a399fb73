// Stand-in for the host framework's money-bar attributes (BizControlWF.GridControls): which
// properties of a figures row the money bar shows and in which colours.
using System;
using ColorSetEnum = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum;

namespace BRITEREX.BizControlWF.GridControls
{
    /// <summary>The property is offered to the money bar at all.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BarBrowsableAttribute : Attribute
    {
        public BarBrowsableAttribute(bool browsable)
        {
            Browsable = browsable;
        }

        public bool Browsable { get; private set; }
    }

    /// <summary>The property is shown on the money bar by default.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BarItemAttribute : Attribute
    {
        public BarItemAttribute(bool isShow)
        {
            IsShow = isShow;
        }

        public bool IsShow { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class BarColorAttribute : Attribute
    {
        public BarColorAttribute(ColorSetEnum colorSet)
        {
            ColorSet = colorSet;
        }

        public ColorSetEnum ColorSet { get; private set; }
    }

    /// <summary>
    /// Colours a bar figure by its sign: above zero UpColor, below DownColor, zero EvenColor;
    /// each colour applies only where its flag is set.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BarCompareColorAttribute : Attribute
    {
        public BarCompareColorAttribute(CompareSymbol compareSymbol, ColorSetEnum upColor, ColorSetEnum downColor, ColorSetEnum evenColor, bool useUpColor, bool useDownColor, bool useEvenColor)
        {
            CompareSymbol = compareSymbol;
            UpColor = upColor;
            DownColor = downColor;
            EvenColor = evenColor;
            UseUpColor = useUpColor;
            UseDownColor = useDownColor;
            UseEvenColor = useEvenColor;
        }

        public CompareSymbol CompareSymbol { get; private set; }

        public ColorSetEnum UpColor { get; private set; }

        public ColorSetEnum DownColor { get; private set; }

        public ColorSetEnum EvenColor { get; private set; }

        public bool UseUpColor { get; private set; }

        public bool UseDownColor { get; private set; }

        public bool UseEvenColor { get; private set; }

        /// <summary>The colour set for a figure, or None where its flag is off.</summary>
        public ColorSetEnum Choose(double value)
        {
            ColorSetEnum up = UseUpColor ? UpColor : ColorSetEnum.None;
            ColorSetEnum down = UseDownColor ? DownColor : ColorSetEnum.None;
            ColorSetEnum even = UseEvenColor ? EvenColor : ColorSetEnum.None;
            return CompareColor.Choose(value, 0, up, down, even);
        }
    }
}
