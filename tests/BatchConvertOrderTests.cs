using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEREX.BizControlWF;
using BRITEREX.EquityCommon;
using BRITEREX.Menu.Trade.BatchConvert;
using Xunit;

namespace BatchConvert.Tests
{
    public class BatchConvertOrderTests
    {
        /// <summary>The 组合调仓 tab's 交易选项 button: a choice changed in the option form is saved and read back.</summary>
        [Fact]
        public void TradeOptions_ChangedInTheOptionForm_AreSavedUnderTheMenuKey()
        {
            using (var tab = new OrderTab())
            {
                bool before = BatchConvertOrderOption.Read("7001").GotoMonitorAfterOrder;
                DialogCloser.Run(() => OrderTab.Field<Button>(tab.Panel, "btnSet").PerformClick(), dialog =>
                {
                    CheckBox box = OrderTab.All(dialog).OfType<CheckBox>().First(c => c.Text == "下单后切换到调仓监控");
                    box.Checked = !box.Checked;
                    OrderTab.All(dialog).OfType<Button>().First(b => b.Text == "确定").PerformClick();
                });

                // The presenter saves on a background thread.
                DateTime until = DateTime.Now.AddSeconds(5);
                while (ReadGoto() != !before && DateTime.Now < until)
                {
                    Application.DoEvents();
                }
                Assert.Equal(!before, ReadGoto());
            }
        }

        [Fact]
        public void LastRecord_ClosedOnFund2_ANewViewOpensOnFund2AndItsAsset()
        {
            using (var tab = new OrderTab())
            {
                OrderTab.Field<ComboFund>(tab.Panel, "cmbFund").Value = "2";
            }
            // The menu saves the record as it closes; the next start reads it from the config folder.
            BatchConvertOrderLastRecord.Instance.Save();
            typeof(BatchConvertOrderLastRecord).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            using (var tab = new OrderTab(lastRecord: true))
            {
                Assert.Equal("2", OrderTab.Field<ComboFund>(tab.Panel, "cmbFund").Value);
                Assert.Equal("21-211", OrderTab.Field<OComboAsset>(tab.Panel, "cmbAsset").Value);
            }
        }

        private static bool? ReadGoto()
        {
            try
            {
                return BatchConvertOrderOption.Read("7001").GotoMonitorAfterOrder;
            }
            catch (System.IO.IOException)
            {
                return null;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }
    }
}
