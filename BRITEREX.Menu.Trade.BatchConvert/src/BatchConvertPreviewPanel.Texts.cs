using System;
using System.Collections.Generic;
using BRITEREX.EquityCommon;
using BRITEREX.Service.EQ;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// The texts, codes and row tests the pieces of BatchConvertPreviewPanel use by name.
    /// </summary>
    public partial class BatchConvertPreviewPanel
    {
        #region 文字
        /// <summary>行数单位</summary>
        private const string StrInstruction = "条";
        /// <summary>市价委托的价格类型代码（按市场取上海/深圳/科创价格类型）</summary>
        private const string StrPriceTypeMarket = "1";
        /// <summary>科创板保护价超限提示（接在证券代码之后）</summary>
        private const string StrKcbProtectPriceOverLimit = "的保护价超出涨跌停价，是否继续下单？";
        /// <summary>触发类型 1-固定数量，也是下单顺序 1-不套利</summary>
        private const string StrCode1 = "1";
        /// <summary>下单顺序 2-主次套利</summary>
        private const string StrCode2 = "2";
        /// <summary>资金不足提示</summary>
        private const string StrBalanceMaekUpMoney = "卖出金额加可用资金不足买入金额，是否继续下单？";
        /// <summary>预冻结资金提示，{0} 为预冻结资金（万元）</summary>
        private const string StrAdvisePreFreechConvertWarning = "预冻结资金{0}万元超过可用资金，是否继续下单？";
        /// <summary>确认框名词</summary>
        private const string StrNounConvert = "调仓指令";
        /// <summary>确认框动作</summary>
        private const string StrActiveIssue = "下达";
        /// <summary>指令说明，{0} 触发类型，{1} 策略模板</summary>
        private const string StrInvestment = "组合调仓{0}-{1}";
        #endregion

        #region 判断
        /// <summary>禁止类风控（拦截了指令）</summary>
        private readonly Predicate<RuleInfo> isForbiddingRule = r => r.WarnOperation == 2;
        /// <summary>失败的可用不足行</summary>
        private readonly Func<AvailableShortError, bool> isFailedShortError = e => e.ErrorNo != 0;
        /// <summary>失败的方案行</summary>
        private readonly Func<qytccl_scheme_newretdetail, bool> isFailedScheme = d => d.ErrorNo != 0;

        /// <summary>第 i 只证券有第 t 条错误</summary>
        private bool CheckIndexIsAdd(int i, int t, List<AvailableShortError> availableList)
        {
            return t < availableList[i].ErrorInfoList.Count;
        }
        #endregion
    }
}
