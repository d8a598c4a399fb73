/*
 * Exposes the dynamically loaded browser manager through static members, so the host can configure
 * and start the embedded browser without holding a reference to it. The static constructor obtains
 * the manager from ReflectionBrowser, and most properties and methods then forward straight to it.
 * Start also hooks the manager's cache-index failure event and re-raises it through
 * ManagerCacheIndexCheckFailed. CacheIndexCheckEventArgs carries that failure, and
 * LocalResourceCache pairs a domain with a string dictionary, with instances kept in
 * LocalResourceCacheList.
 */
using System;
using System.Collections.Generic;

namespace BRITEREX.WPF.WebBrowser
{
    public static class WebBrowserManager
    {
        static IWebBrowserManager manager;

        public static IWebBrowserManager Manager {
            get { return manager; }
        }

        static WebBrowserManager() {

            object obj = ReflectionBrowser.CefManagerInit();

            // The as cast leaves manager null when loading failed or when the created object does
            // not implement IWebBrowserManager.
            manager = obj as IWebBrowserManager;

            // This assignment goes through Manager, so a null manager makes it throw inside the
            // static constructor, and the first use of WebBrowserManager then fails with a
            // TypeInitializationException.
            BackspaceNavigation = true;

            // Starts as an empty list, so callers can add entries without a null check; the setter
            // can still replace it, even with null.
            LocalResourceCacheList = new List<LocalResourceCache>();
        }

        static List<LocalResourceCache> _localresourcecachelist;
        
        public static List<LocalResourceCache> LocalResourceCacheList
        {
            set { _localresourcecachelist = value; }
            get { return _localresourcecachelist; }
        }


        /// <summary>
        /// Like the other forwarding members, this keeps no local state; the value lives only in
        /// the manager.
        /// </summary>
        public static bool BackspaceNavigation {
            set { Manager.BackspaceNavigation = value; }
            get { return Manager.BackspaceNavigation; }
        }

        public static string CachePath {
            get { return Manager.CachePath; }
        }

        public static string CookiesPath {
            get { return Manager.CookiesPath; }
        }

        public static bool Debugging {
            set { Manager.Debugging = value; }
            get { return Manager.Debugging; }
        }

        public static bool EnableFlash {
            set { Manager.EnableFlash = value; }
            get { return Manager.EnableFlash; }
        }

        public static string HostApplicationPath {
            set { Manager.HostApplicationPath = value; }
            get { return Manager.HostApplicationPath; }
        }

        public static bool IgnoreCertificateErrors {
            set { Manager.IgnoreCertificateErrors = value; }
            get { return Manager.IgnoreCertificateErrors; }
        }

        public static string Locale {
            set { Manager.Locale = value; }
            get { return Manager.Locale; }
        }

        public static string LogPath {
            get { return Manager.LogPath; }
        }

        public static LogSeverity LogSeverity {
            get { return Manager.LogSeverity; }
        }

        public static bool IsCanUseMenus {
            set { Manager.IsCanUseMenus = value; }
            get { return Manager.IsCanUseMenus; }
        }

        public static bool BeginClientAuth(string url, string hashString) {
            return Manager.BeginClientAuth(url, hashString);
        }

        public static bool FlushCookies() {
            return Manager.FlushCookies();
        }

        public static IEVersion GetIEVersion() {
            return Manager.GetIEVersion();
        }

        public static void SetCachePath(string path) {
            Manager.SetCachePath(path);
        }

        public static void SetCookiePath(string path) {
            Manager.SetCookiePath(path);
        }

        public static void SetIEVersion(IEVersion version) {
            Manager.SetIEVersion(version);
        }

        public static void SetLogParam(LogSeverity severity, string path) {
            Manager.SetLogParam(severity, path);
        }

        public static void SetProxyServer(string proxyserver, string user, string password) {
            Manager.SetProxyServer(proxyserver, user, password);
        }

        public static void Shutdown() {
            Manager.Shutdown();
        }

        public static void Start() {
            // Subscribing before Start lets failures raised while the manager starts reach the
            // forwarder; each call to Start adds one more subscription.
            Manager.CacheIndexCheckFailed += Manager_CacheIndexCheckFailed;
            Manager.Start();
        }


        /// <summary>
        /// Re-raises the manager's event to the static subscribers with a fresh object as sender
        /// instead of the manager. It passes the same args instance, so flag changes made by
        /// handlers are visible to the code that raised it. With no subscribers nothing happens.
        /// </summary>
        private static void Manager_CacheIndexCheckFailed(object sender, CacheIndexCheckEventArgs e)
        {
            if (_managercacheindexcheckfailed != null)
                _managercacheindexcheckfailed(new object(), e);
        }

        static EventHandler<CacheIndexCheckEventArgs> _managercacheindexcheckfailed;

        /// <summary>
        /// The explicit add and remove keep subscribers in the static delegate field that the
        /// forwarder reads.
        /// </summary>
        public static event EventHandler<CacheIndexCheckEventArgs> ManagerCacheIndexCheckFailed {
            add { _managercacheindexcheckfailed += value; }
            remove { _managercacheindexcheckfailed -= value; }
        }


        public static PrintPreviewMode PrintPreviewMode {
            get { return Manager.PrintPreviewMode; }
            set { Manager.PrintPreviewMode = value; }
        }
        
        /// <summary>
        /// The params array is handed on as one array, so the manager receives the arguments
        /// unchanged.
        /// </summary>
        public static void ExecuteAsync(object javascriptCallback, params object[] parms) {
            Manager.ExecuteAsync(javascriptCallback, parms);
        }
    }

    /// <summary>
    /// Describes a failed cache-index check; IsBackup and IsDelete both start true, and a handler
    /// may set them false before returning.
    /// </summary>
    public class CacheIndexCheckEventArgs : EventArgs {

        public CacheIndexCheckEventArgs() {
            IsBackup = true;
            IsDelete = true;
        }
        
        string _errormessage;
        
        public string ErrorMessage
        {
            set { _errormessage = value; }
            get { return _errormessage; }
        }
        
        bool _isbackup;
        
        public bool IsBackup
        {
            set { _isbackup = value; }
            get { return _isbackup; }
        }
        
        bool _isdelete;
        
        public bool IsDelete
        {
            set { _isdelete = value; }
            get { return _isdelete; }
        }

    }
    
    public class LocalResourceCache
    {
        /// <summary>
        /// PortAndPath starts empty so entries can be added at once; Domain stays null until set.
        /// </summary>
        public LocalResourceCache()
        {
            PortAndPath = new Dictionary<string, string>();
        }
        
        string _domain;
        
        public string Domain
        {
            set { _domain = value; }
            get { return _domain; }
        }
        
        Dictionary<string, string> _portandpath;
        
        public Dictionary<string, string> PortAndPath
        {
            set { _portandpath = value; }
            get { return _portandpath; }
        }
    }
}
