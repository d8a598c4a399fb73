// Stand-in for DevExpress's tree list columns: the row property a column shows, its caption, place and width.
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        private string _caption;
        /// <summary>
        /// Visible and VisibleIndex are kept apart here, so a column with VisibleIndex -1 is still
        /// shown, after the indexed ones, and AddField gives a shown column. In DevExpress a
        /// VisibleIndex of -1 means hidden, and AddField adds a hidden column.
        /// </summary>
        private bool _visible = true;
        private int _width = 75;
        private int _visibleIndex = -1;

        internal TreeList TreeList { get; set; }

        public string Name { get; set; }

        public string FieldName { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { if (_caption != value) { _caption = value; Changed(); } }
        }

        public bool Visible
        {
            get { return _visible; }
            set { if (_visible != value) { _visible = value; Changed(); } }
        }

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { if (_visibleIndex != value) { _visibleIndex = value; Changed(); } }
        }

        public int Width
        {
            get { return _width; }
            set { if (_width != value) { _width = value; Changed(); } }
        }

        private void Changed()
        {
            if (TreeList != null)
            {
                TreeList.LayoutChanged();
            }
        }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeList _treeList;

        internal TreeListColumnCollection(TreeList treeList)
        {
            _treeList = treeList;
        }

        /// <summary>The column showing the field, or null.</summary>
        public TreeListColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.Ordinal)); }
        }

        public TreeListColumn AddField(string fieldName)
        {
            TreeListColumn column = new TreeListColumn { FieldName = fieldName, Caption = fieldName, Name = "col" + fieldName };
            Add(column);
            return column;
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            item.TreeList = _treeList;
            _treeList.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].TreeList = null;
            base.RemoveItem(index);
            _treeList.LayoutChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _treeList.LayoutChanged();
        }
    }
}
