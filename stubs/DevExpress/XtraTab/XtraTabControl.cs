// Stand-in for DevExpress's tab control: a TabControl whose pages can be hidden (PageVisible) and
// which raises SelectedPageChanged when the selected page changes after initialisation.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        private bool _pageVisible = true;

        internal XtraTabControl Owner { get; set; }

        public bool PageVisible
        {
            get { return _pageVisible; }
            set
            {
                if (_pageVisible == value)
                {
                    return;
                }
                _pageVisible = value;
                if (Owner != null)
                {
                    Owner.SyncPages();
                }
            }
        }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }

        public XtraTabPage Page { get; private set; }
    }

    /// <summary>All pages of the control, shown or hidden, in order.</summary>
    public class XtraTabPageCollection : List<XtraTabPage>
    {
        private readonly XtraTabControl _owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Only Add and AddRange attach a page to the control. Other List members such as Remove,
        /// Insert and Clear change this list without setting Owner or calling SyncPages, so the
        /// shown tabs do not follow. In DevExpress, removing a page from TabPages takes it off the
        /// control.
        /// </summary>
        public new void Add(XtraTabPage page)
        {
            base.Add(page);
            page.Owner = _owner;
            _owner.SyncPages();
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage page in pages)
            {
                base.Add(page);
                page.Owner = _owner;
            }
            _owner.SyncPages();
        }
    }

    /// <summary>
    /// Unlike DevExpress's XtraTabControl, this control is a WinForms TabControl, so inherited
    /// members such as SelectedTab and SelectedIndex exist here and see only the shown pages.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly XtraTabPageCollection _pages;
        private XtraTabPage _selected;
        private XtraTabPage _wanted;
        private int _initCount;
        private bool _syncing;

        public XtraTabControl()
        {
            _pages = new XtraTabPageCollection(this);
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public new XtraTabPageCollection TabPages
        {
            get { return _pages; }
        }

        public XtraTabPage SelectedTabPage
        {
            get { return _selected; }
            set
            {
                _wanted = value;
                if (value != null && value.PageVisible && base.TabPages.Contains(value))
                {
                    SelectedTab = value;
                }
                UpdateSelected();
            }
        }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            _initCount--;
            UpdateSelected();
        }

        /// <summary>Shows the visible pages in their order and keeps the selection on a shown page.</summary>
        internal void SyncPages()
        {
            _syncing = true;
            try
            {
                int index = 0;
                foreach (XtraTabPage page in _pages)
                {
                    if (!page.PageVisible)
                    {
                        base.TabPages.Remove(page);
                        continue;
                    }
                    if (index >= base.TabPages.Count || base.TabPages[index] != page)
                    {
                        base.TabPages.Remove(page);
                        base.TabPages.Insert(index, page);
                    }
                    index++;
                }
                if (_wanted != null && _wanted.PageVisible && base.TabPages.Contains(_wanted))
                {
                    SelectedTab = _wanted;
                }
            }
            finally
            {
                _syncing = false;
            }
            UpdateSelected();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!_syncing)
            {
                _wanted = SelectedTab as XtraTabPage;
                UpdateSelected();
            }
        }

        private void UpdateSelected()
        {
            XtraTabPage current = SelectedTab as XtraTabPage;
            if (current == _selected)
            {
                return;
            }
            XtraTabPage prev = _selected;
            _selected = current;
            if (_initCount == 0)
            {
                OnSelectedPageChanged(new TabPageChangedEventArgs(prev, current));
            }
        }

        protected virtual void OnSelectedPageChanged(TabPageChangedEventArgs e)
        {
            TabPageChangedEventHandler handler = SelectedPageChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
