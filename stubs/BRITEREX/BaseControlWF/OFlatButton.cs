// Stand-in for the host framework's flat buttons (OFlatButton and its fixed-height kinds): validating
// HSUCF buttons; the style values are kept, the menu and dialog names are designer settings.
using HSUCF.Controls;

namespace BRITEREX.BaseControlWF
{
    public class OFlatButtonBase : hsButton
    {
        public string DialogName { get; set; }

        public string MenuName2 { get; set; }

        public string MenuName3 { get; set; }
    }

    public class OFlatButton : OFlatButtonBase
    {
        public FlatButtonStyleEx ButtonStyleEx { get; set; }

        public FlatButtonImageStyle ImageStyle { get; set; }
    }

    public class OFlatButtonH20 : OFlatButtonBase
    {
        public EButtonTypeH20 EButtonType { get; set; }
    }

    public class OFlatButtonH28 : OFlatButtonBase
    {
        public EButtonTypeH28 EButtonType { get; set; }
    }

    public class OFlatButtonH30 : OFlatButtonBase
    {
        public EButtonTypeH30 EButtonType { get; set; }
    }
}
