// Stand-in for the host framework's quotation service (BRITEREX.QuotationService): snapshots of
// the quotes held by the trading-server stand-in.
using BRITEREX.Cache;
using Stubs.Server;

namespace BRITEREX.QuotationService
{
    public enum ProxyQuotationType
    {
        RealTime, MDBAgent_Depth, AllInfoExceptDynamic, LogicalData, Level1, H5, LimitOrder, BasicQuot, L5, Stock, web, IndexsOfSix
    }

    public interface IQuotationService
    {
        IQuotationCache GetSnapShot(string reportCode, int marketNo, bool subscribe = false, ProxyQuotationType type = ProxyQuotationType.RealTime, bool wait = false);
        IQuotationCache GetSnapShotOnly(string reportCode, int marketNo, ProxyQuotationType type = ProxyQuotationType.RealTime);
    }

    public class QuotationService : IQuotationService
    {
        private readonly TradingServer _server;

        public QuotationService(TradingServer server)
        {
            _server = server;
        }

        /// <summary>The quote of a security; IsNull() and not Valid when there is none.</summary>
        public IQuotationCache GetSnapShot(string reportCode, int marketNo, bool subscribe = false, ProxyQuotationType type = ProxyQuotationType.RealTime, bool wait = false)
        {
            return (IQuotationCache)_server.Quote(marketNo, reportCode) ?? (IQuotationCache)_server.EmptyRowOf(typeof(IQuotationCache));
        }

        public IQuotationCache GetSnapShotOnly(string reportCode, int marketNo, ProxyQuotationType type = ProxyQuotationType.RealTime)
        {
            return GetSnapShot(reportCode, marketNo);
        }
    }
}
