using System;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.EquityCommon;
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
