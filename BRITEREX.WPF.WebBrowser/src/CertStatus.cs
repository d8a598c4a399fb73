namespace BRITEREX.WPF.WebBrowser
{
    /// <summary>
    /// Certificate status flags of a connection, as the browser engine reports them. No member is
    /// read by this library.
    /// </summary>
    public enum CertStatus
    {
    }
}
