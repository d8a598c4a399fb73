namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 业务页面展示方式
    /// </summary>
    public enum BatchConvertOrderMode
    {
       /// <summary>
        ///  交易指令
        /// </summary>
        Trade=0,

        /// <summary>
        ///  投资建议
        /// </summary>
        Advise = 1,

        /// <summary>
        ///  调仓下单
        /// </summary>
        Decide = 2,

        /// <summary>
        ///  自由下单 (plain trade instruction, the same value as Trade: 161 / 59)
        /// </summary>
        Free = Trade,

        /// <summary>
        ///  普通 (the same value as Trade)
        /// </summary>
        Normal = Trade,

        /// <summary>
        ///  篮子 (a package of the trade instruction kind, the same value as Trade)
        /// </summary>
        Package = Trade,

        /// <summary>
        ///  直接下单 (trade orders, not advices; the same value as Trade)
        /// </summary>
        Direct = Trade,

        /// <summary>
        ///  分析下单 (the stock convert tab's trade instruction, the same value as Trade: 162 / 59)
        /// </summary>
        Analyse = Trade
        
    }
}
