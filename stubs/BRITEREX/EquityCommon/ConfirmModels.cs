// Stand-in for the host framework's confirm and result row contracts (BRITEREX.EquityCommon:
// IConfirmModel, ConfirmType, IResultForm) that the confirm and result dialogs list.
namespace BRITEREX.EquityCommon
{
    /// <summary>Verdict of a row in a confirm dialog.</summary>
    public enum ConfirmType
    {
        None,
        Allow,
        OK = Allow,
        Pass = Allow,
        Warning,
        AllNo,
        UnSubmit
    }

    /// <summary>A row of a confirm dialog: its verdict and the texts shown for it.</summary>
    public interface IConfirmModel
    {
        ConfirmType ConfirmResult { get; set; }
        string ConfirmStr { get; }
        string TipStr { get; }
    }

    /// <summary>A row of a result dialog.</summary>
    public interface IResultForm
    {
    }
}
