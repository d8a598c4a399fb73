// Stand-in for the host framework's look-and-feel enums of the base controls (colours, sizes,
// button styles). The stand-in controls keep the value; the few that change the look say so.
namespace BRITEREX.BaseControlWF
{
    public enum PnlBackColorEnum
    {
        None, BackColor3, Bottom, ContentBackground, FormBackground, GridControlStyle1, IsControlColor,
        PnlBackColor_White_StepDown, UnEditable, _4, 控件状态, 最底层Back
    }

    public enum PnlBorderColorEnum { _1, _11 }

    public enum LblForeColorEnum { NormalText, Link, White, _9, yellow }

    public enum FontSizeType { Normal, Large, OneTwo, Size_Small }

    public enum LineType { Solid, Dash, black, LineLeft_TextLeft }

    public enum SkinType { Default, Big }

    public enum OBorderColorStyle { Normal, Dark, OBorderColor1, Separator, UsualLine, 外围, 黄 }

    public enum EButtonTypeH20 { H20BtnMiniFunction }

    public enum EButtonTypeH28 { Gray, 个股价格, 四个汉字 }

    public enum EButtonTypeH30 { Standard, BlueBig, Cancel, Clear, ClickOrder, Export, H3, Highlight, Normal, Screen, 取消, 重复1 }

    public enum FlatButtonStyleEx { Normal, Gray, Main, Mini, Primary, Red, Secondary }

    public enum FlatButtonImageStyle { None, Folder }

    public enum OButtonStyle { Set, Setting }

    public enum FocusedMessageBoxButton { Button1, No, Right }

    public enum OCheckBoxColorStyle { Normal, CheckBoxWhite }

    public enum OUsableRange { Enable }

    public enum OperateRight { LookAndSubmit, Order }

    public enum SeparateDirection { Horizontal, Vertical, 左右 }
}
