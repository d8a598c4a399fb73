// Stand-in for DevExpress's grid control: a DataGridView in virtual mode that shows its DataSource
// through its MainView (a GridView, which supplies the columns and raises the events).
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>The grid's navigator bar (its look only).</summary>
    public class GridControlNavigator
    {
        public GridControlNavigator()
        {
            Appearance = new AppearanceObject();
        }

        public AppearanceObject Appearance { get; private set; }

        public Padding Margin { get; set; }
    }

    public class ViewRepositoryCollection : List<BaseView>
    {
        public new void AddRange(IEnumerable<BaseView> views)
        {
            base.AddRange(views);
        }
    }

    public class GridControl : DataGridView
    {
        /// <summary>The handle of no row.</summary>
        public const int InvalidRowHandle = -2147483648;

        private BaseView _mainView;
        private object _dataSource;

        public GridControl()
        {
            VirtualMode = true;
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            BackgroundColor = SystemColors.Window;
            ViewCollection = new ViewRepositoryCollection();
            EmbeddedNavigator = new GridControlNavigator();
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                }
            }
        }

        public ViewRepositoryCollection ViewCollection { get; private set; }

        public GridControlNavigator EmbeddedNavigator { get; private set; }

        public bool UseDisabledStatePainter { get; set; }

        /// <summary>The rows shown: a list (IList) or an IListSource such as a DataTable.</summary>
        public new object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                RefreshDataSource();
            }
        }

        /// <summary>True while the DataGridView re-binds itself (it moves its current cell meanwhile).</summary>
        internal bool InBinding { get; private set; }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            InBinding = true;
            try
            {
                base.OnHandleCreated(e);
            }
            finally
            {
                InBinding = false;
            }
            FocusChanged();
        }

        protected override void OnBindingContextChanged(System.EventArgs e)
        {
            InBinding = true;
            try
            {
                base.OnBindingContextChanged(e);
            }
            finally
            {
                InBinding = false;
            }
            FocusChanged();
        }

        private void FocusChanged()
        {
            ColumnView view = _mainView as ColumnView;
            if (view != null)
            {
                view.UpdateFocusedRow();
            }
        }

        /// <summary>Reads the data source again (rows added, removed or changed) and redraws.</summary>
        public void RefreshDataSource()
        {
            if (_mainView != null)
            {
                _mainView.RefreshData();
            }
        }
    }
}
