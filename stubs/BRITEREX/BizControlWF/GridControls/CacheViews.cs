// Stand-in for the host framework's cache view layer (BRITEREX.BizControlWF.GridControls): rows
// built over client cache rows (CacheViewModel, CacheTreeGroupModel) and the controllers that
// keep a grid (OCacheViewController) or a tree of advices (OAdviseCacheTreeController) filled
// from the caches: they read the cache, filter, sort, build the rows and read again on a timer
// while the control is shown (and at once on RefreshFromCache).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using EquityCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.BizControlWF.GridControls
{
    /// <summary>Order of two rows as a controller's sort function gives it.</summary>
    public enum SortResult
    {
        /// <summary>The first row goes first.</summary>
        Current,
        /// <summary>The second row goes first.</summary>
        Next,
        Positive = Current,
        Reverse = Next,
    }

    /// <summary>A tree row: its key, its parent's key and a refresh of its values.</summary>
    public interface ITreeModel
    {
        string PrimaryKey { get; }

        string ParentKey { get; }

        void SetValue();
    }

    /// <summary>A grid row over one cache row.</summary>
    public abstract class CacheViewModel<T>
    {
        [Browsable(false)]
        [TreeBrowsable(false)]
        public T CacheItem { get; set; }

        /// <summary>Copies what the row shows from the cache row.</summary>
        public virtual void SetValue()
        {
        }
    }

    /// <summary>A tree group row over several cache rows (Detail).</summary>
    public abstract class CacheTreeGroupModel<T> : ITreeModel
    {
        protected CacheTreeGroupModel()
        {
            Detail = new List<T>();
        }

        [Browsable(false)]
        [TreeBrowsable(false)]
        public List<T> Detail { get; set; }

        public abstract string PrimaryKey { get; }

        public abstract string ParentKey { get; }

        public virtual void SetValue()
        {
        }
    }

    /// <summary>Keeps a grid filled with a row per cache row passing the filter.</summary>
    public class OCacheViewController<TModel, TCache> : IDisposable
        where TModel : CacheViewModel<TCache>, new()
        where TCache : class, ICacheItem
    {
        private readonly OGridControl _grid;
        private readonly CacheTable<TCache> _table;
        private readonly Func<TModel, bool> _filter;
        private readonly Timer _timer = new Timer { Interval = 1000 };
        private readonly List<TModel> _rows = new List<TModel>();

        public OCacheViewController(OGridControl grid, CacheTable<TCache> table, Func<TModel, bool> filter)
        {
            _grid = grid;
            _table = table;
            _filter = filter;
            _timer.Tick += (s, e) =>
            {
                if (_grid.Visible && !_grid.IsDisposed)
                {
                    RefreshFromCache();
                }
            };
        }

        /// <summary>Keeps the focused row on the same cache row across refreshes.</summary>
        public bool FixSelectedRow { get; set; }

        /// <summary>The rows shown.</summary>
        public List<TModel> Rows
        {
            get { return _rows; }
        }

        public void CacheViewLoad()
        {
            _grid.DataSource = _rows;
            RefreshFromCache();
            _timer.Start();
        }

        public void RefreshFromCache()
        {
            OGridView view = _grid.MainView as OGridView;
            TModel focused = view == null ? null : view.GetFocusedRow() as TModel;
            _rows.Clear();
            foreach (TCache item in _table.GetAll())
            {
                TModel row = new TModel { CacheItem = item };
                if (_filter == null || _filter(row))
                {
                    row.SetValue();
                    _rows.Add(row);
                }
            }
            _grid.RefreshDataSource();
            if (view != null && focused != null && FixSelectedRow)
            {
                int index = _rows.FindIndex(r => ReferenceEquals(r.CacheItem, focused.CacheItem));
                if (index >= 0)
                {
                    view.FocusedRowHandle = index;
                }
            }
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }

    /// <summary>
    /// Keeps a tree of advices filled: a group row per advice passing the filter, with a detail row
    /// per security of the advice under it (keys PrimaryKey / ParentKey).
    /// </summary>
    public class OAdviseCacheTreeController<TModel, TDetail, TGroup> : IDisposable
        where TModel : class, ITreeModelForEquity
        where TDetail : DetailCacheTreeModelForEquity<IAdviseStockCache, IAdviseCache>, TModel, new()
        where TGroup : DetailCacheTreeGroupModelForEquity<IAdviseStockCache, IAdviseCache>, TModel, new()
    {
        private readonly OTreeList _tree;
        private readonly Func<IAdviseCache, bool> _filter;
        private readonly Func<IAdviseCache, IAdviseCache, SortResult> _sort;
        private readonly Timer _timer = new Timer();

        public OAdviseCacheTreeController(OTreeList tree, Func<IAdviseCache, bool> filter, Func<IAdviseCache, IAdviseCache, SortResult> sort, int interval)
            : this(tree, filter, sort, interval, true)
        {
        }

        /// <summary>useFilter: the screens' "current filter in use" flag; the filter is applied either way.</summary>
        public OAdviseCacheTreeController(OTreeList tree, Func<IAdviseCache, bool> filter, Func<IAdviseCache, IAdviseCache, SortResult> sort, int interval, bool useFilter)
        {
            _tree = tree;
            _filter = filter;
            _sort = sort;
            _timer.Interval = Math.Max(interval, 100);
            _timer.Tick += (s, e) =>
            {
                if (_tree.Visible && !_tree.IsDisposed)
                {
                    RefreshFromCache();
                }
            };
        }

        /// <summary>Shows the advices in the reverse of the sort order.</summary>
        public bool InsertDataReverse { get; set; }

        public void CacheViewLoad()
        {
            _tree.KeyFieldName = "PrimaryKey";
            _tree.ParentFieldName = "ParentKey";
            RefreshFromCache();
            _timer.Start();
        }

        public void RefreshFromCache()
        {
            EquityCacheReader reader = GContext.Get<EquityCacheReader>();
            List<IAdviseCache> advises = reader.Advise.GetAll().Where(a => _filter == null || _filter(a)).ToList();
            if (_sort != null)
            {
                advises.Sort((a, b) => ReferenceEquals(a, b) ? 0 : (_sort(a, b) == SortResult.Current ? -1 : 1));
            }
            if (InsertDataReverse)
            {
                advises.Reverse();
            }
            List<IAdviseStockCache> stocks = reader.AdviseStock.GetAll();
            List<TModel> rows = new List<TModel>();
            foreach (IAdviseCache advise in advises)
            {
                List<IAdviseStockCache> children = stocks.Where(s => s.AdviseId == advise.AdviseId).ToList();
                TGroup group = new TGroup();
                group.CacheItemList.Add(advise);
                group.ChildCacheItemList.AddRange(children);
                group.SetValue();
                rows.Add(group);
                foreach (IAdviseStockCache child in children)
                {
                    TDetail detail = new TDetail { CacheItem = advise, ChildCacheItem = child };
                    detail.SetValue();
                    rows.Add(detail);
                }
            }
            _tree.DataSource = rows;
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
