/*
 * Callback contract: three methods take an Exception and three take result objects, including
 * InsComboOrder's input entity paired with its InsOrderOutEntity.
 */
using System;
using BRITEREX.Service.EQ;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IBatchConvertPreView
    {
        void FailHandle(Exception ex);

        void InsComboOrder(InsBatchOrderInEntity entity, InsOrderOutEntity obj);

        void FailIns(Exception resp);

        void FailEntustStrategy(Exception resp);

        void StrategyComboOrder(LSOUTPUT_组合调仓策略_方案新建 obj);

        void AdviceStrategyComboOrder(LSOUTPUT_组合调仓策略_投资建议_方案新建 args);
    }
}
