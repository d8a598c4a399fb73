// Stand-in for the host framework's risk rule judge (BRITEREX.EquityCommon.RuleJudge): shows the
// rules an order hit and returns whether the order may go on: a forbidding rule (WarnOperation 2)
// stops it; warnings ask the user.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRITEREX.EquityCommon
{
    /// <summary>Where the rule check was triggered from.</summary>
    public enum TriggerRuleSource
    {
        Manual,
        Open,
        StockPool,
        报单,
        资产股票调仓,
    }

    public static class RuleJudge
    {
        /// <summary>True when the order may go on.</summary>
        public static bool Judge(List<RuleInfo> rules, string tip, int stockCount, bool isSilent, TriggerRuleSource source,
            IWin32Window owner, bool focusCancel, string okText, string caption, string ruleSource)
        {
            return Show(rules, tip, isSilent, owner, focusCancel, okText, caption);
        }

        public static bool Judge(List<RuleInfo> rules, int count, bool isSilent, TriggerRuleSource source, IWin32Window owner)
        {
            return Show(rules, null, isSilent, owner, false, null, null);
        }

        public static bool Judge(List<RuleInfo> rules, int count, bool isSilent, TriggerRuleSource source, IWin32Window owner,
            bool focusCancel, string okText, string cancelText, string caption, string ruleSource)
        {
            return Show(rules, null, isSilent, owner, focusCancel, null, caption);
        }

        private static bool Show(List<RuleInfo> rules, string tip, bool isSilent, IWin32Window owner, bool focusCancel, string okText, string caption)
        {
            rules = rules ?? new List<RuleInfo>();
            if (rules.Count == 0)
            {
                return true;
            }
            bool forbidden = rules.Any(r => r.WarnOperation == 2);
            if (isSilent)
            {
                return !forbidden;
            }
            using (RuleDialog dialog = new RuleDialog(rules, string.IsNullOrEmpty(caption) ? "风控提示" : caption, tip, forbidden,
                string.IsNullOrEmpty(okText) || okText == "0" ? "继续" : okText, focusCancel))
            {
                return dialog.ShowDialog(owner) == DialogResult.OK && !forbidden;
            }
        }

        private class RuleDialog : GridDialog<RuleInfo>
        {
            private readonly string _tip;
            private readonly bool _forbidden;

            public RuleDialog(List<RuleInfo> rules, string caption, string tip, bool forbidden, string okText, bool focusCancel)
                : base(rules, caption)
            {
                _tip = tip;
                _forbidden = forbidden;
                Button cancel = AddButton(forbidden ? "关闭" : "取消", DialogResult.Cancel);
                if (!forbidden)
                {
                    Button ok = AddButton(okText, DialogResult.OK);
                    AcceptButton = focusCancel ? cancel : ok;
                }
                CancelButton = cancel;
            }

            protected override string BuildMessage()
            {
                string text = string.IsNullOrEmpty(_tip) ? string.Format("触发风控规则{0}条", Rows.Count) : _tip;
                return _forbidden ? text + " 存在禁止类规则，不能继续。" : text + " 是否继续？";
            }
        }
    }
}
