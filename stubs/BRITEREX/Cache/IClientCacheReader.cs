// Stand-in for the host framework's basic-data client cache (BRITEREX.Cache.IClientCacheReader and
// its row interfaces): funds, units, portfolios, markets, securities, quotes, dictionaries,
// entrust directions, price intervals and system parameters, read from the trading-server stand-in.
using System.Collections.Generic;
using System.Linq;
using Stubs.Server;

namespace BRITEREX.Cache
{
    #region 行
    public interface IFundCache : ICacheItem
    {
        int FundId { get; }
        string FundName { get; }
        char CacheValidFlag { get; }
    }

    public interface IAssetCache : ICacheItem
    {
        int AssetId { get; }
        int FundId { get; }
        string AssetName { get; }
        string MarketNoList { get; }
        char CacheValidFlag { get; }
    }

    public interface ICombiCache : ICacheItem
    {
        int CombiId { get; }
        int AssetId { get; }
        int FundId { get; }
        string CombiName { get; }
        char CacheValidFlag { get; }
    }

    public interface IMarketCache : ICacheItem
    {
        int MarketNo { get; }
        string MarketName { get; }
        char CacheValidFlag { get; }
    }

    /// <summary>The name of a security.</summary>
    public interface IEquityMarketStockCache : ICacheItem
    {
        string StockName { get; }
    }

    public interface IStockCache : IEquityMarketStockCache
    {
        string ReportCode { get; }
        int MarketNo { get; }
        int StockType { get; }
        char StockStatus { get; }
        string BoardType { get; }
    }

    public interface IStockQueryCache : ICacheItem
    {
        double LastPrice { get; }
        double YesterdayClosePrice { get; }
    }

    /// <summary>A quote snapshot (five levels).</summary>
    public interface IQuotationCache : ICacheItem
    {
        bool Valid { get; }
        double LastPrice { get; }
        double PreClosePrice { get; }
        double UplimitedPrice { get; }
        double DownlimitedPrice { get; }
        int AmountPerHand { get; }
        double BidPrice1 { get; }
        double BidPrice2 { get; }
        double BidPrice3 { get; }
        double BidPrice4 { get; }
        double BidPrice5 { get; }
        double SalePrice1 { get; }
        double SalePrice2 { get; }
        double SalePrice3 { get; }
        double SalePrice4 { get; }
        double SalePrice5 { get; }
        string TradeStatusH5 { get; }
        string TradeStatusText { get; }
    }

    public interface IDictionaryCache : ICacheItem
    {
        int DicNo { get; }
        string SubDicNo { get; }
        string SubDicName { get; }
    }

    public class DictionaryCache : IDictionaryCache
    {
        public int DicNo { get; set; }
        public string SubDicNo { get; set; }
        public string SubDicName { get; set; }
        public bool Empty { get; set; }
        public bool IsNull() { return Empty; }
        public void RefreshAccessTime() { }
    }

    public interface IEntrustDirectionDefineCache : ICacheItem
    {
        int EntrustDirection { get; }
        string EntrustDirectionName { get; }
    }

    public interface IPriceIntervalCache : ICacheItem
    {
        int MarketNo { get; }
        int StockType { get; }
        double BeginPrice { get; }
        double EndPrice { get; }
        double PriceInterval { get; }
    }

    public interface ISysParamValueCache : ICacheItem
    {
        int ParamNo { get; }
        string ParamValue { get; }
    }
    #endregion

    #region 表
    public class FundCacheTable : CacheTable<IFundCache>
    {
        public FundCacheTable(TradingServer s) : base(s) { }
        public IFundCache GetPK(int fundId, bool reload = false) { return One(r => r.FundId == fundId); }
    }

    public class AssetCacheTable : CacheTable<IAssetCache>
    {
        public AssetCacheTable(TradingServer s) : base(s) { }
        public IAssetCache GetPK(int assetId, bool reload = false) { return One(r => r.AssetId == assetId); }
    }

    public class CombiCacheTable : CacheTable<ICombiCache>
    {
        public CombiCacheTable(TradingServer s) : base(s) { }
        public ICombiCache GetPK(int combiId, bool reload = false) { return One(r => r.CombiId == combiId); }
    }

    public interface IMarketCacheTable
    {
        IMarketCache GetPK(int marketNo, bool reload = false);
    }

    public class MarketCacheTable : CacheTable<IMarketCache>, IMarketCacheTable
    {
        public MarketCacheTable(TradingServer s) : base(s) { }
        public IMarketCache GetPK(int marketNo, bool reload = false) { return One(r => r.MarketNo == marketNo); }
    }

