// Stand-in for the host framework's money bar (BRITEREX.BizControlWF.MoneyBarAdaptive): a strip
// of "caption value" labels, one for each property of DataSource marked [BarBrowsable(true)] and
// [BarItem(true)], coloured by [BarColor] / [BarCompareColor]; RefreshBar reads the values again.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.BizControlWF
{
    public class MoneyBarAdaptive : FlowLayoutPanel
    {
        private readonly List<KeyValuePair<PropertyInfo, Label>> _items = new List<KeyValuePair<PropertyInfo, Label>>();
        private object _dataSource;

        public MoneyBarAdaptive()
        {
            WrapContents = false;
            AutoScroll = false;
            Padding = new Padding(4, 8, 4, 4);
        }

        /// <summary>The object whose marked properties the bar shows.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                UpdateDataSource();
            }
        }

        /// <summary>
        /// Plain stored values in this stub: nothing here reads FundNo, NetValue, SumNetWorth or
        /// MenuId, and setting them neither changes the labels nor refreshes the bar.
        /// </summary>
        public int FundNo { get; set; }

        public double NetValue { get; set; }

        public double SumNetWorth { get; set; }

        public int MenuId { get; set; }

        /// <summary>Builds the labels for DataSource's marked properties and shows their values.</summary>
        public void UpdateDataSource()
        {
            Type type = _dataSource == null ? null : _dataSource.GetType();
            if (_items.Count == 0 || type == null || _items[0].Key.DeclaringType != type)
            {
                SuspendLayout();
                Controls.Clear();
                _items.Clear();
                if (type != null)
                {
                    foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    {
                        BarBrowsableAttribute browsable = (BarBrowsableAttribute)Attribute.GetCustomAttribute(property, typeof(BarBrowsableAttribute));
                        BarItemAttribute item = (BarItemAttribute)Attribute.GetCustomAttribute(property, typeof(BarItemAttribute));
                        if (browsable == null || !browsable.Browsable || (item != null && !item.IsShow))
                        {
                            continue;
                        }
                        Label label = new Label { AutoSize = true, Margin = new Padding(0, 0, 18, 0), Font = Font };
                        Controls.Add(label);
                        _items.Add(new KeyValuePair<PropertyInfo, Label>(property, label));
                    }
                }
                ResumeLayout();
            }
            RefreshBar(false);
        }

        /// <summary>Reads the shown values again (force: also when the bar is hidden).</summary>
        public void RefreshBar(bool force)
        {
            if (_dataSource == null || (!force && !Visible))
            {
                return;
            }
            foreach (KeyValuePair<PropertyInfo, Label> item in _items)
            {
                PropertyInfo property = item.Key;
                DisplayNameAttribute name = (DisplayNameAttribute)Attribute.GetCustomAttribute(property, typeof(DisplayNameAttribute));
                object value;
                try
                {
                    value = property.GetValue(_dataSource, null);
                }
                catch (TargetInvocationException)
                {
                    value = null;
                }
                string text = value is double || value is decimal || value is float
                    ? Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("N2", CultureInfo.CurrentCulture)
                    : Convert.ToString(value, CultureInfo.CurrentCulture);
                item.Value.Text = (name != null ? name.DisplayName : property.Name) + " " + text;
                item.Value.ForeColor = ValueColor(property, value);
            }
        }

        private Color ValueColor(PropertyInfo property, object value)
        {
            BarCompareColorAttribute compare = (BarCompareColorAttribute)Attribute.GetCustomAttribute(property, typeof(BarCompareColorAttribute));
            if (compare != null && value != null && !(value is string))
            {
                Color color = OSkinManager.GetForeColor(compare.Choose(Convert.ToDouble(value, CultureInfo.InvariantCulture)));
                if (!color.IsEmpty)
                {
                    return color;
                }
            }
            BarColorAttribute barColor = (BarColorAttribute)Attribute.GetCustomAttribute(property, typeof(BarColorAttribute));
            Color fore = barColor == null ? Color.Empty : OSkinManager.GetForeColor(barColor.ColorSet);
            return fore.IsEmpty ? ForeColor : fore;
        }
    }
}
