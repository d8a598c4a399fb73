using System.Collections.Generic;
using BRITEREX.EquityCommon;
using BRITEREX.Cache.DataFile;
using BRITEREX.Cache;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Batch settings for one stock-conversion run: the fund and portfolio pairs to act on, the
    /// stock to sell and the stock to buy, trigger rules, price types per market and timing. Apart
    /// from FundAssetList every member is an auto-property with its default value, so strings and
    /// both stock caches start as null and numbers as zero until the caller fills them.
    /// </summary>
    public class StockConvertOrderInEntity
    {
        /// <summary>
        /// 初始化 StockConvertOrderInEntity 类的新实例
        /// </summary>
        public StockConvertOrderInEntity()
        {
            // Created here so FundAssetList is never null on a new instance; callers add pairs to
            // it instead of assigning a list.
            _fundAssetList = new List<FundAssetPairEQ>();
        }

        /// <summary>
        /// 获取、设置 选择组合
        /// </summary>
        public string FundGroupId { get; set; }

        /// <summary>
        /// 持仓集合：FundId，AssetId
        /// </summary>
        private List<FundAssetPairEQ> _fundAssetList;
        /// <summary>
        /// 获取 持仓集合：FundId，AssetId
        /// </summary>
        public List<FundAssetPairEQ> FundAssetList
        {
            // Get-only, so the list object cannot be swapped, but it is handed out directly and
            // callers can still add, remove or clear entries, changing this instance's contents.
            get { return _fundAssetList; }
        }

        /// <summary>
        /// 获取、设置 卖出标的
        /// </summary>
        public IStockCache SellStock { get; set; }

        /// <summary>
        /// 获取、设置 买入标的
        /// </summary>
        public IStockCache BuyStock { get; set; }

        /// <summary>
        /// 获取、设置 触发类型
        /// </summary>
        public string TriggerType { get; set; }

        /// <summary>
        /// 获取、设置 目标模式
        /// </summary>
        public string TargetMode { get; set; }

        /// <summary>
        /// 获取、设置 下单比例
        /// </summary>
        public double EntrustRatio { get; set; }

        /// <summary>
        /// 获取、设置 卖出数量
        /// </summary>
        public int SellAmount { get; set; }

        /// <summary>
        /// 获取、设置 卖出目标值
        /// </summary>
        public double SellBalance { get; set; }

        /// <summary>
        /// 获取、设置 是否下买单
        /// </summary>
        public string OrderArbitrage { get; set; }

        /// <summary>
        /// 获取、设置 触发值
        /// </summary>
        public double TriggerValue { get; set; }

        /// <summary>
        /// 获取、设置 二次触发(价格)
        /// </summary>
        public double SecondFlagTriggerPercent { get; set; }

        /// <summary>
        /// 获取、设置 完成比例
        /// </summary>
        public double EachFinishedPercent { get; set; }

        /// <summary>
        /// 获取、设置 重复交易时间
        /// </summary>
        public int EntrustIntervalEx { get; set; }

        /// <summary>
        /// 获取、设置 价格差
        /// </summary>
        public double GapRatio { get; set; }

        /// <summary>
        /// 获取、设置 委托价格类型
        /// </summary>
        public char EntrustPriceType { get; set; }

        /// <summary>
        /// 获取、设置 沪市市价委托类型
        /// </summary>
        public char SHPriceType { get; set; }

        /// <summary>
        /// 获取、设置 深市市价委托类型
        /// </summary>
        public char SZPriceType { get; set; }

        /// <summary>
        /// 获取、设置 科创板市价委托类型
        /// </summary>
        public char KCPriceType { get; set; }

        /// <summary>
        /// 获取、设置 卖出价格
        /// </summary>
        public double SellPrice { get; set; }

        /// <summary>
        /// 获取、设置 买入价格
        /// </summary>
        public double BuyPrice { get; set; }

        /// <summary>
        /// 获取、设置 分段委托比例
        /// </summary>
        public int PriceIntervals { get; set; }

        /// <summary>
        /// 获取、设置 现价浮动价格类型
        /// </summary>
        public char LimitPriceType { get; set; }

        /// <summary>
        /// 获取、设置 浮动现价比
        /// </summary>
        public double LimitPrice { get; set; }

        /// <summary>
        /// 获取、设置 涨跌幅限制范围
        /// </summary>
        public double UpDownLimit { get; set; }

        /// <summary>
        /// 获取、设置 重报时间(秒)
        /// </summary>
        public int ReentrustTimeEx { get; set; }

        /// <summary>
        /// 获取、设置 约束交易时间
        /// </summary>
        public int EntrustTime { get; set; }

        /// <summary>
        /// 获取、设置 策略Id（替换模板ID）
        /// </summary>
        public string StratageId { get; set; }
    }
}
