// Stand-in for the host framework's flat dialog form: a Form.
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class FlatForm : Form
    {
    }
}
