// Stand-in for DevExpress's grid views: BaseView (bound to a GridControl) and ColumnView, which
// shows the grid's DataSource rows with its columns on the GridControl's DataGridView (virtual
// mode: cells read and write the row objects' properties) and raises the view's events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component
    {
        private GridControl _gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                if (_gridControl == value)
                {
                    return;
                }
                if (_gridControl != null)
                {
                    Detach(_gridControl);
                }
                _gridControl = value;
                if (value != null)
                {
                    Attach(value);
                    RefreshData();
                }
            }
        }

        /// <summary>The grid's data source.</summary>
        public object DataSource
        {
            get { return _gridControl == null ? null : _gridControl.DataSource; }
        }

        /// <summary>Reads the data source again and redraws.</summary>
        public virtual void RefreshData()
        {
        }

        internal virtual void Attach(GridControl grid)
        {
        }

        internal virtual void Detach(GridControl grid)
        {
        }
    }

    public class ColumnView : BaseView
    {
        private IList _list;
        private PropertyDescriptorCollection _properties;
        private int _focusedRowHandle = GridControl.InvalidRowHandle;
        private bool _syncing;
        private bool _rebuilding;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public event CellValueChangedEventHandler CellValueChanged;

        public event CellValueChangedEventHandler CellValueChanging;

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        public event CancelEventHandler ShowingEditor;

        public event EventHandler ShownEditor;

        public GridColumnCollection Columns { get; private set; }

        /// <summary>Number of rows shown.</summary>
        public int RowCount
        {
            get { return _list == null ? 0 : _list.Count; }
        }

        /// <summary>The editor open in the focused cell (a SpinEdit for numeric cells), or null.</summary>
        public BaseEdit ActiveEditor
        {
            // Only SpinEdit editors are returned; a text cell edits in a plain TextBox, so this
            // gives null there, while DevExpress returns the open editor of any cell.
            get { return GridControl == null ? null : GridControl.EditingControl as BaseEdit; }
        }

        public int FocusedRowHandle
        {
            get { return _focusedRowHandle; }
            set
            {
                DataGridView grid = GridControl;
                if (grid == null || value < 0 || value >= grid.RowCount)
                {
                    return;
                }
                DataGridViewColumn first = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                if (first != null)
                {
                    int col = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : first.Index;
                    grid.CurrentCell = grid[col, value];
                }
                UpdateFocusedRow();
            }
        }

        public GridColumn FocusedColumn
        {
            get
            {
                DataGridView grid = GridControl;
                return grid == null || grid.CurrentCell == null ? null : ColumnOf(grid.CurrentCell.ColumnIndex);
            }
            set
            {
                DataGridView grid = GridControl;
                DataGridViewColumn column = grid == null || value == null ? null : grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == value);
                if (column != null && grid.CurrentCell != null)
                {
                    grid.CurrentCell = grid[column.Index, grid.CurrentCell.RowIndex];
                }
            }
        }

        /// <summary>The row handle of a data source row (rows are shown in data source order).</summary>
        public int GetRowHandle(int listSourceRowIndex)
        {
            // Handle and list index are the same because this view never sorts, filters or groups;
            // DevExpress maps them through its row order and gives group rows negative handles.
            return listSourceRowIndex >= 0 && listSourceRowIndex < RowCount ? listSourceRowIndex : GridControl.InvalidRowHandle;
        }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < RowCount ? _list[rowHandle] : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor property = Property(fieldName);
            return row == null || property == null ? null : property.GetValue(row);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        /// <summary>Writes a cell's value into the row and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column != null && SetValue(rowHandle, column.FieldName, value))
            {
                OnCellValueChanged(new CellValueChangedEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column)));
                InvalidateRow(rowHandle);
            }
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            GridColumn column = Columns[fieldName] ?? new GridColumn { FieldName = fieldName };
            SetRowCellValue(rowHandle, column, value);
        }

        public override void RefreshData()
        {
            DataGridView grid = GridControl;
            _list = ResolveList(grid == null ? null : GridControl.DataSource);
            bool typesKnownNow = _properties == null && _list != null;
            _properties = _list == null ? null : ListBindingHelper.GetListItemProperties(_list);
            if (grid == null)
            {
                return;
            }
            if (Columns.Count == 0 && _properties != null)
            {
                PopulateColumns();
            }
            else if (grid.Columns.Count == 0 || typesKnownNow)
            {
                // Columns made before the rows came are rebuilt once their types are known (a bool is a tick box).
                SyncColumns();
            }
            int count = grid.Columns.Count == 0 ? 0 : RowCount;
            if (grid.RowCount != count)
            {
                if (grid.IsCurrentCellInEditMode)
                {
                    grid.CancelEdit();
                    grid.EndEdit();
                }
                grid.RowCount = count;
            }
            grid.Invalidate();
            UpdateFocusedRow();
        }

        /// <summary>Adds a column for every property of the rows (what a view without columns shows).</summary>
        public void PopulateColumns()
        {
            if (_properties == null)
            {
                return;
            }
            _syncing = true;
            try
            {
                foreach (PropertyDescriptor property in _properties)
                {
                    if (property.IsBrowsable)
                    {
                        Columns.AddField(property.Name);
                    }
                }
            }
            finally
            {
                _syncing = false;
            }
            SyncColumns();
        }

        internal void ColumnsChanged()
        {
            if (!_syncing)
            {
                SyncColumns();
            }
        }

        internal GridColumn ColumnOf(int index)
        {
            DataGridView grid = GridControl;
            return grid == null || index < 0 || index >= grid.Columns.Count ? null : grid.Columns[index].Tag as GridColumn;
        }

        /// <summary>Builds the DataGridView's columns from the shown GridColumns.</summary>
        private void SyncColumns()
        {
            DataGridView grid = GridControl;
            if (grid == null)
            {
                return;
            }
            if (grid.IsCurrentCellInEditMode)
            {
                grid.CancelEdit();
                grid.EndEdit();
            }
            int focused = _focusedRowHandle;
            _rebuilding = true;
            grid.Columns.Clear();
            List<GridColumn> shown = Columns.Where(c => c.Visible).Select((c, i) => new { c, i })
                .OrderBy(x => x.c.VisibleIndex < 0 ? int.MaxValue : x.c.VisibleIndex).ThenBy(x => x.i)
                .Select(x => x.c).ToList();
            foreach (GridColumn column in shown.Where(c => c.Fixed == FixedStyle.Left).Concat(shown.Where(c => c.Fixed != FixedStyle.Left)))
            {
                PropertyDescriptor property = Property(column.FieldName);
                Type type = property == null ? typeof(string) : Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                DataGridViewColumn gridColumn;
                if (type == typeof(bool))
                {
                    gridColumn = new DataGridViewCheckBoxColumn();
                }
                else if (IsNumeric(type) || column.ColumnEdit is RepositoryItemSpinEdit)
                {
                    gridColumn = new SpinEditColumn();
                }
                else if (column.ColumnEdit is RepositoryItemHyperLinkEdit)
                {
                    gridColumn = new DataGridViewLinkColumn { TrackVisitedState = false };
                }
                else
                {
                    gridColumn = new DataGridViewColumn(new RawTextCell());
                }
                gridColumn.Name = column.FieldName;
                gridColumn.HeaderText = column.Caption ?? column.FieldName;
                gridColumn.Width = Math.Max(column.Width, 10);
                gridColumn.ValueType = type;
                gridColumn.ReadOnly = !column.OptionsColumn.AllowEdit || property == null || property.IsReadOnly;
                // Columns cannot be sorted by a header click here, unlike in DevExpress's grid
                // view.
                gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Only FixedStyle.Left pins a column; a Right-fixed column is placed and scrolled
                // like an unfixed one, unlike DevExpress, which pins it to the right edge.
                gridColumn.Frozen = column.Fixed == FixedStyle.Left;
                gridColumn.Tag = column;
                grid.Columns.Add(gridColumn);
            }
            grid.RowCount = grid.Columns.Count > 0 ? RowCount : 0;
            DataGridViewColumn first = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
            if (first != null && focused >= 0 && focused < grid.RowCount)
            {
                grid.CurrentCell = grid[first.Index, focused];
            }
            _rebuilding = false;
            UpdateFocusedRow();
            grid.Invalidate();
        }

        private static bool IsNumeric(Type type)
        {
            return type == typeof(int) || type == typeof(long) || type == typeof(decimal) || type == typeof(double)
                || type == typeof(float) || type == typeof(short);
        }

        private PropertyDescriptor Property(string fieldName)
        {
            PropertyDescriptor found = _properties == null || fieldName == null ? null : _properties.Find(fieldName, false);
            // Fields hidden from the grid (Browsable(false)) are still read and written by name.
            return found ?? (_list == null || fieldName == null ? null : TypeDescriptor.GetProperties(ListBindingHelper.GetListItemType(_list)).Find(fieldName, false));
        }

        private static IList ResolveList(object dataSource)
        {
            IListSource source = dataSource as IListSource;
            if (source != null)
            {
                return source.GetList();
            }
            return dataSource as IList;
        }

        private bool SetValue(int rowHandle, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor property = Property(fieldName);
            if (row == null || property == null || property.IsReadOnly)
            {
                return false;
            }
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            object converted = value;
            if (value == null || value is DBNull || (value is string && ((string)value).Length == 0 && type != typeof(string)))
            {
                converted = property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null
                    ? Activator.CreateInstance(property.PropertyType) : null;
            }
            else if (!type.IsInstanceOfType(value))
            {
                converted = type.IsEnum ? Enum.Parse(type, Convert.ToString(value)) : Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
            }
            property.SetValue(row, converted);
            return true;
        }

        private void InvalidateRow(int rowHandle)
        {
            DataGridView grid = GridControl;
            if (grid != null && rowHandle >= 0 && rowHandle < grid.RowCount)
            {
                grid.InvalidateRow(rowHandle);
            }
        }

        internal void UpdateFocusedRow()
        {
            if (_rebuilding || (GridControl != null && GridControl.InBinding))
            {
                return;
            }
            DataGridView grid = GridControl;
            int handle = grid != null && grid.CurrentCell != null && grid.CurrentCell.RowIndex < RowCount
                ? grid.CurrentCell.RowIndex : GridControl.InvalidRowHandle;
            if (handle == _focusedRowHandle)
            {
                return;
            }
            int prev = _focusedRowHandle;
            _focusedRowHandle = handle;
            FocusedRowChangedEventHandler handler = FocusedRowChanged;
            if (handler != null)
            {
                handler(this, new FocusedRowChangedEventArgs(prev, handle));
            }
        }

        /// <summary>The text a cell shows: its value, formatted by the column, then CustomColumnDisplayText.</summary>
        internal string DisplayText(int rowHandle, GridColumn column, object value)
        {
            string text;
            IFormattable formattable = value as IFormattable;
            if (formattable != null && !string.IsNullOrEmpty(column.DisplayFormat.FormatString))
            {
                text = formattable.ToString(column.DisplayFormat.FormatString, CultureInfo.CurrentCulture);
            }
            else
            {
                text = Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            CustomColumnDisplayTextEventHandler handler = CustomColumnDisplayText;
            if (handler != null)
            {
                CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(rowHandle, column, value, text);
                handler(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        protected virtual void OnCellValueChanged(CellValueChangedEventArgs e)
        {
            CellValueChangedEventHandler handler = CellValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #region DataGridView wiring

        internal override void Attach(GridControl grid)
        {
            grid.CellValueNeeded += Grid_CellValueNeeded;
            grid.CellValuePushed += Grid_CellValuePushed;
            grid.CellFormatting += Grid_CellFormatting;
            grid.CurrentCellChanged += Grid_CurrentCellChanged;
            grid.CellBeginEdit += Grid_CellBeginEdit;
            grid.EditingControlShowing += Grid_EditingControlShowing;
            grid.CurrentCellDirtyStateChanged += Grid_CurrentCellDirtyStateChanged;
            grid.CellContentClick += Grid_CurrentCellDirtyStateChanged;
            grid.CellClick += Grid_CellClick;
            grid.DataError += Grid_DataError;
            AttachGrid(grid);
        }

        internal override void Detach(GridControl grid)
        {
            grid.CellValueNeeded -= Grid_CellValueNeeded;
            grid.CellValuePushed -= Grid_CellValuePushed;
            grid.CellFormatting -= Grid_CellFormatting;
            grid.CurrentCellChanged -= Grid_CurrentCellChanged;
            grid.CellBeginEdit -= Grid_CellBeginEdit;
            grid.EditingControlShowing -= Grid_EditingControlShowing;
            grid.CurrentCellDirtyStateChanged -= Grid_CurrentCellDirtyStateChanged;
            grid.CellContentClick -= Grid_CurrentCellDirtyStateChanged;
            grid.CellClick -= Grid_CellClick;
            grid.DataError -= Grid_DataError;
            DetachGrid(grid);
        }

        internal virtual void AttachGrid(GridControl grid)
        {
        }

        internal virtual void DetachGrid(GridControl grid)
        {
        }

        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            GridColumn column = ColumnOf(e.ColumnIndex);
            e.Value = column == null ? null : GetRowCellValue(e.RowIndex, column);
        }

        private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            GridColumn column = ColumnOf(e.ColumnIndex);
            object current = GetRowCellValue(e.RowIndex, column);
            if (column != null && !string.Equals(Convert.ToString(current, CultureInfo.CurrentCulture), Convert.ToString(e.Value, CultureInfo.CurrentCulture)))
            {
                SetRowCellValue(e.RowIndex, column, e.Value);
            }
        }

        /// <summary>A click on an editable cell opens its editor, as in the real grid.</summary>
        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !grid.Columns[e.ColumnIndex].ReadOnly
                && !(grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) && !grid.IsCurrentCellInEditMode)
            {
                grid.BeginEdit(true);
            }
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (column == null || e.RowIndex < 0)
            {
                return;
            }
            DataGridView grid = (DataGridView)sender;
            if (!(grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                e.Value = DisplayText(e.RowIndex, column, GetRowCellValue(e.RowIndex, column));
                e.FormattingApplied = true;
            }
            AppearanceObject appearance = CellAppearance(e.RowIndex, column);
            if (appearance.Options.UseForeColor)
            {
                e.CellStyle.ForeColor = appearance.ForeColor;
                e.CellStyle.SelectionForeColor = appearance.ForeColor;
            }
            if (appearance.Options.UseBackColor)
            {
                e.CellStyle.BackColor = appearance.BackColor;
            }
            if (appearance.Options.UseFont && appearance.Font != null)
            {
                e.CellStyle.Font = appearance.Font;
            }
        }

        /// <summary>The look of a cell as the view's style events give it (none here; GridView adds RowCellStyle).</summary>
        internal virtual AppearanceObject CellAppearance(int rowHandle, GridColumn column)
        {
            return new AppearanceObject();
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            UpdateFocusedRow();
        }

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            CancelEventHandler handler = ShowingEditor;
            if (handler != null)
            {
                CancelEventArgs args = new CancelEventArgs();
                handler(this, args);
                e.Cancel = args.Cancel;
            }
        }

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            SpinEdit spin = e.Control as SpinEdit;
            if (spin != null)
            {
                spin.EditValueChanged -= Editor_ValueChanged;
                spin.EditValueChanged += Editor_ValueChanged;
            }
            else if (e.Control is TextBox)
            {
                e.Control.TextChanged -= Editor_ValueChanged;
                e.Control.TextChanged += Editor_ValueChanged;
            }
            EventHandler handler = ShownEditor;
            if (handler != null)
            {
                ((Control)sender).BeginInvoke(new Action(() => handler(this, EventArgs.Empty)));
            }
        }

        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // Mono ticks a clicked box without a dirty state: its content click comes here with the tick not yet posted.
            if (grid.CurrentCell is DataGridViewCheckBoxCell && (grid.IsCurrentCellDirty || !Equals(grid.CurrentCell.Value, grid.CurrentCell.EditedFormattedValue)))
            {
                // A tick is a change of the editor's value: CellValueChanging comes before the value is posted.
                CellValueChangedEventHandler handler = CellValueChanging;
                GridColumn column = ColumnOf(grid.CurrentCell.ColumnIndex);
                if (handler != null && column != null)
                {
                    handler(this, new CellValueChangedEventArgs(grid.CurrentCell.RowIndex, column, grid.CurrentCell.EditedFormattedValue));
                }
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>Raises CellValueChanging with the editor's value while the user edits.</summary>
        private void Editor_ValueChanged(object sender, EventArgs e)
        {
            DataGridView grid = GridControl;
            CellValueChangedEventHandler handler = CellValueChanging;
            if (grid == null || grid.CurrentCell == null || handler == null || grid.EditingControl != sender)
            {
                return;
            }
            GridColumn column = ColumnOf(grid.CurrentCell.ColumnIndex);
            SpinEdit spin = sender as SpinEdit;
            object value = spin != null ? (object)spin.Value : ((Control)sender).Text;
            if (column != null)
            {
                handler(this, new CellValueChangedEventArgs(grid.CurrentCell.RowIndex, column, value));
            }
        }

        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Values the DataGridView cannot parse or convert are dropped without a word;
            // DevExpress's view reports an invalid value to the user by default.
            e.ThrowException = false;
        }

        #endregion
    }

    /// <summary>A text cell whose editor starts from the row's value, not from its display text.</summary>
    internal class RawTextCell : DataGridViewTextBoxCell
    {
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            TextBox box = DataGridView.EditingControl as TextBox;
            if (box != null)
            {
                box.Text = Convert.ToString(GetValue(rowIndex), CultureInfo.CurrentCulture);
            }
        }
    }

    /// <summary>A DataGridView column edited with a SpinEdit.</summary>
    internal class SpinEditColumn : DataGridViewColumn
    {
        public SpinEditColumn() : base(new SpinEditCell())
        {
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
    }

    internal class SpinEditCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(SpinEdit); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            SpinEdit spin = (SpinEdit)DataGridView.EditingControl;
            spin.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
            // The open editor is reset to no range and a step of 1, so a RepositoryItemSpinEdit
            // set as ColumnEdit chooses this editor but its MinValue, MaxValue and Increment are
            // not used; DevExpress edits the cell with the column's settings.
            spin.Properties.MinValue = 0m;
            spin.Properties.MaxValue = 0m;
            spin.Properties.Increment = 1m;
            spin.EditValue = GetValue(rowIndex);
            spin.EditingControlValueChanged = false;
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            SpinEdit spin = DataGridView == null ? null : DataGridView.EditingControl as SpinEdit;
            decimal value = spin != null ? spin.Value : Convert.ToDecimal(formattedValue, CultureInfo.CurrentCulture);
            return ValueType == null ? (object)value : Convert.ChangeType(value, ValueType, CultureInfo.InvariantCulture);
        }
    }
}
