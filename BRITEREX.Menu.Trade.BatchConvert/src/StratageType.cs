using System.Xml.Serialization;
using BRITEREX.EquityCommon;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 调仓类型
    /// </summary>
    public class StratageType
    {
        /// <summary>
        /// 组合调仓
        /// </summary>
        public const string BatchConvert = "1";

        /// <summary>
        /// 互换单
        /// </summary>
        public const string StockConvert = "2";
    }
}
