// Stand-in for the host framework's captioned text box: a caption label and a TextBox; Value and
// Text are the box's text.
using System;
using System.Drawing;
using System.Windows.Forms;
using HSUCF.Controls;

namespace BRITEREX.BaseControlWF
{
    public class OLabelTextBox : LabelledControl, IHSValidate
    {
        private readonly TextBox _textBox = new TextBox();

        public OLabelTextBox()
        {
            _textBox.Dock = DockStyle.Fill;
            _textBox.TextChanged += (s, e) => OnTextChanged(e);
            AddParts(_textBox);
        }

        public string Value
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value ?? string.Empty; }
        }

        public override string Text
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value ?? string.Empty; }
        }

        public bool HasValue
        {
            get { return _textBox.Text.Trim().Length > 0; }
        }

        public bool ReadOnly
        {
            get { return _textBox.ReadOnly; }
            set { _textBox.ReadOnly = value; }
        }

        /// <summary>Whether an empty box passes validation.</summary>
        public bool AllowEmpty { get; set; } = true;

        public int MinLength { get; set; }

        public FontSizeType FontSizeType { get; set; }

        public Color AutoCompleteItemsBackColor { get; set; }

        public Color AutoCompleteSelectedItemBackColor { get; set; }

        public Color RequiredForeColor { get; set; }

        public event EventHandler<HSValidatingEventArgs> HSValidating;

        public void Clear()
        {
            _textBox.Text = string.Empty;
        }

        public bool HSValidate(out string errorMessage)
        {
            HSValidatingEventArgs e = new HSValidatingEventArgs();
            if ((!AllowEmpty && !HasValue) || (HasValue && Value.Length < MinLength))
            {
                e.Result = false;
                e.ErrorMessage = LabelText + "不能为空.";
            }
            EventHandler<HSValidatingEventArgs> handler = HSValidating;
            if (e.Result && handler != null)
            {
                handler(this, e);
            }
            errorMessage = e.ErrorMessage;
            return e.Result;
        }
    }
}
