// Stand-in for the host framework's equity client cache (BRITEREX.Cache.EquityCache.IClientCacheReader
// and its row interfaces): positions, sellable amounts, available cash, instructions, schemes,
// entrusts and advices, read from the trading-server stand-in.
using System.Collections.Generic;
using System.Linq;
using Stubs.Server;

namespace BRITEREX.Cache.EquityCache
{
    #region 行
    public interface ISpotPositionCache : ICacheItem
    {
        string SpotIDKey { get; }
        int FundId { get; }
        int AssetId { get; }
        int CombiId { get; }
        int MarketNo { get; }
        string ReportCode { get; }
        string StockholderId { get; }
        char InvestType { get; }
        double CurrentAmount { get; }
    }

    /// <summary>Amount a portfolio may still sell by instruction.</summary>
    public interface ISpotStockInsSellEnableCache : ICacheItem
    {
        double AvailableAmount { get; }
    }

    public interface IHkStockInsSellEnableCache : ICacheItem
    {
        double AvailableAmount { get; }
    }

    /// <summary>Cash of a unit still free for instructions.</summary>
    public interface IShszInsAvailCache : ICacheItem
    {
        double T1CashAvailableValue { get; }
    }

    /// <summary>Hong Kong Connect cash of a unit still free for instructions, in HKD.</summary>
    public interface IHkStockInsAvailCache : ICacheItem
    {
        double T2TradeAvailable { get; }
        char CacheValidFlag { get; }
    }

    public interface IShszCashCache : ICacheItem
    {
        double NetValue { get; }
        double TotalValue { get; }
        double AssetNetValue { get; }
        double Nav { get; }
        double BeginCash { get; }
        double CurrentCash { get; }
        double StockAssetValue { get; }
        double StockCost { get; }
        double StockFloatingProfit { get; }
        double FundAsset { get; }
        double FundCost { get; }
        double FundFloatingProfit { get; }
        double TotalProfit { get; }
        double FuturesAsset { get; }
        double FuturesUsedMargin { get; }
    }

    public interface IEquityInsCache : ICacheItem
    {
        int InsId { get; }
        int InsBatchSerialNo { get; }
        char InsStatus { get; }
        char InsType { get; }
        int InsDisplayType { get; }
        int FundId { get; }
        int AssetId { get; }
        int CombiId { get; }
        int TradeOperator { get; }
        string MarketNoList { get; }
        string Remark { get; }
    }

    public interface IEquityInsStockCache : ICacheItem
    {
        int InsId { get; }
        int InsStockId { get; }
        int FundId { get; }
        int AssetId { get; }
        int CombiId { get; }
        int MarketNo { get; }
        string ReportCode { get; }
        int EntrustDirection { get; }
        int StockType { get; }
        double InsAmount { get; }
        double InsPrice { get; }
        double EntrustAmount { get; }
        double TotalEntrustAmount { get; }
        double DealAmount { get; }
        double TotalDealAmount { get; }
        double DealBalance { get; }
        double TotalDealBalance { get; }
    }

    /// <summary>A strategy scheme (方案) on an instruction stock.</summary>
    public interface ISpotStrategyCache : ICacheItem
    {
        int StrategySerialNo { get; }
        int SchemeInsSerialNo { get; }
        string SchemeCode { get; }
        char SchemeStatus { get; }
        int InsId { get; }
        int InsStockId { get; }
        int CombiId { get; }
        int MarketNo { get; }
        string ReportCode { get; }
        int EntrustDirection { get; }
        double EntrustAmount { get; }
        double EntrustPrice { get; }
        char EntrustPriceType { get; }
        char AlgoEntrustPriceType { get; }
        int AlgoEntrustPriceInterval { get; }
        char TriggerType { get; }
        int TriggerValue { get; }
        char OrderArbitrage { get; }
        double EachFinishedPercent { get; }
        double SecondFlagTriggerPercent { get; }
        char LimitPriceType { get; }
        double LimitPrice { get; }
        int ReentrustTimeEx { get; }
        int EntrustIntervalEx { get; }
        double OpensetRateLimit { get; }
        char PlmtControlFlag { get; }
        double RiseFallRatio { get; }
        string SchemeStartTime { get; }
        string SchemeEndTime { get; }
        string WarnMessage { get; }
        string Remark { get; }
    }

