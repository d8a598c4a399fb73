using System;
using System.Collections.Generic;
using BRITEREX.EquityCommon;
using BRITEREX.Service.EQ;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Members the pieces of BatchConvertPreviewPanel use and no piece declares: texts and codes
    /// of the order path, and the tests that pick blocking risk rules and failed rows.
    /// </summary>
    public partial class BatchConvertPreviewPanel
    {
        #region 文本与代码
        private const string StrInstruction = "笔";                                                    //数量单位
        private const string StrTheConversio_B0EBC77DC0E9A94C = "3";                                   //委托价格类型: 市价(按板块取市价类型)
        private const string StrTheConversio_B0EBC77DC0E9A94C1 = "的保护限价超出涨跌停价，是否继续下单？";
        private const string StrTheConversio_B0EBC77DC651C0EE10EF8FAC0E9CBA = "B";                      //触发类型: 金额; 套利方式: 买入
        private const string StrTheConversio_B0EBC77DC651C0EE10EF8FAC = "SB";                           //套利方式: 卖出买入
        private const string StrBalanceMaekUpMoney = "卖出金额与可用资金之和不足买入金额，是否继续下单？";
        private const string StrAdvisePreFreechConvertWarning = "可用资金不足预冻结资金{0}万元，是否继续下单？";
        private const string StrNounConvert = "调仓指令";
        private const string StrTheEntrustStatus_8E36D2B409477B1C28 = "下达";
        private const string StrInvestment = "组合调仓|{0}|{1}";                                       //下单说明: 触发类型, 策略模板
        #endregion

        #region 判断
        /// <summary>禁止类风控规则: 指令未下达</summary>
        private readonly Predicate<RuleInfo> aff = rule => rule.WarnOperation == 2;

        /// <summary>下达失败的证券</summary>
        private readonly Func<AvailableShortError, bool> afg = error => error.ErrorNo != 0;

        /// <summary>方案新建失败的明细</summary>
        private readonly Func<qytccl_scheme_newretdetail, bool> afh = detail => detail.ErrorNo != 0;

        /// <summary>第i只证券的第t条错误是否存在</summary>
        private bool CheckIndexIsAdd(int i, int t, List<AvailableShortError> availableList)
        {
            return i < availableList.Count && i < _selectCheckList.Count && t < availableList[i].ErrorInfoList.Count;
        }
        #endregion
    }
}
