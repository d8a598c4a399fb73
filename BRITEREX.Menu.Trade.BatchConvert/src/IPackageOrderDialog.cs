/*
 * Dialog contract: failures arrive as an Exception and results as EntrustResultForm rows, and
 * RiskConfirm answers a rule list and a count with a bool.
 */
using BRITEREX.EquityCommon;
using System;
using System.Collections.Generic;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IPackageOrderDialog
    {
        void FailHandle(Exception ex);

        /// <summary>
        /// 下单成功进行的部分
        /// </summary>
        void ShowResult(List<EntrustResultForm> data);

        bool RiskConfirm(List<RuleInfo> ruleList, int count);

        /// <summary>
        /// 设置结果页面
        /// </summary>
        void SetViewByFail();
    }
}
