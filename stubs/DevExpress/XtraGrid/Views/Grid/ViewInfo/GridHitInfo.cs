// Stand-in for DevExpress's grid hit information: what lies under a point of the grid.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal GridHitInfo(int rowHandle, GridColumn column, bool inRow, bool inColumn)
        {
            RowHandle = rowHandle;
            Column = column;
            InRow = inRow;
            InColumn = inColumn;
        }

        /// <summary>The row under the point, or GridControl.InvalidRowHandle.</summary>
        public int RowHandle { get; private set; }

        /// <summary>The column under the point, or null.</summary>
        public GridColumn Column { get; private set; }

        public bool InRow { get; private set; }

        public bool InColumn { get; private set; }
    }
}
