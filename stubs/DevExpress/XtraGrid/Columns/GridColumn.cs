// Stand-in for DevExpress's grid column.
using System.ComponentModel;
namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
    }
}
