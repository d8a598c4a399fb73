// Stand-in for the host framework's order confirm dialog (BRITEREX.EquityCommon.ConfirmDialog<T>):
// lists the rows to be sent, asks "确认{Active}{Noun}?" and returns OK or Cancel; NeedConfrim is the
// "下单前确认" box (cleared: no confirm next time).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace BRITEREX.EquityCommon
{
    /// <summary>The display text of a confirm dialog cell, with the row it belongs to.</summary>
    public class DialogCustomColumnDisplayTextArgs : EventArgs
    {
        public DialogCustomColumnDisplayTextArgs(CustomColumnDisplayTextEventArgs eventArgs, object rowData)
        {
            EventArgs = eventArgs;
            RowData = rowData;
        }

        public CustomColumnDisplayTextEventArgs EventArgs { get; private set; }

        public object RowData { get; private set; }
    }

    public class ConfirmDialog<T> : GridDialog<T>
    {
        public ConfirmDialog(List<T> list, string title)
            : base(list, title)
        {
            Noun = string.Empty;
            Active = "确认";
            Unit = "笔";
            AddButton("取消", DialogResult.Cancel);
            AcceptButton = AddButton("确定", DialogResult.OK);
            AddCheckBox("下单前确认", true);
            View.CustomDrawCell += (s, e) =>
            {
                Action<object, RowCellCustomDrawEventArgs> handler = GridCustomDrawCellEvent;
                if (handler != null)
                {
                    handler(s, e);
                }
            };
            View.CustomColumnDisplayText += (s, e) =>
            {
                EventHandler<DialogCustomColumnDisplayTextArgs> handler = DialogCustomColumnDisplayText;
                if (handler != null)
                {
                    handler(this, new DialogCustomColumnDisplayTextArgs(e, View.GetRow(e.ListSourceRowIndex)));
                }
            };
        }

        public event Action<object, RowCellCustomDrawEventArgs> GridCustomDrawCellEvent;

        public event EventHandler<DialogCustomColumnDisplayTextArgs> DialogCustomColumnDisplayText;

        /// <summary>What is confirmed (e.g. 调仓).</summary>
        public string Noun { get; set; }

        /// <summary>The action (e.g. 下单).</summary>
        public string Active { get; set; }

        /// <summary>The counting unit (e.g. 笔, 只).</summary>
        public string Unit { get; set; }

        /// <summary>The "下单前确认" box: false once the user clears it.</summary>
        public bool NeedConfrim
        {
            get { return CheckBox.Checked; }
            set { CheckBox.Checked = value; }
        }

        protected override string BuildMessage()
        {
            // No row verdict is counted: the order screens start every confirm row as AllNo.
            return string.Format("确认{0}{1}{2}{3}?", Active, Noun, Rows.Count, Unit);
        }
    }
}
