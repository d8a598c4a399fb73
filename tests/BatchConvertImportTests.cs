using System.IO;
using System.Reflection;
using BRITEREX.GlobalContext;
using BRITEREX.Host;
using BRITEREX.Menu.Trade.BatchConvert;
using Xunit;

namespace BatchConvert.Tests
{
    /// <summary>The 组合调仓 order tab: its last record.</summary>
    public class BatchConvertImportTests
    {
        [Fact]
        public void LastRecord_SavedFundAssetAndFolder_ComeBackOnTheNextStart()
        {
            HostContext.Start();
            string file = Path.Combine(GContext.Get<IAppPath>().ConfigPath, "BatchConvertOrderLastRecord.xml");
            File.Delete(file);
            BatchConvertOrderLastRecord record = BatchConvertOrderLastRecord.Instance;
            record.LastFund = "1";
            record.LastAssetCombi = "11";
            record.LastFilePath = Path.GetTempPath();
            record.Save();
            Assert.True(File.Exists(file));

            // A new start reads the record from the config folder.
            typeof(BatchConvertOrderLastRecord).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            BatchConvertOrderLastRecord read = BatchConvertOrderLastRecord.Instance;
            Assert.NotSame(record, read);
            Assert.Equal("1", read.LastFund);
            Assert.Equal("11", read.LastAssetCombi);
            Assert.Equal(Path.GetTempPath(), read.LastFilePath);
        }
    }
}
