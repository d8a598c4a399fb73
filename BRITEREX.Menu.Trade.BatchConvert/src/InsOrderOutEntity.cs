using System.Collections.Generic;
using BRITEREX.EquityCommon;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 批量计划任务输出实体.
    /// </summary>
    public class InsOrderOutEntity
    {
        /// <summary>
        /// 投资公司ID.
        /// </summary>
        public int CompanyId { get; set; }
        /// <summary>
        /// 监控运行状态ID.
        /// </summary>
        public int InsId { get; set; }
        /// <summary>
        /// 计划委托状态.
        /// </summary>
        public char InsStatus { get; set; }
        /// <summary>
        /// 可用额度错误信息列表.
        /// </summary>
        public List<AvailableShortError> AvailableShortList { get; set; }
        /// <summary>
        /// 风控可能异常的股票信息.
        /// </summary>
        public List<RuleInfo> RiskList { get; set; }
    }
}
