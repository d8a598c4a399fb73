// Stand-in for the host framework's auto-run group attribute (BRITEREX.TaskWF.AutoRunGroup): marks
// a control's periodic handler with the group it belongs to.
using System;

namespace BRITEREX.TaskWF
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class AutoRunGroup : Attribute
    {
        public const string InitData = "InitData";
        public const string OnlyRefreshData = "OnlyRefreshData";
        public const string FundStock = "FundStock";

        public AutoRunGroup(string group)
        {
            Group = group;
        }

        public string Group { get; private set; }
    }
}
