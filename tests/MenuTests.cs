/*
 * Opens each menu listed in the host settings inside a shown MainForm and checks the pages of its
 * tcBatchConvert tab control. With three menu rights removed, each menu shows two pages. With all
 * rights, every page opened or chosen raises a License dialog, stays empty through a refresh, and
 * closing disposes the menu.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRITEREX.BaseControlWF;
using BRITEREX.Host;
using DevExpress.XtraTab;
using Xunit;

namespace BatchConvert.Tests
{
    /// <summary>The three menus as the host opens, refreshes and closes them.</summary>
    public class MenuTests
    {
        /// <summary>The host settings with the rights given taken away.</summary>
        private static string SettingsWithout(params int[] rights)
        {
            XDocument doc = XDocument.Load(HostSettings.DefaultPath);
            // Removes each Right element under MenuRights whose no attribute is one of the numbers
            // given; the rest of the settings stay as loaded.
            doc.Root.Element("MenuRights").Elements("Right").Where(r => rights.Contains((int)r.Attribute("no"))).Remove();
            // The file has a fixed name in the base directory, so each run overwrites the previous
            // copy.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HostSettings.MenuTests.xml");
            doc.Save(path);
            return path;
        }

        [Fact]
        public void EachMenu_HidesTheTabWhoseRightIsTaken()
        {
            HostContext.Start(SettingsWithout(40006802, 42001703, 43001501));
            using (MainForm form = new MainForm())
            {
                form.Show();
                // Holds, for each menu in the settings' order, the names of its visible pages; the
                // asserts index it 0 to 2.
                string[][] shown = HostContext.Settings.Menus.Select(entry =>
                {
                    OMenuBase menu = null;
                    // OpenMenu runs under DialogCloser so that a dialog raised while opening
                    // cannot block, and DoEvents lets the opening finish before the pages are
                    // read.
                    DialogCloser.Run(() => { menu = form.OpenMenu(entry); Application.DoEvents(); });
                    return OrderTab.Field<XtraTabControl>(menu, "tcBatchConvert").TabPages.Where(p => p.PageVisible).Select(p => p.Name).ToArray();
                }).ToArray();
                Assert.Equal(new[] { "tpBatchConvert", "tpMonitor" }, shown[0]);
                Assert.Equal(new[] { "tpBatchConvert", "tpStockConvert" }, shown[1]);
                Assert.Equal(new[] { "tpStockConvert", "tpMonitor" }, shown[2]);
            }
        }

        [Fact]
        public void SelectingATab_LicenceRefuses_PageStaysEmptyThroughARefresh_CloseDisposesTheMenu()
        {
            HostContext.Start();
            using (MainForm form = new MainForm())
            {
                form.Show();
                foreach (MenuEntry entry in HostContext.Settings.Menus)
                {
                    OMenuBase menu = null;
                    // The tab the menu opens on is checked at once, as a tab chosen later is.
                    var opened = DialogCloser.Run(() => { menu = form.OpenMenu(entry); Application.DoEvents(); });
                    Assert.Contains(opened, d => d.Contains("License"));
                    XtraTabControl tabs = OrderTab.Field<XtraTabControl>(menu, "tcBatchConvert");
                    foreach (string name in new[] { "tpMonitor", "tpStockConvert" })
                    {
                        XtraTabPage page = tabs.TabPages.Single(p => p.Name == name);
                        var dialogs = DialogCloser.Run(() => tabs.SelectedTabPage = page);
                        Assert.Contains(dialogs, d => d.Contains("License"));
                        // A refresh must leave the refused page without controls.
                        DialogCloser.Run(form.RefreshCurrent);
                        Assert.Empty(page.Controls);
                    }
                    form.CloseCurrent();
                    Assert.True(menu.IsDisposed);
                }
            }
        }
    }
}
