namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 组合调仓常量: caption pieces of the decision tree (A + Q status, A + N type, A + J and L
    /// number) and two field names of decision rows: K (instruction number, renamed) and I
    /// (remark, removed from the tree). The advice rows have neither field.
    /// </summary>
    public static class BatchConvertConst
    {
        public const string IEnumConsoleA = "决策";

        public const string IEnumConsoleQ = "状态";

        public const string IEnumConsoleN = "类型";

        public const string IEnumConsoleJ = "序号";

        public const string IEnumConsoleL = "决策序号";

        public const string IEnumConsoleK = "InsId";

        public const string IEnumConsoleI = "Memo";
    }
}
