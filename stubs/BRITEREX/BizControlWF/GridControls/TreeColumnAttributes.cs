// Stand-in for the host framework's tree-list column attributes (BizControlWF.GridControls):
// the same column settings as the grid attributes, read by the tree list.
using System;
using BRITEREX.Common;
using ColorSetEnum = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum;

namespace BRITEREX.BizControlWF.GridControls
{
    /// <summary>The property is a column of the tree list.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class TreeBrowsableAttribute : Attribute
    {
        public TreeBrowsableAttribute(bool browsable)
        {
            Browsable = browsable;
        }

        public bool Browsable { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class TreeColumnWidthAttribute : Attribute
    {
        public TreeColumnWidthAttribute(int width)
        {
            Width = width;
        }

        public int Width { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class TreeColumnFontAttribute : Attribute
    {
        public TreeColumnFontAttribute(bool isBold)
        {
            IsBold = isBold;
        }

        public bool IsBold { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class TreeColumnColorAttribute : Attribute
    {
        public TreeColumnColorAttribute(ColorSetEnum colorSet)
        {
            ColorSet = colorSet;
        }

        public ColorSetEnum ColorSet { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class TreeColumnShowSupportComboFloorAttribute : Attribute
    {
        public TreeColumnShowSupportComboFloorAttribute(bool isShow)
        {
            IsShow = isShow;
        }

        public bool IsShow { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class TreeCellNumberDisplayFormatAttribute : Attribute
    {
        public TreeCellNumberDisplayFormatAttribute(NumberDisplayFormat displayFormat)
            : this(displayFormat, "{0}", RoundMode.None)
        {
        }

        public TreeCellNumberDisplayFormatAttribute(NumberDisplayFormat displayFormat, string formatString)
            : this(displayFormat, formatString, RoundMode.None)
        {
        }

        /// <summary>
        /// Only FormatString is read by OTreeList in this stub, and only its "{0:...}" part.
        /// DisplayFormat and RoundMode change nothing about how a cell is shown.
        /// </summary>
        public TreeCellNumberDisplayFormatAttribute(NumberDisplayFormat displayFormat, string formatString, RoundMode roundMode)
        {
            DisplayFormat = displayFormat;
            FormatString = formatString;
            RoundMode = roundMode;
        }

        public NumberDisplayFormat DisplayFormat { get; private set; }

        public string FormatString { get; private set; }

        public RoundMode RoundMode { get; private set; }
    }

    /// <summary>The cell's text is coloured by the entrust direction held in EntrustDirectField.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class TreeEntrustDirectionCellColorAttribute : Attribute
    {
        public TreeEntrustDirectionCellColorAttribute(string entrustDirectField)
        {
            EntrustDirectField = entrustDirectField;
        }

        public string EntrustDirectField { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class TreeColumnProgressBarAttribute : Attribute
    {
        public TreeColumnProgressBarAttribute(bool isProgressBar, int minimum, int maximum)
        {
            IsProgressBar = isProgressBar;
            Minimum = minimum;
            Maximum = maximum;
        }

        public bool IsProgressBar { get; private set; }

        public int Minimum { get; private set; }

        public int Maximum { get; private set; }
    }

    /// <summary>The cell shows an image the tree asks for through its custom-image event.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class TreeCellCustomImageAttribute : Attribute
    {
    }
}
