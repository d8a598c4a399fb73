/*
 * Loads a CefSharp-based browser library at run time from a folder named in app settings and
 * creates its manager and browser objects by reflection. CefManagerInit finds the library, keeps
 * the loaded assembly and its base name in static fields, and creates the manager. CefBrowserInit
 * reuses those fields, so it needs a successful CefManagerInit first. Both return null instead of
 * throwing when any step fails.
 */
using System;
using System.Reflection;
using System.IO;
using System.Configuration;

namespace BRITEREX.WPF.WebBrowser
{
    internal static class ReflectionBrowser
    {
        static Assembly _assembly;

        /// <summary>
        /// CEF Manger 초기화
        /// </summary>
        /// <returns>Manger Class</returns>
        public static object CefManagerInit()
        {
            object obj = null;
            
            try {
                // A missing "CefLibDir" key makes Path.Combine throw, and the catch turns that
                // into a null result.
                string liburl = ConfigurationManager.AppSettings["CefLibDir"];
                string baseLibDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, liburl);
                if (!Directory.Exists(baseLibDir)) return null;

                DirectoryInfo di = new DirectoryInfo(baseLibDir);

                // With no match, fi[0] throws and the method returns null; with several, whichever
                // file GetFiles lists first supplies the name.
                FileInfo[] fi = di.GetFiles("BRITEREX.WPF.WebBrowser.CefSharp*");
                // Strips the extensions so .dll, .XML and .pdb matches give the same base name,
                // e.g. "BRITEREX.WPF.WebBrowser.CefSharp.dll" gives
                // "BRITEREX.WPF.WebBrowser.CefSharp".
                dllname = fi[0].Name.Replace(".dll", "").Replace(".XML", "").Replace(".pdb", "");

                _assembly = Assembly.LoadFrom(baseLibDir + "\\" + dllname + ".dll");
                string classname = ToManagerName(dllname);
                // For the base name above this asks for
                // "BRITEREX.WPF.WebBrowser.CefSharp.WebBrowserManager"; CreateInstance gives null
                // if the assembly has no such type.
                obj = _assembly.CreateInstance(classname);
            }
            catch (Exception) {
                obj = null;
            }
            
            return obj;
        }

        /// <summary>
        /// CefBrowser 초기화
        /// </summary>
        /// <returns>Browser Class</returns>
        public static object CefBrowserInit()
        {
            object obj = null;
            
            try {
                string classname = ToBrowserName(dllname);
                // Before CefManagerInit has loaded an assembly, _assembly is null, and the
                // resulting exception yields null.
                obj = _assembly.CreateInstance(classname);
            }
            catch (Exception) {
                obj = null;
            }
            
            return obj;
        }

        static string dllname = string.Empty;

        static string ToManagerName(string _dllname)
        {
            return _dllname + ".WebBrowserManager";
        }

        static string ToBrowserName(string _dllname)
        {
            return _dllname + ".CefWebBrowser";
        }
    }
}
