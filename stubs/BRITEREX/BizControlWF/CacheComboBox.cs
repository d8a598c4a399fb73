// Stand-in for the host framework's cache-filled combo boxes (BRITEREX.BizControlWF): the common
// part of ComboFund, OComboAsset, ComboDictionary and ComboEntrustDirection. A caption label and
// a drop-down list of (key, text) items read from the client caches by RefreshData; Value is the
// chosen key; ValueChanged(ComboBoxValueChangedEventArgs) is raised when it changes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using HSUCF.Controls;

namespace BRITEREX.BizControlWF
{
    public abstract class CacheComboBox : KeyedComboBox
    {
        protected CacheComboBox()
        {
            Height = 26;
            AllowEmpty = true;
        }

        public event EventHandler<ComboBoxValueChangedEventArgs> ValueChanged;

        /// <summary>Whether an empty first item ("全部" / none) is offered.</summary>
        public bool AllowEmpty { get; set; }

        /// <summary>Keys to keep (comma separated); empty keeps all.</summary>
        public string Includes { get; set; }

        /// <summary>Keys to leave out (comma separated).</summary>
        public string Excludes { get; set; }

        public ComboBoxStyle DropDowStyle { get; set; }

        public bool EnableLockMode { get; set; }

        public int SelectedIndex
        {
            get { return ComboBox.SelectedIndex; }
            set { ComboBox.SelectedIndex = value < ComboBox.Items.Count ? value : -1; }
        }

        public int ItemIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        /// <summary>The items shown now.</summary>
        public IList<Item> ItemList
        {
            get { return ComboBox.Items.Cast<Item>().ToList(); }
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
            int index = items.FindIndex(i => i.Key == current);
            Bind(items, index >= 0 ? index : (items.Count > 0 ? 0 : -1));
        }

        /// <summary>The text of the empty item.</summary>
        protected virtual string EmptyText
        {
            get { return "全部"; }
        }

        /// <summary>The items from the caches.</summary>
        protected abstract IEnumerable<Item> LoadItems();

        protected override void OnKeyChanged(string oldValue, string newValue)
        {
            EventHandler<ComboBoxValueChangedEventArgs> handler = ValueChanged;
            if (handler != null)
            {
                handler(this, new ComboBoxValueChangedEventArgs(oldValue, newValue));
            }
        }
    }
}
