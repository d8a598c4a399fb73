// Stand-in for DevExpress's grid view.
using DevExpress.XtraGrid.Views.Base;
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
    }
}
