namespace BRITEREX.Menu.Trade.BatchConvert.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Resources() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRITEREX.Menu.Trade.BatchConvert.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return resourceCulture;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查找类似 股票代码错误，不能直接交易 的本地化字符串。
        /// </summary>
        internal static string CellErrorDirect {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CellErrorDirect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该证券不允许此委托方向 的本地化字符串。
        /// </summary>
        internal static string CellErrorDirectonNotAllow {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CellErrorDirectonNotAllow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 委托数量为空或为0 的本地化字符串。
        /// </summary>
        internal static string CellErrorEntrustAmount {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CellErrorEntrustAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 委托金额为空或为0 的本地化字符串。
        /// </summary>
        internal static string CellErrorEntrustBalance {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CellErrorEntrustBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 证券账户或客户代码/证券账户与交易账户对应错误 的本地化字符串。
        /// </summary>
        internal static string CellErrorInterCode {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CellErrorInterCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 市场代码不存在 的本地化字符串。
        /// </summary>
        internal static string CellErrorMarket {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CellErrorMarket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 取不到行情，无法确定委托价格 的本地化字符串。
        /// </summary>
        internal static string CellErrorPlateNull {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CellErrorPlateNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 持仓可用不足 的本地化字符串。
        /// </summary>
        internal static string CellErrorPositionEnough {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CellErrorPositionEnough", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 文件下有重复的股票代码 的本地化字符串。
        /// </summary>
        internal static string CellErrorRepeat {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CellErrorRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 证券类型不匹配 的本地化字符串。
        /// </summary>
        internal static string CellErrorStockType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CellErrorStockType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请先导入数据，再新增股票。 的本地化字符串。
        /// </summary>
        internal static string CellTipAvaiNoData {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CellTipAvaiNoData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 风控提示 的本地化字符串。
        /// </summary>
        internal static string LabelRuleTradeCaptionTip {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("LabelRuleTradeCaptionTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 大于 的本地化字符串。
        /// </summary>
        internal static string LabelRuleVolumeStatusBig {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("LabelRuleVolumeStatusBig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不在范围 的本地化字符串。
        /// </summary>
        internal static string LabelRuleVolumeStatusOut {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("LabelRuleVolumeStatusOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 等于 的本地化字符串。
        /// </summary>
        internal static string LabelRuleVolumeStatusSame {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("LabelRuleVolumeStatusSame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 小于 的本地化字符串。
        /// </summary>
        internal static string LabelRuleVolumeStatusSmall {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("LabelRuleVolumeStatusSmall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 全选框勾选后才能进行保存持仓操作 的本地化字符串。
        /// </summary>
        internal static string NoneCheckedStock {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NoneCheckedStock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 先申报原报单 的本地化字符串。
        /// </summary>
        internal static string PErrorInsOrder {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PErrorInsOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 冻结数量 的本地化字符串。
        /// </summary>
        internal static string PErrorMessage {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 委托数量 的本地化字符串。
        /// </summary>
        internal static string PErrorMessage1 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PErrorMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 原报单未成交，没有相对应的策略单可以撤销 的本地化字符串。
        /// </summary>
        internal static string PErrorStrategyOrder {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PErrorStrategyOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 规则{0}【{1}】：计算值{2}，{3}设置值{4} 的本地化字符串。
        /// </summary>
        internal static string RuleStringResume {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RuleStringResume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设置默认报价保存失败 的本地化字符串。
        /// </summary>
        internal static string SaveOptionFail {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("SaveOptionFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 导入失败：请重新从目标账户下载模板文件填写后再导入。 的本地化字符串。
        /// </summary>
        internal static string TipImport1000More {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipImport1000More", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 导入失败：上传的文件列与当前操作的模板不匹配。 的本地化字符串。
        /// </summary>
        internal static string TipImportColumnsError {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipImportColumnsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 导入失败：上传的文件格式不能读取。 的本地化字符串。
        /// </summary>
        internal static string TipImportDataError {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipImportDataError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 导入失败：文件为空。 的本地化字符串。
        /// </summary>
        internal static string TipImportEmpty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipImportEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 导入失败：文件操作出错。 的本地化字符串。
        /// </summary>
        internal static string TipImportFileOperat {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipImportFileOperat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 原报单申报失败 的本地化字符串。
        /// </summary>
        internal static string TipInsOrderFail {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipInsOrderFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 策略单申报失败 的本地化字符串。
        /// </summary>
        internal static string TipInsStrategyOrderFail {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipInsStrategyOrderFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科创板证券的保护价超出涨跌停价，是否按涨跌停价委托？ 的本地化字符串。
        /// </summary>
        internal static string TipKcb1H5EntrustPriceDirectNo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipKcb1H5EntrustPriceDirectNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科创板证券【 的本地化字符串。
        /// </summary>
        internal static string TipKcbEntrustAmountAvailability1 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipKcbEntrustAmountAvailability1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 】买入数量不能少于200股。 的本地化字符串。
        /// </summary>
        internal static string TipKcbEntrustAmountAvailability2 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipKcbEntrustAmountAvailability2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 】可卖数量不少于200股时，卖出数量不能少于200股。 的本地化字符串。
        /// </summary>
        internal static string TipKcbEntrustAmountAvailability3 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipKcbEntrustAmountAvailability3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 本次共{0}只证券， 的本地化字符串。
        /// </summary>
        internal static string TipKeyRiskMsg {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipKeyRiskMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 触发{0}条风控规则（{1}），是否继续？ 的本地化字符串。
        /// </summary>
        internal static string TipKeyRiskMsgAddition {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipKeyRiskMsgAddition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 按单元控制 的本地化字符串。
        /// </summary>
        internal static string TipKeyRiskMsgAdditionCombiDisable {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipKeyRiskMsgAdditionCombiDisable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 按组合控制 的本地化字符串。
        /// </summary>
        internal static string TipKeyRiskMsgAdditionCombiEnable {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipKeyRiskMsgAdditionCombiEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 最多支持1000个股票报单，请分开多次操作。 的本地化字符串。
        /// </summary>
        internal static string TipOrder1000More {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipOrder1000More", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 触发风控警告：{1}{0} 的本地化字符串。
        /// </summary>
        internal static string TipRuleStr {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipRuleStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 目标账户、关联帐户、策略单设置失败， 的本地化字符串。
        /// </summary>
        internal static string TipStrategyNullFail {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipStrategyNullFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 策略单申报结果 的本地化字符串。
        /// </summary>
        internal static string TipStrategyOrderFail {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipStrategyOrderFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确认后将直接申报，请确认信息的完整和准确性。 的本地化字符串。
        /// </summary>
        internal static string TipSureOrder {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipSureOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 目标持仓为0，不进行操作。 的本地化字符串。
        /// </summary>
        internal static string TipTargetValueZero {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TipTargetValueZero", resourceCulture);
            }
        }
    }
}
