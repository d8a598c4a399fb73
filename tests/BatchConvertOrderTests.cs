using System;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.EquityCommon;
using BRITEREX.Host;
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
            HostContext.Start();
            BatchConvertOrderOption option = BatchConvertOrderOption.Read("7001");
            bool before = option.GotoMonitorAfterOrder;
            using (Form form = new Form())
            {
                BatchConvertOrderView view = new BatchConvertOrderView(BatchConvertOrderMode.Trade) { Dock = DockStyle.Fill };
                view.SetParam(option);
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();

                Button btnSet = Find(view, "btnSet") as Button;
                Assert.NotNull(btnSet);
                DialogCloser.Run(() => btnSet.PerformClick(), dialog =>
                {
                    CheckBox box = All(dialog).OfType<CheckBox>().First(c => c.Text == "下单后切换到调仓监控");
                    box.Checked = !box.Checked;
                    All(dialog).OfType<Button>().First(b => b.Text == "确定").PerformClick();
                });

                // The presenter saves on a background thread.
                DateTime until = DateTime.Now.AddSeconds(5);
                while (ReadGoto() != !before && DateTime.Now < until)
                {
                    Application.DoEvents();
                }
                Assert.Equal(!before, ReadGoto());
                view.Close();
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

        private static Control Find(Control root, string name)
        {
            return All(root).FirstOrDefault(c => c.Name == name);
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                {
                    yield return inner;
                }
            }
        }
    }
}
