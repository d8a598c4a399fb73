// Part of the host stand-in: the set-up that registers the host's services in GContext. The
// program and the tests call Start(); each call starts a fresh trading server from
// the seed data.
using System;
using System.IO;
using BRITEREX.Authority;
using BRITEREX.GlobalContext;
using BRITEREX.QuotationService;
using BRITEREX.Service;
using BRITEREX.Service.EQ;
using Stubs.Server;

namespace BRITEREX.Host
{
    public static class HostContext
    {
        public static HostSettings Settings { get; private set; }

        /// <summary>The trading-server stand-in of the current start.</summary>
        public static TradingServer Server { get; private set; }

        public static void Start()
        {
            Start(HostSettings.DefaultPath);
        }

        public static void Start(string settingsPath)
        {
            Settings = HostSettings.Load(settingsPath);
            Directory.CreateDirectory(Settings.ConfigPath);
            GContext.Register<IAuthorityManage>(new HostAuthorityManage(Settings.MenuRights));

            Server = TradingServer.Load(TradingServer.DefaultSeedPath);
            GContext.Register(Server);
            GContext.Register<IAppSession>(new AppSession(Settings.OperatorNo, Settings.OperatorName, Settings.CompanyId, Server.BusinessDate));
            GContext.Register<IAppPath>(new AppPath(Settings.ConfigPath));
            GContext.Register<ILogManager>(new LogManager(Settings.ConfigPath));
            GContext.Register(new LSControllerEQ(Server));
            GContext.Register(new LSController(Server));
            GContext.Register<IQuotationService>(new QuotationService.QuotationService(Server));
            GContext.Register<Cache.IClientCacheReader>(new Cache.ClientCacheReader(Server));
            GContext.Register<Cache.EquityCache.IClientCacheReader>(new Cache.EquityCache.ClientCacheReader(Server));
        }
    }
}
