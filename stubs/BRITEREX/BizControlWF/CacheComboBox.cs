// Stand-in for the host framework's cache-filled combo boxes (BRITEREX.BizControlWF): the common
// part of ComboFund, OComboAsset, ComboDictionary and ComboEntrustDirection. A caption label and
// a drop-down list of (key, text) items read from the client caches by RefreshData; Value is the
// chosen key; ValueChanged(ComboBoxValueChangedEventArgs) is raised when it changes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HSUCF.Controls;

namespace BRITEREX.BizControlWF
{
    public abstract class CacheComboBox : UserControl
    {
        private readonly Label _label = new Label();
        private readonly KeyComboBox _comboBox = new KeyComboBox();
        private string _lastValue = string.Empty;
        private int _labelWidth;
        private bool _binding;

        protected CacheComboBox()
        {
            _label.Dock = DockStyle.Left;
            _label.AutoSize = true;
            _label.TextAlign = ContentAlignment.MiddleLeft;
            _comboBox.Dock = DockStyle.Fill;
            _comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboBox.SelectedIndexChanged += (s, e) => CheckValueChanged();
            Controls.Add(_comboBox);
            Controls.Add(_label);
            Height = 26;
            AllowEmpty = true;
        }

        /// <summary>One item: its key and its text.</summary>
        public class Item
        {
            public Item(string key, string text)
            {
                Key = key;
                Text = text;
            }

            public string Key { get; private set; }

            public string Text { get; private set; }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>The drop-down; SelectedValue is the chosen key.</summary>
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

        public event EventHandler<ComboBoxValueChangedEventArgs> ValueChanged;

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

        /// <summary>Whether an empty first item ("全部" / none) is offered.</summary>
        public bool AllowEmpty { get; set; }

        /// <summary>Keys to keep (comma separated); empty keeps all.</summary>
        public string Includes { get; set; }

        /// <summary>Keys to leave out (comma separated).</summary>
        public string Excludes { get; set; }

        public ComboBoxStyle DropDowStyle { get; set; }

        public bool EnableLockMode { get; set; }

        /// <summary>The key of the chosen item, or "" when none is chosen.</summary>
        public string Value
        {
            get
            {
                Item item = _comboBox.SelectedItem as Item;
                return item == null ? string.Empty : item.Key;
            }
            set
            {
                _comboBox.SelectedIndex = _comboBox.Items.Cast<Item>().ToList().FindIndex(i => i.Key == (value ?? string.Empty));
                CheckValueChanged();
            }
        }

        public int SelectedIndex
        {
            get { return _comboBox.SelectedIndex; }
            set { _comboBox.SelectedIndex = value < _comboBox.Items.Count ? value : -1; }
        }

        public int ItemIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        /// <summary>The items shown now.</summary>
        public IList<Item> ItemList
        {
            get { return _comboBox.Items.Cast<Item>().ToList(); }
        }

        /// <summary>Reads the items again from the caches; the chosen key stays chosen if still there.</summary>
        public void RefreshData()
        {
            string current = Value;
            HashSet<string> includes = Keys(Includes);
            HashSet<string> excludes = Keys(Excludes);
            List<Item> items = LoadItems()
                .Where(i => (includes.Count == 0 || includes.Contains(i.Key)) && !excludes.Contains(i.Key)).ToList();
            if (AllowEmpty)
            {
                items.Insert(0, new Item(string.Empty, EmptyText));
            }
            _binding = true;
            try
            {
                _comboBox.Items.Clear();
                _comboBox.Items.AddRange(items.Cast<object>().ToArray());
                int index = items.FindIndex(i => i.Key == current);
                _comboBox.SelectedIndex = index >= 0 ? index : (items.Count > 0 ? 0 : -1);
            }
            finally
            {
                _binding = false;
            }
            CheckValueChanged();
        }

        /// <summary>The text of the empty item.</summary>
        protected virtual string EmptyText
        {
            get { return "全部"; }
        }

        /// <summary>The items from the caches.</summary>
        protected abstract IEnumerable<Item> LoadItems();

        /// <summary>The set of market numbers in a limit such as "'1','2'" or "35,36".</summary>
        protected static HashSet<string> Keys(string keys)
        {
            return new HashSet<string>((keys ?? string.Empty).Replace("'", string.Empty)
                .Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()));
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
                string old = _lastValue;
                _lastValue = value;
                EventHandler<ComboBoxValueChangedEventArgs> handler = ValueChanged;
                if (handler != null)
                {
                    handler(this, new ComboBoxValueChangedEventArgs(old, value));
                }
            }
        }
    }
}
