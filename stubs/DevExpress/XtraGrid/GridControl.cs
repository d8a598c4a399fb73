// Stand-in for DevExpress's grid control.
using System.Windows.Forms;
namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl
    {
    }
}
