/*
 * Hosts a browser control inside a WPF ContentControl and creates that browser when the template
 * is applied. The wanted browser type and start URL can be set before the browser exists: StartUrl
 * is kept in a field and passed on to the browser once it is created. After creation the
 * AfterBrowserCreated event is raised, and Dispose passes disposal on to the browser if there is
 * one.
 */
using System;
using System.Windows.Controls;

namespace BRITEREX.WPF.WebBrowser
{
    public class HsWebBrowser : ContentControl, IDisposable
    {
        /// <summary>
        /// Starts as an empty string, so OnApplyTemplate skips setting a start URL until one has
        /// been assigned.
        /// </summary>
        private string _startUrl = string.Empty;
        private IWpfWebBrowser _browser;
        public BrowserType BrowserType { get; set; }

        public string StartUrl
        {
            get { return _startUrl; }
            set
            {
                // The value is always stored, so it can be applied later if the browser does not
                // exist yet.
                _startUrl = value;

                if (null != _browser)
                {
                    _browser.StartUrl = value;
                }
            }
        }

        public IWpfWebBrowser Browser
        {
            get
            {
                return _browser;
            }
        }

        public HsWebBrowser() : this(BrowserType.Chromium) { }

        public HsWebBrowser(BrowserType browserType)
        {
            BrowserType = browserType;
        }

        /// <summary>
        /// The browser is created here rather than in the constructor, so StartUrl and BrowserType
        /// can still be changed up to this point.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            switch (BrowserType)
            {
                case BrowserType.Chromium:
                    // The returned object must be both a ContentControl and an IWpfWebBrowser;
                    // otherwise one of the casts below throws InvalidCastException.
                    var webBrowser = ReflectionBrowser.CefBrowserInit();
                    Content = (ContentControl)webBrowser;
                    _browser = (IWpfWebBrowser)webBrowser;
                    break;
                case BrowserType.IE:
                    // No browser is created for this type, so _browser stays null and Browser
                    // returns null.
                    break;
                default:
                    throw new InvalidOperationException($"Unknow Browser Type : {BrowserType}");
            }

            // The saved URL is applied here because any value set earlier could not be passed on
            // while _browser was null.
            if (!string.IsNullOrEmpty(StartUrl) && null != _browser)
            {
                _browser.StartUrl = StartUrl;
            }

            // Raised whether or not a browser was created, so handlers should check Browser for
            // null.
            if (null != AfterBrowserCreated)
            {
                AfterBrowserCreated(this, EventArgs.Empty);
            }
        }

        public event EventHandler AfterBrowserCreated;

        public void Dispose()
        {
            if (Browser != null) Browser.Dispose();
        }
    }
}
