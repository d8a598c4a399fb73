// Stand-in for the host framework's grid view (BRITEREX.BizControlWF.GridControls.OGridView):
// DevExpress's GridView that builds its columns from the row class's attributes (Browsable,
// DisplayName, ColumnWidth, FixedStyle, ColumnEditor, ColumnVisible, colours, fonts, number
// formats, images, operation cells) and raises RowMouseLeave, ImageCellCustomImage and
// OperatCellClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRITEREX.EquityCommon;
using BRITEREX.ThemeWF.Skin;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BRITEREX.BizControlWF.GridControls
{
    public class OGridView : GridView, ISupportInitialize
    {
        /// <summary>How each built column looks, by field name.</summary>
        private readonly Dictionary<string, ColumnLook> _looks = new Dictionary<string, ColumnLook>();
        private Type _builtFor;
        private int _mouseRow = DevExpress.XtraGrid.GridControl.InvalidRowHandle;
        private Font _boldFont;

        public OGridView()
        {
            RowCellStyle += OGridView_RowCellStyle;
            CustomDrawCell += OGridView_CustomDrawCell;
            RowCellClick += OGridView_RowCellClick;
        }

        public event EventHandler<OGridViewRowMouseArgs> RowMouseLeave;

        public event EventHandler<ImageCellCustomImageArgs> ImageCellCustomImage;

        public event EventHandler<OperatorCellClickEventArgs> OperatCellClick;

        /// <summary>The key the grid's layout is kept under.</summary>
        public string GridViewName { get; set; }

        public bool IsCustomSort { get; set; }

        /// <summary>The find panel bound to the view (none here).</summary>
        public object OFindControlView { get; set; }

        /// <summary>What the grid's refresh command runs.</summary>
        public Action RefreshDataAction { get; set; }

        /// <summary>Designer initialisation brackets (nothing to defer).</summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public override void RefreshData()
        {
            Type rowType = RowType();
            if (rowType != null && rowType != _builtFor && (Columns.Count == 0 || _builtFor != null))
            {
                BuildColumns(rowType);
            }
            base.RefreshData();
        }

        private Type RowType()
        {
            object source = DataSource;
            if (source == null || source is IListSource)
            {
                return null;
            }
            Type type = ListBindingHelper.GetListItemType(source);
            return type == null || type == typeof(object) || type == typeof(string) || type.IsPrimitive ? null : type;
        }

        #region Columns from the row class's attributes

        private void BuildColumns(Type rowType)
        {
            _builtFor = rowType;
            _looks.Clear();
            List<GridColumn> columns = new List<GridColumn>();
            foreach (PropertyInfo property in rowType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length > 0 || columns.Any(c => c.FieldName == property.Name))
                {
                    continue;
                }
                columns.Add(BuildColumn(property));
            }
            Columns.Clear();
            Columns.AddRange(columns.ToArray());
        }

        private GridColumn BuildColumn(PropertyInfo property)
        {
            BrowsableAttribute browsable = Attr<BrowsableAttribute>(property);
            DisplayNameAttribute displayName = Attr<DisplayNameAttribute>(property);
            ColumnWidthAttribute width = Attr<ColumnWidthAttribute>(property);
            FixedStyleAttribute fixedStyle = Attr<FixedStyleAttribute>(property);
            ColumnEditorAttribute editor = Attr<ColumnEditorAttribute>(property);
            ColumnVisibleAttribute visible = Attr<ColumnVisibleAttribute>(property);
            CellNumberDisplayFormatAttribute format = Attr<CellNumberDisplayFormatAttribute>(property);
            ColumnOperatTypeAttribute operat = Attr<ColumnOperatTypeAttribute>(property);

            GridColumn column = new GridColumn();
            column.FieldName = property.Name;
            column.Name = "col" + property.Name;
            column.Caption = displayName != null ? displayName.DisplayName : property.Name;
            column.Visible = (browsable == null || browsable.Browsable) && (visible == null || visible.Visible);
            if (width != null && width.Width > 0)
            {
                column.Width = width.Width;
            }
            else if (operat != null && operat.Width > 0)
            {
                column.Width = operat.Width;
            }
            if (fixedStyle != null && fixedStyle.FixedStyle != null)
            {
                column.Fixed = (FixedStyle)Enum.Parse(typeof(FixedStyle), fixedStyle.FixedStyle.ToString());
            }
            column.OptionsColumn.AllowEdit = editor != null && editor.IsEditable && property.CanWrite;
            if (column.OptionsColumn.AllowEdit && editor.EditorType != null && typeof(RepositoryItem).IsAssignableFrom(editor.EditorType))
            {
                column.ColumnEdit = (RepositoryItem)Activator.CreateInstance(editor.EditorType);
            }
            if (format != null)
            {
                column.DisplayFormat.FormatString = NetFormat(format.FormatString);
            }

            ColumnLook look = new ColumnLook();
            ColumnColorAttribute color = Attr<ColumnColorAttribute>(property);
            if (color != null)
            {
                look.ForeColor = OSkinManager.GetForeColor(color.ForeColor != OSkinManager.ColorSetEnum.None ? color.ForeColor : color.ColorSet);
                look.BackColor = OSkinManager.GetBackColor(color.BackColor != OSkinManager.ColorSetEnum.None ? color.BackColor : color.ColorSet);
            }
            ColumnFontAttribute font = Attr<ColumnFontAttribute>(property);
            look.Bold = font != null && font.IsBold;
            look.Compare = Attr<CellDisplayColorAttribute>(property);
            EntrustDirectionCellColorAttribute direction = Attr<EntrustDirectionCellColorAttribute>(property);
            if (direction != null)
            {
                look.DirectionField = string.IsNullOrEmpty(direction.EntrustDirectField) ? property.Name : direction.EntrustDirectField;
            }
            look.Image = Attr<CellCustomImageAttribute>(property) != null;
            look.Operat = operat;
            _looks[property.Name] = look;
            return column;
        }

        private static T Attr<T>(PropertyInfo property) where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(property, typeof(T), true);
        }

        /// <summary>"{0:N2}" → "N2"; a format with no pattern gives none.</summary>
        private static string NetFormat(string formatString)
        {
            if (string.IsNullOrEmpty(formatString))
            {
                return null;
            }
            Match match = Regex.Match(formatString, @"\{0:([^}]+)\}");
            return match.Success ? match.Groups[1].Value : null;
        }

        private class ColumnLook
        {
            public Color ForeColor;
            public Color BackColor;
            public bool Bold;
            public CellDisplayColorAttribute Compare;
            public string DirectionField;
            public bool Image;
            public ColumnOperatTypeAttribute Operat;
        }

        private ColumnLook LookOf(GridColumn column)
        {
            ColumnLook look;
            return column != null && column.FieldName != null && _looks.TryGetValue(column.FieldName, out look) ? look : null;
        }

        #endregion

        #region Cell looks, images and operation cells

        private void OGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            ColumnLook look = LookOf(e.Column);
            if (look == null)
            {
                return;
            }
            if (!look.ForeColor.IsEmpty)
            {
                e.Appearance.ForeColor = look.ForeColor;
            }
            if (!look.BackColor.IsEmpty)
            {
                e.Appearance.BackColor = look.BackColor;
            }
            if (look.Bold && GridControl != null)
            {
                _boldFont = _boldFont ?? new Font(GridControl.Font, FontStyle.Bold);
                e.Appearance.Font = _boldFont;
            }
            if (look.Compare != null)
            {
                double value;
                double baseValue = 0;
                if (TryDouble(e.CellValue, out value)
                    && (string.IsNullOrEmpty(look.Compare.HColorField) || TryDouble(GetRowCellValue(e.RowHandle, look.Compare.HColorField), out baseValue)))
                {
                    Color fore = OSkinManager.GetForeColor(look.Compare.Choose(value, baseValue));
                    if (!fore.IsEmpty)
                    {
                        e.Appearance.ForeColor = fore;
                    }
                }
            }
            if (look.DirectionField != null)
            {
                string direction = Convert.ToString(GetRowCellValue(e.RowHandle, look.DirectionField));
                if (direction == "1")
                {
                    e.Appearance.ForeColor = OSkinManager.GetForeColor(OSkinManager.ColorSetEnum.SkinRisingColor);
                }
                else if (direction == "2")
                {
                    e.Appearance.ForeColor = OSkinManager.GetForeColor(OSkinManager.ColorSetEnum.SkinFallingColor);
                }
            }
        }

        private static bool TryDouble(object value, out double result)
        {
            result = 0;
            if (value == null || value is DBNull || value is bool)
            {
                return false;
            }
            return double.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture),
                System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out result);
        }

        private void OGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            ColumnLook look = LookOf(e.Column);
            if (look == null || (!look.Image && look.Operat == null))
            {
                return;
            }
            string text = e.DisplayText;
            Image image = null;
            if (look.Operat != null)
            {
                text = look.Operat.OperatType == ColumnOperatType.DeleteButton ? "删除" : text;
            }
            else
            {
                ImageCellCustomImageArgs args = new ImageCellCustomImageArgs(e.RowHandle, e.Column, e.DisplayText);
                EventHandler<ImageCellCustomImageArgs> handler = ImageCellCustomImage;
                if (handler != null)
                {
                    handler(this, args);
                }
                // With no image chosen by a handler, a cell holding a result key ("成功" / "失败")
                // shows that key's image.
                image = args.ImageEnum != 0 ? OSkinManager.GetImage(args.ImageEnum) : OSkinManager.GetImage(Convert.ToString(e.CellValue));
                text = args.DisplayText;
            }
            DataGridView grid = GridControl;
            bool selected = grid != null && e.RowHandle >= 0 && e.RowHandle < grid.RowCount && grid.Rows[e.RowHandle].Selected;
            Color back = selected ? grid.DefaultCellStyle.SelectionBackColor : (e.Appearance.Options.UseBackColor ? e.Appearance.BackColor : grid.DefaultCellStyle.BackColor);
            Color fore = selected ? grid.DefaultCellStyle.SelectionForeColor : (look.Operat != null ? Color.RoyalBlue : grid.DefaultCellStyle.ForeColor);
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            Rectangle textBounds = e.Bounds;
            if (image != null)
            {
                e.Graphics.DrawImage(image, e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - 16) / 2, 16, 16);
                textBounds = new Rectangle(e.Bounds.X + 20, e.Bounds.Y, Math.Max(0, e.Bounds.Width - 20), e.Bounds.Height);
            }
            TextRenderer.DrawText(e.Graphics, text ?? string.Empty, grid.Font, textBounds, fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.Left);
            using (Pen pen = new Pen(grid.GridColor))
            {
                e.Graphics.DrawLine(pen, e.Bounds.Left, e.Bounds.Bottom - 1, e.Bounds.Right - 1, e.Bounds.Bottom - 1);
                e.Graphics.DrawLine(pen, e.Bounds.Right - 1, e.Bounds.Top, e.Bounds.Right - 1, e.Bounds.Bottom - 1);
            }
            e.Handled = true;
        }

        private void OGridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            ColumnLook look = LookOf(e.Column);
            EventHandler<OperatorCellClickEventArgs> handler = OperatCellClick;
            if (look != null && look.Operat != null && handler != null)
            {
                handler(this, new OperatorCellClickEventArgs(e.RowHandle, e.Column, look.Operat.OperatType));
            }
        }

        #endregion

        #region Row mouse leave

        internal override void AttachGrid(DevExpress.XtraGrid.GridControl grid)
        {
            base.AttachGrid(grid);
            grid.CellMouseEnter += Grid_CellMouseEnter;
            grid.MouseLeave += Grid_MouseLeave;
        }

        internal override void DetachGrid(DevExpress.XtraGrid.GridControl grid)
        {
            base.DetachGrid(grid);
            grid.CellMouseEnter -= Grid_CellMouseEnter;
            grid.MouseLeave -= Grid_MouseLeave;
        }

        private void Grid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex >= 0 ? e.RowIndex : DevExpress.XtraGrid.GridControl.InvalidRowHandle;
            if (row != _mouseRow)
            {
                LeaveRow();
                _mouseRow = row;
            }
        }

        private void Grid_MouseLeave(object sender, EventArgs e)
        {
            LeaveRow();
        }

        private void LeaveRow()
        {
            int left = _mouseRow;
            _mouseRow = DevExpress.XtraGrid.GridControl.InvalidRowHandle;
            EventHandler<OGridViewRowMouseArgs> handler = RowMouseLeave;
            if (left >= 0 && handler != null)
            {
                handler(this, new OGridViewRowMouseArgs(left));
            }
        }

        #endregion
    }
}
