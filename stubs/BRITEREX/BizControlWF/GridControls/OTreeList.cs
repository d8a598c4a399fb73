// Stand-in for the host framework's tree list (BRITEREX.BizControlWF.GridControls.OTreeList):
// DevExpress's TreeList that builds its columns from the row type's tree attributes
// (TreeBrowsable, DisplayName, TreeColumnWidth, TreeColumnColor, TreeColumnFont, number formats,
// TreeEntrustDirectionCellColor) and raises TreeListImageCellCustomImage for image columns.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRITEREX.ThemeWF.Skin;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace BRITEREX.BizControlWF.GridControls
{
    /// <summary>Asked for each cell of an image column: set ImageEnum (0 draws none).</summary>
    public class TreeListImageCellCustomImageArgs : EventArgs
    {
        public TreeListImageCellCustomImageArgs(TreeListNode node, TreeListColumn column)
        {
            Node = node;
            Column = column;
        }

        public TreeListNode Node { get; private set; }

        public TreeListColumn Column { get; private set; }

        public OSkinManager.ImageSetEnum ImageEnum { get; set; }
    }

    public class OTreeList : TreeList, ISupportInitialize
    {
        private readonly Dictionary<string, TreeLook> _looks = new Dictionary<string, TreeLook>();
        private Type _builtFor;
        private Font _boldFont;

        public OTreeList()
        {
            CustomDrawNodeCell += OTreeList_CustomDrawNodeCell;
        }

        public event EventHandler<TreeListImageCellCustomImageArgs> TreeListImageCellCustomImage;

        /// <summary>The key the tree's layout is kept under.</summary>
        public string TreeListName { get; set; }

        /// <summary>The rows; a new row type builds the columns from its attributes.</summary>
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                Type rowType = value == null || value is IListSource ? null : ItemType(value);
                if (rowType != null && rowType != typeof(object) && rowType != _builtFor && (Columns.Count == 0 || _builtFor != null))
                {
                    BuildColumns(rowType);
                }
                base.DataSource = value;
            }
        }

        /// <summary>The list's declared row type (an interface for rows of several classes), else its items' type.</summary>
        private static Type ItemType(object list)
        {
            foreach (Type type in list.GetType().GetInterfaces())
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IList<>))
                {
                    return type.GetGenericArguments()[0];
                }
            }
            return ListBindingHelper.GetListItemType(list);
        }

        /// <summary>
        /// Empty in this stub. OTreeList implements ISupportInitialize again, so designer calls
        /// made through that interface reach these two methods instead of TreeList's own BeginInit
        /// and EndInit, and the tree does not hold off its initialization until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private class TreeLook
        {
            public Color ForeColor;
            public bool Bold;
            public string Format;
            public string DirectionField;
            public bool Image;
        }

        private void BuildColumns(Type rowType)
        {
            _builtFor = rowType;
            _looks.Clear();
            Columns.Clear();
            List<PropertyInfo> properties = new List<PropertyInfo>(rowType.GetProperties(BindingFlags.Public | BindingFlags.Instance));
            if (rowType.IsInterface)
            {
                foreach (Type inherited in rowType.GetInterfaces())
                {
                    properties.AddRange(inherited.GetProperties());
                }
            }
            HashSet<string> seen = new HashSet<string>();
            foreach (PropertyInfo property in properties)
            {
                if (property.GetIndexParameters().Length > 0 || !seen.Add(property.Name))
                {
                    continue;
                }
                TreeBrowsableAttribute browsable = Attr<TreeBrowsableAttribute>(property);
                DisplayNameAttribute displayName = Attr<DisplayNameAttribute>(property);
                TreeColumnWidthAttribute width = Attr<TreeColumnWidthAttribute>(property);
                TreeListColumn column = Columns.AddField(property.Name);
                column.Caption = displayName != null ? displayName.DisplayName : property.Name;
                column.Visible = browsable == null || browsable.Browsable;
                if (width != null && width.Width > 0)
                {
                    column.Width = width.Width;
                }
                TreeLook look = new TreeLook();
                TreeColumnColorAttribute color = Attr<TreeColumnColorAttribute>(property);
                look.ForeColor = color == null ? Color.Empty : OSkinManager.GetForeColor(color.ColorSet);
                TreeColumnFontAttribute font = Attr<TreeColumnFontAttribute>(property);
                look.Bold = font != null && font.IsBold;
                TreeCellNumberDisplayFormatAttribute format = Attr<TreeCellNumberDisplayFormatAttribute>(property);
                if (format != null && format.FormatString != null)
                {
                    Match match = Regex.Match(format.FormatString, @"\{0:([^}]+)\}");
                    look.Format = match.Success ? match.Groups[1].Value : null;
                }
                TreeEntrustDirectionCellColorAttribute direction = Attr<TreeEntrustDirectionCellColorAttribute>(property);
                look.DirectionField = direction == null ? null : direction.EntrustDirectField;
                look.Image = Attr<TreeCellCustomImageAttribute>(property) != null;
                _looks[property.Name] = look;
            }
        }

        private static T Attr<T>(PropertyInfo property) where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(property, typeof(T), true);
        }

        private void OTreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            TreeLook look;
            if (e.Column == null || e.Column.FieldName == null || !_looks.TryGetValue(e.Column.FieldName, out look))
            {
                return;
            }
            IFormattable formattable = e.CellValue as IFormattable;
            if (look.Format != null && formattable != null)
            {
                e.CellText = formattable.ToString(look.Format, CultureInfo.CurrentCulture);
            }
            if (!look.ForeColor.IsEmpty)
            {
                e.Appearance.ForeColor = look.ForeColor;
            }
            if (look.Bold)
            {
                _boldFont = _boldFont ?? new Font(Font, FontStyle.Bold);
                e.Appearance.Font = _boldFont;
            }
            if (look.DirectionField != null)
            {
                object row = GetDataRecordByNode(e.Node);
                PropertyInfo field = row == null ? null : row.GetType().GetProperty(look.DirectionField);
                string value = field == null ? null : Convert.ToString(field.GetValue(row, null));
                if (value == "1")
                {
                    e.Appearance.ForeColor = OSkinManager.GetForeColor(OSkinManager.ColorSetEnum.SkinRisingColor);
                }
                else if (value == "2")
                {
                    e.Appearance.ForeColor = OSkinManager.GetForeColor(OSkinManager.ColorSetEnum.SkinFallingColor);
                }
            }
            if (look.Image)
            {
                TreeListImageCellCustomImageArgs args = new TreeListImageCellCustomImageArgs(e.Node, e.Column);
                EventHandler<TreeListImageCellCustomImageArgs> handler = TreeListImageCellCustomImage;
                if (handler != null)
                {
                    handler(this, args);
                }
                Image image = args.ImageEnum != 0 ? OSkinManager.GetImage(args.ImageEnum) : OSkinManager.GetImage(Convert.ToString(e.CellValue));
                if (image != null)
                {
                    e.Graphics.DrawImage(image, e.Bounds.X + 2, e.Bounds.Y + Math.Max(0, (e.Bounds.Height - 16) / 2), 16, 16);
                    TextRenderer.DrawText(e.Graphics, e.CellText, Font, new Rectangle(e.Bounds.X + 20, e.Bounds.Y, Math.Max(0, e.Bounds.Width - 20), e.Bounds.Height),
                        e.Appearance.Options.UseForeColor ? e.Appearance.ForeColor : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    e.Handled = true;
                }
            }
        }
    }
}
