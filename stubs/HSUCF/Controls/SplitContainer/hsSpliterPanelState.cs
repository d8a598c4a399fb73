// Stand-in for the HSUCF split container's panel state enum.
namespace HSUCF.Controls.SplitContainer
{
    public enum hsSpliterPanelState
    {
        Expanded, Expand, Panel1Expanded, Panel1HighPriority, Panel1IsFixed, panel1_spliter_move
    }
}
