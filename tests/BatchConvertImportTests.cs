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

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact(Skip = "waits for two stand-in mends: ComboComm.GetOrgStockTypes must list the tradeable stock types (the import refuses other types), SpotIDKey must read FundId+ReportCode+AssetId+MarketNo as the import looks it up")]
        public void TargetQuantityCsv_RowsGoToSellAndBuyByPosition_BadRowOpensTheCheckForm()
        {
            HostContext.Start();
            var view = new BatchConvertOrderView(BatchConvertOrderMode.Trade) { Dock = DockStyle.Fill };
            view.SetParam(BatchConvertOrderOption.Read("7001"));
            var form = new Form { Width = 1400, Height = 900 };
            form.Controls.Add(view);
            DialogCloser.Run(() => { form.Show(); Pump(300); });
            var panel = (BatchConvertOrderPanel)Field(view, "batchConvertOrderPanel");
            var preview = (BatchConvertPreviewPanel)Field(view, "_previewPnl");
            MethodInfo import = typeof(BatchConvertOrderPanel).GetMethod("GetImportInfo", BindingFlags.NonPublic | BindingFlags.Instance);
            ((OLabelComboBox)Field(panel, "cmbTemplateType")).Value = "3";

            // Unit 11 holds 100000 600000 and 50000 000001: the targets sell 90000 and buy 10000.
            string csv = Path.Combine(Path.GetTempPath(), "basket_target.csv");
            // The basket file is the import template (its header row) with two rows.
            string header;
            using (var reader = new StreamReader(typeof(BatchConvertOrderPanel).Assembly.GetManifestResourceStream("TR_BatchOrderConvertCSV")))
            {
                header = reader.ReadLine();
            }
            File.WriteAllText(csv, header + "\r\n1,600000,1,,,10000,,\r\n1,000001,2,,,60000,,\r\n", new UTF8Encoding(true));
            ((OLabelTextBox)Field(panel, "ltbImportFile")).Value = csv;
            List<string> dialogs = DialogCloser.Run(() =>
            {
                Assert.True((bool)import.Invoke(panel, null));
                ((Action<BatchConvertOrderInEntity>)Field(panel, "_importFileChangedEvent"))((BatchConvertOrderInEntity)Field(panel, "_orderInEntity"));
                Pump(2500);
            });
            Assert.Empty(dialogs);
            BatchConvertViewEntity sell = ((List<BatchConvertViewEntity>)Field(preview, "_SellEntityList")).Single();
            BatchConvertViewEntity buy = ((List<BatchConvertViewEntity>)Field(preview, "_BuyEntityList")).Single();
            Assert.Equal("600000", sell.ReportCode);
            Assert.Equal(90000, sell.EntrustAmount);
            Assert.Equal("000001", buy.ReportCode);
            Assert.Equal(10000, buy.EntrustAmount);
            Assert.True(buy.EntrustPriceReference > 0);

            // A row with an unknown market is refused and shown in the check form.
            File.AppendAllText(csv, "1,600519,9,,,100,,\r\n");
            ((OLabelTextBox)Field(panel, "ltbImportFile")).Value = csv;
            dialogs = DialogCloser.Run(() => Assert.False((bool)import.Invoke(panel, null)));
            Assert.Contains(dialogs, d => d.StartsWith("导入数据"));
            form.Close();
        }
    }
}
