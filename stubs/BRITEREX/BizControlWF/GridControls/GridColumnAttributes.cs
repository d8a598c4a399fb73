// Stand-in for the host framework's grid column attributes (BizControlWF.GridControls): a row
// class puts them on its properties and the grid reads them to build its columns.
using System;
using ColorSetEnum = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum;

namespace BRITEREX.BizControlWF.GridControls
{
    /// <summary>Column width in pixels; -1 leaves the minimum / maximum free.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnWidthAttribute : Attribute
    {
        public ColumnWidthAttribute()
        {
            MinWidth = -1;
            MaxWidth = -1;
        }

        public ColumnWidthAttribute(int width)
            : this(width, -1, -1, false)
        {
        }

        public ColumnWidthAttribute(int width, int minWidth, int maxWidth)
            : this(width, minWidth, maxWidth, false)
        {
        }

        public ColumnWidthAttribute(int width, int minWidth, int maxWidth, bool isAutoWidth)
        {
            Width = width;
            MinWidth = minWidth;
            MaxWidth = maxWidth;
            IsAutoWidth = isAutoWidth;
        }

        public int Width { get; set; }

        public int MinWidth { get; set; }

        public int MaxWidth { get; set; }

        /// <summary>The column takes part in filling the grid's width.</summary>
        public bool IsAutoWidth { get; set; }
    }

    /// <summary>
    /// Colour sets of a column. One positional set is the column's own; the others are the
    /// focused, selected and read-only looks. ForeColor / BackColor name a set whose fore or back
    /// colour alone applies. ColorSetEnum.None / Empty mean "not set".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnColorAttribute : Attribute
    {
        public ColumnColorAttribute()
        {
        }

        public ColumnColorAttribute(ColorSetEnum colorSet)
            : this(colorSet, ColorSetEnum.None, ColorSetEnum.None, ColorSetEnum.None)
        {
        }

        public ColumnColorAttribute(ColorSetEnum colorSet, ColorSetEnum focusedColorSet, ColorSetEnum selectedColorSet)
            : this(colorSet, focusedColorSet, selectedColorSet, ColorSetEnum.None)
        {
        }

        public ColumnColorAttribute(ColorSetEnum colorSet, ColorSetEnum focusedColorSet, ColorSetEnum selectedColorSet, ColorSetEnum readOnlyColorSet)
        {
            ColorSet = colorSet;
            FocusedColorSet = focusedColorSet;
            SelectedColorSet = selectedColorSet;
            ReadOnlyColorSet = readOnlyColorSet;
        }

        public ColorSetEnum ColorSet { get; set; }

        public ColorSetEnum FocusedColorSet { get; set; }

        public ColorSetEnum SelectedColorSet { get; set; }

        public ColorSetEnum ReadOnlyColorSet { get; set; }

        public ColorSetEnum ForeColor { get; set; }

        public ColorSetEnum BackColor { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnFontAttribute : Attribute
    {
        public ColumnFontAttribute()
        {
        }

        public ColumnFontAttribute(bool isBold)
        {
            IsBold = isBold;
        }

        public bool IsBold { get; set; }
    }

    /// <summary>
    /// Whether the cell can be edited, with an optional repository item type for its editor and
    /// the column's unbound type (DevExpress.Data.UnboundColumnType, kept as given).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnEditorAttribute : Attribute
    {
        public ColumnEditorAttribute()
        {
            IsEditable = true;
        }

        public ColumnEditorAttribute(bool isEditable)
            : this(isEditable, null, null)
        {
        }

        public ColumnEditorAttribute(bool isEditable, Type editorType)
            : this(isEditable, editorType, null)
        {
        }

        public ColumnEditorAttribute(bool isEditable, Type editorType, object unboundType)
        {
            IsEditable = isEditable;
            EditorType = editorType;
            UnboundType = unboundType;
        }

        public bool IsEditable { get; set; }

        public bool Readonly
        {
            get { return !IsEditable; }
            set { IsEditable = !value; }
        }

        public Type EditorType { get; private set; }

        public object UnboundType { get; private set; }
    }

    /// <summary>Column frozen to a side (DevExpress.XtraGrid.Columns.FixedStyle, kept as given).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FixedStyleAttribute : Attribute
    {
        public FixedStyleAttribute(object fixedStyle)
        {
            FixedStyle = fixedStyle;
        }

        public object FixedStyle { get; private set; }
    }

    /// <summary>The column offers the "support / floor" summary choice in its header menu.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnShowSupportComboFloorAttribute : Attribute
    {
        public ColumnShowSupportComboFloorAttribute(bool isShow)
        {
            IsShow = isShow;
        }

        public bool IsShow { get; private set; }
    }

    /// <summary>The cell is drawn as a progress bar between Minimum and Maximum.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnProgressBarAttribute : Attribute
    {
        public ColumnProgressBarAttribute(int minimum, int maximum)
            : this(true, minimum, maximum)
        {
        }

        public ColumnProgressBarAttribute(bool isProgressBar, int minimum, int maximum)
        {
            IsProgressBar = isProgressBar;
            Minimum = minimum;
            Maximum = maximum;
        }

        public bool IsProgressBar { get; private set; }

        public int Minimum { get; private set; }

        public int Maximum { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnVisibleAttribute : Attribute
    {
        public ColumnVisibleAttribute(bool visible)
        {
            Visible = visible;
        }

        public bool Visible { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnSortedAttribute : Attribute
    {
        public ColumnSortedAttribute(bool allowSort)
        {
            AllowSort = allowSort;
        }

        public bool AllowSort { get; private set; }
    }

    /// <summary>An operation column (for example a delete button) of the given width.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnOperatTypeAttribute : Attribute
    {
        public ColumnOperatTypeAttribute(ColumnOperatType operatType, int width)
        {
            OperatType = operatType;
            Width = width;
        }

        public ColumnOperatType OperatType { get; private set; }

        public int Width { get; private set; }
    }

    public enum ColumnOperatType
    {
        DeleteButton = 1,
    }
}