    public interface ISpotEntrustCache : ICacheItem
    {
        int EntrustSerialNo { get; }
        int CombiId { get; }
        int InsId { get; }
        int InsStockId { get; }
        int MarketNo { get; }
        string ReportCode { get; }
        int EntrustDirection { get; }
        double EntrustPrice { get; }
        double EntrustAmount { get; }
        double DealAmount { get; }
        char EntrustStatus { get; }
    }

    public interface IAdviseCache : ICacheItem
    {
        int AdviseId { get; }
        char AdviseStatus { get; }
        int AdviseType { get; }
        int FundId { get; }
        int AssetId { get; }
        int CombiId { get; }
        int AdviseDate { get; }
        int AdviseTime { get; }
        int InsId { get; }
        int AdviseRelateType { get; }
        int TradeInterfaceType { get; }
    }

    public interface IAdviseStockCache : ICacheItem
    {
        int AdviseId { get; }
        int AdviseStockId { get; }
        int MarketNo { get; }
        string ReportCode { get; }
        int EntrustDirection { get; }
        double EntrustAmount { get; }
        double EntrustPrice { get; }
        int EntrustSerialNo { get; }
    }

    /// <summary>Trade settings of a market's security type: the quote format its panel shows.</summary>
    public interface ISpotTradeStockTypeCache : ICacheItem
    {
        string QuotationFormat { get; }
    }

    public interface IAdviseApproveCache : ICacheItem
    {
        int AdviseId { get; }
        int ApproveOrder { get; }
        string ApproveRefuseReason { get; }
    }
    #endregion

    #region 表
    public class SpotPositionCacheTable : CacheTable<ISpotPositionCache>
    {
        public SpotPositionCacheTable(TradingServer s) : base(s) { }
    }

    public class SpotStockInsSellEnableCacheTable : CacheTable<ISpotStockInsSellEnableCache>
    {
        public SpotStockInsSellEnableCacheTable(TradingServer s) : base(s) { }

        public ISpotStockInsSellEnableCache GetPK(int combiId, int marketNo, string reportCode, char investType = '1', int positionType = 2,
            int fundId = 0, int assetId = 0, char positionFlag = '0', bool reload = false)
        {
            return (ISpotStockInsSellEnableCache)Server.Position(combiId, marketNo, reportCode) ?? One(r => false);
        }
    }

    public class HkStockInsSellEnableCacheTable : CacheTable<IHkStockInsSellEnableCache>
    {
        public HkStockInsSellEnableCacheTable(TradingServer s) : base(s) { }

        public IHkStockInsSellEnableCache GetPK(int assetId, int fundId, int combiId, int marketNo, string reportCode,
            char investType = '1', int positionType = 2, bool reload = false)
        {
            return (IHkStockInsSellEnableCache)Server.Position(combiId, marketNo, reportCode) ?? One(r => false);
        }
    }

    /// <summary>Tables keyed by (fund, unit); callers pass the two ids in either order.</summary>
    public class AssetKeyedCacheTable<T> : CacheTable<T> where T : class, ICacheItem
    {
        public AssetKeyedCacheTable(TradingServer s) : base(s) { }

        public T GetPK(int id1, int id2, bool reload = false)
        {
            return (Server.Asset(id1, id2) ?? Server.Asset(id2, id1)) as T ?? One(r => false);
        }
    }

    public class EquityInsCacheTable : CacheTable<IEquityInsCache>
    {
        public EquityInsCacheTable(TradingServer s) : base(s) { }
        public IEquityInsCache GetPK(int insId, bool reload = false) { return One(r => r.InsId == insId); }
    }

    public class EquityInsStockCacheTable : CacheTable<IEquityInsStockCache>
    {
        public EquityInsStockCacheTable(TradingServer s) : base(s) { }
        public List<IEquityInsStockCache> Get1(int insId) { return Rows.Where(r => r.InsId == insId).ToList(); }
    }

    public class SpotStrategyCacheTable : CacheTable<ISpotStrategyCache>
    {
        public SpotStrategyCacheTable(TradingServer s) : base(s) { }
        public List<ISpotStrategyCache> Get1(int insId) { return Rows.Where(r => r.InsId == insId).ToList(); }

        public List<ISpotStrategyCache> Get3(int insId, int insStockId, int combiId, string reportCode, int marketNo)
        {
            return Rows.Where(r => r.InsId == insId && r.InsStockId == insStockId && r.CombiId == combiId
                && r.ReportCode == reportCode && r.MarketNo == marketNo).ToList();
        }
    }

