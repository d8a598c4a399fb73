// Stand-in for the host framework's editor of the basket trading options (BRITEREX.EquityCommon
// .BatchConvertOrderOptionForm): shows the given BatchConvertOrderOption and, on 确定, writes the
// choices back into that same object (the caller saves it).
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Common;

namespace BRITEREX.EquityCommon
{
    public class BatchConvertOrderOptionForm : FlatForm
    {
        private readonly CheckBox _confirmBeforeOrder = new CheckBox { Text = "下单前确认", AutoSize = true };
        private readonly CheckBox _tipAfterOrder = new CheckBox { Text = "下单后提示结果", AutoSize = true };
        private readonly CheckBox _gotoMonitorAfterOrder = new CheckBox { Text = "下单后切换到调仓监控", AutoSize = true };
        private readonly ComboBox _oddDefaultCal = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly ComboBox _availableShortage = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private BatchConvertOrderOption _option;

        public BatchConvertOrderOptionForm()
        {
            Text = "交易选项";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 250);
            Font = new Font("Microsoft YaHei", 9F);

            _oddDefaultCal.Items.AddRange(new object[]
            {
                new Choice("按整手取整", StockNumberMode.Integer),
                new Choice("按最小委托单位", StockNumberMode.StockNumber),
                new Choice("不取整", StockNumberMode.One),
            });
            _availableShortage.Items.AddRange(new object[]
            {
                new Choice("委托可用数量", AvailableShortageOrderParam.Fill),
                new Choice("此条不委托", AvailableShortageOrderParam.NoFill),
            });

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(12) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.Controls.Add(_confirmBeforeOrder, 0, 0);
            table.SetColumnSpan(_confirmBeforeOrder, 2);
            table.Controls.Add(_tipAfterOrder, 0, 1);
            table.SetColumnSpan(_tipAfterOrder, 2);
            table.Controls.Add(_gotoMonitorAfterOrder, 0, 2);
            table.SetColumnSpan(_gotoMonitorAfterOrder, 2);
            table.Controls.Add(new Label { Text = "零股处理", AutoSize = true, Margin = new Padding(3, 7, 3, 3) }, 0, 3);
            table.Controls.Add(_oddDefaultCal, 1, 3);
            table.Controls.Add(new Label { Text = "可用不足时", AutoSize = true, Margin = new Padding(3, 7, 3, 3) }, 0, 4);
            table.Controls.Add(_availableShortage, 1, 4);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, MinimumSize = new Size(80, 26) };
            Button ok = new Button { Text = "确定", MinimumSize = new Size(80, 26) };
            ok.Click += Ok_Click;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;

            Controls.Add(table);
            Controls.Add(buttons);
        }

        /// <summary>The options edited; on OK the choices are written into this object.</summary>
        public BatchConvertOrderOption Option
        {
            get { return _option; }
            set
            {
                _option = value;
                Show(value ?? new BatchConvertOrderOption());
            }
        }

        private void Show(BatchConvertOrderOption option)
        {
            _confirmBeforeOrder.Checked = option.ConfirmBeforeOrder;
            _tipAfterOrder.Checked = option.TipAfterOrder;
            _gotoMonitorAfterOrder.Checked = option.GotoMonitorAfterOrder;
            Select(_oddDefaultCal, option.OddDefaultCal);
            Select(_availableShortage, option.AvailableShortageDefaultCal);
        }

        private static void Select(ComboBox box, object value)
        {
            box.SelectedIndex = 0;
            for (int i = 0; i < box.Items.Count; i++)
            {
                if (Equals(((Choice)box.Items[i]).Value, value))
                {
                    box.SelectedIndex = i;
                }
            }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            if (_option != null)
            {
                _option.ConfirmBeforeOrder = _confirmBeforeOrder.Checked;
                _option.TipAfterOrder = _tipAfterOrder.Checked;
                _option.GotoMonitorAfterOrder = _gotoMonitorAfterOrder.Checked;
                _option.OddDefaultCal = (StockNumberMode)((Choice)_oddDefaultCal.SelectedItem).Value;
                _option.AvailableShortageDefaultCal = (AvailableShortageOrderParam)((Choice)_availableShortage.SelectedItem).Value;
            }
            DialogResult = DialogResult.OK;
        }

        private class Choice
        {
            public Choice(string text, object value)
            {
                Text = text;
                Value = value;
            }

            public string Text { get; private set; }

            public object Value { get; private set; }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
