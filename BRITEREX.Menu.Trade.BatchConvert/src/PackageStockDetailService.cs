/*
 * Builds basket order requests from confirmed stock rows and sends them to the equity controller
 * obtained through GContext. Both public methods map each row into an hslz_entrustorder in the
 * same way and differ only in the request type and controller call they use. The order mode fixed
 * at construction decides the numeric suffix of ThirdRemark on every order, and the parameterless
 * constructor uses Trade.
 */
using System.Collections.Generic;
using BRITEREX.Service.EQ;
using BRITEREX.GlobalContext;
namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 股票池查看相关下单类
    /// </summary>
    public class PackageStockDetailService
    {
        /// <summary>
        /// Assigned only in the constructor and exposed read-only through OrderMode.
        /// </summary>
        private BatchConvertOrderMode localOrderMode;

        /// <summary>
        /// 下单模式
        /// </summary>
        public BatchConvertOrderMode OrderMode { get { return localOrderMode; } }
        /// <summary>
        /// 默认的构造方法
        /// </summary>
        public PackageStockDetailService() : this(BatchConvertOrderMode.Trade) { }
        public PackageStockDetailService(BatchConvertOrderMode orderMode)
        {
            localOrderMode = orderMode;
        }
        /// <summary>
        /// 篮子交易委托下达
        /// </summary>
        /// <param name="dataList">股票行数据</param>
        public LSOUTPUT_篮子交易_委托下达 BasketEntrustOrder(List<PackageSotckDetailEntrustConfirm> dataList,bool needRiskWarning)
        {
            LSINPUT_篮子交易_委托下达 input = new LSINPUT_篮子交易_委托下达();
            // The risk-warning choice is sent as the character '1' when requested, otherwise '0'.
            input.RiskWarningInteractive = needRiskWarning ? '1' : '0'; 
            // One order is added per row in list order, so an empty list sends a request with no
            // orders.
            foreach (PackageSotckDetailEntrustConfirm item in dataList)
            {
                hslz_entrustorder order = new hslz_entrustorder();
                // Fund, asset, market, direction and the two Ins ids come from the row's
                // StockCache, while combination, report code, price type, price and amount come
                // from the row itself.
                order.FundId = item.StockCache.FundId;
                order.AssetId = item.StockCache.AssetId;
                order.CombiId = item.CombiId;
                order.MarketNo = item.StockCache.MarketNo;
                order.ReportCode = item.ReportCode;
                order.EntrustDirection = item.StockCache.EntrustDirection;
                // Every order gets investment type '1', whatever the row holds.
                order.InvestType = '1';
                order.EntrustPriceType = item.EntrustPriceType;
                order.EntrustPrice = item.EntrustPrice;
                order.EntrustAmount = item.EntrustAmount;
                order.InsId = item.StockCache.InsId;
                order.InsStockId = item.StockCache.InsStockId;
                // For example, Advise gives "GmallToS20", Decide gives "GmallToS81", and any other
                // mode, including Trade, gives "GmallToS5".
                order.ThirdRemark = "GmallToS" + (localOrderMode == BatchConvertOrderMode.Advise ? 20 : (localOrderMode == BatchConvertOrderMode.Decide ? 81 : 5));
                input.HslzEntrustorder.Add(order);
            }
            return GContext.Get<LSControllerEQ>().LS_篮子交易_委托下达.Call(input, -1);
        }
        /// <summary>
        /// 篮子投资建议委托
        /// </summary>
        /// <param name="dataList">股票行数据</param>
        public LSOUTPUT_篮子交易_投资建议委托 BasketAdviceEntrustOrder(List<PackageSotckDetailEntrustConfirm> dataList,bool needRiskWarning)
        {
            // The mapping below matches BasketEntrustOrder, so a change to one order field must be
            // made in both methods.
            LSINPUT_篮子交易_投资建议委托 input = new LSINPUT_篮子交易_投资建议委托();
            input.RiskWarningInteractive = needRiskWarning ? '1' : '0'; 
            foreach (PackageSotckDetailEntrustConfirm item in dataList)
            {
                hslz_entrustorder order = new hslz_entrustorder();
                order.FundId = item.StockCache.FundId;
                order.AssetId = item.StockCache.AssetId;
                order.CombiId = item.CombiId;
                order.MarketNo = item.StockCache.MarketNo;
                order.ReportCode = item.ReportCode;
                order.EntrustDirection = item.StockCache.EntrustDirection;
                order.InvestType = '1';
                order.EntrustPriceType = item.EntrustPriceType;
                order.EntrustPrice = item.EntrustPrice;
                order.EntrustAmount = item.EntrustAmount;
                order.InsId = item.StockCache.InsId;
                order.InsStockId = item.StockCache.InsStockId;
                // An advice request built under Trade mode still carries suffix 5 here.
                order.ThirdRemark = "GmallToS" + (localOrderMode == BatchConvertOrderMode.Advise ? 20 : (localOrderMode == BatchConvertOrderMode.Decide ? 81 : 5));
                input.HslzEntrustorder.Add(order);
            }
            return GContext.Get<LSControllerEQ>().LS_篮子交易_投资建议委托.Call(input, -1);
        }
    }
}
