// Stand-in for the host framework's captioned numeric box: a caption label, a NumericUpDown and a
// unit label. Values are clamped to the range (Maximum only when MaxAllow, Minimum only when
// MinAllow) and to whole numbers for NumericRangeType.Integer.
using System;
using System.Drawing;
using System.Windows.Forms;
using HSUCF.Controls;

namespace BRITEREX.BaseControlWF
{
    public class OLabelNumericUpDown : LabelledControl, IHSValidate
    {
        private const decimal Unbounded = 999999999999999m;

        private readonly Label _unit = new Label();
        private readonly NumericUpDown _box = new NumericUpDown();
        private decimal _maximum = 100m;
        private decimal _minimum;
        private bool _maxAllow;
        private bool _minAllow = true;
        private NumericRangeType _rangeType;
        private int _labelUnitWidth;

        public OLabelNumericUpDown()
        {
            _unit.Dock = DockStyle.Right;
            _unit.TextAlign = ContentAlignment.MiddleLeft;
            _unit.Visible = false;
            _box.Dock = DockStyle.Fill;
            _box.ValueChanged += (s, e) => OnValueChanged(e);
            ApplyRange();
            AddParts(_box, _unit);
        }

        public event EventHandler ValueChanged;

        public event EventHandler<HSValidatingEventArgs> HSValidating;

        /// <summary>The unit shown right of the box (%, 元, 秒, ...).</summary>
        public string NumericUpDownUnit
        {
            get { return _unit.Text; }
            set
            {
                _unit.Text = value;
                _unit.Visible = !string.IsNullOrEmpty(value);
            }
        }

        public int LabelUnitWidth
        {
            get { return _labelUnitWidth; }
            set
            {
                _labelUnitWidth = value;
                _unit.Width = value;
            }
        }

        public decimal Value
        {
            get { return _box.Value; }
            set { _box.Value = Clamp(value); }
        }

        public decimal Increment
        {
            get { return _box.Increment; }
            set { _box.Increment = value; }
        }

        public int DecimalPlaces
        {
            get { return _box.DecimalPlaces; }
            set { _box.DecimalPlaces = value; }
        }

        public bool ThousandsSeparator
        {
            get { return _box.ThousandsSeparator; }
            set { _box.ThousandsSeparator = value; }
        }

        public decimal Maximum
        {
            get { return _maximum; }
            set { _maximum = value; ApplyRange(); }
        }

        public decimal Minimum
        {
            get { return _minimum; }
            set { _minimum = value; ApplyRange(); }
        }

        /// <summary>Whether Maximum limits the value.</summary>
        public bool MaxAllow
        {
            get { return _maxAllow; }
            set { _maxAllow = value; ApplyRange(); }
        }

        /// <summary>Whether Minimum limits the value.</summary>
        public bool MinAllow
        {
            get { return _minAllow; }
            set { _minAllow = value; ApplyRange(); }
        }

        public NumericRangeType DataRangeType
        {
            get { return _rangeType; }
            set { _rangeType = value; ApplyRange(); }
        }

        public NumericUpDownMode Mode { get; set; }

        public FontSizeType FontSizeType { get; set; }

        public int WatermarkWidth { get; set; }

        public int ToInt32()
        {
            return Convert.ToInt32(Value);
        }

        public long ToInt64()
        {
            return Convert.ToInt64(Value);
        }

        public double ToDouble()
        {
            return Convert.ToDouble(Value);
        }

        /// <summary>Empties the box: the value goes back to zero (or the lowest allowed value).</summary>
        public void Clear()
        {
            Value = 0m;
        }

        public bool HSValidate(out string errorMessage)
        {
            HSValidatingEventArgs e = new HSValidatingEventArgs();
            EventHandler<HSValidatingEventArgs> handler = HSValidating;
            if (handler != null)
            {
                handler(this, e);
            }
            errorMessage = e.ErrorMessage;
            return e.Result;
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            EventHandler handler = ValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void ApplyRange()
        {
            decimal low = _minAllow ? _minimum : (_rangeType == NumericRangeType.All ? -Unbounded : 0m);
            decimal high = _maxAllow ? _maximum : Unbounded;
            if (high < low)
            {
                high = low;
            }
            decimal value = Math.Min(Math.Max(_box.Value, low), high);
            _box.Minimum = Math.Min(low, _box.Minimum);
            _box.Maximum = Math.Max(high, _box.Maximum);
            _box.Value = value;
            _box.Minimum = low;
            _box.Maximum = high;
            if (_rangeType == NumericRangeType.Integer)
            {
                _box.DecimalPlaces = 0;
            }
        }

        private decimal Clamp(decimal value)
        {
            if (_rangeType == NumericRangeType.Integer)
            {
                value = Math.Round(value, 0, MidpointRounding.AwayFromZero);
            }
            return Math.Min(Math.Max(value, _box.Minimum), _box.Maximum);
        }
    }
}