    public class SpotEntrustCacheTable : CacheTable<ISpotEntrustCache>
    {
        public SpotEntrustCacheTable(TradingServer s) : base(s) { }
    }

    public class AdviseCacheTable : CacheTable<IAdviseCache>
    {
        public AdviseCacheTable(TradingServer s) : base(s) { }
        public List<IAdviseCache> Get1(int insId) { return Rows.Where(r => r.InsId == insId).ToList(); }
    }

    public class AdviseStockCacheTable : CacheTable<IAdviseStockCache>
    {
        public AdviseStockCacheTable(TradingServer s) : base(s) { }
        public List<IAdviseStockCache> Get1(int adviseId) { return Rows.Where(r => r.AdviseId == adviseId).ToList(); }
    }

    public class AdviseApproveCacheTable : CacheTable<IAdviseApproveCache>
    {
        public AdviseApproveCacheTable(TradingServer s) : base(s) { }
        public List<IAdviseApproveCache> Get1(int adviseId) { return Rows.Where(r => r.AdviseId == adviseId).ToList(); }
    }
    #endregion

    public interface IClientCacheReader
    {
        SpotPositionCacheTable SpotPosition { get; }
        SpotStockInsSellEnableCacheTable SpotStockInsSellEnable { get; }
        HkStockInsSellEnableCacheTable HkStockInsSellEnable { get; }
        AssetKeyedCacheTable<IShszInsAvailCache> ShszInsAvail { get; }
        AssetKeyedCacheTable<IHkStockInsAvailCache> HkStockInsAvail { get; }
        AssetKeyedCacheTable<IShszCashCache> ShszCash { get; }
        EquityInsCacheTable EquityIns { get; }
        EquityInsStockCacheTable EquityInsStock { get; }
        SpotStrategyCacheTable SpotStrategy { get; }
        SpotEntrustCacheTable SpotEntrust { get; }
        AdviseCacheTable Advise { get; }
        AdviseStockCacheTable AdviseStock { get; }
        AdviseApproveCacheTable AdviseApprove { get; }
    }

    /// <summary>The host's reader over the trading-server stand-in.</summary>
    public class ClientCacheReader : IClientCacheReader
    {
        public ClientCacheReader(TradingServer s)
        {
            SpotPosition = new SpotPositionCacheTable(s);
            SpotStockInsSellEnable = new SpotStockInsSellEnableCacheTable(s);
            HkStockInsSellEnable = new HkStockInsSellEnableCacheTable(s);
            ShszInsAvail = new AssetKeyedCacheTable<IShszInsAvailCache>(s);
            HkStockInsAvail = new AssetKeyedCacheTable<IHkStockInsAvailCache>(s);
            ShszCash = new AssetKeyedCacheTable<IShszCashCache>(s);
            EquityIns = new EquityInsCacheTable(s);
            EquityInsStock = new EquityInsStockCacheTable(s);
            SpotStrategy = new SpotStrategyCacheTable(s);
            SpotEntrust = new SpotEntrustCacheTable(s);
            Advise = new AdviseCacheTable(s);
            AdviseStock = new AdviseStockCacheTable(s);
            AdviseApprove = new AdviseApproveCacheTable(s);
        }

        public SpotPositionCacheTable SpotPosition { get; private set; }
        public SpotStockInsSellEnableCacheTable SpotStockInsSellEnable { get; private set; }
        public HkStockInsSellEnableCacheTable HkStockInsSellEnable { get; private set; }
        public AssetKeyedCacheTable<IShszInsAvailCache> ShszInsAvail { get; private set; }
        public AssetKeyedCacheTable<IHkStockInsAvailCache> HkStockInsAvail { get; private set; }
        public AssetKeyedCacheTable<IShszCashCache> ShszCash { get; private set; }
        public EquityInsCacheTable EquityIns { get; private set; }
        public EquityInsStockCacheTable EquityInsStock { get; private set; }
        public SpotStrategyCacheTable SpotStrategy { get; private set; }
        public SpotEntrustCacheTable SpotEntrust { get; private set; }
        public AdviseCacheTable Advise { get; private set; }
        public AdviseStockCacheTable AdviseStock { get; private set; }
        public AdviseApproveCacheTable AdviseApprove { get; private set; }
    }
}
