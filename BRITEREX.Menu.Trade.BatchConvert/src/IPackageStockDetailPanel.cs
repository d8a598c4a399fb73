/*
 * Panel contract with an Exception handler, a Cursor setter, a bool RiskConfirm over rules and a
 * count, and a result list.
 */
using BRITEREX.EquityCommon;
using System;
using System.Collections.Generic;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IPackageStockDetailPanel
    {
        void FailHanlder(Exception ex);

        /// <summary>
        /// 下单光标状态设置
        /// </summary>
        void ViewCursorSet(System.Windows.Forms.Cursor cursor);

        bool RiskConfirm(List<RuleInfo> rule, int count);

        void ShowResult(List<PackageStockDetailEntrustResult> result);
    }
}
