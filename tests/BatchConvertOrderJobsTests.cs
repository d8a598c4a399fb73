/*
 * Drives the 组合调仓 order panel end to end on a fresh server. Each test opens an OrderTab, sets the
 * panel's private controls by reflection through OrderTab.Field, imports basket rows, and reads
 * back the sell and buy grids, the preview's totals and the instruction rows in the equity cache.
 * A settings change takes effect either through a timed recompute, waited out with
 * OrderTab.Pump(1300), or at once when the test calls the preview's btnReCalculate_Click. Buttons
 * that open forms run inside DialogCloser.Run, whose handler fills in and closes each dialog and
 * whose result lists the dialogs for the text checks. Unit 11's holdings and the quotes of 600000
 * and 000001 give the numbers traced below.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Host;
using EQ = BRITEREX.Cache.EquityCache;
using BRITEREX.Menu.Trade.BatchConvert;
using Xunit;

namespace BatchConvert.Tests
{
    /// <summary>The 组合调仓 order tab's jobs, each through the tab's own classes.</summary>
    public class BatchConvertOrderJobsTests
    {
        [Fact]
        public void TabOpens_CombosFilled_MoneyBarFollowsTheAsset()
        {
            using (var tab = new OrderTab())
            {
                var fund = OrderTab.Field<ComboFund>(tab.Panel, "cmbFund");
                // At least two funds must be listed, because the money-bar checks below switch
                // between funds 1 and 2.
                Assert.True(fund.ItemList.Count >= 2);
                Assert.NotEqual(0, OrderTab.Field<OComboAsset>(tab.Panel, "cmbAsset").AssetId);
                Assert.Equal(4, OrderTab.Field<OLabelComboBox>(tab.Panel, "cmbTemplateType").ComboBox.Items.Count);
                Assert.Equal(2, OrderTab.Field<OLabelComboBox>(tab.Panel, "cmbBoundInType").ComboBox.Items.Count);
                // Exact item counts: 4 template types, 2 bound-in types and 13 price types; a
                // change to any of those lists fails this test.
                Assert.Equal(13, OrderTab.Field<OLabelComboBox>(tab.Panel, "cmbPriceType").ComboBox.Items.Count);
                Assert.NotNull(OrderTab.Field<OLabelComboBox>(tab.Panel, "cmbStratageTemplate").DataSource);

                var bar = OrderTab.Field<MoneyBarAdaptive>(tab.View, "moneyBar1");
                // Each fund choice is followed by 1.3 s of pumping before the bar is read: fund
                // 1's unit shows 2,000,000 available and fund 2's shows 300,000.
                fund.Value = "1";
                OrderTab.Pump(1300);
                Assert.Contains(OrderTab.All(bar), c => c.Text == "可用金额 2,000,000.00");
                fund.Value = "2";
                OrderTab.Pump(1300);
                Assert.Contains(OrderTab.All(bar), c => c.Text == "可用金额 300,000.00");
            }
        }

        [Fact]
        public void TemplateExport_WritesTheImportTemplateToTheChosenFile()
        {
            // A new file name in the temp folder on each run, so the assertion reads only this
            // run's export.
            string file = Path.Combine(Path.GetTempPath(), "export_" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var tab = new OrderTab())
            {
                bool exported = false;
                // The handler runs for each dialog that opens: first the import form, then the
                // save dialog it opens.
                DialogCloser.Run(() => OrderTab.Call(tab.Panel, "btnModel_Click"), dialog =>
                {
                    if (dialog is OrderImportForm)
                    {
                        // The flag makes the export happen once, should the handler see the import
                        // form again; BeginInvoke lets the form finish showing before the button
                        // is clicked and the form is closed.
                        if (!exported)
                        {
                            exported = true;
                            dialog.BeginInvoke(new Action(() => { OrderTab.Field<Button>(dialog, "btnInBound").PerformClick(); dialog.Close(); }));
                        }
                        return;
                    }
                    // The save dialog: the file name typed in, then Save.
                    OrderTab.All(dialog).OfType<ComboBox>().Single(c => c.Text == "批量转换委托模板").Text = file;
                    // The box holding the default name 批量转换委托模板 is the file-name box, and it now
                    // holds the temp path; Save is found by its English text.
                    OrderTab.All(dialog).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                });
            }
            // The exported workbook is the import template: the columns the import reads.
            System.Data.DataTable sheet = BRITEREX.Common.FormHelper.ImportDataSetFromExcel(file, 0).Tables[0];
            // The workbook's first sheet is read back, and only the first three column headers are
            // compared, in order.
            Assert.Equal(new[] { "交易账号", "证券代码", "市场代码" }, sheet.Columns.Cast<System.Data.DataColumn>().Take(3).Select(c => c.ColumnName));
        }

        [Fact]
        public void SettingsChanges_RecomputeThePreview_ReCalculateAtOnce()
        {
            using (var tab = new OrderTab())
            {
                // Worked: unit 11 holds 100000 600000 and 50000 000001, so targets of 10000 and
                // 60000 give a sell of 90000 and a buy of 10000.
                tab.Import("1,600000,10000", "2,000001,60000");
                // An entrust ratio of 50 halves both quantities to 45000 and 5000; limit price
                // type 2 prices by the last price, 7.5 for 600000.
                OrderTab.Field<OLabelNumericUpDown>(tab.Panel, "nudEntrustRatio").Value = 50;
                OrderTab.Field<ComboDictionary>(tab.Panel, "cmbLimitPriceType").Value = "2";
                // The pump outlasts the timed recompute, so the grids hold the new quantities
                // before the checks.
                OrderTab.Pump(1300);
                Assert.Equal(45000, tab.Sell.Single().EntrustAmount);
                Assert.Equal(5000, tab.Buy.Single().EntrustAmount);
                // The amounts and the totals follow the new quantities.
                Assert.Equal(45000 * tab.Sell.Single().EntrustPriceReference, OrderTab.Field<double>(tab.Preview, "_sellBalance"), 2);
                Assert.Equal(5000 * tab.Buy.Single().EntrustPriceReference, OrderTab.Field<double>(tab.Preview, "_buyBalance"), 2);
                Assert.Equal(7.5, tab.Sell.Single().LimitPrice, 2);

                // 保护限价 prices a buy at the up limit; 重算 applies it without waiting for the timer.
                OrderTab.Field<ComboDictionary>(tab.Panel, "cmbSH").Value = "1";
                OrderTab.Field<ComboDictionary>(tab.Panel, "cmbSZ").Value = "2";
                OrderTab.Field<OLabelComboBox>(tab.Panel, "cmbPriceType").Value = "4";
                // Calling btnReCalculate_Click directly recomputes at once, so no pump is needed
                // before 11.11 is read for the 000001 buy.
                OrderTab.Call(tab.Preview, "btnReCalculate_Click");
                Assert.Equal(11.11, tab.Buy.Single().EntrustPriceReference, 2);
                // Each row names its own market's price type: the sell is in Shanghai, the buy in Shenzhen.
                Assert.Equal(new[] { "沪市最优五档即成剩撤", "深市最优五档即成剩撤" }, new[] { tab.Sell.Single().EntrustPrice, tab.Buy.Single().EntrustPrice });

                // A deal lifts the holding of 000001 to 150000 (30000 sellable): when the unit is chosen
                // again its buy turns into a sell of 90000 at 50 %, cut to what can be sold.
                HostContext.Server.Position(111, 2, "000001").CurrentAmount = 150000;
                // cmbAsset_ValueChanged is called with nulls to reread the unit after the server
                // row was edited in place. Worked: a target of 60000 against 150000 held is a sell
                // of 90000, halved to 45000 by the ratio, then cut to the 30000 that can be sold.
                tab.Panel.cmbAsset_ValueChanged(null, null);
                OrderTab.Pump(1300);
                Assert.Equal(30000, tab.Sell.Single(r => r.ReportCode == "000001").EntrustAmount);
            }
        }

        [Fact]
        public void LimitType_EachListedCodeGivesItsLimitPrice_TheRatioIsAPercent_TheServerGetsItsCode()
        {
            using (var tab = new OrderTab())
            {
                tab.Import("1,600000,10000", "2,000001,60000");
                var type = OrderTab.Field<ComboDictionary>(tab.Panel, "cmbLimitPriceType");
                // Only keys 1, 2 and 4 are offered for the limit price type.
                Assert.Equal(new[] { "1", "2", "4" }, type.ItemList.Select(i => i.Key));
                // 保护价: none off the STAR market; 最新价: the last price.
                Assert.Equal(new[] { 0.0, 0.0 }, new[] { tab.Sell.Single().LimitPrice, tab.Buy.Single().LimitPrice });
                // Key 2 takes the last price: 7.5 for 600000 and 10.2 for 000001.
                type.Value = "2";
                OrderTab.Call(tab.Preview, "btnReCalculate_Click");
                Assert.Equal(new[] { 7.5, 10.2 }, new[] { tab.Sell.Single().LimitPrice, tab.Buy.Single().LimitPrice });
                // 涨跌幅比例 5 %: the last price moved by 5 % of half the limit range, down for the sell, up for the buy.
                type.Value = "4";
                OrderTab.Field<OLabelNumericUpDown>(tab.Panel, "nudLimitPrice").Value = 5;
                OrderTab.Call(tab.Preview, "btnReCalculate_Click");
                // Worked from the asserted figures: the sell drops 0.04, from 7.5 to 7.46, and the
                // buy rises 0.05, from 10.2 to 10.25.
                Assert.Equal(new[] { 7.46, 10.25 }, new[] { tab.Sell.Single().LimitPrice, tab.Buy.Single().LimitPrice });

                // tab.Order places the basket, leaving exactly one instruction for Single to find.
                tab.Order();
                var eq = GContext.Get<EQ.IClientCacheReader>();
                // The screen key 4 reaches each strategy row as limit price type 2, and the 5 % as
                // the ratio 0.05.
                Assert.All(eq.SpotStrategy.Get1(eq.EquityIns.GetAll().Single().InsId), s => Assert.Equal("2:0.05", s.LimitPriceType + ":" + s.LimitPrice));
            }
        }

        [Fact]
        public void BookLevelPriceType_PricesBothGridsAtThatLevelOfTheBook()
        {
            using (var tab = new OrderTab())
            {
                tab.Import("1,600000,10000", "2,000001,60000");
                // Price type d is 盘口卖三 for both grids.
                OrderTab.Field<OLabelComboBox>(tab.Panel, "cmbPriceType").Value = "d";
                OrderTab.Call(tab.Preview, "btnReCalculate_Click");
                // 盘口卖三: the ask 3 of each security (last price + three ticks), its amount and the totals.
                BatchConvertViewEntity sell = tab.Sell.Single(), buy = tab.Buy.Single();
                Assert.Equal(new[] { "盘口卖三", "盘口卖三" }, new[] { sell.EntrustPrice, buy.EntrustPrice });
                // Rounded to two places: 7.5 + 0.03 = 7.53 and 10.2 + 0.03 = 10.23.
                Assert.Equal(new[] { 7.53, 10.23 }, new[] { Math.Round(sell.EntrustPriceReference, 2), Math.Round(buy.EntrustPriceReference, 2) });
                // Totals: 90000 × 7.53 = 677700 and 10000 × 10.23 = 102300.
                Assert.Equal(90000 * 7.53, OrderTab.Field<double>(tab.Preview, "_sellBalance"), 2);
                Assert.Equal(10000 * 10.23, OrderTab.Field<double>(tab.Preview, "_buyBalance"), 2);
            }
        }

        /// <summary>新增股票: each AddStockForm opened gets the code, then the quantities tried one after another.</summary>
        private static List<string> AddStock(OrderTab tab, string code, params int[] amounts)
        {
            // Tracks the AddStockForm instances already filled, since the handler can be called
            // again for the same form.
            var handled = new HashSet<Form>();
            return DialogCloser.Run(() => OrderTab.Call(tab.Preview, "btnAddStock_Click"), dialog =>
            {
                // Any other dialog, such as a message box, is closed so that the run can go on.
                if (!(dialog is AddStockForm))
                {
                    dialog.Close();
                }
                else if (handled.Add(dialog))
                {
                    // The code is typed into the combo inside CmbStock, and CmbStock_Leave is
                    // called as leaving the box would call it, so the form takes the security.
                    OrderTab.All(OrderTab.Field<Control>(dialog, "CmbStock")).OfType<ComboBox>().Single().Text = code;
                    OrderTab.Call(dialog, "CmbStock_Leave");
                    // Deferred until the form is showing; the amounts are tried in turn while it
                    // stays visible, and then it is closed whichever way the attempts went.
                    dialog.BeginInvoke(new Action(() =>
                    {
                        foreach (int amount in amounts.TakeWhile(a => dialog.Visible))
                        {
                            OrderTab.Field<OLabelNumericUpDown>(dialog, "InsNum").Value = amount;
                            OrderTab.Field<Button>(dialog, "btnOk").PerformClick();
                        }
                        dialog.Close();
                    }));
                }
            });
        }

        [Fact]
        public void AddStock_LotChecked_DuplicateRefused_HkConnectStopsAtLicence()
        {
            using (var tab = new OrderTab())
            {
                tab.Import("1,600000,10000", "2,000001,60000");
                // 150 is refused as not a multiple of the lot and 200 is accepted; the added stock
                // is then looked for in the sell grid.
                List<string> dialogs = AddStock(tab, "600519", 150, 200);
                Assert.Contains(dialogs, d => d.Contains("必须是委托单位的倍数"));
                Assert.Equal(200, tab.Sell.Single(r => r.ReportCode == "600519").EntrustAmount);

                // The same code a second time is refused as a duplicate, and the grid keeps a
                // single 600519 row.
                Assert.Contains(AddStock(tab, "600519", 100), d => d.Contains("重复"));
                Assert.Single(tab.Sell, r => r.ReportCode == "600519");

                // Bound-in type 3 switches to the Hong Kong Connect path, where 00700 stops at the
                // licence check.
                OrderTab.Field<OLabelComboBox>(tab.Panel, "cmbBoundInType").Value = "3";
                Assert.Contains(AddStock(tab, "00700", 100), d => d.Contains("授权"));
                Assert.DoesNotContain(tab.Sell, r => r.ReportCode == "00700");
            }
        }

        [Fact]
        public void ExclusionBoxes_UntickTheirRows_QuantityEditRecomputesRowAndTotals()
        {
            using (var tab = new OrderTab())
            {
                // The quotes are changed before the import, so 600519 and 600000 come in at the
                // limit states the exclusion boxes are tested on.
                HostContext.Server.Quote(1, "600000").LastPrice = 6.71;
                HostContext.Server.Quote(1, "600519").LastPrice = 1842.50;
                tab.Import("1,600000,10000", "1,600519,1000", "1,600100,1000", "2,000004,1000", "2,000001,60000");
                // Each box unticks its own rows only: 停牌 600100, 涨停 600519 (a buy), 跌停 600000 (a sell), ST 000004.
                var excluded = new List<string>();
                // Each tuple is a box field and the code it should untick; the expected list
                // grows, so each step checks every box ticked so far.
                foreach (var box in new[] { ("ckbExcludeStopLimit", "600100"), ("ckbExcludeUpLimit", "600519"), ("ckbExcludeDownLimit", "600000"), ("ckbExcludeSTLimit", "000004") })
                {
                    OrderTab.Field<CheckBox>(tab.Preview, box.Item1).Checked = true;
                    excluded.Add(box.Item2);
                    Assert.Equal(excluded.OrderBy(c => c), tab.Sell.Concat(tab.Buy).Where(r => !r.Selected).Select(r => r.ReportCode).OrderBy(c => c));
                }
                // Unticked rows stay in the grids: all five imports remain.
                Assert.Equal(5, tab.Sell.Concat(tab.Buy).Count());

                // 5050 typed in the buy grid: lot-rounded to 5000, its amount and the buy total follow.
                var grid = OrderTab.Field<OGridView>(tab.Preview, "grdvBuy");
                int handle = tab.Buy.FindIndex(r => r.ReportCode == "000001");
                // Worked: 5050 is rounded down to the lot, 5000, and 5000 × 10.2 = 51000.
                grid.SetRowCellValue(handle, "EntrustAmount", 5050);
                BatchConvertViewEntity row = tab.Buy[handle];
                Assert.Equal(5000, row.EntrustAmount);
                Assert.Equal(51000, row.EntrustBalance, 2);
                // After the edit, the buy total must equal the sum of the buy rows.
                Assert.Equal(tab.Buy.Sum(r => r.EntrustBalance), OrderTab.Field<double>(tab.Preview, "_buyBalance"), 2);
            }
        }

        [Fact]
        public void StrategyTemplate_SavedThenChosenAgain_BringsItsValuesBack()
        {
            using (var tab = new OrderTab())
            {
                BatchConvertOrderPanel p = tab.Panel;
                // Non-default values throughout; each is checked again after the reset and the
                // reselect.
                OrderTab.Field<ORadioButtonList>(p, "rblstOrderArbitrage").SelectedItem = "主次套利";
                OrderTab.Field<OLabelNumericUpDown>(p, "nudTriggerValue2").Value = 3;
                OrderTab.Field<OLabelNumericUpDown>(p, "nudSecondFlagTriggerPercent").Value = 50;
                OrderTab.Field<OLabelComboBox>(p, "cmbPriceType").Value = "A";
                OrderTab.Field<CheckBox>(p, "chkPriceOffset").Checked = true;
                OrderTab.Field<OLabelNumericUpDown>(p, "nudPriceOffset").Value = 2;
                OrderTab.Field<ComboDictionary>(p, "cmbLimitPriceType").Value = "2";
                OrderTab.Field<ORadioButtonList>(p, "rbtlstEntrustTime").SelectedItem = "本周有效";
                // A random suffix gives a name no earlier run has saved, so the Single lookup
                // below finds only this template.
                string name = "策略" + Guid.NewGuid().ToString("N").Substring(0, 6);
                DialogCloser.Run(() => OrderTab.Call(p, "btnAddTemplate_Click"), dialog =>
                {
                    OrderTab.Field<OLabelTextBox>(dialog, "txtStratageName").Value = name;
                    OrderTab.Field<Button>(dialog, "btnOk").PerformClick();
                });
                var templates = OrderTab.Field<OLabelComboBox>(p, "cmbStratageTemplate");
                // After the save, the combo's value is the new template's id, which is matched
                // against StratageId.
                string id = templates.Value;
                Assert.Equal(name, StratageTemplateRecord.Instance.BatchConvertTemplates.Single(t => t.StratageId.ToString() == id).StratageName);

                // Reset restores the defaults, 不套利 among them, so the later checks show values
                // that came from the template.
                OrderTab.Call(p, "btnReset_Click");
                Assert.Equal("不套利", OrderTab.Field<ORadioButtonList>(p, "rblstOrderArbitrage").SelectedItem);
                // Clearing first makes choosing the same id a change, and that change loads the
                // template.
                templates.Value = "";
                templates.Value = id;
                Assert.Equal("主次套利", OrderTab.Field<ORadioButtonList>(p, "rblstOrderArbitrage").SelectedItem);
                Assert.Equal(3, OrderTab.Field<OLabelNumericUpDown>(p, "nudTriggerValue2").Value);
                Assert.Equal(50, OrderTab.Field<OLabelNumericUpDown>(p, "nudSecondFlagTriggerPercent").Value);
                Assert.Equal("A", OrderTab.Field<OLabelComboBox>(p, "cmbPriceType").Value);
                Assert.Equal(2, OrderTab.Field<OLabelNumericUpDown>(p, "nudPriceOffset").Value);
                Assert.Equal("2", OrderTab.Field<ComboDictionary>(p, "cmbLimitPriceType").Value);
                Assert.Equal("本周有效", OrderTab.Field<ORadioButtonList>(p, "rbtlstEntrustTime").SelectedItem);
            }
        }

        [Fact]
        public void Order_NothingTicked_IsRefused()
        {
            using (var tab = new OrderTab())
            {
                tab.Import("2,000001,60000");
                // Unticking the only row leaves nothing to order.
                tab.Buy.Single().Selected = false;
                Assert.Contains(tab.Order(), d => d.Contains("全选框勾选后"));
                // The refusal comes before any server call, so the cache holds no instruction.
                Assert.Empty(GContext.Get<EQ.IClientCacheReader>().EquityIns.GetAll());
            }
        }

        [Fact]
        public void Order_Confirmed_InstructionThenSchemeOnTheServer_ThenTheMonitorTabIsAskedForAsTheOptionFormSet()
        {
            using (var tab = new OrderTab())
            {
                // SetParam gives the view an option key before the 设置 form is used.
                tab.View.SetParam(new BatchConvertOrderOption { Key = "7001" });
                // 交易选项: the form the 设置 button opens changes the options the order then follows.
                DialogCloser.Run(() => OrderTab.Field<Button>(tab.Panel, "btnSet").PerformClick(), dialog =>
                {
                    // The handler ticks 下单后切换到调仓监控 and confirms, so TabPageNeedChange must fire
                    // after the order.
                    OrderTab.All(dialog).OfType<CheckBox>().First(c => c.Text == "下单后切换到调仓监控").Checked = true;
                    OrderTab.All(dialog).OfType<Button>().First(b => b.Text == "确定").PerformClick();
                });
                bool monitor = false;
                tab.View.TabPageNeedChange += () => monitor = true;
                tab.Import("1,600000,10000", "2,000001,60000");
                List<string> dialogs = tab.Order();
                // The first dialog is the confirmation, which counts two instructions, one for
                // each imported row.
                Assert.StartsWith("确认后将直接申报，请确认信息的完整和准确性。|确认下达调仓指令2条?", dialogs.First());
                Assert.Contains(dialogs, d => d.StartsWith("策略单申报结果|确认报单共2只: 成功2只"));

                var eq = GContext.Get<EQ.IClientCacheReader>();
                var ins = eq.EquityIns.GetAll().Single();
                // Direction 2 is the sell of 90000 600000 and direction 1 the buy of 10000 000001,
                // in that order.
                Assert.Equal(new[] { "600000:2:90000", "000001:1:10000" }, eq.EquityInsStock.Get1(ins.InsId).Select(s => s.ReportCode + ":" + s.EntrustDirection + ":" + s.InsAmount));
                // One strategy row for each instruction stock.
                Assert.Equal(2, eq.SpotStrategy.Get1(ins.InsId).Count);
                Assert.True(monitor);
            }
        }

        [Fact]
        public void Order_RatioTrigger_WarnsWhenThatShareOfTheBuysExceedsTheAvailableCash()
        {
            using (var tab = new OrderTab())
            {
                BatchConvertOrderPanel p = tab.Panel;
                OrderTab.Field<ORadioButtonList>(p, "rblstOrderArbitrage").SelectedItem = "主次套利";
                OrderTab.Field<ORadioButton>(p, "rbTriggerTypeRatio").Checked = true;
                // 主次套利 with the ratio trigger at 100 puts the whole of the buys into the cash
                // check.
                OrderTab.Field<OLabelNumericUpDown>(p, "nudTriggerValue2").Value = 100;
                // Sells 90,000 600000, buys 220,000 000001; unit 11 has 2,000,000 cash.
                tab.Import("1,600000,10000", "2,000001,270000");
                List<string> dialogs = tab.Order();
                // Worked: a 270000 target less 50000 held is 220000 to buy at 10.2, which is
                // 2,244,000, or 224.4万, above the unit's 2,000,000.
                Assert.Contains(dialogs, d => d.Contains("预冻结资金224.4万元超过可用资金"));
            }
        }

        [Fact]
        public void Order_ServerReportsARiskRuleOrAShortfall_TheirDialogsShowAndNothingIsPlaced()
        {
            using (var tab = new OrderTab())
            {
                // Unit 21 has 300000 cash: 600100 is suspended (a forbidding rule), 1000 600519 cost 1.68 million.
                OrderTab.Field<ComboFund>(tab.Panel, "cmbFund").Value = "2";
                // Fund 2 selects unit 21, where 600100 meets the forbidding rule.
                tab.Import("1,600100,1000");
                List<string> dialogs = tab.Order();
                Assert.Contains(dialogs, d => d.StartsWith("风控提示") && d.Contains("存在禁止类规则"));
                tab.Import("1,600519,1000");
                // 1000 600519 at 1680 is 1,680,000 against 300000 cash, and the placement is
                // reported as failed.
                Assert.Contains(tab.Order(), d => d.StartsWith("原报单申报失败"));
                // Neither attempt left an instruction in the cache.
                Assert.Empty(GContext.Get<EQ.IClientCacheReader>().EquityIns.GetAll());

                // An advice scheme the server refuses stock by stock (no such instruction) is
                // reported even with the after-order tip turned off.
                tab.Preview.Option.TipAfterOrder = false;
                // No InsId is set, so the server finds no instruction for the stock and refuses
                // it.
                var refused = new BatchConvertService().AdviseBatchConvertOrder(new InsBatchOrderInEntity
                {
                    FundId = 2, AssetId = 21, CombiId = 211, TradeInterfaceType = 163, RiskWarning = '0',
                    InsStockList = new List<InsOrderStockInEntity> { new InsOrderStockInEntity { ReportCode = "600519", MarketNo = 1, EntrustDirection = 1, InvestType = '1', EntrusValue = 1000 } }
                });
                // AdviceStrategyComboOrder is called directly with the refused result, and its
                // dialog shows even though TipAfterOrder is false.
                Assert.Contains(DialogCloser.Run(() => tab.Preview.AdviceStrategyComboOrder(refused)), d => d.StartsWith("策略单申报结果"));
            }
        }

        [Fact]
        public void Reset_ClearsTheImportedRows()
        {
            using (var tab = new OrderTab())
            {
                tab.Import("1,600000,10000", "2,000001,60000");
                OrderTab.Field<OLabelNumericUpDown>(tab.Panel, "nudEntrustRatio").Value = 50;
                // Here Reset is clicked as a button and then pumped, while the template test calls
                // btnReset_Click directly.
                OrderTab.Field<Button>(tab.Panel, "btnReset").PerformClick();
                OrderTab.Pump(1300);
                Assert.Empty(tab.Sell.Concat(tab.Buy));
                Assert.Equal("", OrderTab.Field<OLabelTextBox>(tab.Panel, "ltbImportFile").Value);
                // The ratio goes back to its default of 100 from the 50 set above.
                Assert.Equal(100, OrderTab.Field<OLabelNumericUpDown>(tab.Panel, "nudEntrustRatio").Value);
            }
        }
    }
}
