// Stand-in for the host framework's client cache tables (BRITEREX.Cache): a table reads the rows
// of the trading-server stand-in and calls its registered handlers when the server changes a row.
using System;
using System.Collections.Generic;
using System.Linq;
using Stubs.Server;

namespace BRITEREX.Cache
{
    public enum CacheInitStatus { Initializing, Remote, Local }

    public enum CacheOperateType { Insert, Update, Delete, FailReset }

    public interface ICacheInfo
    {
        void RefreshFromServer();
    }

    /// <summary>What every cache row answers: IsNull() is true for the row a lookup gives when
    /// nothing matches.</summary>
    public interface ICacheItem
    {
        bool IsNull();
        void RefreshAccessTime();
    }

    public class CacheTable<T> : ICacheInfo where T : class, ICacheItem
    {
        private readonly TradingServer _server;

        protected TradingServer Server
        {
            get { return _server; }
        }
        private readonly List<Action<T, CacheOperateType>> _handlers = new List<Action<T, CacheOperateType>>();

        public CacheTable(TradingServer server)
        {
            _server = server;
            _server.RowChanged += (row, op) =>
            {
                T item = row as T;
                if (item != null)
                {
                    Raise(item, op);
                }
            };
        }

        public CacheInitStatus Status
        {
            get { return CacheInitStatus.Remote; }
        }

        protected IEnumerable<T> Rows
        {
            get { return _server.RowsOf<T>(); }
        }

        /// <summary>The first row matching, or the empty row (IsNull() true).</summary>
        protected T One(Func<T, bool> match)
        {
            return Rows.FirstOrDefault(match) ?? (T)_server.EmptyRowOf(typeof(T));
        }

        public List<T> GetAll()
        {
            return Rows.ToList();
        }

        /// <summary>The first row matching, or the empty row (IsNull() true, amounts 0).</summary>
        public T Find(Predicate<T> match)
        {
            return One(r => match(r));
        }

        /// <summary>Fills the list with the current rows and calls the handler on each later change.</summary>
        public void GetAllAndRegister(Action<T, CacheOperateType> handler, ref List<T> list)
        {
            lock (_handlers)
            {
                if (!_handlers.Contains(handler))
                {
                    _handlers.Add(handler);
                }
            }
            list = GetAll();
        }

        public void CancelRegister(Action<T, CacheOperateType> handler)
        {
            lock (_handlers)
            {
                _handlers.Remove(handler);
            }
        }

        /// <summary>Reloads from the server: the registered handlers get every row again.</summary>
        public void RefreshFromServer()
        {
            foreach (T row in GetAll())
            {
                Raise(row, CacheOperateType.Update);
            }
        }

        private void Raise(T row, CacheOperateType op)
        {
            Action<T, CacheOperateType>[] handlers;
            lock (_handlers)
            {
                handlers = _handlers.ToArray();
            }
            foreach (var handler in handlers)
            {
                handler(row, op);
            }
        }
    }
}
