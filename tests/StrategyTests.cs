/*
 * Exercises the strategy template store and its WinForms screens end to end. Each test starts from
 * an empty store through FreshStore, adds templates, drives a real modal dialog with Drive, and
 * then clears the cached record with Forget so that reading Instance again loads what was written
 * to disk. Private controls and methods are reached through Field and Call, imported statically
 * from OrderTab. Every message text raised while a dialog is up is gathered into a list that the
 * asserts search. The host must be started before the config path is resolved, and Forget must
 * follow a write before anything is read back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.GlobalContext;
using BRITEREX.Host;
using BRITEREX.Menu.Trade.BatchConvert;
using Xunit;
using static BatchConvert.Tests.OrderTab;

namespace BatchConvert.Tests
{
    /// <summary>Strategy templates: the store, the save-name dialog, the update form, and one
    /// template read the same by the template editor and the parameter view.</summary>
    public class StrategyTests
    {
        /// <summary>Drops the cached record and the file, so the next use reads an empty store.</summary>
        private static StratageTemplateRecord FreshStore()
        {
            // The host is started first because StorePath resolves the config directory through
            // GContext.
            HostContext.Start();
            // File.Delete does not throw when the file is absent, so a first run starts the same
            // way as a later one.
            File.Delete(StorePath());
            // The cached record is cleared after the file is gone, so Instance below builds an
            // empty record instead of returning the one an earlier test left behind.
            Forget();
            return StratageTemplateRecord.Instance;
        }

        private static void Forget()
        {
            // Nulls the private static _instance field by reflection; the next Instance access
            // then builds a new record, which lets a test check what was persisted rather than
            // what is still in memory.
            typeof(StratageTemplateRecord).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        private static string StorePath()
        {
            // The whole store is this one XML file in the config directory, the same path that
            // FreshStore deletes.
            return Path.Combine(GContext.Get<IAppPath>().ConfigPath, "StratageTemplate.xml");
        }

        /// <summary>A template as the order panel saves it: 主次套利 (2), by ratio (2), 5%, second leg 80%.</summary>
        private static StratageTemplateEntity OrderPanelTemplate(int id, string name)
        {
            // TriggerValue and the percents are held as fractions (0.05, 0.8, 0.5); the screens
            // show them multiplied by 100, so 0.05 appears as 5.
            return new StratageTemplateEntity
            {
                StratageId = id, StratageName = name, OrderArbitrage = "2", TriggerType = "2", TriggerValue = 0.05,
                SecondFlagTriggerPercent = 0.8, EachFinishedPercent = 0.5, EntrustIntervalEx = 30, EntrustPriceType = '2',
                SHPriceType = 'b', SZPriceType = 'C', KCPriceType = 'A', LimitPriceType = '3', LimitPrice = 0.02, EntrustTime = 1,
                TemplateType = ImportType.沪深股票基金
            };
        }

        /// <summary>Shows a dialog; once it is up, runs steps on it; every other dialog is answered OK.</summary>
        private static DialogResult Drive(Form dialog, Action steps, List<string> seen)
        {
            // Stays None until ShowDialog returns.
            DialogResult result = DialogResult.None;
            // Keeps the steps from being queued a second time if the callback sees the dialog
            // again.
            bool started = false;
            // The texts that DialogCloser.Run returns are appended to seen, where the tests look
            // for message keys and texts.
            seen.AddRange(DialogCloser.Run(() => result = dialog.ShowDialog(), form =>
            {
                // Any other form, such as a message box or confirmation raised by the steps, is
                // answered OK, so modal calls made inside the steps return and confirmations are
                // accepted.
                if (form != dialog)
                {
                    form.DialogResult = DialogResult.OK;
                }
                else if (!started)
                {
                    started = true;
                    // BeginInvoke queues the steps on the dialog's message loop, so they run only
                    // once ShowDialog has started pumping messages.
                    dialog.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            steps();
                        }
                        finally
                        {
                            // The finally block closes the dialog when the steps did not, so
                            // ShowDialog returns even when a step throws.
                            if (dialog.Visible) dialog.Close();
                        }
                    }));
                }
            }));
            // OK when the dialog closed itself with OK; a dialog shut by Close returns Cancel.
            return result;
        }

        /// <summary>In the update form: the first template chosen, 每次完成 set to 40 %, 保存 pressed.</summary>
        private static void EditFirstTemplate(StratageTemplateUpdateForm form)
        {
            var grid = Field<BRITEREX.BizControlWF.GridControls.OGridView>(form, "grdvStratage");
            // Moving focus to row 1 and back to row 0 forces a focus change even when row 0 is
            // already focused, so the first template is loaded into the edit view.
            grid.FocusedRowHandle = 1;
            grid.FocusedRowHandle = 0;
            object view = Field<IStratageTemplateView>(form, "_view");
            // Entered as 40 on screen; the tests expect it saved as 0.4.
            Field<OLabelNumericUpDown>(view, "nudEachFinishedPercent").Value = 40;
            Field<Button>(view, "btnSave").PerformClick();
        }

        [Fact]
        public void TemplateStore_WrittenOnSave_ReadAtFirstUse_BatchAndStockApart()
        {
            StratageTemplateRecord store = FreshStore();
            // The two lists are filled separately to show that the file keeps them apart.
            store.BatchConvertTemplates.Add(OrderPanelTemplate(1, "批量模板"));
            store.StockConvertTemplates.Add(new StratageTemplateEntity { StratageId = 2, StratageName = "互换模板", OrderArbitrage = "1", TemplateType = ImportType.沪深股票基金 });
            store.Save();
            // Without Forget, Instance would return the in-memory record and the read-back would
            // prove nothing.
            Forget();

            StratageTemplateRecord back = StratageTemplateRecord.Instance;

            Assert.True(File.Exists(StorePath()));
            Assert.Equal(new[] { "批量模板" }, back.BatchConvertTemplates.Select(t => t.StratageName));
            Assert.Equal(new[] { "互换模板" }, back.StockConvertTemplates.Select(t => t.StratageName));
            // The fraction 0.05 survives the round trip through the file unchanged.
            Assert.Equal(0.05, back.BatchConvertTemplates[0].TriggerValue);
        }

        [Fact]
        public void SaveTemplateForm_RefusesEmptyAndTakenNames_ReturnsANewOne()
        {
            // This name is what makes the second press of OK hit the taken-name check.
            FreshStore().BatchConvertTemplates.Add(OrderPanelTemplate(1, "已有模板"));
            var seen = new List<string>();
            using (var form = new SaveStratageTemplateForm(StratageTemplateType.BatchConvert))
            {
                DialogResult result = Drive(form, () =>
                {
                    var name = Field<OLabelTextBox>(form, "txtStratageName");
                    var ok = Field<Button>(form, "btnOk");
                    // Three presses: an empty name and a taken name are each refused with a
                    // message, and the free name closes the dialog with OK.
                    name.Value = "";
                    ok.PerformClick();
                    name.Value = "已有模板";
                    ok.PerformClick();
                    name.Value = "新模板";
                    ok.PerformClick();
                }, seen);

                // Messages appear in seen under these keys.
                Assert.Contains(seen, t => t.Contains("SpreadWithFormTestLabelText"));
                Assert.Contains(seen, t => t.Contains("StratageExsitTr"));
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal("新模板", form.StratageName);
            }
        }

        [Fact]
        public void UpdateForm_SavesTheEditedTemplate_DeletesAfterAsking()
        {
            StratageTemplateRecord store = FreshStore();
            // These entries are not saved here; only the update form's save writes them to the
            // file.
            store.BatchConvertTemplates.Add(OrderPanelTemplate(1, "模板一"));
            store.BatchConvertTemplates.Add(OrderPanelTemplate(2, "模板二"));
            var seen = new List<string>();
            using (var form = new StratageTemplateUpdateForm(StratageTemplateType.BatchConvert))
            {
                Drive(form, () =>
                {
                    EditFirstTemplate(form);
                    // Calls the private delete handler on the second template; its confirmation is
                    // answered OK by Drive, so the template is removed.
                    Call(form, "DelFunc", store.BatchConvertTemplates[1]);
                }, seen);
            }
            Forget();

            Assert.Contains(seen, s => s.Contains("保存成功"));
            Assert.Contains(seen, s => s.Contains("确认要删除"));
            StratageTemplateEntity kept = StratageTemplateRecord.Instance.BatchConvertTemplates.Single();
            Assert.Equal("模板一", kept.StratageName);
            // Edited 40 became 0.4, while the other fields, such as OrderArbitrage "2", stay as
            // stored.
            Assert.Equal(0.4, kept.EachFinishedPercent, 6);
            Assert.Equal("2", kept.OrderArbitrage);
        }

        [Fact]
        public void LimitTypeAScreenLeavesOut_KeptBy模板维护AndAppliedOnTheTab()
        {
            StratageTemplateRecord store = FreshStore();
            StratageTemplateEntity protect = OrderPanelTemplate(1, "保护价");
            // Limit type '1' is not among the update form's choices; the save below must still
            // keep it.
            protect.LimitPriceType = '1';
            store.BatchConvertTemplates.Add(protect);
            store.BatchConvertTemplates.Add(OrderPanelTemplate(2, "最新价比例"));
            var seen = new List<string>();
            // 模板维护 lists no 1 保护价: the template is still edited and saved with it.
            using (var form = new StratageTemplateUpdateForm(StratageTemplateType.BatchConvert))
            {
                Drive(form, () => EditFirstTemplate(form), seen);
            }
            Forget();
            Assert.Contains(seen, s => s.Contains("保存成功"));
            // Read back from disk after Forget, so this checks the saved file.
            Assert.Equal('1', StratageTemplateRecord.Instance.BatchConvertTemplates[0].LimitPriceType);

            // The tab lists no 3 最新价比例: the template applies it, and the rows are priced by its 2 %.
            using (var tab = new OrderTab())
            {
                tab.Import("1,600000,10000", "2,000001,60000");
                var templates = Field<OLabelComboBox>(tab.Panel, "cmbStratageTemplate");
                var type = Field<BRITEREX.BizControlWF.ComboDictionary>(tab.Panel, "cmbLimitPriceType");
                // Selecting template 2 by id sets the limit type combo to that template's "3".
                templates.Value = "2";
                Assert.Equal("3", type.Value);
                Call(tab.Preview, "btnReCalculate_Click");
                // The sell row's and the buy row's limit prices after recalculation, computed from
                // the template's 0.02 LimitPrice.
                Assert.Equal(new[] { 7.35, 10.4 }, new[] { tab.Sell.Single().LimitPrice, tab.Buy.Single().LimitPrice });
                templates.Value = "1";
                // Switching back to template 1 brings its "1" back, even though the tab does not
                // list that type.
                Assert.Equal("1", type.Value);
            }
        }

        [Fact]
        public void UpdateForm_NameCell_TakesAFreeName_RefusesATakenOne()
        {
            StratageTemplateRecord store = FreshStore();
            store.StockConvertTemplates.Add(OrderPanelTemplate(1, "模板一"));
            store.StockConvertTemplates.Add(OrderPanelTemplate(2, "模板二"));
            var seen = new List<string>();
            using (var form = new StratageTemplateUpdateForm(StratageTemplateType.StockConvert))
            {
                Drive(form, () =>
                {
                    DataGridView cells = Field<BRITEREX.BizControlWF.GridControls.OGridView>(form, "grdvStratage").GridControl;
                    foreach (int row in new[] { 0, 1 })
                    {
                        // Row 0 is renamed to a free name first; the same name on row 1 is then
                        // already taken.
                        cells.CurrentCell = cells[cells.Columns["StratageName"].Index, row];
                        // BeginEdit returns false for a cell that cannot be edited, in which case
                        // the row is left unchanged.
                        if (cells.BeginEdit(true))
                        {
                            cells.EditingControl.Text = "新模板";
                            cells.EndEdit();
                        }
                    }
                    Field<Button>(Field<IStratageTemplateView>(form, "_view"), "btnSave").PerformClick();
                }, seen);
            }
            Forget();

            Assert.Contains(seen, s => s.Contains("已经存在"));
            // Only the first rename stuck; the second was refused with the message above and row 1
            // kept its name.
            Assert.Equal(new[] { "新模板", "模板二" }, StratageTemplateRecord.Instance.StockConvertTemplates.Select(t => t.StratageName));
        }

        [Fact]
        public void OrderPanelTemplate_LoadsTheSameInTheTemplateEditorAndTheParameterView()
        {
            StratageTemplateRecord store = FreshStore();
            store.BatchConvertTemplates.Add(OrderPanelTemplate(7, "主次比例"));
            using (var host = new Form())
            {
                var editor = new StratageTemplateBatchConvertView();
                var param = new StratageParamBatchConvertView(StratageParamStatus.Edit);
                host.Controls.Add(editor);
                host.Controls.Add(param);
                // The host is shown and messages pumped so the views have their handles before
                // values are set.
                host.Show();
                Application.DoEvents();

                ((IStratageTemplateView)editor).SetValue(store.BatchConvertTemplates[0]);
                // The parameter view picks a template by its id as a string, here "7".
                Field<OLabelComboBox>(param, "cmbStratageTemplate").Value = "7";
                StratageTemplateEntity read = ((IStratageParamView)param).GetValue();

                // The second of the three arbitrage choices, by ratio, 5 %, second leg 80 %, in both.
                Assert.Equal(1, Field<ORadioButtonList>(editor, "rblstOrderArbitrage").SelectedIndex);
                // Both views map OrderArbitrage "2" to index 1.
                Assert.Equal(1, Field<ORadioButtonList>(param, "rblstOrderArbitrage").SelectedIndex);
                Assert.True(Field<ORadioButton>(editor, "rbTriggerTypeRatio").Checked);
                Assert.Equal(5, Field<OLabelNumericUpDown>(editor, "nudTriggerValue2").Value);
                Assert.Equal(5, Field<OLabelNumericUpDown>(param, "nudTriggerValue2").Value);
                Assert.Equal("2", read.OrderArbitrage);
                Assert.Equal("2", read.TriggerType);
                // The view returns percents as fractions again: 80 on screen comes back as 0.8.
                Assert.Equal(0.8, read.SecondFlagTriggerPercent, 6);
                Assert.Equal(0.5, read.EachFinishedPercent, 6);
                // The ratio comes back as the typed percent, the unit the order panel sends and the
                // live strategy holds (template 0.05, on screen 5, to the server 5).
                Assert.Equal(5, read.TriggerValue, 6);

                // A stock template's trigger value (stored 0.25) shows as 25 in both stock screens.
                StratageTemplateEntity stock = OrderPanelTemplate(8, "跨市");
                // A stock template with trigger value 0.25 shows it as 25 and returns it from
                // GetValue as 25.
                stock.OrderArbitrage = "1";
                stock.TriggerValue = 0.25;
                store.StockConvertTemplates.Add(stock);
                var stockEditor = new StratageTemplateStockConvertView();
                var stockParam = new StratageParamStockConvertView(StratageParamStatus.Edit);
                host.Controls.Add(stockEditor);
                host.Controls.Add(stockParam);
                Application.DoEvents();
                ((IStratageTemplateView)stockEditor).SetValue(stock);
                Field<OLabelComboBox>(stockParam, "cmbStratageTemplate").Value = "8";
                Assert.Equal(25, Field<OLabelNumericUpDown>(stockEditor, "nudTriggerValue").Value);
                Assert.Equal(25, Field<OLabelNumericUpDown>(stockParam, "nudTriggerValue").Value);
                // SecondFlagTriggerPercent 0.8 from the template shows as 80.
                Assert.Equal(80, Field<OLabelNumericUpDown>(stockParam, "nudSecondFlagTriggerPercent").Value);
                Assert.Equal(25, ((IStratageParamView)stockParam).GetValue().TriggerValue, 6);
            }
        }

        [Fact]
        public void DetailDialog_Edit_ShowsTheLiveStrategyAndItsTemplate_ReturnsTheChangedValues()
        {
            FreshStore().BatchConvertTemplates.Add(OrderPanelTemplate(7, "主次比例"));
            var req = new InsBatchOrderInEntity
            {
                FundId = 1, AssetId = 11, CombiId = 111, OrderMode = BatchConvertOrderMode.Trade, InsType = '4', TargetType = '1',
                RiskWarning = '0', OperatorNo = 1001, BeginDate = CommonFunc.GetBusinessDate(), EndDate = CommonFunc.GetBusinessDate(),
                InsDisplayType = 59, TradeInterfaceType = 161, SchemeType = '4', LimitPriceType = '3', EntrustTime = 1,
                Remark = "组合调仓1-7", OrderArbitrage = '2', TriggerType = '1', TriggerValue = 50000, SecondFlagTriggerPercent = 0.8,
                EachFinishedPercent = 0.5, EntrustIntervalEx = 20,
                InsStockList = new List<InsOrderStockInEntity> { new InsOrderStockInEntity { ReportCode = "600000", MarketNo = 1,
                    EntrustDirection = 1, InvestType = '1', EntrusValue = 1000, EntrustPrice = 7.5, LimitPrice = 7.6,
                    EntrustPriceType = '2', AlgoEntrustPriceType = '2' } }
            };
            var service = new BatchConvertService();
            // The basket combination order is placed first to obtain InsId, which the convert
            // order and the cache lookups below need.
            req.InsId = service.BasketInsComboOrder(req).InsId;
            Assert.Equal(0, service.BatchConvertOrder(req).ErrorNo);
            var eq = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>();
            var seen = new List<string>();
            // The dialog is built from the cached live strategy and instance for that InsId.
            using (var dialog = new StratageParamDetailDialog(eq.SpotStrategy.Get1(req.InsId),
                new List<BRITEREX.Cache.EquityCache.IEquityInsCache> { eq.EquityIns.GetPK(req.InsId) }, StratageType.BatchConvert, StratageParamStatus.Edit))
            {
                string template = null;
                DialogResult result = Drive(dialog, () =>
                {
                    object view = Field<IStratageParamView>(dialog, "_view");
                    // Captured inside the steps because the dialog's controls are read while it is
                    // still up.
                    template = Field<OLabelComboBox>(view, "cmbStratageTemplate").Value;
                    Assert.Equal(1, Field<ORadioButtonList>(view, "rblstOrderArbitrage").SelectedIndex);
                    // The ratio view shows the template's 5, not the live strategy's 50000.
                    Assert.Equal(5, Field<OLabelNumericUpDown>(view, "nudTriggerValue2").Value);
                    // Entered as 60; TemplateAfterUpdate returns it as 0.6.
                    Field<OLabelNumericUpDown>(view, "nudEachFinishedPercent").Value = 60;
                    Field<Button>(dialog, "btnSave").PerformClick();
                }, seen);

                Assert.Equal("7", template);
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal("2", dialog.TemplateAfterUpdate.OrderArbitrage);
                // The live strategy's trigger value 50000 is returned unchanged.
                Assert.Equal(50000, dialog.TemplateAfterUpdate.TriggerValue);
                Assert.Equal(0.6, dialog.TemplateAfterUpdate.EachFinishedPercent, 6);
            }
        }
    }
}
