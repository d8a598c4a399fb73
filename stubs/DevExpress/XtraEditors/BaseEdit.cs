// Stand-in for DevExpress's editors: BaseEdit, SpinEdit (a NumericUpDown that is also the grid's
// numeric cell editor), PictureEdit (a PictureBox) and XtraForm (a Form).
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : UserControl
    {
        /// <summary>
        /// Setting EditValue here raises no event; DevExpress's BaseEdit raises EditValueChanged,
        /// which this stub declares only on SpinEdit.
        /// </summary>
        public virtual object EditValue { get; set; }
    }

    public class SpinEdit : BaseEdit, IDataGridViewEditingControl
    {
        private const decimal Unbounded = 999999999999999m;
        private readonly NumericUpDown _box = new NumericUpDown();
        private readonly RepositoryItemSpinEdit _properties = new RepositoryItemSpinEdit();

        public SpinEdit()
        {
            _box.Dock = DockStyle.Fill;
            _box.BorderStyle = BorderStyle.None;
            _box.DecimalPlaces = 4;
            _box.TextAlign = HorizontalAlignment.Right;
            _box.ValueChanged += (s, e) => OnValueChanged();
            _properties.Changed += (s, e) => ApplyProperties();
            ApplyProperties();
            Controls.Add(_box);
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemSpinEdit Properties
        {
            get { return _properties; }
        }

        public decimal Value
        {
            get { return _box.Value; }
            set { _box.Value = Math.Min(Math.Max(value, _box.Minimum), _box.Maximum); }
        }

        public override object EditValue
        {
            get { return Value; }
            // Null or DBNull becomes 0 here, while DevExpress's SpinEdit can hold a null EditValue
            // and show an empty box.
            set { Value = value == null || value is DBNull ? 0m : Convert.ToDecimal(value, CultureInfo.InvariantCulture); }
        }

        private void ApplyProperties()
        {
            bool ranged = _properties.MinValue != 0m || _properties.MaxValue != 0m;
            decimal low = ranged ? _properties.MinValue : -Unbounded;
            decimal high = ranged ? _properties.MaxValue : Unbounded;
            _box.Increment = _properties.Increment;
            _box.Minimum = Math.Min(low, high);
            _box.Maximum = high;
        }

        private void OnValueChanged()
        {
            EditingControlValueChanged = true;
            DataGridView grid = EditingControlDataGridView;
            for (Control parent = Parent; grid == null && parent != null; parent = parent.Parent)
            {
                grid = parent as DataGridView;
            }
            if (grid != null && grid.EditingControl == this)
            {
                grid.NotifyCurrentCellDirty(true);
            }
            EventHandler handler = EditValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #region IDataGridViewEditingControl

        public DataGridView EditingControlDataGridView { get; set; }

        public object EditingControlFormattedValue
        {
            get { return Value.ToString(CultureInfo.CurrentCulture); }
            set
            {
                decimal parsed;
                if (decimal.TryParse(Convert.ToString(value), out parsed))
                {
                    Value = parsed;
                }
            }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style)
        {
            Font = style.Font;
            _box.Font = style.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            _box.Select();
            if (selectAll)
            {
                _box.Select(0, _box.Text.Length);
            }
        }

        #endregion
    }

    /// <summary>
    /// DevExpress's PictureEdit is a BaseEdit with EditValue; this one is a plain PictureBox, so
    /// its image is set through Image.
    /// </summary>
    public class PictureEdit : PictureBox
    {
    }

    /// <summary>
    /// A plain Form: unlike DevExpress's XtraForm, it follows no skin.
    /// </summary>
    public class XtraForm : Form
    {
    }
}
