// Stand-in for the host framework's list dialogs (BRITEREX.EquityCommon): the common part of
// ConfirmDialog<T>, EntrustOrInsResult<T> and the rule dialog of RuleJudge: a message on top, the
// rows in an OGridView (columns from the row class's attributes), a check box and buttons below.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;

namespace BRITEREX.EquityCommon
{
    public class GridDialog<T> : FlatForm
    {
        private readonly Label _message = new Label();
        private readonly FlowLayoutPanel _bottom = new FlowLayoutPanel();

        public GridDialog(List<T> list, string title)
        {
            Rows = list ?? new List<T>();
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(820, 460);
            MinimizeBox = false;
            ShowInTaskbar = false;
            Font = new Font("Microsoft YaHei", 9F);

            _message.Dock = DockStyle.Top;
            _message.Height = 44;
            _message.Padding = new Padding(8, 6, 8, 0);

            Grid = new OGridControl();
            View = new OGridView();
            Grid.MainView = View;
            Grid.ViewCollection.Add(View);
            View.GridControl = Grid;
            Grid.Dock = DockStyle.Fill;
            Grid.ReadOnly = true;

            _bottom.Dock = DockStyle.Bottom;
            _bottom.Height = 40;
            _bottom.FlowDirection = FlowDirection.RightToLeft;
            _bottom.Padding = new Padding(6);

            CheckBox = new CheckBox { AutoSize = true, Margin = new Padding(3, 7, 20, 3), Visible = false };

            Controls.Add(Grid);
            Controls.Add(_message);
            Controls.Add(_bottom);
        }

        /// <summary>The rows listed.</summary>
        public List<T> Rows { get; private set; }

        public OGridControl Grid { get; private set; }

        public OGridView View { get; private set; }

        protected CheckBox CheckBox { get; private set; }

        /// <summary>Whether the column order is kept for next time (nothing is kept here).</summary>
        public bool SaveColumnOrder { get; set; }

        protected string Message
        {
            get { return _message.Text; }
            set { _message.Text = value; }
        }

        protected Label MessageLabel
        {
            get { return _message; }
        }

        /// <summary>Adds a button (right to left) that closes with the result.</summary>
        protected Button AddButton(string text, DialogResult result)
        {
            Button button = new Button { Text = text, DialogResult = result, AutoSize = true, MinimumSize = new Size(80, 26) };
            _bottom.Controls.Add(button);
            return button;
        }

        protected void AddCheckBox(string text, bool isChecked)
        {
            CheckBox.Text = text;
            CheckBox.Checked = isChecked;
            CheckBox.Visible = true;
            _bottom.Controls.Add(CheckBox);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            Message = BuildMessage();
            Grid.DataSource = Rows;
        }

        /// <summary>The message shown on top.</summary>
        protected virtual string BuildMessage()
        {
            return Text;
        }
    }
}
