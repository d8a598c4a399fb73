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
        Decide = 2

        
    }
}
