using System.Linq;
using BRITEREX.Host;
using Xunit;

namespace BatchConvert.Tests
{
    public class HostTests
    {
        [Fact]
        public void MainWindow_ListsTheThreeMenusAndNamesAClassThatIsNotBuilt()
        {
            HostContext.Start();
            Assert.Equal(new[] { "组合调仓", "组合调仓投资建议", "组合调仓投资决策" },
                HostContext.Settings.Menus.Select(m => m.Caption));

            using (MainForm form = new MainForm())
            {
                MenuEntry missing = new MenuEntry { Caption = "x", ClassName = "BRITEREX.Menu.Trade.BatchConvert.NoSuchView" };
                var dialogs = DialogCloser.Run(() => Assert.Null(form.OpenMenu(missing)));
                Assert.Contains(dialogs, d => d.Contains("BRITEREX.Menu.Trade.BatchConvert.NoSuchView"));
            }
        }
    }
}
