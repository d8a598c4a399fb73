using System.Collections.Generic;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 批量计划任务输入实体.
    /// </summary>
    public class InsBatchOrderInEntity
    {
        /// <summary>
        /// 组合ID.
        /// </summary>
        public int FundId { get; set; }
        /// <summary>
        /// 组合名称
        /// </summary>
        public string FundName { get; set; }
        /// <summary>
        /// 资产单元ID.
        /// </summary>
        public int AssetId { get; set; }
        /// <summary>
        /// 资产单元名称.
        /// </summary>
        public string AssetName { get; set; }
        /// <summary>
        /// 交易单元ID.
        /// </summary>
        public int CombiId { get; set; }
        /// <summary>
        /// 交易单元名称.
        /// </summary>
        public string CombiName { get; set; }
        /// <summary>
        /// 交易接口类型.
        /// 3-直连;
        /// 5-UF;
        /// 9-期权;
        /// 11-柜台外接；
        /// </summary>
        public int TradeInterfaceType { get; set; }
        /// <summary>
        ///  触发标志. 
        /// （批量导入的止盈止损类型）: a-恰好成交 0-不触发 1-委托价 2-买一价 3-卖一价 4-涨停价 5-跌停价 6-最高价 7-最低价 8-最新价 9-昨收盘价.
        ///  批量导入的跟踪止盈止损类型： 0-不触发 1-自动跟踪买入止盈（最低价） 2-自动跟踪买入止损（最低价） 21-自动跟踪卖出止损（最高价） 22-自动跟踪卖出止盈（最高价）.
        /// </summary>
        public char TriggerType { get; set; }
        /// <summary>
        /// 触发价格百分比.
        /// </summary>
        public int TriggerValue { get; set; }
        /// <summary>
        /// 是否允许套利.
        /// 0-不允许；1-允许.
        /// </summary>
        public char OrderArbitrage { get; set; }
        /// <summary>
        /// 配置完成百分比.
        /// </summary>
        public double EachFinishedPercent { get; set; }
        /// <summary>
        /// 二次下单触发百分比.
        /// </summary>
        public double SecondFlagTriggerPercent { get; set; }
        /// <summary>
        /// 价格间隔百分比.
        /// </summary>
        public int StockPriceInterval { get; set; }
        /// <summary>
        /// 限价类型.
        /// V-采用买一价 W-采用卖一价 A-涨停价或MAX B-跌停价或MIN.
        /// </summary>
        public char LimitPriceType { get; set; }
        /// <summary>
        /// 委托有效时间.
        /// </summary>
        public int ReentrustTimeEx { get; set; }
        /// <summary>
        /// 二次委托间隔时间.
        /// </summary>
        public int EntrustIntervalEx { get; set; }
        /// <summary>
        /// 风控警示标志.
        /// 0-不检查 1-检查.
        /// </summary>
        public char RiskWarning { get; set; }
        /// <summary>
        /// 批量转换股票list.
        /// </summary>
        public List<InsOrderStockInEntity> InsStockList { get; set; }
        /// <summary>
        /// 计划委托类型【寄存委托类型】.
        /// </summary>
        public char InsType { get; set; }
        /// <summary>
        /// 寄存委托显示分类.
        /// </summary>
        public int InsDisplayType { get; set; }
        /// <summary>
        /// 开始日期.
        /// YYYYMMDD.
        /// </summary>
        public int BeginDate { get; set; }
        /// <summary>
        /// 结束日期.
        /// YYYYMMDD.
        /// </summary>
        public int EndDate { get; set; }
        /// <summary>
        /// 计划委托监控类型.
        /// 1-计划委托组合监控 2-计划委托组合成分证券监控.
        /// </summary>
        public char TargetType { get; set; }
        /// <summary>
        /// 操作员号.
        /// </summary>
        public int OperatorNo { get; set; }
        /// <summary>
        /// 转换模式-买入/卖出.
        /// </summary>
        public BatchConvertOrderMode OrderMode { get; set; }
        /// <summary>
        /// 批量转换方案说明.
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 委托组成方式.
        /// </summary>
        public char SchemeType { get; set; }
        /// <summary>
        /// 委托时间点.
        /// </summary>
        public int EntrustTime { get; set; }
        /// <summary>
        /// 涨跌幅止盈/止损.
        /// </summary>
        public double UpDownLimit { get; set; }
        /// <summary>
        /// 跳空逾X%以上对委托时间进行延后.
        /// </summary>
        public double GapRatio { get; set; }
        /// <summary>
        /// 允许委托的批量导入方案.
        /// </summary>
        public bool AllowOrder
        {
            // True when at least one stock in InsStockList has AllowOrder set, so the plan has
            // something it can submit. A null or empty list yields false rather than throwing.
            get
            {
                // The null check must come before Count; the list is a settable property and may
                // be unassigned when the request is built, so skipping it would throw on read.
                if (this.InsStockList != null && this.InsStockList.Count > 0)
                {
                    // Stops at the first stock that allows ordering; stocks after it are not
                    // inspected. For a list of three where only the second allows ordering, the
                    // loop returns true on the second item.
                    foreach (var tmp in this.InsStockList)
                    {
                        // Each item's own AllowOrder decides the result; the request adds no rule
                        // of its own, so changing how a stock sets that flag changes this value
                        // directly.
                        if (tmp.AllowOrder)
                            return true;
                    }
                    // Reached only when the list has items and none of them allows ordering, for
                    // example three stocks that are all disallowed.
                    return false;
                }
                else
                {
                    // An empty list is treated the same as a list with no orderable stock, so a
                    // plan with no stocks is never reported as orderable.
                    return false;
                }
            }
        }
        /// <summary>
        /// 最终计划方案Id.
        /// </summary>
        public int InsId { get; set; }
    }
}
