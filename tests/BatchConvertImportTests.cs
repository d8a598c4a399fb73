using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Host;
using BRITEREX.Menu.Trade.BatchConvert;
using Xunit;

namespace BatchConvert.Tests
{
    /// <summary>The 组合调仓 order tab: a basket file imported through the panel's own code, and its last record.</summary>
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

        [Fact]
        public void TargetQuantityCsv_RowsGoToSellAndBuyByPosition_BadRowOpensTheCheckForm()
        {
            using (var tab = new OrderTab())
            {
                // Unit 11 holds 100000 600000 and 50000 000001: the targets sell 90000 and buy 10000.
                List<string> dialogs = tab.Import("1,600000,10000", "2,000001,60000");
                Assert.Empty(dialogs);
                BatchConvertViewEntity sell = tab.Sell.Single();
                BatchConvertViewEntity buy = tab.Buy.Single();
                Assert.Equal("600000", sell.ReportCode);
                Assert.Equal(90000, sell.EntrustAmount);
                Assert.Equal("000001", buy.ReportCode);
                Assert.Equal(10000, buy.EntrustAmount);
                Assert.True(buy.EntrustPriceReference > 0);

                // A row with an unknown market is refused and shown in the check form.
                dialogs = tab.Import("1,600000,10000", "9,600519,100");
                Assert.Contains(dialogs, d => d.StartsWith("导入数据"));
            }
        }
    }
}
