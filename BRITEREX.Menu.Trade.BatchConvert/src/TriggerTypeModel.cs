namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 触发方式，包括： 等数量和等市值
    /// </summary>
    public class TriggerTypeModel
    {
        //等数量
        public const string CNS_1_等数量 = "1";
        //等市值
        public const string CNS_2_等市值 = "2";
    }

    /// <summary>
    /// 触发方式，包括： 等数量和等市值
    /// </summary>
    public class TriggerTypeModelDisplay
    {
        //等数量
        public const string CNS_1_等数量 = "等数量";
        //等市值
        public const string CNS_2_等市值 = "等市值";
    }
}
