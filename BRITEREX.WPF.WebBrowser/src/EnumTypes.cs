namespace BRITEREX.WPF.WebBrowser
{
    #region ENUM

    public enum BrowserType
    {
        Chromium,
        IE
    }

    /// <summary>
    /// Values are explicit and not contiguous, with Disable at 99. Don't treat them as a dense 0 to
    /// 5 range.
    /// </summary>
    public enum LogSeverity
    {
        /// <summary>
        /// Default logging (currently INFO logging).
        /// </summary>
        Default = 0,
        /// <summary>
        /// Verbose logging.
        /// </summary>
        Verbose = 1,
        /// <summary>
        /// INFO logging.
        /// </summary>
        Info = 2,
        /// <summary>
        /// WARNING logging.
        /// </summary>
        Warning = 3,
        /// <summary>
        /// ERROR logging.
        /// </summary>
        Error = 4,
        /// <summary>
        /// Disable logging to file for all messages, and to stderr for messages with severity less than FATAL.
        /// </summary>
        Disable = 99
    }

    /// <summary>
    /// Each value is the major version times 1000, e.g. IE11 = 11 × 1000 = 11000. Keep that scale
    /// when adding members.
    /// </summary>
    public enum IEVersion
    {
        IE7 = 7000,

        IE8 = 8000,

        IE9 = 9000,

        IE10 = 10000,

        IE11 = 11000,
    }
    
    public enum PrintPreviewMode
    {
        Common,
        Dev,
        User
    }
    #endregion 
}
