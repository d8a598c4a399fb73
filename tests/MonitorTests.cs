using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BRITEREX.GlobalContext;
using BRITEREX.Host;
using BRITEREX.Menu.Trade.BatchConvert;
using Xunit;

namespace BatchConvert.Tests
{
    /// <summary>The 调仓监控 tab: basket list, holdings, entrusts and deals, and its settings.</summary>
    public class MonitorTests
    {
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        internal static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        [Fact]
        public void PackageParamDialog_SavesEachModeApart_AndReadsItBack()
        {
            HostContext.Start();
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Trade;
            PackageParamIntance.Intance.EntrustCancelNeedConfirm = true;
            PackageParamIntance.Intance.Save();

            using (PackageParamDialog dialog = new PackageParamDialog())
            {
                dialog.MenuPanelName = "Trade_BatchConvertFundSetting";
                dialog.OrderMode = BatchConvertOrderMode.Advise;
                dialog.ClearComboxVisible = false;
                dialog.Show();
                Field<CheckBox>(dialog, "cbxEntrustNoCancel").Checked = false;
                Field<CheckBox>(dialog, "cbxEntrustCancelTip").Checked = true;
                Call(dialog, "btnOK_Click", null, System.EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.True(File.Exists(Path.Combine(GContext.Get<IAppPath>().ConfigPath, "ShortCutKey_Trade_BatchConvertFundSetting.xml")));

            PackageParamIntance.OrderMode = BatchConvertOrderMode.Trade;
            Assert.True(PackageParamIntance.Intance.EntrustCancelNeedConfirm);
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Advise;
            Assert.False(PackageParamIntance.Intance.EntrustCancelNeedConfirm);
            using (PackageParamDialog dialog = new PackageParamDialog { OrderMode = BatchConvertOrderMode.Advise })
            {
                dialog.Show();
                Assert.False(Field<CheckBox>(dialog, "cbxEntrustNoCancel").Checked);
                Assert.True(Field<CheckBox>(dialog, "cbxEntrustCancelTip").Checked);
            }
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Trade;
        }
    }
}
