/*
 * View contract: OrderSuccess receives PackageTradeResult rows, FailHandle an Exception, and
 * OrderRiskConfirm returns a bool for a rule list without a count.
 */
using BRITEREX.EquityCommon;
using System;
using System.Collections.Generic;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IStockConvertPreView
    {
        void FailHandle(Exception ex);

        void OrderSuccess(List<PackageTradeResult> result);

        bool OrderRiskConfirm(List<RuleInfo> ruleList);

        /// <summary>
        /// 设置结果页面
        /// </summary>
        void SetViewToOrderFail();
    }
}
