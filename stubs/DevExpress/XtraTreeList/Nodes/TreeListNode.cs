// Stand-in for DevExpress's tree list nodes: each wraps a TreeView node and the data row it shows.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal TreeListNode(TreeNode treeNode, object row, TreeListNode parent)
        {
            TreeNode = treeNode;
            Row = row;
            ParentNode = parent;
            Nodes = new TreeListNodes();
            treeNode.Tag = this;
        }

        internal TreeNode TreeNode { get; private set; }

        internal object Row { get; private set; }

        public TreeListNode ParentNode { get; private set; }

        public TreeListNodes Nodes { get; private set; }

        public bool HasChildren
        {
            get { return Nodes.Count > 0; }
        }

        public int Level
        {
            get { return ParentNode == null ? 0 : ParentNode.Level + 1; }
        }

        public bool Expanded
        {
            get { return TreeNode.IsExpanded; }
            set
            {
                if (value)
                {
                    TreeNode.Expand();
                }
                else
                {
                    TreeNode.Collapse();
                }
            }
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();

        public int Count
        {
            get { return _nodes.Count; }
        }

        public TreeListNode this[int index]
        {
            get { return _nodes[index]; }
        }

        internal void Add(TreeListNode node)
        {
            _nodes.Add(node);
        }

        internal void Clear()
        {
            _nodes.Clear();
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }
    }
}
