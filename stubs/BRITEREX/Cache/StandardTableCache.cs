// Stand-in for the host framework's standard code tables (BRITEREX.Cache.StandardTableCache): a
// value of a table by key, read from the trading-server stand-in.
using System.Linq;
using BRITEREX.GlobalContext;
using Stubs.Server;

namespace BRITEREX.Cache
{
    public class StandardTableRow
    {
        public string Table { get; set; }
        public int Key { get; set; }
        /// <summary>The long name of the value.</summary>
        public string ColumnD { get; set; }
    }

    public class StandardTableCache
    {
        public static StandardTableCache GetTableManager()
        {
            return new StandardTableCache();
        }

        /// <summary>The value of the key in the table; an empty value when there is none.</summary>
        public StandardTableRow GetValue(string table, int key)
        {
            return GContext.Get<TradingServer>().RowsOf<StandardTableRow>().FirstOrDefault(r => r.Table == table && r.Key == key)
                ?? new StandardTableRow { Table = table, Key = key, ColumnD = string.Empty };
        }
    }
}
