// The trading-server stand-in: an in-memory server loaded from SeedData.xml. It serves the LS_*
// calls from their input (instructions, schemes, entrusts, advices, cancels, risk checks) and its
// tables are what the client cache readers read. Row changes reach the caches as a push does:
// after the call has returned, on the thread that started the server (the UI thread).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using BRITEREX.Cache;

namespace Stubs.Server
{
    public partial class TradingServer
    {
        private static readonly Type[] RowTypes =
        {
            typeof(FundRow), typeof(AssetRow), typeof(CombiRow), typeof(MarketRow), typeof(StockRow), typeof(QuoteRow),
            typeof(DictionaryCache), typeof(EntrustDirectionRow), typeof(PriceIntervalRow), typeof(SysParamRow), typeof(RateRow), typeof(SpotTradeStockTypeRow),
            typeof(PositionRow), typeof(InsRow), typeof(InsStockRow), typeof(StrategyRow), typeof(SpotEntrustRow), typeof(DealRow),
            typeof(AdviseRow), typeof(AdviseStockRow), typeof(AdviseApproveRow), typeof(BRITEREX.EquityCommon.InsBusinessEntity),
            typeof(StandardTableRow)
        };

        private readonly Dictionary<Type, IList> _tables = RowTypes.ToDictionary(t => t, t => (IList)new ArrayList());
        private readonly List<KeyValuePair<object, CacheOperateType>> _pending = new List<KeyValuePair<object, CacheOperateType>>();
        private readonly Queue<KeyValuePair<object, CacheOperateType>> _pushes = new Queue<KeyValuePair<object, CacheOperateType>>();
        private readonly Control _pushTarget = new Control();
        private int _nextId = 1000;

        /// <summary>Raised after a row is inserted, updated or deleted.</summary>
        public event Action<object, CacheOperateType> RowChanged;

        /// <summary>Business date of the session, yyyyMMdd.</summary>
        public int BusinessDate { get; private set; }

        public static string DefaultSeedPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server", "SeedData.xml"); }
        }

        /// <summary>A server holding the rows of the seed file: one element per row, named after
        /// the row class less "Row", one attribute per property.</summary>
        public static TradingServer Load(string path)
        {
            TradingServer server = new TradingServer { BusinessDate = int.Parse(DateTime.Now.ToString("yyyyMMdd")) };
            // The push target's window belongs to this thread: the pushes arrive on its message loop.
            IntPtr pushWindow = server._pushTarget.Handle;
            foreach (XElement e in XDocument.Load(path).Root.Elements())
            {
                Type type = RowTypes.First(t => t.Name == e.Name.LocalName + "Row" || t.Name == e.Name.LocalName);
                object row = Activator.CreateInstance(type);
                foreach (XAttribute a in e.Attributes())
                {
                    var prop = type.GetProperty(a.Name.LocalName);
                    object value = prop.PropertyType == typeof(char) ? (object)a.Value[0]
                        : Convert.ChangeType(a.Value, prop.PropertyType, CultureInfo.InvariantCulture);
                    prop.SetValue(row, value, null);
                }
                server._tables[type].Add(row);
            }
            foreach (AssetRow asset in server.RowsOf<AssetRow>())
            {
                asset.Server = server;
                asset.BeginNetValue = asset.NetValue;
            }
            return server;
        }

        public List<T> RowsOf<T>()
        {
            lock (this)
            {
                return _tables.Values.SelectMany(list => list.OfType<T>()).ToList();
            }
        }

        /// <summary>The row a lookup gives when nothing matches: IsNull() is true.</summary>
        public object EmptyRowOf(Type rowInterface)
        {
            object row = Activator.CreateInstance(RowTypes.First(rowInterface.IsAssignableFrom));
            row.GetType().GetProperty("Empty").SetValue(row, true, null);
            return row;
        }

        #region 查找
        public StockRow Stock(int marketNo, string code)
        {
            return RowsOf<StockRow>().FirstOrDefault(s => s.MarketNo == marketNo && s.ReportCode == code);
        }

        public QuoteRow Quote(int marketNo, string code)
        {
            return RowsOf<QuoteRow>().FirstOrDefault(s => s.MarketNo == marketNo && s.ReportCode == code);
        }

        public double PriceOf(int marketNo, string code)
        {
            QuoteRow q = Quote(marketNo, code);
            return q == null ? 0 : (q.LastPrice > 0 ? q.LastPrice : q.PreClosePrice);
        }

        public PositionRow Position(int combiId, int marketNo, string code)
        {
            return RowsOf<PositionRow>().FirstOrDefault(p => p.CombiId == combiId && p.MarketNo == marketNo && p.ReportCode == code);
        }

        public AssetRow Asset(int fundId, int assetId)
        {
            return RowsOf<AssetRow>().FirstOrDefault(a => a.FundId == fundId && a.AssetId == assetId);
        }

        private static bool IsHk(int marketNo)
        {
            return marketNo == 35 || marketNo == 36;
        }

        /// <summary>HKD per CNY conversion for Hong Kong Connect amounts.</summary>
        private double HkdRate
        {
            get
            {
                RateRow r = RowsOf<RateRow>().FirstOrDefault(x => x.SourceCurrencyNo == "HKD" && x.TargetCurrencyNo == "CNY");
                return r == null ? 1 : r.MidPrice / 100;
            }
        }
        #endregion

        #region 表的修改
        private int NewId()
        {
            return ++_nextId;
        }

        private void Insert(object row)
        {
            lock (this)
            {
                _tables[row.GetType()].Add(row);
            }
            Changed(row, CacheOperateType.Insert);
        }

        /// <summary>Notes a row change; inside a call it is pushed when the call has ended and
        /// released the server.</summary>
        private void Changed(object row, CacheOperateType op)
        {
            var change = new KeyValuePair<object, CacheOperateType>(row, op);
            if (Monitor.IsEntered(this))
            {
                _pending.Add(change);
                return;
            }
            Push(new[] { change });
        }

        /// <summary>Queues changes for the cache push: RowChanged is raised later, in order, on the
        /// thread that started the server, as a server push comes after the call's reply.</summary>
        private void Push(IEnumerable<KeyValuePair<object, CacheOperateType>> changes)
        {
            lock (_pushes)
            {
                foreach (var change in changes)
                {
                    _pushes.Enqueue(change);
                }
                if (_pushes.Count == 0)
                {
                    return;
                }
            }
            _pushTarget.BeginInvoke(new Action(Deliver));
        }

        private void Deliver()
        {
            while (true)
            {
                KeyValuePair<object, CacheOperateType> change;
                lock (_pushes)
                {
                    if (_pushes.Count == 0)
                    {
                        return;
                    }
                    change = _pushes.Dequeue();
                }
                var handler = RowChanged;
                if (handler != null)
                {
                    handler(change.Key, change.Value);
                }
            }
        }

        /// <summary>One call on the server: holds it until disposed, then pushes the changes.</summary>
        private IDisposable Session()
        {
            Monitor.Enter(this);
            return new SessionEnd(this);
        }

        private class SessionEnd : IDisposable
        {
            private readonly TradingServer _server;

            public SessionEnd(TradingServer server)
            {
                _server = server;
            }

            public void Dispose()
            {
                Monitor.Exit(_server);
                if (Monitor.IsEntered(_server))
                {
                    return;
                }
                List<KeyValuePair<object, CacheOperateType>> pending;
                lock (_server)
                {
                    pending = _server._pending.ToList();
                    _server._pending.Clear();
                }
                _server.Push(pending);
            }
        }
        #endregion
    }
}
