// Part of the trading-server stand-in: the rows of its tables. Each row class is also what the
// client cache readers hand out, through the cache row interfaces it implements.
using System.Linq;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;

namespace Stubs.Server
{
    public abstract class Row : ICacheItem
    {
        /// <summary>True for the row a lookup returns when nothing matches.</summary>
        public bool Empty { get; set; }
        public bool IsNull() { return Empty; }
        public void RefreshAccessTime() { }
    }

    public class FundRow : Row, IFundCache
    {
        public int FundId { get; set; }
        public string FundName { get; set; }
        public char CacheValidFlag { get { return Empty ? '0' : '1'; } }
    }

    /// <summary>An asset unit with its cash: CurrentCash, cash free for instructions
    /// (T1CashAvailableValue) and, for Hong Kong Connect, HKD free for instructions.</summary>
    public class AssetRow : Row, IAssetCache, IShszInsAvailCache, IHkStockInsAvailCache, IShszCashCache
    {
        internal TradingServer Server;
        public int AssetId { get; set; }
        public int FundId { get; set; }
        public string AssetName { get; set; }
        public string MarketNoList { get; set; }
        public char CacheValidFlag { get { return Empty ? '0' : '1'; } }
        public double Shares { get; set; }
        public double BeginCash { get; set; }
        public double CurrentCash { get; set; }
        public double T1CashAvailableValue { get; set; }
        public double T2TradeAvailable { get; set; }

        private System.Collections.Generic.IEnumerable<PositionRow> Positions
        {
            get { return Server == null ? Enumerable.Empty<PositionRow>() : Server.RowsOf<PositionRow>().Where(p => p.AssetId == AssetId); }
        }

        public double StockAssetValue { get { return Positions.Sum(p => p.CurrentAmount * Server.PriceOf(p.MarketNo, p.ReportCode)); } }
        public double StockCost { get { return Positions.Sum(p => p.Cost); } }
        public double StockFloatingProfit { get { return StockAssetValue - StockCost; } }
        public double NetValue { get { return CurrentCash + StockAssetValue; } }
        public double TotalValue { get { return NetValue; } }
        public double AssetNetValue { get { return NetValue; } }
        public double Nav { get { return Shares == 0 ? 0 : NetValue / Shares; } }
        public double BeginNetValue { get; set; }
        public double TotalProfit { get { return NetValue - BeginNetValue; } }
        public double FundAsset { get { return 0; } }
        public double FundCost { get { return 0; } }
        public double FundFloatingProfit { get { return 0; } }
        public double FuturesAsset { get { return 0; } }
        public double FuturesUsedMargin { get { return 0; } }
    }

    public class CombiRow : Row, ICombiCache
    {
        public int CombiId { get; set; }
        public int AssetId { get; set; }
        public int FundId { get; set; }
        public string CombiName { get; set; }
        public char CacheValidFlag { get { return Empty ? '0' : '1'; } }
    }

    public class MarketRow : Row, IMarketCache
    {
        public int MarketNo { get; set; }
        public string MarketName { get; set; }
        public char CacheValidFlag { get { return Empty ? '0' : '1'; } }
    }

    /// <summary>A security. StockStatus: '0' normal, '2' ST, '4' suspended.</summary>
    public class StockRow : Row, IStockCache
    {
        public string ReportCode { get; set; }
        public int MarketNo { get; set; }
        public string StockName { get; set; }
        public int StockType { get; set; }
        public char StockStatus { get; set; }
        public string BoardType { get; set; }
    }

    /// <summary>A quote; the five levels are last price -/+ one to five ticks unless given.</summary>
    public class QuoteRow : Row, IQuotationCache, IStockQueryCache
    {
        public string ReportCode { get; set; }
        public int MarketNo { get; set; }
        public double LastPrice { get; set; }
        public double PreClosePrice { get; set; }
        public double UplimitedPrice { get; set; }
        public double DownlimitedPrice { get; set; }
        public int AmountPerHand { get; set; }
        public double Tick { get; set; }
        public string TradeStatusH5 { get; set; }
        public string TradeStatusText { get; set; }
        public bool Valid { get { return !Empty; } }
        public double YesterdayClosePrice { get { return PreClosePrice; } }
        public bool Suspended { get { return TradeStatusH5 == "S"; } }

        private double Level(int n)
        {
            return Suspended || Empty ? 0 : System.Math.Round(LastPrice + n * Tick, 3);
        }

        public double BidPrice1 { get { return Level(-1); } }
        public double BidPrice2 { get { return Level(-2); } }
        public double BidPrice3 { get { return Level(-3); } }
        public double BidPrice4 { get { return Level(-4); } }
        public double BidPrice5 { get { return Level(-5); } }
        public double SalePrice1 { get { return Level(1); } }
        public double SalePrice2 { get { return Level(2); } }
        public double SalePrice3 { get { return Level(3); } }
        public double SalePrice4 { get { return Level(4); } }
        public double SalePrice5 { get { return Level(5); } }
    }

    public class EntrustDirectionRow : Row, IEntrustDirectionDefineCache
    {
        public int EntrustDirection { get; set; }
        public string EntrustDirectionName { get; set; }
    }

    public class PriceIntervalRow : Row, IPriceIntervalCache
    {
        public int MarketNo { get; set; }
        public int StockType { get; set; }
        public double BeginPrice { get; set; }
        public double EndPrice { get; set; }
        public double PriceInterval { get; set; }
    }

