// Stand-in for the host framework's grid cell attributes (BizControlWF.GridControls): how a
// cell's value is shown, edited, translated and coloured.
using System;
using BRITEREX.Common;
using ColorSetEnum = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum;

namespace BRITEREX.BizControlWF.GridControls
{
    /// <summary>Display format of a number cell: a kind, a .NET format string and a rounding.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CellNumberDisplayFormatAttribute : Attribute
    {
        public CellNumberDisplayFormatAttribute()
        {
            FormatString = "{0}";
        }

        public CellNumberDisplayFormatAttribute(NumberDisplayFormat displayFormat)
            : this(displayFormat, "{0}", RoundMode.None)
        {
        }

        public CellNumberDisplayFormatAttribute(NumberDisplayFormat displayFormat, string formatString)
            : this(displayFormat, formatString, RoundMode.None)
        {
        }

        public CellNumberDisplayFormatAttribute(NumberDisplayFormat displayFormat, string formatString, RoundMode roundMode)
        {
            DisplayFormat = displayFormat;
            FormatString = formatString;
            RoundMode = roundMode;
        }

        public NumberDisplayFormat DisplayFormat { get; set; }

        public string FormatString { get; set; }

        public RoundMode RoundMode { get; set; }
    }

    /// <summary>Edit mask ("N0", "N3") and range of a number cell's editor.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CellNumberEditFormatAttribute : Attribute
    {
        public CellNumberEditFormatAttribute()
        {
        }

        public CellNumberEditFormatAttribute(string editFormat, double maxValue)
            : this(editFormat, maxValue, 0)
        {
        }

        public CellNumberEditFormatAttribute(string editFormat, double maxValue, double minValue)
        {
            EditFormat = editFormat;
            MaxValue = maxValue;
            MinValue = minValue;
        }

        public string EditFormat { get; set; }

        public double MaxValue { get; set; }

        public double MinValue { get; set; }
    }

    /// <summary>The cell shows an image the grid asks for through its ImageCellCustomImage event.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CellCustomImageAttribute : Attribute
    {
    }

    /// <summary>
    /// The cell shows a name looked up in a cache table: the row's KeyFields select the cache
    /// row (of CacheType) whose DisplayField is shown.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CellTranslateAttribute : Attribute
    {
        public CellTranslateAttribute(Type rowType, Type cacheType, string displayField, string[] keyFields, Type[] keyTypes)
        {
            RowType = rowType;
            CacheType = cacheType;
            DisplayField = displayField;
            KeyFields = keyFields;
            KeyTypes = keyTypes;
        }

        public Type RowType { get; private set; }

        public Type CacheType { get; private set; }

        public string DisplayField { get; private set; }

        public string[] KeyFields { get; private set; }

        public Type[] KeyTypes { get; private set; }
    }

    /// <summary>The cell's value is an item of dictionary DictionaryNo and shows its name.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CellDictionaryAttribute : Attribute
    {
        public CellDictionaryAttribute(int dictionaryNo)
            : this(dictionaryNo, new string[0], new string[0])
        {
        }

        public CellDictionaryAttribute(int dictionaryNo, string[] includes, string[] excludes)
        {
            DictionaryNo = dictionaryNo;
            Includes = includes;
            Excludes = excludes;
        }

        public int DictionaryNo { get; private set; }

        public string[] Includes { get; private set; }

        public string[] Excludes { get; private set; }
    }

    /// <summary>
    /// Colours a number cell by comparison. With a field (HColorField) the cell's value is
    /// compared with that field of the same row (e.g. a price with PreClosePrice); with a
    /// CompareSymbol it is compared with zero. Higher takes ForeColor, lower FColorField, equal
    /// NColorField.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CellDisplayColorAttribute : Attribute
    {
        public CellDisplayColorAttribute()
        {
        }

        public CellDisplayColorAttribute(string compareField, ColorSetEnum upColor, ColorSetEnum downColor, ColorSetEnum evenColor)
        {
            HColorField = compareField;
            ForeColor = upColor;
            FColorField = downColor;
            NColorField = evenColor;
        }

        public CellDisplayColorAttribute(CompareSymbol compareSymbol, ColorSetEnum upColor, ColorSetEnum downColor, ColorSetEnum evenColor)
        {
            CompareSymbol = compareSymbol;
            ForeColor = upColor;
            FColorField = downColor;
            NColorField = evenColor;
        }

        /// <summary>Field of the row the value is compared with; null compares with zero.</summary>
        public string HColorField { get; set; }

        public CompareSymbol CompareSymbol { get; set; }

        public ColorSetEnum ForeColor { get; set; }

        public ColorSetEnum NColorField { get; set; }

        public ColorSetEnum FColorField { get; set; }

        /// <summary>The colour set for a value against the base it is compared with.</summary>
        public ColorSetEnum Choose(double value, double baseValue)
        {
            return CompareColor.Choose(value, baseValue, ForeColor, FColorField, NColorField);
        }
    }

    public enum CompareSymbol
    {
        Greater = 1,
    }

    internal static class CompareColor
    {
        internal static ColorSetEnum Choose(double value, double baseValue, ColorSetEnum up, ColorSetEnum down, ColorSetEnum even)
        {
            if (Math.Abs(value - baseValue) < 0.0000001)
            {
                return even;
            }
            return value > baseValue ? up : down;
        }
    }
}
