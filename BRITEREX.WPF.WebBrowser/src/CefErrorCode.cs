namespace BRITEREX.WPF.WebBrowser
{
    /// <summary>
    /// Error code of a failed load or certificate check, as the browser engine reports it. No member
    /// is read by this library; the add-on casts its own codes into it.
    /// </summary>
    public enum CefErrorCode
    {
    }
}
