// Stand-in for the host framework's result dialog (BRITEREX.EquityCommon.EntrustOrInsResult<T>):
// lists the outcome of each row of an order, cancel, pause, ... with a count of successes and
// failures, an optional extra line and a "不再提示" box.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BRITEREX.EquityCommon
{
    public class EntrustOrInsResult<T> : GridDialog<T>
    {
        private readonly bool _allSuccess;

        /// <summary>list: the result rows; title: the caption; allSuccess: every row succeeded.</summary>
        public EntrustOrInsResult(List<T> list, string title, bool allSuccess)
            : base(list, title)
        {
            _allSuccess = allSuccess;
            Active = string.Empty;
            Noun = string.Empty;
            Unit = "笔";
            AcceptButton = AddButton("确定", DialogResult.OK);
            AddCheckBox("不再提示", false);
        }

        public string Active { get; set; }

        public string Noun { get; set; }

        public string Unit { get; set; }

        /// <summary>The caption is shown as the message instead of the counts.</summary>
        public bool IsCustomText { get; set; }

        /// <summary>Number of extra lines (CustomLableText1) under the message.</summary>
        public int CustomRow { get; set; }

        public string CustomLableText1 { get; set; }

        public bool NeedConfrim { get; set; }

        /// <summary>The "不再提示" box.</summary>
        public bool IsNoTipsAgainChecked
        {
            get { return CheckBox.Checked; }
            set { CheckBox.Checked = value; }
        }

        protected override string BuildMessage()
        {
            int failed = Rows.Count(IsFailed);
            string text = IsCustomText
                ? Text
                : string.Format("{0}{1}{2}{3}{4}: 成功{5}{4}, 失败{6}{4}", Active, Noun, "共", Rows.Count, Unit, Rows.Count - failed, failed);
            if (_allSuccess && failed == 0 && IsCustomText)
            {
                text += string.Format(" (全部成功 {0}{1})", Rows.Count, Unit);
            }
            if (CustomRow > 0 && !string.IsNullOrEmpty(CustomLableText1))
            {
                text += "\r\n" + CustomLableText1;
                MessageLabel.Height = 60;
            }
            return text;
        }

        /// <summary>A row failed when its ErrorNo is not 0, or its status says 失败 / its image is an error.</summary>
        private static bool IsFailed(T row)
        {
            if (row == null)
            {
                return false;
            }
            PropertyInfo errorNo = row.GetType().GetProperty("ErrorNo");
            if (errorNo != null)
            {
                object value = errorNo.GetValue(row, null);
                return value != null && System.Convert.ToString(value) != "0";
            }
            IConfirmModel confirm = row as IConfirmModel;
            return confirm != null && confirm.ConfirmResult == ConfirmType.AllNo;
        }
    }
}
