// Stand-in for the host framework's tree result dialog (BRITEREX.EquityCommon.TreeResultDialog<T>):
// lists result rows as a tree (KeyId / ParentId) with a count of successes and failures and a
// "不再提示" box (NeedTip is false once it is ticked).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using DevExpress.XtraTreeList;

namespace BRITEREX.EquityCommon
{
    public class TreeResultDialog<T> : FlatForm where T : ITreeResultModel
    {
        private readonly List<T> _rows;
        private readonly bool _allSuccess;
        private readonly Label _message = new Label { Dock = DockStyle.Top, Height = 40, Padding = new Padding(8, 6, 8, 0) };
        private readonly OTreeList _tree = new OTreeList { Dock = DockStyle.Fill };
        private readonly CheckBox _noTip = new CheckBox { Text = "不再提示", AutoSize = true, Margin = new Padding(3, 7, 20, 3) };

        /// <summary>rows: the results; title: the caption; allSuccess: every row succeeded.</summary>
        public TreeResultDialog(List<T> rows, string title, bool allSuccess)
        {
            _rows = rows ?? new List<T>();
            _allSuccess = allSuccess;
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(820, 460);
            ShowInTaskbar = false;
            MinimizeBox = false;
            Font = new Font("Microsoft YaHei", 9F);
            Active = string.Empty;
            Noun = string.Empty;
            Unit = "笔";
            _tree.KeyFieldName = "KeyId";
            _tree.ParentFieldName = "ParentId";
            _tree.CustomDrawNodeCell += (s, e) =>
            {
                Action<object, CustomDrawNodeCellEventArgs> handler = TreeListCustomDrawNodeCellEvent;
                if (handler != null)
                {
                    handler(s, e);
                }
            };
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, MinimumSize = new Size(80, 26) };
            bottom.Controls.Add(ok);
            bottom.Controls.Add(_noTip);
            AcceptButton = ok;
            Controls.Add(_tree);
            Controls.Add(_message);
            Controls.Add(bottom);
        }

        public event Action<object, CustomDrawNodeCellEventArgs> TreeListCustomDrawNodeCellEvent;

        public string Noun { get; set; }

        public string Unit { get; set; }

        public string Active { get; set; }

        /// <summary>False once "不再提示" is ticked.</summary>
        public bool NeedTip
        {
            get { return !_noTip.Checked; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            int failed = _rows.Count(IsFailed);
            _message.Text = _allSuccess && failed == 0
                ? string.Format("{0}{1}全部成功，共{2}{3}", Active, Noun, _rows.Count, Unit)
                : string.Format("{0}{1}: 共{2}{3}，成功{4}{3}，失败{5}{3}", Active, Noun, _rows.Count, Unit, _rows.Count - failed, failed);
            _tree.DataSource = _rows;
        }

        private static bool IsFailed(T row)
        {
            PropertyInfo errorNo = row == null ? null : row.GetType().GetProperty("ErrorNo");
            return errorNo != null && Convert.ToString(errorNo.GetValue(row, null)) != "0";
        }
    }
}
