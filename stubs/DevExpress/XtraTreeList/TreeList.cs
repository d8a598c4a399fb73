// Stand-in for DevExpress's tree list.
using System.Windows.Forms;
namespace DevExpress.XtraTreeList
{
    public class TreeList : UserControl
    {
    }
}
