/*
 * Turns a list of basket order rows into a single entrust request for an equity service and
 * returns that service's reply unchanged. All four public methods follow the same steps: build the
 * request, map each row to one line item, then call a controller looked up from the global
 * context. Ids come from the row's cached instruction stock, while market, code, direction, price
 * type, price and amount come from the row itself. Domestic methods fill hslz lines and Hong Kong
 * methods fill hklz lines. The plain and advice variants differ only in their request type and the
 * service call they use.
 */
using System.Collections.Generic;


using BRITEREX.Service.EQ;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Builds basket order requests for the two domestic exchanges and the Hong Kong cross-border
    /// channel, in plain or investment-advice form. The mode is fixed at construction and only
    /// exposed, never changed.
    /// </summary>
    public class PackageEntrustOrderService
    {
        /// <summary>
        /// Backing field for OrderMode, assigned once in the constructor.
        /// </summary>
        private BatchConvertOrderMode localOrderMode;
        /// <summary>
        /// Read-only property with no setter, so callers can only observe the mode the instance was
        /// built with.
        /// </summary>
        public BatchConvertOrderMode OrderMode
        {
            get
            {
                return this.localOrderMode;
            }
        }

        /// <summary>
        /// Stores the mode as given, with no validation of the enum value.
        /// </summary>
        public PackageEntrustOrderService(BatchConvertOrderMode orderMode) {
            this.localOrderMode = orderMode;
        }

        #region 批量委托下达
        /// <summary>
        /// 沪深篮子交易委托
        /// </summary>
        /// <param name="data">指令集合</param>
        /// <param name="needRiskWarning">是否保留风险警示'1'保留'0'不保留</param>
        /// <returns></returns>
        public LSOUTPUT_篮子交易_委托下达 BasketEntrustOreder(List<PackageOrderParamInModel> data, bool needRiskWarning, int tradeFormType)
        {
            // One request carries the whole basket, so every row goes to the service in a single
            // call rather than one call per row.
            LSINPUT_篮子交易_委托下达 input = new LSINPUT_篮子交易_委托下达();
            // '1' keeps the risk warnings (the pre-check stops at them), '0' sends past them.
            input.RiskWarningInteractive = needRiskWarning ? '1' : '0';
            hslz_entrustorder item;
            // Rows are copied in list order with no filtering or deduplication, so duplicate or
            // zero-amount rows are sent as given. An empty list still makes the call, with no
            // lines, and a null list throws here.
            foreach (PackageOrderParamInModel rowItem in data)
            {
                item = new hslz_entrustorder();
                // Fund, asset, combination, instruction and instruction-stock ids all come from
                // the row's InsStockCache, so every row must carry a non-null cache entry or the
                // loop throws.
                item.FundId = rowItem.InsStockCache.FundId;
                item.AssetId = rowItem.InsStockCache.AssetId;
                item.CombiId = rowItem.InsStockCache.CombiId;
                // These order fields come from the row itself and not from the cache entry, so the
                // row's edited values are what get sent.
                item.MarketNo = rowItem.MarketNo;
                item.ReportCode = rowItem.ReportCode;
                item.EntrustDirection = rowItem.EntrustDirection;
                // The invest type is fixed at '1' for every basket line. Any per-row value is not
                // carried over.
                item.InvestType = '1';
                item.EntrustPriceType = rowItem.PriceType;
                item.EntrustPrice = rowItem.EntrustPrice;
                item.EntrustAmount = rowItem.EntrustAmount;
                item.InsId = rowItem.InsStockCache.InsId;
                item.InsStockId = rowItem.InsStockCache.InsStockId;
                // The remark is "42" followed by the form type as decimal text: a form type of 3
                // gives "423", and -1 gives "42-1".
                item.ThirdRemark = "42" + tradeFormType;
                input.HslzEntrustorder.Add(item);
            }
            // The controller is resolved on every call. The reply is returned without checking its
            // error fields, so the caller must inspect it.
            return GContext.Get<LSControllerEQ>().LS_篮子交易_委托下达.Call(input, -1);
        }

        /// <summary>
        /// 港股通篮子交易委托
        /// </summary>
        /// <param name="data">指令集合</param>
        /// <param name="needRiskWarning">是否保留风险警示'1'保留'0'不保留</param>
        /// <returns></returns>
        public LSOUTPUT_港股通篮子_委托下达 HkBasketEntrustOreder(List<PackageOrderParamInModel> data, bool needRiskWarning, int tradeFormType)
        {
            // This is the Hong Kong cross-border form of BasketEntrustOreder. The field mapping
            // and risk-warning flag are identical, but each line is an hklz item added to
            // HklzEntrustorder.
            LSINPUT_港股通篮子_委托下达 input = new LSINPUT_港股通篮子_委托下达();
            input.RiskWarningInteractive = needRiskWarning ? '1' : '0';
            hklz_entrustorder item;
            foreach (PackageOrderParamInModel rowItem in data)
            {
                item = new hklz_entrustorder();
                item.FundId = rowItem.InsStockCache.FundId;
                item.AssetId = rowItem.InsStockCache.AssetId;
                item.CombiId = rowItem.InsStockCache.CombiId;
                item.MarketNo = rowItem.MarketNo;
                item.ReportCode = rowItem.ReportCode;
                item.EntrustDirection = rowItem.EntrustDirection;
                item.InvestType = '1';
                item.EntrustPriceType = rowItem.PriceType;
                item.EntrustPrice = rowItem.EntrustPrice;
                item.EntrustAmount = rowItem.EntrustAmount;
                item.InsId = rowItem.InsStockCache.InsId;
                item.InsStockId = rowItem.InsStockCache.InsStockId;
                // Uses the same remark rule as the domestic basket: "42" followed by the form type
                // as decimal text.
                item.ThirdRemark = "42" + tradeFormType;
                input.HklzEntrustorder.Add(item);
            }
            // Goes through the cross-border basket call, and its reply is passed back unchanged.
            return GContext.Get<LSControllerEQ>().LS_港股通篮子_委托下达.Call(input, -1);
        }

        /// <summary>
        /// 沪深篮子交易投资建议委托
        /// </summary>
        /// <param name="data">指令集合</param>
        /// <param name="needRiskWarning">是否保留风险警示'1'保留'0'不保留</param>
        /// <returns></returns>
        public LSOUTPUT_篮子交易_投资建议委托 BasketAdviceEntrustOreder(List<PackageOrderParamInModel> data, bool needRiskWarning, int tradeFormType)
        {
            // This is the advice form of the domestic basket. It uses the same hslz line type and
            // mapping as BasketEntrustOreder, and only the request type and the service call
            // differ.
            LSINPUT_篮子交易_投资建议委托 input = new LSINPUT_篮子交易_投资建议委托();
            input.RiskWarningInteractive = needRiskWarning ? '1' : '0';
            hslz_entrustorder item;
            foreach (PackageOrderParamInModel rowItem in data)
            {
                item = new hslz_entrustorder();
                item.FundId = rowItem.InsStockCache.FundId;
                item.AssetId = rowItem.InsStockCache.AssetId;
                item.CombiId = rowItem.InsStockCache.CombiId;
                item.MarketNo = rowItem.MarketNo;
                item.ReportCode = rowItem.ReportCode;
                item.EntrustDirection = rowItem.EntrustDirection;
                item.InvestType = '1';
                item.EntrustPriceType = rowItem.PriceType;
                item.EntrustPrice = rowItem.EntrustPrice;
                item.EntrustAmount = rowItem.EntrustAmount;
                item.InsId = rowItem.InsStockCache.InsId;
                // Here the remark is set before InsStockId. Each assignment writes its own
                // property, so this order has no effect on the line that is sent.
                item.ThirdRemark = "42" + tradeFormType; ;
                item.InsStockId = rowItem.InsStockCache.InsStockId;
                input.HslzEntrustorder.Add(item);
            }
            // Sends the lines through the investment-advice basket call instead of the plain
            // entrust call.
            return GContext.Get<LSControllerEQ>().LS_篮子交易_投资建议委托.Call(input, -1);
        }

        /// <summary>
        /// 港股通篮子交易投资建议委托
        /// </summary>
        /// <param name="data">指令集合</param>
        /// <param name="needRiskWarning">是否保留风险警示'1'保留'0'不保留</param>
        /// <returns></returns>
        public LSOUTPUT_港股通篮子_投资建议委托 HkBasketAdviceEntrustOreder(List<PackageOrderParamInModel> data, bool needRiskWarning, int tradeFormType)
        {
            // This is the advice form of the Hong Kong basket. It builds the same hklz lines as
            // HkBasketEntrustOreder but sends them through the cross-border advice call.
            LSINPUT_港股通篮子_投资建议委托 input = new LSINPUT_港股通篮子_投资建议委托();
            input.RiskWarningInteractive = needRiskWarning ? '1' : '0';
            hklz_entrustorder item;
            foreach (PackageOrderParamInModel rowItem in data)
            {
                item = new hklz_entrustorder();
                item.FundId = rowItem.InsStockCache.FundId;
                item.AssetId = rowItem.InsStockCache.AssetId;
                item.CombiId = rowItem.InsStockCache.CombiId;
                item.MarketNo = rowItem.MarketNo;
                item.ReportCode = rowItem.ReportCode;
                item.EntrustDirection = rowItem.EntrustDirection;
                item.InvestType = '1';
                item.EntrustPriceType = rowItem.PriceType;

                item.EntrustPrice = rowItem.EntrustPrice;
                item.EntrustAmount = rowItem.EntrustAmount;
                item.InsId = rowItem.InsStockCache.InsId;
                item.InsStockId = rowItem.InsStockCache.InsStockId;
                item.ThirdRemark = "42" + tradeFormType; ;
                input.HklzEntrustorder.Add(item);
            }
            // As in the other three methods, the reply is returned as is, so any per-line errors
            // must be read by the caller.
            return GContext.Get<LSControllerEQ>().LS_港股通篮子_投资建议委托.Call(input, -1);
        }

        #endregion
    }
}
