// Stand-in for the host framework's decision trade interface types (BRITEREX.Service.EQ.PackageAdvise).
namespace BRITEREX.Service.EQ.PackageAdvise
{
    /// <summary>
    /// Trade interface types (IAdviseCache.TradeInterfaceType) of decisions (投资决策): placed from
    /// the 组合调仓 order or a quantity strategy (165), or from the 互换单 (166). Advices use 163 / 164.
    /// </summary>
    public enum AccessBrokerType
    {
        FSZD = 165,

        ZSCD = 166
    }
}