    public class SpotTradeStockTypeRow : Row, ISpotTradeStockTypeCache
    {
        public int MarketNo { get; set; }
        public int StockType { get; set; }
        public string QuotationFormat { get; set; }
    }

    public class SysParamRow : Row, ISysParamValueCache
    {
        public int ParamNo { get; set; }
        public string ParamValue { get; set; }
    }

    public class RateRow : Row
    {
        public string SourceCurrencyNo { get; set; }
        public string TargetCurrencyNo { get; set; }
        public double BidPriceCurrency { get; set; }
        public double AskPrice { get; set; }
        public double MidPrice { get; set; }
    }

    /// <summary>A holding of a portfolio: CurrentAmount held, AvailableAmount still sellable by
    /// instruction, Cost the total cost.</summary>
    public class PositionRow : Row, ISpotPositionCache, ISpotStockInsSellEnableCache, IHkStockInsSellEnableCache
    {
        public int FundId { get; set; }
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public string StockholderId { get; set; }
        public char InvestType { get; set; }
        public double CurrentAmount { get; set; }
        public double AvailableAmount { get; set; }
        public double Cost { get; set; }
        public string SpotIDKey { get { return FundId + ReportCode + AssetId + MarketNo; } }
    }

    /// <summary>An instruction. InsStatus: '3' executing, '6' cancelled, '7' completed (every stock dealt).</summary>
    public class InsRow : Row, IEquityInsCache
    {
        public int InsId { get; set; }
        public int InsBatchSerialNo { get; set; }
        public char InsStatus { get; set; }
        public char InsType { get; set; }
        public int InsDisplayType { get; set; }
        public int FundId { get; set; }
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int TradeOperator { get; set; }
        public string MarketNoList { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>An instruction stock. EntrustAmount / DealAmount / DealBalance: today's; the Total* ones: earlier days' (the
    /// plug-in adds the two).</summary>
    public class InsStockRow : Row, IEquityInsStockCache
    {
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int FundId { get; set; }
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public int EntrustDirection { get; set; }
        public int StockType { get; set; }
        public double InsAmount { get; set; }
        public double InsPrice { get; set; }
        /// <summary>Cash (buy) reserved for the instruction stock when it was created.</summary>
        public double Reserved { get; set; }
        public double EntrustAmount { get; set; }
        public double TotalEntrustAmount { get; set; }
        public double DealAmount { get; set; }
        public double TotalDealAmount { get; set; }
        public double DealBalance { get; set; }
        public double TotalDealBalance { get; set; }
    }

    /// <summary>A strategy scheme. SchemeStatus: '2' running, '5' paused, 'E' not yet active, 'a' cancelled.</summary>
    public class StrategyRow : Row, ISpotStrategyCache
    {
        public int StrategySerialNo { get; set; }
        public int SchemeInsSerialNo { get; set; }
        public string SchemeCode { get; set; }
        public char SchemeStatus { get; set; }
        public bool Advise { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int CombiId { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustAmount { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public char AlgoEntrustPriceType { get; set; }
        public int AlgoEntrustPriceInterval { get; set; }
        public char TriggerType { get; set; }
        public int TriggerValue { get; set; }
        public char OrderArbitrage { get; set; }
        public double EachFinishedPercent { get; set; }
        public double SecondFlagTriggerPercent { get; set; }
        public char LimitPriceType { get; set; }
        public double LimitPrice { get; set; }
        public int ReentrustTimeEx { get; set; }
        public int EntrustIntervalEx { get; set; }
        public double OpensetRateLimit { get; set; }
        public char PlmtControlFlag { get; set; }
        public double RiseFallRatio { get; set; }
        public string SchemeStartTime { get; set; }
        public string SchemeEndTime { get; set; }
        public string WarnMessage { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>An entrust. EntrustStatus: '2' reported, '5' cancelled, '7' dealt.</summary>
    public class SpotEntrustRow : Row, ISpotEntrustCache
    {
        public int EntrustSerialNo { get; set; }
        public int FundId { get; set; }
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public double EntrustAmount { get; set; }
        public double DealAmount { get; set; }
        public char EntrustStatus { get; set; }
        public double Reserved { get; set; }
    }

    public class DealRow : Row
    {
        public int DealSerialNo { get; set; }
        public int EntrustSerialNo { get; set; }
        public double DealAmount { get; set; }
        public double DealPrice { get; set; }
    }

    /// <summary>An investment advice. AdviseStatus: '1' waiting, '4' cancelled.</summary>
    public class AdviseRow : Row, IAdviseCache
    {
        public int AdviseId { get; set; }
        public char AdviseStatus { get; set; }
        public int AdviseType { get; set; }
        public int FundId { get; set; }
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int AdviseDate { get; set; }
        public int AdviseTime { get; set; }
        public int InsId { get; set; }
        public int AdviseRelateType { get; set; }
        public int TradeInterfaceType { get; set; }
    }

    public class AdviseStockRow : Row, IAdviseStockCache
    {
        public int AdviseId { get; set; }
        public int AdviseStockId { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustAmount { get; set; }
        public double EntrustPrice { get; set; }
        public int EntrustSerialNo { get; set; }
    }

    public class AdviseApproveRow : Row, IAdviseApproveCache
    {
        public int AdviseId { get; set; }
        public int ApproveOrder { get; set; }
        public string ApproveRefuseReason { get; set; }
    }
}
