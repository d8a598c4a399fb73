using BRITEREX.EquityCommon;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// A plain property bag for one security order line in a batch stock-conversion order. It holds
    /// no logic, so nothing checks the fields against each other: EntrustDirection, InvestType and
    /// the price-type chars are stored as given, and the numeric fields start at zero until
    /// something sets them. ReportCode, StockName, MarketName, StockholderId and TradeSeat start as
    /// null, so readers must not assume empty strings.
    /// </summary>
    public class InsOrderStockInEntity
    {
        /// <summary>
        /// 获取、设置 标的Id
        /// </summary>
        public int InsId { get; set; }

        /// <summary>
        /// 获取、设置 标的库存Id
        /// </summary>
        public int InsStockId { get; set; }

        /// <summary>
        /// 获取、设置 FundId
        /// </summary>
        public int FundId { get; set; }

        /// <summary>
        /// 获取、设置 AssetId
        /// </summary>
        public int AssetId { get; set; }

        /// <summary>
        /// 获取、设置 CombiId
        /// </summary>
        public int CombiId { get; set; }

        /// <summary>
        /// 获取、设置  报告业务场景
        /// </summary>
        public string ReportCode { get; set; }

        /// <summary>
        /// 获取、设置 StockName
        /// </summary>
        public string StockName { get; set; }

        /// <summary>
        /// 获取、设置 MarketNo
        /// </summary>
        public int MarketNo { get; set; }

        /// <summary>
        /// 获取、设置 MarketName
        /// </summary>
        public string MarketName { get; set; }

        /// <summary>
        /// 获取、设置 委托方向（smsPointEntrustDirection）
        /// </summary>
        public int EntrustDirection { get; set; }

        /// <summary>
        /// 获取、设置 投资类型
        /// </summary>
        public char InvestType { get; set; }

        /// <summary>
        /// 获取、设置 可用余额
        /// </summary>
        public double InsBalance { get; set; }

        /// <summary>
        /// 获取、设置 委托价格
        /// </summary>
        public double EntrustPrice { get; set; }

        /// <summary>
        /// 获取、设置  委托数量
        /// </summary>
        public double EntrusValue { get; set; }

        /// <summary>
        /// 获取、设置 StockholderId
        /// </summary>
        public string StockholderId { get; set; }

        /// <summary>
        /// 获取、设置 TradeSeat
        /// </summary>
        public string TradeSeat { get; set; }

        /// <summary>
        /// 获取、设置 价格上限/现价
        /// </summary>
        public double LimitPrice { get; set; }

        /// <summary>
        /// 获取、设置 价格上限/现价比
        /// </summary>
        public double LimitPriceRatio { get; set; }

        /// <summary>
        /// 获取、设置 委托价格类型
        /// </summary>
        public char EntrustPriceType { get; set; }

        /// <summary>
        /// 获取、设置 算法委托价格类型
        /// </summary>
        public char AlgoEntrustPriceType { get; set; }

        /// <summary>
        /// 获取、设置 标的类型（通过标的股票(smsInsuranceStock)取得）
        /// </summary>
        public int StockType { get; set; }

        /// <summary>
        /// 获取、设置 是否允许委托
        /// </summary>
        public bool AllowOrder { get; set; }

        /// <summary>
        /// 获取、设置 委托价格币种
        /// </summary>
        public string CurrencyNo { get; set; }
    }
}
