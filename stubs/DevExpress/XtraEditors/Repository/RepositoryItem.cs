// Stand-in for DevExpress's editor settings (repository items) used by grid columns and editors.
using System;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem
    {
        internal event EventHandler Changed;

        protected void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>Settings of a spin editor: step and range (a range of 0..0 means no range).</summary>
    public class RepositoryItemSpinEdit : RepositoryItem
    {
        private decimal _increment = 1m;
        private decimal _minValue;
        private decimal _maxValue;

        public decimal Increment
        {
            get { return _increment; }
            set { _increment = value; OnChanged(); }
        }

        public decimal MinValue
        {
            get { return _minValue; }
            set { _minValue = value; OnChanged(); }
        }

        public decimal MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; OnChanged(); }
        }
    }

    /// <summary>Settings of a hyperlink editor: the cell shows its text as a link.</summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItem
    {
    }
}
