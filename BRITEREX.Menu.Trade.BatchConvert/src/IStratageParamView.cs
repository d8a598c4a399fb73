/*
 * View contract: SetValue takes strategy and instruction cache lists; GetValue returns a
 * StratageTemplateEntity.
 */
using BRITEREX.Cache.EquityCache;
using System.Collections.Generic;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IStratageParamView
    {
        void SetValue(List<ISpotStrategyCache> cacheList, List<IEquityInsCache> insCacheList);

        StratageTemplateEntity GetValue();
    }
}
