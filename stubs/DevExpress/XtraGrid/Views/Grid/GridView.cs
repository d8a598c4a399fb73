// Stand-in for DevExpress's grid view: a ColumnView with the grid's options, hit test, cell
// style / custom draw / cell click events and a loading panel.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public DefaultBoolean ShowHorizontalLines { get; set; }

        public DefaultBoolean ShowVerticalLines { get; set; }

        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

        public bool AutoWidth { get; set; }

        public bool EnableAppearanceEvenRow { get; set; }

        public bool EnableAppearanceOddRow { get; set; }

        public bool ShowIndicator { get; set; }
    }

    public class GridOptionsSelection
    {
        private readonly GridView _view;
        private bool _multiSelect;

        internal GridOptionsSelection(GridView view)
        {
            _view = view;
        }

        public bool MultiSelect
        {
            get { return _multiSelect; }
            set
            {
                _multiSelect = value;
                if (_view.GridControl != null)
                {
                    _view.GridControl.MultiSelect = value;
                }
            }
        }

        public bool EnableAppearanceFocusedCell { get; set; }
    }

    public class GridView : ColumnView
    {
        private Label _loadingPanel;

        public GridView()
        {
            OptionsView = new GridOptionsView();
            OptionsSelection = new GridOptionsSelection(this);
        }

        public event RowCellStyleEventHandler RowCellStyle;

        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public event RowCellClickEventHandler RowCellClick;

        public GridOptionsView OptionsView { get; private set; }

        public GridOptionsSelection OptionsSelection { get; private set; }

        /// <summary>What lies under a point given in the grid control's coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            if (GridControl == null)
            {
                return new GridHitInfo(GridControl.InvalidRowHandle, null, false, false);
            }
            DataGridView.HitTestInfo hit = GridControl.HitTest(point.X, point.Y);
            GridColumn column = ColumnOf(hit.ColumnIndex);
            bool inRow = hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader;
            int rowHandle = inRow ? hit.RowIndex : GridControl.InvalidRowHandle;
            return new GridHitInfo(rowHandle, column, inRow, hit.Type == DataGridViewHitTestType.ColumnHeader);
        }

        /// <summary>Shows a 加载中 panel over the grid until HideLoadingPanel.</summary>
        public void ShowLoadingPanel()
        {
            if (GridControl == null)
            {
                return;
            }
            if (_loadingPanel == null)
            {
                // Unlike DevExpress's own loading panel, this stub uses a plain Label added as a
                // child of the grid control. It is re-centred on each call but does not move if
                // the control is resized while it is showing.
                _loadingPanel = new Label { Text = "加载中...", AutoSize = true, BackColor = SystemColors.Info };
                GridControl.Controls.Add(_loadingPanel);
            }
            _loadingPanel.Location = new Point(Math.Max(0, (GridControl.Width - _loadingPanel.Width) / 2),
                Math.Max(0, (GridControl.Height - _loadingPanel.Height) / 2));
            _loadingPanel.Visible = true;
            _loadingPanel.BringToFront();
        }

        public void HideLoadingPanel()
        {
            if (_loadingPanel != null)
            {
                _loadingPanel.Visible = false;
            }
        }

        internal override AppearanceObject CellAppearance(int rowHandle, GridColumn column)
        {
            AppearanceObject appearance = base.CellAppearance(rowHandle, column);
            RowCellStyleEventHandler handler = RowCellStyle;
            if (handler != null)
            {
                handler(this, new RowCellStyleEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column), appearance));
            }
            return appearance;
        }

        internal override void AttachGrid(GridControl grid)
        {
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.CellPainting += Grid_CellPainting;
            grid.CellMouseClick += Grid_CellMouseClick;
        }

        internal override void DetachGrid(GridControl grid)
        {
            grid.CellPainting -= Grid_CellPainting;
            grid.CellMouseClick -= Grid_CellMouseClick;
        }

        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            RowCellCustomDrawEventHandler handler = CustomDrawCell;
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (handler == null || column == null || e.RowIndex < 0)
            {
                return;
            }
            string text = Convert.ToString(e.FormattedValue);
            // Handlers get a new, empty AppearanceObject rather than the cell's styled appearance,
            // as DevExpress would pass. Only its BackColor, ForeColor and Font are applied
            // afterwards.
            AppearanceObject appearance = new AppearanceObject();
            RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(e.RowIndex, column,
                GetRowCellValue(e.RowIndex, column), text, appearance, e.Graphics, e.CellBounds);
            handler(this, args);
            if (args.Handled)
            {
                e.Handled = true;
                return;
            }
            if (appearance.Options.UseBackColor)
            {
                e.CellStyle.BackColor = appearance.BackColor;
            }
            if (args.DisplayText == text && !appearance.Options.UseForeColor && !appearance.Options.UseFont)
            {
                return;
            }
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            e.PaintBackground(e.CellBounds, selected);
            Color fore = appearance.Options.UseForeColor ? appearance.ForeColor : (selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor);
            Font font = appearance.Options.UseFont && appearance.Font != null ? appearance.Font : e.CellStyle.Font;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                | (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, args.DisplayText, font, e.CellBounds, fore, flags);
            e.Handled = true;
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            RowCellClickEventHandler handler = RowCellClick;
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (handler == null || e.RowIndex < 0 || column == null)
            {
                return;
            }
            Rectangle cell = GridControl.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            // Converts the cell-relative mouse position to grid control coordinates: a cell at
            // 40,20 clicked at 5,3 gives 45,23. Handled on the arguments is never read afterwards,
            // whereas DevExpress uses it to skip its default click processing.
            MouseEventArgs mouse = new MouseEventArgs(e.Button, e.Clicks, cell.X + e.X, cell.Y + e.Y, e.Delta);
            handler(this, new RowCellClickEventArgs(mouse, e.RowIndex, column, GetRowCellValue(e.RowIndex, column)));
        }
    }
}
