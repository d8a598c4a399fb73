namespace BRITEREX.Menu.Trade.BatchConvert.Properties {
    /// <summary>
    ///   The strings the code uses that Resources.Designer.cs does not list (kept in Resources.resx).
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   查找类似 撤销 的本地化字符串。
        /// </summary>
        internal static string AggregateAction {
            get {
                return ResourceManager.GetString("AggregateAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 指令名称 的本地化字符串。
        /// </summary>
        internal static string CaptionInsName {
            get {
                return ResourceManager.GetString("CaptionInsName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 委托方向不允许 的本地化字符串。
        /// </summary>
        internal static string CellErrorDirectonNotAllow {
            get {
                return ResourceManager.GetString("CellErrorDirectonNotAllow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 委托数量不能为空 的本地化字符串。
        /// </summary>
        internal static string CellErrorEntrustAmount {
            get {
                return ResourceManager.GetString("CellErrorEntrustAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 委托金额不能为空 的本地化字符串。
        /// </summary>
        internal static string CellErrorEntrustBalance {
            get {
                return ResourceManager.GetString("CellErrorEntrustBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有取到行情 的本地化字符串。
        /// </summary>
        internal static string CellErrorPlateNull {
            get {
                return ResourceManager.GetString("CellErrorPlateNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请先导入调仓数据 的本地化字符串。
        /// </summary>
        internal static string CellTipAvaiNoData {
            get {
                return ResourceManager.GetString("CellTipAvaiNoData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 关联 的本地化字符串。
        /// </summary>
        internal static string LabelRelation {
            get {
                return ResourceManager.GetString("LabelRelation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 笔 的本地化字符串。
        /// </summary>
        internal static string LabelRequest {
            get {
                return ResourceManager.GetString("LabelRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交易风控提示 的本地化字符串。
        /// </summary>
        internal static string LabelRuleTradeCaptionTip {
            get {
                return ResourceManager.GetString("LabelRuleTradeCaptionTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 大于 的本地化字符串。
        /// </summary>
        internal static string LabelRuleVolumeStatusBig {
            get {
                return ResourceManager.GetString("LabelRuleVolumeStatusBig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 超出 的本地化字符串。
        /// </summary>
        internal static string LabelRuleVolumeStatusOut {
            get {
                return ResourceManager.GetString("LabelRuleVolumeStatusOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 等于 的本地化字符串。
        /// </summary>
        internal static string LabelRuleVolumeStatusSame {
            get {
                return ResourceManager.GetString("LabelRuleVolumeStatusSame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 小于 的本地化字符串。
        /// </summary>
        internal static string LabelRuleVolumeStatusSmall {
            get {
                return ResourceManager.GetString("LabelRuleVolumeStatusSmall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定撤销选中的委托吗？ 的本地化字符串。
        /// </summary>
        internal static string MsgAle_1 {
            get {
                return ResourceManager.GetString("MsgAle_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择委托 的本地化字符串。
        /// </summary>
        internal static string MsgNoSelectOrder {
            get {
                return ResourceManager.GetString("MsgNoSelectOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 原报单 的本地化字符串。
        /// </summary>
        internal static string PErrorMessage {
            get {
                return ResourceManager.GetString("PErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 指令 的本地化字符串。
        /// </summary>
        internal static string PErrorMessage1 {
            get {
                return ResourceManager.GetString("PErrorMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 撤销结果 的本地化字符串。
        /// </summary>
        internal static string PackageCancelMsgTitle {
            get {
                return ResourceManager.GetString("PackageCancelMsgTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 规则{0}[{1}]：计算值{2}{3}设定值{4} 的本地化字符串。
        /// </summary>
        internal static string RuleStringResume {
            get {
                return ResourceManager.GetString("RuleStringResume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 委托 的本地化字符串。
        /// </summary>
        internal static string StftCancel {
            get {
                return ResourceManager.GetString("StftCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 策略 的本地化字符串。
        /// </summary>
        internal static string StftForStrategy {
            get {
                return ResourceManager.GetString("StftForStrategy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 所选记录不能撤销 的本地化字符串。
        /// </summary>
        internal static string StftNoConvert {
            get {
                return ResourceManager.GetString("StftNoConvert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科创板证券的保护限价超出涨跌停价，已按涨跌停价调整，是否继续下单？ 的本地化字符串。
        /// </summary>
        internal static string TipKcb1H5EntrustPriceDirectNo {
            get {
                return ResourceManager.GetString("TipKcb1H5EntrustPriceDirectNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科创板证券 的本地化字符串。
        /// </summary>
        internal static string TipKcbEntrustAmountAvailability1 {
            get {
                return ResourceManager.GetString("TipKcbEntrustAmountAvailability1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 买入数量不足200股，不能下单。 的本地化字符串。
        /// </summary>
        internal static string TipKcbEntrustAmountAvailability2 {
            get {
                return ResourceManager.GetString("TipKcbEntrustAmountAvailability2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 委托数量超过单笔上限，不能下单。 的本地化字符串。
        /// </summary>
        internal static string TipKcbEntrustAmountAvailability3 {
            get {
                return ResourceManager.GetString("TipKcbEntrustAmountAvailability3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 本次调仓{0}只证券 的本地化字符串。
        /// </summary>
        internal static string TipKeyRiskMsg {
            get {
                return ResourceManager.GetString("TipKeyRiskMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ，触发风控规则{0}条（{1}）。 的本地化字符串。
        /// </summary>
        internal static string TipKeyRiskMsgAddition {
            get {
                return ResourceManager.GetString("TipKeyRiskMsgAddition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 按资产单元控制 的本地化字符串。
        /// </summary>
        internal static string TipKeyRiskMsgAdditionCombiDisable {
            get {
                return ResourceManager.GetString("TipKeyRiskMsgAdditionCombiDisable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 按组合控制 的本地化字符串。
        /// </summary>
        internal static string TipKeyRiskMsgAdditionCombiEnable {
            get {
                return ResourceManager.GetString("TipKeyRiskMsgAdditionCombiEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 触发风控：{0}{1} 的本地化字符串。
        /// </summary>
        internal static string TipRuleStr {
            get {
                return ResourceManager.GetString("TipRuleStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 组合调仓方案申报结果 的本地化字符串。
        /// </summary>
        internal static string TipStrategyOrderFail {
            get {
                return ResourceManager.GetString("TipStrategyOrderFail", resourceCulture);
            }
        }
    }
}
