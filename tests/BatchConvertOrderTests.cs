/*
 * Checks that the order tab's last record outlives its view. One tab sets fund 2 and is disposed,
 * and the record is saved. Its static instance is then cleared, and a tab opened on the last
 * record must show fund 2 and asset 21-211.
 */
using System.Reflection;
using BRITEREX.BizControlWF;
using BRITEREX.Menu.Trade.BatchConvert;
using Xunit;

namespace BatchConvert.Tests
{
    public class BatchConvertOrderTests
    {
        [Fact]
        public void LastRecord_ClosedOnFund2_ANewViewOpensOnFund2AndItsAsset()
        {
            using (var tab = new OrderTab())
            {
                OrderTab.Field<ComboFund>(tab.Panel, "cmbFund").Value = "2";
            }
            // The menu saves the record as it closes; the next start reads it from the config folder.
            BatchConvertOrderLastRecord.Instance.Save();
            // Setting the private static _instance to null means the second tab cannot pick up the
            // object the first tab changed in memory.
            typeof(BatchConvertOrderLastRecord).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            using (var tab = new OrderTab(lastRecord: true))
            {
                Assert.Equal("2", OrderTab.Field<ComboFund>(tab.Panel, "cmbFund").Value);
                Assert.Equal("21-211", OrderTab.Field<OComboAsset>(tab.Panel, "cmbAsset").Value);
            }
        }
    }
}
