/*
 * View contract that adds two events to IStratageParamView's SetValue and GetValue, each passing a
 * StockConvertOrderInEntity, for price and limit-price changes.
 */
using BRITEREX.Cache.EquityCache;
using System;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IStratageCreateNewView : IStratageParamView
    {
        /// <summary>
        /// 价格修改后进行完成数量进行算法校验 StockConvertOrderInEntity
        /// </summary>
        event Action<StockConvertOrderInEntity> PriceChangedEvent;

        /// <summary>
        /// 限价单价格修改触发
        /// </summary>
        event Action<StockConvertOrderInEntity> LimitPriceChangedEvent;
    }
}
