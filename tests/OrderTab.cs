using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.EquityCommon;
using BRITEREX.Host;
using BRITEREX.Menu.Trade.BatchConvert;
using Xunit;

namespace BatchConvert.Tests
{
    /// <summary>Test helper: the 组合调仓 order tab opened in a form after the host set-up, as the menu creates it.</summary>
    public sealed class OrderTab : IDisposable
    {
        public readonly Form Form = new Form { Width = 1400, Height = 900 };
        public readonly BatchConvertOrderView View;
        public readonly BatchConvertOrderPanel Panel;
        public BatchConvertPreviewPanel Preview { get { return (BatchConvertPreviewPanel)Field(View, "_previewPnl"); } }

        /// <param name="lastRecord">Open on the last record as it stands instead of fund 1.</param>
        public OrderTab(bool lastRecord = false)
        {
            HostContext.Start();
            // Each tab starts on fund 1, unit 11, portfolio 111 (the seed's first), whatever an earlier test chose.
            if (!lastRecord)
            {
                BatchConvertOrderLastRecord.Instance.LastFund = "1";
                BatchConvertOrderLastRecord.Instance.LastAssetCombi = "11-111";
            }
            View = new BatchConvertOrderView(BatchConvertOrderMode.Trade) { Dock = DockStyle.Fill };
            View.SetParam(BatchConvertOrderOption.Read("7001"));
            Form.Controls.Add(View);
            DialogCloser.Run(() => { Form.Show(); Pump(300); });
            Panel = (BatchConvertOrderPanel)Field(View, "batchConvertOrderPanel");
        }

        public List<BatchConvertViewEntity> Sell { get { return (List<BatchConvertViewEntity>)Field(Preview, "_SellEntityList"); } }

        public List<BatchConvertViewEntity> Buy { get { return (List<BatchConvertViewEntity>)Field(Preview, "_BuyEntityList"); } }

        /// <summary>Imports a target-quantity basket (rows "market,code,target") through the panel's own import and lets the preview fill.</summary>
        public List<string> Import(params string[] rows)
        {
            Field<OLabelComboBox>(Panel, "cmbTemplateType").Value = "3";
            string header;
            using (var reader = new StreamReader(typeof(BatchConvertOrderPanel).Assembly.GetManifestResourceStream("TR_BatchOrderConvertCSV")))
            {
                header = reader.ReadLine();
            }
            string csv = Path.Combine(Path.GetTempPath(), "basket_" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(csv, header + "\r\n" + string.Concat(rows.Select(r => "1," + r.Split(',')[1] + "," + r.Split(',')[0] + ",,," + r.Split(',')[2] + ",,\r\n")), new UTF8Encoding(true));
            Field<OLabelTextBox>(Panel, "ltbImportFile").Value = csv;
            MethodInfo import = typeof(BatchConvertOrderPanel).GetMethod("GetImportInfo", BindingFlags.NonPublic | BindingFlags.Instance);
            bool done = false;
            ((BatchConvertOrderInEntity)Field(Panel, "_orderInEntity")).ModelList.Clear();
            List<string> dialogs = DialogCloser.Run(() => done = (bool)import.Invoke(Panel, null));
            if (done)
            {
                ((Action<BatchConvertOrderInEntity>)Field(Panel, "_importFileChangedEvent"))((BatchConvertOrderInEntity)Field(Panel, "_orderInEntity"));
                Pump(2500);
            }
            return dialogs;
        }

        /// <summary>Places the order as 下单 does, answering each dialog with 确定 / Yes (or closing it), until the server's answers are shown.</summary>
        public List<string> Order()
        {
            return DialogCloser.Run(() => { Field<Button>(Panel, "btnOrder").PerformClick(); Pump(2500); }, dialog =>
            {
                Button ok = All(dialog).OfType<Button>().FirstOrDefault(b => new[] { "确定", "Yes", "OK" }.Contains(b.Text.Replace("&", "")));
                if (ok != null)
                {
                    ok.PerformClick();
                }
                dialog.Close();
            });
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)Field(owner, name);
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Runs a private method of the owner with the args given; with none, as a handler
        /// (a button click, a box's change).</summary>
        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public static IEnumerable<Control> All(Control root)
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

        public void Dispose()
        {
            View.Close();
            Form.Close();
        }
    }
}
