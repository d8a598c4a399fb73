using System.Collections.Generic;
using BRITEREX.Service.Models;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 组合调仓委托查询实体
    /// </summary>
    public class BatchConvertOrderInEntity
    {
        #region 属性

        /// <summary>
        /// Fund, asset unit and portfolio ids all default to 0 and are not checked against each
        /// other here.
        /// </summary>
        public int FundId { get; set; }

        public int AssetId { get; set; }

        public int CombiId { get; set; }

        /// <summary>
        /// An unset value holds the enum member whose value is 0, not necessarily a meaningful
        /// import type.
        /// </summary>
        public ImportType BoundInType { get; set; }

        /// <summary>
        /// An unset value also defaults to the member whose value is 0.
        /// </summary>
        public ImportModel TemplateType { get; set; }

        /// <summary>
        /// 委托份额
        /// </summary>
        public double EntrustRatio { get; set; }

        /// <summary>
        /// 报价方式
        /// A-对手价
        /// B-已方最优价
        /// C-最优五档即时成交剩余撤销
        /// D-最优五档即时成交剩余转限
        /// E-限价委托(郑州)
        /// F-套利指令(空)
        /// G-套利指令(昨)
        /// L-最新价
        /// M-最优五档即时成交剩余撤销市价委托(深圳)
        /// N-7
        /// Q-对手方最优价格委托(上海)
        /// R-本方最优价格委托(上海)
        /// S-即时成交剩余撤销委托(上海)
        /// T-五档即时成交剩余撤销(上海)
        /// U-全额成交或撤销委托(上海)
        /// X-紧急限价(期权)
        /// </summary>
        public char EntrustPriceType { get; set; }

        /// <summary>
        /// 上海-报价方式
        /// A-对手价
        /// B-已方最优价
        /// N-B
        /// L-最新价
        /// Q-对手方最优价格委托(上海)
        /// R-本方最优价格委托(上海)
        /// S-即时成交剩余撤销委托(上海)
        /// T-五档即时成交剩余撤销(上海)
        /// U-全额成交或撤销委托(上海)
        /// X-紧急限价(上海)
        /// </summary>
        public char SHPriceType { get; set; }

        /// <summary>
        /// 深圳-报价方式
        /// A-对手价
        /// B-已方最优价
        /// L-最新价
        /// C-最优五档即时成交剩余撤销
        /// D-最优五档即时成交剩余转限价
        /// M-最优五档即时成交剩余撤销市价委托(深圳)
        /// </summary>
        public char SZPriceType { get; set; }

        /// <summary>
        /// 科创-报价方式(上海特有)
        /// </summary>
        public char KCPriceType { get; set; }

        /// <summary>
        /// No unit or range is enforced; a zero or negative value is stored as given.
        /// </summary>
        public int PriceIntervals { get; set; }

        /// <summary>
        /// 限价方式
        /// D-当日有效
        /// O-立即
        /// X-即时全部成交否则撤销
        /// N-上海FAK
        /// B-上海FOK
        /// M-上海立即
        /// </summary>
        public char LimitPriceType { get; set; }

        /// <summary>
        /// 限价
        /// </summary>
        public double LimitPrice { get; set; }

        /// <summary>
        /// 套利指令
        /// 1 -卖套保
        /// 2 -买卖锁定
        /// 3 -备兑锁定
        /// 4 -证券锁定
        /// 5 -证券解锁备兑
        /// 6 -证券备兑解锁
        /// 7 -证券锁定备兑解锁
        /// 8 -认购备兑解锁
        /// 9 -认沽备兑解锁
        /// </summary>
        public string OrderArbitrage { get; set; }

        /// <summary>
        /// 触发方式(郑州特有)
        /// 1（LTP - 最新价）
        /// 2（ASK1 - 卖一价）
        /// 3（BID1 - 买一价）
        /// </summary>
        public string TriggerType { get; set; }

        /// <summary>
        /// 触发价格(郑州特有)
        /// </summary>
        public double TriggerValue { get; set; }

        /// <summary>
        /// 第二标识委托分界点
        /// </summary>
        public double SecondFlagTriggerPercent { get; set; }

        /// <summary>
        /// 第二标识委托间隔下单一次完成比例
        /// </summary>
        public double EachFinishedPercent { get; set; }

        /// <summary>
        /// 撤单间隔(ms)
        /// </summary>
        public int CancelIntervals { get; set; }

        /// <summary>
        /// Unlike CancelIntervals, this interval carries no stated unit here, so check the code
        /// that reads it before assuming milliseconds.
        /// </summary>
        public int EntrustIntervalEx { get; set; }

        /// <summary>
        /// Get-only and created with the object, so this list is never null and is never replaced.
        /// Callers fill it in place, and an entity with no positions to convert holds an empty
        /// list.
        /// </summary>
        public List<BatchConvertViewEntity> ModelList { get; } = new List<BatchConvertViewEntity>();

        /// <summary>
        /// Defaults to 0 when not set, and the class does no validation.
        /// </summary>
        public int EntrustTime { get; set; }

        /// <summary>
        /// Defaults to null until set; no value is required by this class.
        /// </summary>
        public string StratageId { get; set; }

        #endregion
    }
}
