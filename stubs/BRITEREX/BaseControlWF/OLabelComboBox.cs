// Stand-in for the host framework's captioned combo box: a caption label and a drop-down ComboBox
// listing the rows of DataSource (or Items). KeyName names the row property that is the Value;
// VisibleColumnNames (comma or '|' separated property names) make up the shown text; Includes /
// Excludes (comma or '|' separated keys, quoted or not) filter the rows. ValueChanged is raised when Value changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using HSUCF.Controls;

namespace BRITEREX.BaseControlWF
{
    public class OLabelComboBox : KeyedComboBox, IHSValidate
    {
        private object _dataSource;
        private string[] _items;
        private string _keyName;
        private string _visibleColumnNames;
        private string _includes;
        private string _excludes;

        public event EventHandler ValueChanged;

        public event EventHandler<HSValidatingEventArgs> HSValidating;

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

        /// <summary>The chosen position; a position past the last choice (a filtered list) leaves the choice as it is.</summary>
        public int SelectedIndex
        {
            get { return ComboBox.SelectedIndex; }
            set
            {
                if (value < ComboBox.Items.Count)
                {
                    ComboBox.SelectedIndex = value;
                }
            }
        }

        public int ItemIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public bool ReadOnly
        {
            get { return !ComboBox.Enabled; }
            set { ComboBox.Enabled = !value; }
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

        protected override void OnKeyChanged(string oldValue, string newValue)
        {
            OnValueChanged(EventArgs.Empty);
        }

        private void Rebind()
        {
            string current = Value;
            List<Item> items = BuildItems();
            Bind(items, items.FindIndex(i => i.Key == current));
        }

        private List<Item> BuildItems()
        {
            List<Item> result = new List<Item>();
            if (_items != null)
            {
                result.AddRange(_items.Select(s => new Item(s, s)));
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
                    result.Add(new Item(keyText ?? string.Empty, display));
                }
            }
            HashSet<string> includes = Keys(_includes);
            HashSet<string> excludes = Keys(_excludes);
            return result.Where(i => (includes.Count == 0 || includes.Contains(i.Key)) && !excludes.Contains(i.Key)).ToList();
        }
    }
}
