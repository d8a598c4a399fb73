using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.EquityCommon;
using DevExpress.XtraEditors;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 下单套利类型，包括： 先卖后买， 先买后卖， 同时买卖
    /// </summary>
    public class OrderArbitrage
    {
        //同时买卖
        public const string CNS_1_同时买卖 = "1";
        //先卖后买
        public const string CNS_2_先卖后买 = "2";
        //先买后卖
        public const string CNS_3_先买后卖 = "3";
    }

    /// <summary>
    /// 下单套利类型，包括： 先卖后买， 先买后卖， 同时买卖
    /// </summary>
    public class OrderArbitrageDisplay
    {
        //同时买卖
        public const string CNS_1_同时买卖 = "同时买卖";
        //先卖后买
        public const string CNS_2_先卖后买 = "先卖后买";
        //先买后卖
        public const string CNS_3_先买后卖 = "先买后卖";
    }


    /// <summary>
    /// 触发方式，包括： 等额市值和等比例市值
    /// </summary>
    public class TriggerType
    {
        //等额市值
        public const string CNS_1_等额市值 = "1";
        //等比例市值
        public const string CNS_2_等比例市值 = "2";
    }

    /// <summary>
    /// 触发方式，包括： 等额市值和等比例市值
    /// </summary>
    public class TriggerTypeDisplay
    {
        //等额市值
        public const string CNS_1_等额市值 = "等额市值";
        //等比例市值
        public const string CNS_2_等比例市值 = "等比例市值";
    }

    /// <summary>
    /// 委托时间，包括： 立即下单和手工激活
    /// </summary>
    public class EntrustTime
    {
        //立即下单
        public const int CNS_1_立即下单 = 1;
        //手工激活
        public const int CNS_2_手工激活 = 2;
    }

    /// <summary>
    /// 委托时间，包括： 立即下单和手工激活
    /// </summary>
    public class EntrustTimeDisplay
    {
        //立即下单
        public const string CNS_1_立即下单 = "立即下单";
        //手工激活
        public const string CNS_2_手工激活 = "手工激活";
    }

    /// <summary>
    /// 限价类型，包括： 无，固定价，按昨收价比例区分买卖， 按市均价比例区分买卖， 按昨收盘价比例不区分买卖，按市均价比例不区分买卖，按涨跌停价格区分买卖
    /// </summary>
    public class LimitPrice
    {
        //无
        public const int CNS_1_无 = 1;

        //固定价
        public const int CNS_2_固定价 = 2;

        //按昨收价比例区分买卖
        public const int CNS_3_按昨收价比例区分买卖 = 3;

        //按市均价比例区分买卖
        public const int CNS_4_按市均价比例区分买卖 = 4;

        //按昨收盘价比例不区分买卖 Close 
        public const int CNS_5_按昨收盘价比例不区分买卖 = 5;

        //按市均价比例不区分买卖 Avg
        public const int CNS_6_按市均价比例不区分买卖 = 6;

        //按涨跌停价格区分买卖
        public const int CNS_7_按涨跌停价区分买卖 = 7;
    }

    /// <summary>
    /// 委托价格类型，0 指定价, 1 最新价, 2 对手盘一档, 3 对手盘二档, 4 对手盘三档, 5 对手盘四档, 6 对手盘五档, 7 本方一档, 8 本方二档, 9 本方三档, a 本方四档,b 本方五档,  c 市价
    /// </summary>
    public class PriceType
    {
        //0指定价
        public const string CNS_0_指定价 = "0";
        //1最新价
        public const string CNS_1_最新价 = "1";
        //2对手盘一档
        public const string CNS_2_对手盘一档 = "2";
        //3对手盘二档
        public const string CNS_3_对手盘二档 = "3";
        //4对手盘三档
        public const string CNS_4_对手盘三档 = "4";
        //5对手盘四档
        public const string CNS_5_对手盘四档 = "5";
        //6对手盘五档
        public const string CNS_6_对手盘五档 = "6";
        //7本方一档
        public const string CNS_7_本方一档 = "7";
        //8本方二档
        public const string CNS_8_本方二档 = "8";
        //9本方三档
        public const string CNS_9_本方三档 = "9";
        //a本方四档
        public const string CNS_a_本方四档 = "a";
        //b本方五档
        public const string CNS_b_本方五档 = "b";
        //c市价
        public const string CNS_c_市价 = "c";
    }

    /// <summary>
    /// 委托单状态， 1、禁止 2、告警
    /// </summary>
    public class OrderStatus
    {
        /// <summary>
        /// Severity of an order check: "1" blocks the order and "2" only warns. These codes are
        /// strings, not ints like EntrustTime and LimitPrice, so they must be compared as text.
        /// </summary>
        public const string CNS_1_禁止 = "1";
        public const string CNS_2_警告 = "2";
    }

    /// <summary>
    /// 下单买卖方向
    /// </summary>
    public class LocalDictionary
    {
        //指令序号
        public char Key { get; set; }

        //value
        public string Value { get; set; }
    }

    /// <summary>
    /// 下单买卖方向
    /// </summary>
    public class LocalDictionary1
    {
        //指令序号
        public string Key { get; set; }

        //value
        public string Value { get; set; }
    }
}
