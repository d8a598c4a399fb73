// Part of the host stand-in: the set-up that registers the host's services in GContext. The
// program, the tests and tries all call Start().
using System.IO;
using BRITEREX.Authority;
using BRITEREX.GlobalContext;

namespace BRITEREX.Host
{
    public static class HostContext
    {
        public static HostSettings Settings { get; private set; }

        public static void Start()
        {
            Start(HostSettings.DefaultPath);
        }

        public static void Start(string settingsPath)
        {
            Settings = HostSettings.Load(settingsPath);
            Directory.CreateDirectory(Settings.ConfigPath);
            GContext.Register<IAuthorityManage>(new HostAuthorityManage(Settings.MenuRights));
        }
    }
}
