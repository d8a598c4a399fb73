// Part of the stand-ins for the host framework's combo boxes (OLabelComboBox and the cache-filled
// ones): a caption and a drop-down list of (key, text) items; Value is the chosen key, and a change
// of it is reported once through OnKeyChanged (not while the items are being replaced). A key set
// through Value that no item holds is kept, with no item shown, until an item is chosen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public abstract class KeyedComboBox : LabelledControl
    {
        private readonly KeyComboBox _comboBox = new KeyComboBox();
        private string _lastValue = string.Empty;
        private string _unlistedKey;
        private bool _binding;

        protected KeyedComboBox()
        {
            _comboBox.Dock = DockStyle.Fill;
            _comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboBox.SelectedIndexChanged += (s, e) =>
            {
                if (_comboBox.SelectedIndex >= 0)
                {
                    _unlistedKey = null;
                }
                CheckValueChanged();
            };
            AddParts(_comboBox);
        }

        /// <summary>One shown item: its key and its text.</summary>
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

        public KeyComboBox ComboBox
        {
            get { return _comboBox; }
        }

        /// <summary>The key of the chosen item, the unlisted key set last, or "" when neither.</summary>
        public string Value
        {
            get
            {
                Item item = _comboBox.SelectedItem as Item;
                return item != null ? item.Key : _unlistedKey ?? string.Empty;
            }
            set
            {
                int index = _comboBox.Items.Cast<Item>().ToList().FindIndex(i => i.Key == (value ?? string.Empty));
                _unlistedKey = index < 0 && !string.IsNullOrEmpty(value) ? value : null;
                _comboBox.SelectedIndex = index;
                CheckValueChanged();
            }
        }

        /// <summary>Replaces the items and chooses the one at selectedIndex (-1: none).</summary>
        protected void Bind(List<Item> items, int selectedIndex)
        {
            _binding = true;
            try
            {
                _comboBox.Items.Clear();
                _comboBox.Items.AddRange(items.Cast<object>().ToArray());
                _comboBox.SelectedIndex = selectedIndex;
            }
            finally
            {
                _binding = false;
            }
            CheckValueChanged();
        }

        /// <summary>The set of keys in a list such as "'1','2'", "35,36" or "A|b" (Includes, Excludes,
        /// a market limit).</summary>
        internal static HashSet<string> Keys(string keys)
        {
            return new HashSet<string>((keys ?? string.Empty).Replace("'", string.Empty)
                .Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()));
        }

        /// <summary>Called when the chosen key has changed.</summary>
        protected abstract void OnKeyChanged(string oldValue, string newValue);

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
                OnKeyChanged(old, value);
            }
        }
    }
}