    public class StockCacheTable : CacheTable<IStockCache>
    {
        public StockCacheTable(TradingServer s) : base(s) { }
        public IStockCache GetPK(string reportCode, int marketNo, bool reload = false)
        {
            return One(r => r.ReportCode == reportCode && r.MarketNo == marketNo);
        }
    }

    public class StockQueryCacheTable : CacheTable<IStockQueryCache>
    {
        public StockQueryCacheTable(TradingServer s) : base(s) { }
        public IStockQueryCache GetPK(int marketNo, string reportCode, bool forced = false)
        {
            return (IStockQueryCache)Server.Quote(marketNo, reportCode) ?? One(r => false);
        }
    }

    public class DictionaryCacheTable : CacheTable<IDictionaryCache>
    {
        public DictionaryCacheTable(TradingServer s) : base(s) { }
        public IDictionaryCache GetPK(int dicNo, string subDicNo, bool reload = false)
        {
            return One(r => r.DicNo == dicNo && r.SubDicNo == subDicNo);
        }
        public List<IDictionaryCache> Get1(int dicNo) { return Rows.Where(r => r.DicNo == dicNo).ToList(); }
    }

    public class EntrustDirectionDefineCacheTable : CacheTable<IEntrustDirectionDefineCache>
    {
        public EntrustDirectionDefineCacheTable(TradingServer s) : base(s) { }
        public IEntrustDirectionDefineCache GetPK(int direction, bool reload = false) { return One(r => r.EntrustDirection == direction); }
    }

    public class PriceIntervalCacheTable : CacheTable<IPriceIntervalCache>
    {
        public PriceIntervalCacheTable(TradingServer s) : base(s) { }

        /// <summary>The price steps of a market and security type, by price range.</summary>
        public List<IPriceIntervalCache> Get1(int marketNo, int stockType, string currencyNo, int futureKindId, int optionType)
        {
            return Rows.Where(r => r.MarketNo == marketNo && (r.StockType == stockType || r.StockType == 0)).ToList();
        }
    }

    public interface ISysParamValueCacheTable
    {
        ISysParamValueCache GetPK(int paramNo, bool reload = false);
    }

    public class SysParamValueCacheTable : CacheTable<ISysParamValueCache>, ISysParamValueCacheTable
    {
        public SysParamValueCacheTable(TradingServer s) : base(s) { }
        public ISysParamValueCache GetPK(int paramNo, bool reload = false) { return One(r => r.ParamNo == paramNo); }
    }
    #endregion

    public interface IClientCacheReader
    {
        FundCacheTable Fund { get; }
        AssetCacheTable Asset { get; }
        CombiCacheTable Combi { get; }
        MarketCacheTable Market { get; }
        StockCacheTable Stock { get; }
        StockQueryCacheTable StockQuery { get; }
        DictionaryCacheTable Dictionary { get; }
        EntrustDirectionDefineCacheTable EntrustDirectionDefine { get; }
        PriceIntervalCacheTable PriceInterval { get; }
        ISysParamValueCacheTable SysParamValue { get; }
    }

    /// <summary>The host's reader over the trading-server stand-in.</summary>
    public class ClientCacheReader : IClientCacheReader
    {
        public ClientCacheReader(TradingServer s)
        {
            Fund = new FundCacheTable(s);
            Asset = new AssetCacheTable(s);
            Combi = new CombiCacheTable(s);
            Market = new MarketCacheTable(s);
            Stock = new StockCacheTable(s);
            StockQuery = new StockQueryCacheTable(s);
            Dictionary = new DictionaryCacheTable(s);
            EntrustDirectionDefine = new EntrustDirectionDefineCacheTable(s);
            PriceInterval = new PriceIntervalCacheTable(s);
            SysParamValue = new SysParamValueCacheTable(s);
        }

        public FundCacheTable Fund { get; private set; }
        public AssetCacheTable Asset { get; private set; }
        public CombiCacheTable Combi { get; private set; }
        public MarketCacheTable Market { get; private set; }
        public StockCacheTable Stock { get; private set; }
        public StockQueryCacheTable StockQuery { get; private set; }
        public DictionaryCacheTable Dictionary { get; private set; }
        public EntrustDirectionDefineCacheTable EntrustDirectionDefine { get; private set; }
        public PriceIntervalCacheTable PriceInterval { get; private set; }
        public ISysParamValueCacheTable SysParamValue { get; private set; }
    }
}
