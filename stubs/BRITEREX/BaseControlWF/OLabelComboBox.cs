// Stand-in for the host framework's captioned combo box: a caption label and a drop-down ComboBox
// listing the rows of DataSource (or Items). KeyName names the row property that is the Value;
// VisibleColumnNames (comma or '|' separated property names) make up the shown text; Includes /
// Excludes (comma separated keys, quoted or not) filter the rows. ValueChanged is raised when Value changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HSUCF.Controls;

namespace BRITEREX.BaseControlWF
{
    public class OLabelComboBox : UserControl, IHSValidate
    {
        private readonly Label _label = new Label();
        private readonly KeyComboBox _comboBox = new KeyComboBox();
        private object _dataSource;
        private string[] _items;
        private string _keyName;
        private string _visibleColumnNames;
        private string _includes;
        private string _excludes;
        private string _lastValue = string.Empty;
        private int _labelWidth;
        private bool _binding;

        public OLabelComboBox()
        {
            _label.Dock = DockStyle.Left;
            _label.AutoSize = true;
            _label.TextAlign = ContentAlignment.MiddleLeft;
            _comboBox.Dock = DockStyle.Fill;
            _comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboBox.SelectedIndexChanged += (s, e) => CheckValueChanged();
            Controls.Add(_comboBox);
            Controls.Add(_label);
        }

        /// <summary>One shown row: its key, its text and the data row behind it.</summary>
        public class Item
        {
            public string Key { get; set; }

            public string Display { get; set; }

            public object Row { get; set; }

            public override string ToString()
            {
                return Display;
            }
        }

        public event EventHandler ValueChanged;

        public event EventHandler<HSValidatingEventArgs> HSValidating;

        /// <summary>The drop-down of an OLabelComboBox; SelectedValue is the chosen key.</summary>
        public class KeyComboBox : ComboBox
        {
            public new object SelectedValue
            {
                get
                {
                    Item item = SelectedItem as Item;
                    return item == null ? null : item.Key;
                }
                set
                {
                    string key = Convert.ToString(value);
                    SelectedIndex = Items.Cast<Item>().ToList().FindIndex(i => i.Key == key);
                }
            }
        }

        public KeyComboBox ComboBox
        {
            get { return _comboBox; }
        }

        public string LabelText
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public int LabelWidth
        {
            get { return _labelWidth; }
            set
            {
                _labelWidth = value;
                _label.AutoSize = value <= 0;
                if (value > 0)
                {
                    _label.Width = value;
                }
            }
        }

        public string KeyName
        {
            get { return _keyName; }
            set { _keyName = value; Rebind(); }
        }

        public string VisibleColumnNames
        {
            get { return _visibleColumnNames; }
            set { _visibleColumnNames = value; Rebind(); }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Rebind(); }
        }

        /// <summary>Fixed choices; each string is both key and text.</summary>
        public string[] Items
        {
            get { return _items; }
            set { _items = value; Rebind(); }
        }

        public string Includes
        {
            get { return _includes; }
            set { _includes = value; Rebind(); }
        }

        public string Excludes
        {
            get { return _excludes; }
            set { _excludes = value; Rebind(); }
        }

        /// <summary>The key of the chosen row, or "" when none is chosen.</summary>
        public string Value
        {
            get
            {
                Item item = _comboBox.SelectedItem as Item;
                return item == null ? string.Empty : item.Key;
            }
            set
            {
                List<Item> items = _comboBox.Items.Cast<Item>().ToList();
                _comboBox.SelectedIndex = items.FindIndex(i => i.Key == (value ?? string.Empty));
                CheckValueChanged();
            }
        }

        /// <summary>The chosen position; a position past the last choice (a filtered list) leaves the choice as it is.</summary>
        public int SelectedIndex
        {
            get { return _comboBox.SelectedIndex; }
            set
            {
                if (value < _comboBox.Items.Count)
                {
                    _comboBox.SelectedIndex = value;
                }
            }
        }

        public int ItemIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        /// <summary>The data row of the chosen item.</summary>
        public object SelectedRow
        {
            get
            {
                Item item = _comboBox.SelectedItem as Item;
                return item == null ? null : item.Row;
            }
        }

        public bool ReadOnly
        {
            get { return !_comboBox.Enabled; }
            set { _comboBox.Enabled = !value; }
        }

        /// <summary>Whether no choice passes validation.</summary>
        public bool AllowEmpty { get; set; } = true;

        /// <summary>The message given when validation refuses an empty choice.</summary>
        public string ErrorMessage { get; set; }

        /// <summary>Removes every choice.</summary>
        public void Clear()
        {
            _dataSource = null;
            _items = null;
            Rebind();
        }

        public bool HSValidate(out string errorMessage)
        {
            HSValidatingEventArgs e = new HSValidatingEventArgs();
            if (!AllowEmpty && Value.Length == 0)
            {
                e.Result = false;
                e.ErrorMessage = string.IsNullOrEmpty(ErrorMessage) ? LabelText + "不能为空." : ErrorMessage;
            }
            EventHandler<HSValidatingEventArgs> handler = HSValidating;
            if (e.Result && handler != null)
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

        private void CheckValueChanged()
        {
            if (_binding)
            {
                return;
            }
            string value = Value;
            if (value != _lastValue)
            {
                _lastValue = value;
                OnValueChanged(EventArgs.Empty);
            }
        }

        private void Rebind()
        {
            string current = Value;
            _binding = true;
            try
            {
                _comboBox.Items.Clear();
                _comboBox.Items.AddRange(BuildItems().ToArray());
                _comboBox.SelectedIndex = _comboBox.Items.Cast<Item>().ToList().FindIndex(i => i.Key == current);
            }
            finally
            {
                _binding = false;
            }
            CheckValueChanged();
        }

        private List<Item> BuildItems()
        {
            List<Item> result = new List<Item>();
            if (_items != null)
            {
                result.AddRange(_items.Select(s => new Item { Key = s, Display = s, Row = s }));
            }
            IList list = _dataSource as IList;
            if (list == null && _dataSource is IListSource)
            {
                list = ((IListSource)_dataSource).GetList();
            }
            if (list != null)
            {
                PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(list);
                PropertyDescriptor key = string.IsNullOrEmpty(_keyName) ? null : props.Find(_keyName, true);
                List<PropertyDescriptor> shown = (_visibleColumnNames ?? string.Empty)
                    .Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(n => props.Find(n.Trim(), true)).Where(p => p != null).ToList();
                foreach (object row in list)
                {
                    string keyText = key != null ? Convert.ToString(key.GetValue(row)) : Convert.ToString(row);
                    string display = shown.Count > 0
                        ? string.Join(" ", shown.Select(p => Convert.ToString(p.GetValue(row))))
                        : Convert.ToString(row);
                    result.Add(new Item { Key = keyText ?? string.Empty, Display = display, Row = row });
                }
            }
            HashSet<string> includes = SplitKeys(_includes);
            HashSet<string> excludes = SplitKeys(_excludes);
            return result.Where(i => (includes.Count == 0 || includes.Contains(i.Key)) && !excludes.Contains(i.Key)).ToList();
        }

        private static HashSet<string> SplitKeys(string keys)
        {
            return new HashSet<string>((keys ?? string.Empty).Replace("'", string.Empty)
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()));
        }
    }
}
