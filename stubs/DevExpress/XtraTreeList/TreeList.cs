// Stand-in for DevExpress's tree list: a TreeView under a column header. DataSource rows become
// nodes, a row's ParentFieldName value naming the KeyFieldName value of its parent row; each node
// draws its row's column values side by side (CustomDrawNodeCell may change a cell's text and look).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node)
        {
            OldNode = oldNode;
            Node = node;
        }

        public TreeListNode OldNode { get; private set; }

        public TreeListNode Node { get; private set; }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    /// <summary>Raised before a node's cell is drawn: change CellText or Appearance, or draw it and set Handled.</summary>
    public class CustomDrawNodeCellEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column, object cellValue, string cellText,
            AppearanceObject appearance, Graphics graphics, Rectangle bounds)
        {
            Node = node;
            Column = column;
            CellValue = cellValue;
            CellText = cellText;
            SetAppearance(appearance);
            Graphics = graphics;
            Bounds = bounds;
        }

        public TreeListNode Node { get; private set; }

        public TreeListColumn Column { get; private set; }

        public object CellValue { get; private set; }

        public string CellText { get; set; }

        public Graphics Graphics { get; private set; }

        public Rectangle Bounds { get; private set; }

        public bool Handled { get; set; }
    }

    /// <summary>
    /// This stub never reads these flags, so whatever is set, nodes keep one height, cells cannot
    /// be edited and no filtering is offered. In DevExpress these options turn such features on.
    /// </summary>
    public class TreeListOptionsBehavior
    {
        public bool AutoNodeHeight { get; set; }

        public bool Editable { get; set; }

        public bool EnableFiltering { get; set; }
    }

    /// <summary>
    /// These settings are only stored and have no effect, since this stub has no printing.
    /// </summary>
    public class TreeListOptionsPrint
    {
        public bool AutoRowHeight { get; set; }

        public bool AutoWidth { get; set; }

        public bool PrintHorzLines { get; set; }

        public bool PrintVertLines { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }

        /// <summary>Kept as set; the tree selects one node at a time.</summary>
        public bool MultiSelect { get; set; }
    }

    /// <summary>
    /// This stub never reads these flags, so no even or odd row colours or row indicator are
    /// painted, and column widths are not fitted to the control as these options do in DevExpress.
    /// </summary>
    public class TreeListOptionsView
    {
        public bool AutoWidth { get; set; }

        public bool EnableAppearanceEvenRow { get; set; }

        public bool EnableAppearanceOddRow { get; set; }

        public bool ShowIndicator { get; set; }
    }

    public class TreeList : UserControl
    {
        private readonly Panel _header = new Panel();
        private readonly TreeView _tree = new TreeView();
        private readonly TreeListNodes _nodes = new TreeListNodes();
        private object _dataSource;
        private PropertyDescriptorCollection _properties;
        private TreeListNode _focused;
        private bool _building;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            OptionsBehavior = new TreeListOptionsBehavior();
            OptionsPrint = new TreeListOptionsPrint();
            OptionsSelection = new TreeListOptionsSelection();
            OptionsView = new TreeListOptionsView();
            _header.Dock = DockStyle.Top;
            _header.Height = 22;
            _header.Paint += Header_Paint;
            _tree.Dock = DockStyle.Fill;
            _tree.DrawMode = TreeViewDrawMode.OwnerDrawText;
            _tree.FullRowSelect = true;
            _tree.HideSelection = false;
            _tree.ShowLines = false;
            _tree.DrawNode += Tree_DrawNode;
            _tree.AfterSelect += Tree_AfterSelect;
            Controls.Add(_tree);
            Controls.Add(_header);
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public event EventHandler SelectionChanged;

        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;

        public TreeListColumnCollection Columns { get; private set; }

        public TreeListOptionsBehavior OptionsBehavior { get; private set; }

        public TreeListOptionsPrint OptionsPrint { get; private set; }

        public TreeListOptionsSelection OptionsSelection { get; private set; }

        public TreeListOptionsView OptionsView { get; private set; }

        public bool UseDisabledStatePainter { get; set; }

        public string KeyFieldName { get; set; }

        public string ParentFieldName { get; set; }

        /// <summary>The rows: a list (IList) or an IListSource.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            // Nodes are rebuilt only here and in RefreshDataSource. Unlike DevExpress, the stub
            // does not listen to an IBindingList's ListChanged, so rows added, removed or changed
            // later do not show until RefreshDataSource is called.
            set
            {
                _dataSource = value;
                RefreshDataSource();
            }
        }

        /// <summary>The top-level nodes.</summary>
        public TreeListNodes Nodes
        {
            get { return _nodes; }
        }

        /// <summary>The selected nodes (the focused node).</summary>
        public List<TreeListNode> Selection
        {
            // Each call returns a new list holding at most the focused node, so changing that list
            // does not change the selection, unlike DevExpress's selection collection.
            get { return _focused == null ? new List<TreeListNode>() : new List<TreeListNode> { _focused }; }
        }

        public object GetDataRecordByNode(TreeListNode node)
        {
            return node == null ? null : node.Row;
        }

        /// <summary>Builds the nodes again from the data source, keeping expanded and focused rows.</summary>
        public void RefreshDataSource()
        {
            IList list = _dataSource is IListSource ? ((IListSource)_dataSource).GetList() : _dataSource as IList;
            _properties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            if (Columns.Count == 0 && _properties != null)
            {
                foreach (PropertyDescriptor property in _properties)
                {
                    if (property.IsBrowsable)
                    {
                        Columns.AddField(property.Name);
                    }
                }
            }
            HashSet<object> expanded = new HashSet<object>(AllNodes().Where(n => n.Expanded).Select(n => Key(n.Row)).Where(k => k != null));
            object focusedKey = _focused == null ? null : Key(_focused.Row);
            TreeListNode oldFocused = _focused;
            _building = true;
            try
            {
                _tree.BeginUpdate();
                _tree.Nodes.Clear();
                _nodes.Clear();
                _focused = null;
                if (list != null)
                {
                    Build(list.Cast<object>().ToList());
                }
                foreach (TreeListNode node in AllNodes().Where(n => expanded.Contains(Key(n.Row))).ToList())
                {
                    node.Expanded = true;
                }
                TreeListNode focus = (focusedKey == null ? null : AllNodes().FirstOrDefault(n => Equals(Key(n.Row), focusedKey)))
                    ?? (_nodes.Count > 0 ? _nodes[0] : null);
                if (focus != null)
                {
                    _tree.SelectedNode = focus.TreeNode;
                    _focused = focus;
                }
            }
            finally
            {
                _tree.EndUpdate();
                _building = false;
            }
            if (_focused != oldFocused && !(oldFocused != null && _focused != null && Equals(Key(_focused.Row), Key(oldFocused.Row))))
            {
                OnFocusChanged(oldFocused);
            }
            _tree.Invalidate();
        }

        internal void LayoutChanged()
        {
            _header.Invalidate();
            _tree.Invalidate();
        }

        private void Build(List<object> rows)
        {
            PropertyDescriptor key = Property(KeyFieldName);
            PropertyDescriptor parent = Property(ParentFieldName);
            HashSet<object> keys = new HashSet<object>(rows.Select(r => key == null ? null : ValueOf(key, r)).Where(k => k != null));
            Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
            List<object> pending = new List<object>(rows);
            bool added = true;
            while (pending.Count > 0 && added)
            {
                added = false;
                foreach (object row in pending.ToList())
                {
                    object parentKey = parent == null ? null : ValueOf(parent, row);
                    TreeListNode parentNode = null;
                    bool isRoot = parentKey == null || !keys.Contains(parentKey) || Equals(parentKey, key == null ? null : ValueOf(key, row));
                    if (!isRoot && !byKey.TryGetValue(parentKey, out parentNode))
                    {
                        continue;
                    }
                    TreeNode treeNode = new TreeNode(RowText(row));
                    TreeListNode node = new TreeListNode(treeNode, row, parentNode);
                    if (parentNode == null)
                    {
                        _tree.Nodes.Add(treeNode);
                        _nodes.Add(node);
                    }
                    else
                    {
                        parentNode.TreeNode.Nodes.Add(treeNode);
                        parentNode.Nodes.Add(node);
                    }
                    object rowKey = key == null ? null : ValueOf(key, row);
                    if (rowKey != null && !byKey.ContainsKey(rowKey))
                    {
                        byKey.Add(rowKey, node);
                    }
                    pending.Remove(row);
                    added = true;
                }
            }
        }

        private IEnumerable<TreeListNode> AllNodes()
        {
            Stack<TreeListNode> stack = new Stack<TreeListNode>(_nodes.Reverse());
            while (stack.Count > 0)
            {
                TreeListNode node = stack.Pop();
                yield return node;
                foreach (TreeListNode child in node.Nodes.Reverse())
                {
                    stack.Push(child);
                }
            }
        }

        private object Key(object row)
        {
            PropertyDescriptor key = Property(KeyFieldName);
            return key == null || row == null ? row : ValueOf(key, row);
        }

        /// <summary>A row's value of the property; rows of another type than the list's first
        /// (a group row and its detail rows under one interface) are read by the property's name.</summary>
        private static object ValueOf(PropertyDescriptor property, object row)
        {
            if (row != null && !property.ComponentType.IsInstanceOfType(row))
            {
                property = TypeDescriptor.GetProperties(row).Find(property.Name, false);
            }
            return property == null ? null : property.GetValue(row);
        }

        private PropertyDescriptor Property(string name)
        {
            return _properties == null || string.IsNullOrEmpty(name) ? null : _properties.Find(name, false);
        }

        private List<TreeListColumn> ShownColumns()
        {
            return Columns.Where(c => c.Visible).Select((c, i) => new { c, i })
                .OrderBy(x => x.c.VisibleIndex < 0 ? int.MaxValue : x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c).ToList();
        }

        private string CellText(object row, TreeListColumn column)
        {
            PropertyDescriptor property = Property(column.FieldName);
            return property == null ? string.Empty : Convert.ToString(ValueOf(property, row), CultureInfo.CurrentCulture);
        }

        private string RowText(object row)
        {
            return string.Join("  ", ShownColumns().Select(c => CellText(row, c)));
        }

        /// <summary>
        /// The header is painted as text only and takes no mouse input, so columns cannot be
        /// resized, moved or sorted from it as they can in DevExpress.
        /// </summary>
        private void Header_Paint(object sender, PaintEventArgs e)
        {
            int x = 0;
            foreach (TreeListColumn column in ShownColumns())
            {
                Rectangle bounds = new Rectangle(x, 0, column.Width, _header.Height);
                TextRenderer.DrawText(e.Graphics, column.Caption ?? column.FieldName, Font, bounds, ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                x += column.Width;
            }
        }

        private void Tree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            TreeListNode node = e.Node.Tag as TreeListNode;
            if (node == null || e.Bounds.IsEmpty)
            {
                return;
            }
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            Rectangle row = new Rectangle(e.Bounds.X, e.Bounds.Y, Math.Max(_tree.ClientSize.Width - e.Bounds.X, 0), e.Bounds.Height);
            using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : _tree.BackColor))
            {
                e.Graphics.FillRectangle(back, row);
            }
            int x = 0;
            foreach (TreeListColumn column in ShownColumns())
            {
                int left = x == 0 ? e.Bounds.X : x;
                Rectangle bounds = new Rectangle(left, e.Bounds.Y, Math.Max(x + column.Width - left, 0), e.Bounds.Height);
                x += column.Width;
                PropertyDescriptor property = Property(column.FieldName);
                object value = property == null ? null : ValueOf(property, node.Row);
                // Each cell gets a fresh AppearanceObject rather than the cell's current
                // appearance, which DevExpress passes, so a handler finds no preset colours or
                // font in e.Appearance.
                AppearanceObject appearance = new AppearanceObject();
                CustomDrawNodeCellEventArgs args = new CustomDrawNodeCellEventArgs(node, column, value,
                    Convert.ToString(value, CultureInfo.CurrentCulture), appearance, e.Graphics, bounds);
                CustomDrawNodeCellEventHandler handler = CustomDrawNodeCell;
                if (handler != null)
                {
                    handler(this, args);
                }
                if (args.Handled || bounds.Width == 0)
                {
                    continue;
                }
                if (appearance.Options.UseBackColor)
                {
                    using (Brush back = new SolidBrush(appearance.BackColor))
                    {
                        e.Graphics.FillRectangle(back, bounds);
                    }
                }
                Color fore = appearance.Options.UseForeColor ? appearance.ForeColor : (selected ? SystemColors.HighlightText : _tree.ForeColor);
                Font font = appearance.Options.UseFont && appearance.Font != null ? appearance.Font : _tree.Font;
                TextRenderer.DrawText(e.Graphics, args.CellText, font, bounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (_building)
            {
                return;
            }
            TreeListNode old = _focused;
            _focused = e.Node == null ? null : e.Node.Tag as TreeListNode;
            if (old != _focused)
            {
                OnFocusChanged(old);
            }
        }

        private void OnFocusChanged(TreeListNode old)
        {
            FocusedNodeChangedEventHandler focusHandler = FocusedNodeChanged;
            if (focusHandler != null)
            {
                focusHandler(this, new FocusedNodeChangedEventArgs(old, _focused));
            }
            EventHandler selectionHandler = SelectionChanged;
            if (selectionHandler != null)
            {
                selectionHandler(this, EventArgs.Empty);
            }
        }
    }
}
