// Stand-in for the host framework's grid view event arguments (BRITEREX.BizControlWF.GridControls).
using System;
using DevExpress.XtraGrid.Columns;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.BizControlWF.GridControls
{
    /// <summary>The mouse left a row (RowHandle is the row it left).</summary>
    public class OGridViewRowMouseArgs : EventArgs
    {
        public OGridViewRowMouseArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
    }

    /// <summary>
    /// Asked for each cell of an image column (CellCustomImage): set ImageEnum to the image to
    /// draw (0 draws none) and DisplayText to the text beside it.
    /// </summary>
    public class ImageCellCustomImageArgs : EventArgs
    {
        public ImageCellCustomImageArgs(int rowHandle, GridColumn column, string displayText)
        {
            RowHandle = rowHandle;
            Column = column;
            DisplayText = displayText;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public OSkinManager.ImageSetEnum ImageEnum { get; set; }

        public string DisplayText { get; set; }
    }

    /// <summary>A click on an operation cell (ColumnOperatType, e.g. a delete button).</summary>
    public class OperatorCellClickEventArgs : EventArgs
    {
        public OperatorCellClickEventArgs(int rowHandle, GridColumn column, ColumnOperatType operatType)
        {
            RowHandle = rowHandle;
            Column = column;
            OperatType = operatType;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public ColumnOperatType OperatType { get; private set; }
    }
}
