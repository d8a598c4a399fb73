// Stand-in for DevExpress's grid columns: a column names the row property it shows (FieldName),
// its caption, place, width, fixing, editability, format and editor; changing one redraws the view.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        private readonly GridColumn _column;
        private bool _allowEdit = true;

        internal OptionsColumn(GridColumn column)
        {
            _column = column;
        }

        public bool AllowEdit
        {
            get { return _allowEdit; }
            set { _allowEdit = value; _column.Changed(); }
        }
    }

    /// <summary>The format of a column's display text (a .NET format string such as "N2").</summary>
    public class FormatInfo
    {
        /// <summary>
        /// Any FormatString is applied to formattable values here; DevExpress applies it only when
        /// FormatType is set too, a property this stub lacks.
        /// </summary>
        public string FormatString { get; set; }
    }

    public class GridColumn : Component
    {
        private string _fieldName;
        private string _caption;
        private bool _visible = true;
        /// <summary>
        /// Here a column with Visible true and VisibleIndex -1 is shown; in DevExpress,
        /// VisibleIndex -1 hides a column, and a column made in code starts hidden.
        /// </summary>
        private int _visibleIndex = -1;
        private int _width = 75;
        private FixedStyle _fixed;
        private RepositoryItem _columnEdit;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
            DisplayFormat = new FormatInfo();
        }

        internal ColumnView View { get; set; }

        public string Name { get; set; }

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; Changed(); }
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; Changed(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        /// <summary>Place among the shown columns; -1 keeps the order of the collection.</summary>
        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = value; Changed(); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; Changed(); }
        }

        public FixedStyle Fixed
        {
            get { return _fixed; }
            set { _fixed = value; Changed(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set { _columnEdit = value; Changed(); }
        }

        public OptionsColumn OptionsColumn { get; private set; }

        public FormatInfo DisplayFormat { get; private set; }

        internal void Changed()
        {
            if (View != null)
            {
                View.ColumnsChanged();
            }
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView _view;

        internal GridColumnCollection(ColumnView view)
        {
            _view = view;
        }

        /// <summary>The column showing the field, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            return this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.Ordinal));
        }

        public GridColumn AddField(string fieldName)
        {
            GridColumn column = new GridColumn { FieldName = fieldName, Caption = fieldName, Name = "col" + fieldName };
            Add(column);
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = _view;
            _view.ColumnsChanged();
        }

        protected override void SetItem(int index, GridColumn item)
        {
            this[index].View = null;
            base.SetItem(index, item);
            item.View = _view;
            _view.ColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            _view.ColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn column in this)
            {
                column.View = null;
            }
            base.ClearItems();
            _view.ColumnsChanged();
        }
    }
}
