// Stand-in for DevExpress's grid view base.
using System.ComponentModel;
namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component
    {
    }
    public class ColumnView : BaseView
    {
    }
}
