/*
 * Holds the parameters for one strategy instruction in a batch conversion. It combines values read
 * live from three injected caches with plain settable order settings. The identity and security
 * properties have no setters: each read goes to the instrument, instrument-stock or strategy cache
 * held by the instance, so the caller sees whatever those cache objects hold at that moment. The
 * remaining properties are filled in by the caller.
 */
using BRITEREX.Cache.EquityCache;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.BizControl.Spot;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class StrategyOperaParam
    {
        /// <summary>
        /// Stores the three cache references without checking for null. A null cache only fails
        /// later, with a NullReferenceException, when a property that reads it is accessed.
        /// </summary>
        public StrategyOperaParam(IEquityInsCache insCache, IEquityInsStockCache insStockCache, ISpotStrategyCache strategyCache)
        {
            localInsCache = insCache;
            localInsStockCache = insStockCache;
            localStrategyCache = strategyCache;
        }

        /// <summary>
        /// These three fields are assigned only in the constructor here. Every read-only property
        /// below goes through one of them.
        /// </summary>
        private IEquityInsCache localInsCache;
        private IEquityInsStockCache localInsStockCache;
        private ISpotStrategyCache localStrategyCache;

        /// <summary>
        /// Read from the instrument cache on each access, the same source as InsId.
        /// </summary>
        public int InsBatchSerialNo
        {
            get { return localInsCache.InsBatchSerialNo; }
        }

        /// <summary>
        /// Backing field for the one identity-like value not taken from a cache; it stays null
        /// until the caller sets it.
        /// </summary>
        private string stratageTypeName;
        /// <summary>
        /// 策略类型名称
        /// </summary>
        public string StratageTypeName
        {
            get { return stratageTypeName; }
            set { stratageTypeName = value; }
        }

        /// <summary>
        /// Comes from localInsCache, while FundId, AssetId and CombiId below come from
        /// localInsStockCache, so the two caches passed in must describe the same instruction.
        /// </summary>
        public int InsId
        {
            get { return localInsCache.InsId; }
        }

        /// <summary>
        /// FundId, AssetId, CombiId, ReportCode, MarketNo and EntrustDirection are all read from
        /// localInsStockCache.
        /// </summary>
        public int FundId
        {
            get { return localInsStockCache.FundId; }
        }

        public int AssetId
        {
            get { return localInsStockCache.AssetId; }
        }

        public int CombiId
        {
            get { return localInsStockCache.CombiId; }
        }

        //************************** 策略信息 ******************************
        public int StrategySerialNo
        {
            // The only property backed by the strategy cache.
            get { return localStrategyCache.StrategySerialNo; }
        }

        public string ReportCode
        {
            get
            {
                // Returned as the cache holds it, with no trimming or null substitution.
                return localInsStockCache.ReportCode;
            }
        }

        public int MarketNo
        {
            get { return localInsStockCache.MarketNo; }
        }

        /////************************委托信息********************
        public int EntrustDirection
        {
            // Exposed as the raw int from the cache; any mapping to a display name happens
            // elsewhere.
            get { return localInsStockCache.EntrustDirection; }
        }

        /// <summary>
        /// 拆单间隔数量
        /// </summary>
        public int AlgoEntrustPriceInterval { get; set; }
        /// <summary>
        /// 控制类型
        /// </summary>
        public char ControlType { get; set; }
        /// <summary>
        /// 每单执行百分比
        /// </summary>
        public double EachFinishedPercent { get; set; }
        /// <summary>
        /// 委托金额
        /// </summary>
        public double EntrustAmount { get; set; }
        /// <summary>
        /// 扩展委托间隔
        /// </summary>
        public int EntrustIntervalEx { get; set; }
        /// <summary>
        /// 委托价格
        /// </summary>
        public double EntrustPrice { get; set; }
        /// <summary>
        /// 限制价格
        /// </summary>
        public double LimitPrice { get; set; }
        /// <summary>
        /// 限制价格类型
        /// </summary>
        public char LimitPriceType { get; set; }
        /// <summary>
        /// 是否参与套利
        /// </summary>
        public char OrderArbitrage { get; set; }
        /// <summary>
        /// 扩展重委托时间
        /// </summary>
        public int ReentrustTimeEx { get; set; }
        /// <summary>
        /// 方案代码（扩展合约)
        /// </summary>
        public string SchemeCode { get; set; }
        /// <summary>
        /// 方案截至时间（扩展合约)
        /// </summary>
        public string SchemeEndTime { get; set; }
        /// <summary>
        /// 方案证券代码（扩展合约)
        /// </summary>
        public string SchemeInsCode { get; set; }
        /// <summary>
        /// 方案启动时间（扩展合约)
        /// </summary>
        public string SchemeStartTime { get; set; }
        /// <summary>
        /// 延迟触发价格百分比
        /// </summary>
        public double SecondFlagTriggerPercent { get; set; }
        /// <summary>
        /// 触发类型
        /// </summary>
        public char TriggerType { get; set; }
        /// <summary>
        /// 触发价格数值
        /// </summary>
        public int TriggerValue { get; set; }
        /// <summary>
        /// 涨跌停处理方式
        /// </summary>
        public string UpDownLimitDeal { get; set; }

        /// <summary>
        /// Like the other order settings, this is an unvalidated auto-property; char properties
        /// default to '\0' and double ones to 0 until assigned.
        /// </summary>
        public char PlmtControlFlag { get; set; }

        /// <summary>
        /// 限制价格涨幅比例
        /// </summary>
        public double RiseFallRatio { get; set; }
        /// <summary>
        /// 融资融券开仓限制比例
        /// </summary>
        public double OpensetRateLimit { get; set; }
        /// <summary>
        /// 拆单委托价格类型
        /// </summary>
        public char AlgoEntrustPriceType { get; set; }
        /// <summary>
        /// 委托价格类型
        /// </summary>
        public char EntrustPriceType { get; set; }
    }
}
