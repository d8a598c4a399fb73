/*
 * Drives the 互换单 tab through its private fields and handlers by reflection, building a new host
 * set-up, option, view and form for each fact, as xUnit constructs the class once per fact and
 * disposes it afterwards. Tests enter securities and amounts in the entry panel through Enter,
 * which raises the box's leave handling as tabbing away would. They then pump messages so the
 * preview fills and read its rows from the preview panel's private entity list. DialogCloser
 * collects the text of the dialogs opened along the way, and a callback can answer them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEREX.Cache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Host;
using BRITEREX.Menu.Trade.BatchConvert;
using Xunit;
using static BatchConvert.Tests.OrderTab;
using EQ = BRITEREX.Cache.EquityCache;

namespace BatchConvert.Tests
{
    /// <summary>The 互换单 tab (StockConvertOrderView) on the seed data: entry panel, preview, 执行.</summary>
    public class StockConvertTests : IDisposable
    {
        private readonly Form _form = new Form { Width = 1500, Height = 900 };
        private readonly StockConvertOrderView _view;
        private readonly BatchConvertOrderOption _option;
        /// <summary>
        /// Set by the view's TabPageNeedChange event; only the order test reads it, after an order
        /// has been placed.
        /// </summary>
        private bool _monitorAsked;

        public StockConvertTests()
        {
            // The host is started before the option is read and the view is built, the same order
            // OrderTab keeps.
            HostContext.Start();
            _option = BatchConvertOrderOption.Read("7042");
            // The three flags are changed on the option before SetParam hands it to the view; the
            // order tests count on the confirmation dialog, the result dialog and the monitor
            // request they switch on.
            _option.ConfirmBeforeOrder = true;
            _option.TipAfterOrder = true;
            _option.GotoMonitorAfterOrder = true;
            // Kept in a field so a fact can still change a setting after SetParam, as the shortage
            // fact does with AvailableShortageDefaultCal.
            _view = new StockConvertOrderView(BatchConvertOrderMode.Trade) { Dock = DockStyle.Fill };
            _view.SetParam(_option);
            // Subscribed before the form is shown, so every request the view raises from then on
            // is seen.
            _view.TabPageNeedChange += () => _monitorAsked = true;
            _form.Controls.Add(_view);
            _form.Show();
            // Lets the newly shown form handle its queued messages before a fact starts entering
            // values.
            Pump(300);
        }

        public void Dispose()
        {
            // The view is closed before the form holding it is disposed.
            _view.Close();
            _form.Dispose();
        }

        private object Panel
        {
            // Returned as object; Control turns it into dynamic so Value, SelectedStockCache and
            // SelectedIndex bind at run time on whatever box type each field holds.
            get { return Field(_view, "stockConvertOrderPanel1"); }
        }

        private List<StockConvertViewEntity> Rows
        {
            // Read afresh on each access, so a fact sees the rows as they stand after the latest
            // recompute.
            get { return (List<StockConvertViewEntity>)Field(Field(_view, "_previewPnl"), "_entityList"); }
        }

        private dynamic Control(string name)
        {
            return Field(Panel, name);
        }

        /// <summary>Puts a security (or an amount) in a box and leaves it, as the user tabbing on does.</summary>
        private List<string> Enter(string box, object value)
        {
            dynamic control = Control(box);
            // A decimal goes to the box's Value; any other value, null included, is cast to
            // IStockCache and set as the chosen security.
            if (value is decimal)
            {
                control.Value = (decimal)value;
            }
            else
            {
                control.SelectedStockCache = (IStockCache)value;
            }
            // OnLeave is protected on Control, so it is called by reflection; it raises Leave
            // without any real change of focus.
            MethodInfo onLeave = typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance);
            // Run inside DialogCloser so that a dialog the leave handling opens, such as the
            // same-security refusal, is closed and its text returned.
            return DialogCloser.Run(() => onLeave.Invoke((object)control, new object[] { EventArgs.Empty }));
        }

        private static IStockCache Stock(string code, int market)
        {
            // Looks the security up in the client cache by report code and market number.
            return GContext.Get<IClientCacheReader>().Stock.GetPK(code, market, false);
        }

        /// <summary>Sells 600000 and buys 000001 at the chosen price type, 1,050 shares typed.</summary>
        private void Pair(string priceType)
        {
            // Securities go in first and the amount last, so the lot rounding and the preview see
            // the final pair and price type; 1,050 typed comes out as 1,000.
            Enter("cmbSellStock", Stock("600000", 1));
            Enter("cmbBuyStock", Stock("000001", 2));
            // Picking a security puts the price type back to 限价委托, so it is chosen after.
            Control("cmbPriceType").Value = priceType;
            Enter("nudSellAmount", 1050m);
            // Gives the preview time to compute its rows before the caller reads them.
            Pump(1500);
        }

        private static void Press(Form dialog, string text)
        {
            // Clicks the first button whose text begins with the given text; First throws if the
            // dialog has none.
            All(dialog).OfType<Button>().First(b => b.Text.StartsWith(text)).PerformClick();
        }

        [Fact]
        public void SameSecurityOnBothSides_IsRefused()
        {
            Enter("cmbSellStock", Stock("600000", 1));
            // The buy side is refused on leave, and the dialog text comes back from Enter.
            List<string> seen = Enter("cmbBuyStock", Stock("600000", 1));

            Assert.Contains(seen, d => d.Contains("标的证券 与 证券的市场以及报价码不能相同"));
            // The refused security is taken out of the buy box, not kept.
            Assert.Null(Control("cmbBuyStock").SelectedStockCache);
        }

        [Fact]
        public void StockConnectSell_ShowsTheHkdRates_AndValueConvertsToLots()
        {
            // An amount typed first is rounded to the lot of the security picked after it and valued at its rate.
            Enter("nudSellAmount", 1050m);
            Enter("cmbSellStock", Stock("00700", 35));
            // 1,050 rounds down to the 100-share lot, giving 1,000, and is valued at 1,000 × 320 ×
            // 0.91 = 291,200.
            Assert.Equal(1000m, Control("nudSellAmount").Value);
            Assert.Equal(1000m * 320m * 0.91m, Control("nudSellBalance").Value);

            // The sell security is picked again before the buy side and the balance, so this half
            // starts from the balance typed below.
            Enter("cmbSellStock", Stock("00700", 35));
            Enter("cmbBuyStock", Stock("600000", 1));
            Enter("nudSellBalance", 100000m);

            Assert.Equal("0.91", Control("ltbExchangeRateBuy").Value);
            // The sell-leg value above used 0.91, the figure shown in the buy-rate box, not the
            // 0.92 in the sell-rate box.
            Assert.Equal("0.92", Control("ltbExchangeRateSell").Value);
            // 100,000 / 320.00 / 0.91 = 343.4 shares, down to the 100-share lot.
            Assert.Equal(300m, Control("nudSellAmount").Value);
        }

        [Fact]
        public void SellAmount_IsLotRounded_AndBothLegsPreviewed_AtTheMarketLimits()
        {
            Pair("1");

            Assert.Equal(1000m, Control("nudSellAmount").Value);
            // 7,500 for 1,000 shares puts the sell security at 7.50 a share.
            Assert.Equal(7500m, Control("nudSellBalance").Value);
            StockConvertViewEntity sell = Rows.Single(r => r.EntrustDirect == 2);
            StockConvertViewEntity buy = Rows.Single(r => r.EntrustDirect == 1);
            // The sell leg comes first in the list, then the buy leg.
            Assert.Equal(new[] { "600000", "000001" }, Rows.Select(r => r.ReportCode));
            Assert.Equal(1000, sell.EntrustAmount);
            // Under price type 1 the buy leg takes the sell quantity of 1,000, not a quantity
            // matched by value.
            Assert.Equal(1000, buy.EntrustAmount);
            // 市价委托: per-market type by market, sell valued at the down limit, buy at the up limit.
            Assert.Equal("沪市最优五档即成剩撤", sell.EntrustPrice);
            Assert.Equal("深市最优五档即成剩撤", buy.EntrustPrice);
            Assert.Equal(6.71, sell.EntrustPriceReference, 3);
            Assert.Equal(11.11, buy.EntrustPriceReference, 3);
        }

        [Fact]
        public void BookLevelPriceType_PricesBothLegsAtThatLevelOfTheBook()
        {
            Pair("a");

            // 盘口买二: the bid 2 of each security (last price less two ticks), on the sell and the buy leg.
            Assert.Equal(new[] { "盘口买二", "盘口买二" }, Rows.Select(r => r.EntrustPrice));
            // 7.48 is 7.50 less two 0.01 ticks, matching the 7.50 a share implied by the 7,500
            // balance of the same pair.
            Assert.Equal(new[] { 7.48, 10.18 }, Rows.Select(r => r.EntrustPriceReference));
        }

        [Fact]
        public void ExitTrigger_SizesBothLegsByValue_AtTheSpecifiedPrices()
        {
            // Trigger type and both prices are set before the securities, so the value entered
            // last is sized at these prices.
            Control("rblstTriggerType").SelectedIndex = 1;
            Control("nudSellPrice").Value = 7.55m;
            Control("nudBuyPrice").Value = 10.25m;
            Enter("cmbSellStock", Stock("600000", 1));
            Enter("cmbBuyStock", Stock("000001", 2));
            Enter("nudSellBalance", 20000m);
            Pump(1500);

            Assert.Equal(7.55, Rows[0].EntrustPriceReference, 3);
            // 20,000 / 7.55 = 2,649 shares, down to the lot: 2,600.
            Assert.Equal(2600, Rows[0].EntrustAmount);
            // 20,000 / 10.25 = 1,951 shares, down to the lot: 1,900.
            Assert.Equal(1900, Rows[1].EntrustAmount);
        }

        [Fact]
        public void ProductGroup_GivesOnePairPerPortfolio()
        {
            ContextMenuStrip menu = (ContextMenuStrip)Field(Panel, "cmsFundChange");
            // Switches the entry to the product-group mode through the context menu item, as a
            // user would.
            menu.Items.Cast<ToolStripItem>().First(i => i.Text == "多产品组合").PerformClick();
            Pair("1");

            // Three portfolios give three pairs, in portfolio order, and each pair lists the sell
            // leg (2) before the buy leg (1).
            Assert.Equal(new[] { 111, 111, 112, 112, 211, 211 }, Rows.Select(r => r.CombiId));
            Assert.Equal(new[] { 2, 1, 2, 1, 2, 1 }, Rows.Select(r => r.EntrustDirect));
        }

        [Fact]
        public void ClickingATick_UnticksThePortfolioPair_AndKeepsItAfterARecompute()
        {
            ContextMenuStrip menu = (ContextMenuStrip)Field(Panel, "cmsFundChange");
            menu.Items.Cast<ToolStripItem>().First(i => i.Text == "多产品组合").PerformClick();
            Pair("1");
            DataGridView grid = (DataGridView)Field(Field(_view, "_previewPnl"), "grdcStock");
            // Row 2 is the sell leg of portfolio 112, the first row of the second pair.
            DataGridViewCell cell = grid[grid.Columns["Selected"].Index, 2];
            System.Drawing.Rectangle box = grid.GetCellDisplayRectangle(cell.ColumnIndex, 2, false);
            // The click point lies five pixels inside the cell's content area, where the check box
            // is drawn.
            var at = new MouseEventArgs(MouseButtons.Left, 1, box.X + cell.ContentBounds.X + 5, box.Y + cell.ContentBounds.Y + 5, 0);
            foreach (string step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                // The protected mouse handlers run in the order a real click raises them, so the
                // grid treats it as a click on the check box.
                typeof(Control).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { at });
            }
            // A new amount recomputes the preview; both rows of the 112 pair must stay unticked
            // through it.
            Enter("nudSellAmount", 2000m);
            Pump(1500);

            Assert.Equal(new[] { true, true, false, false, true, true }, Rows.Select(r => r.Selected));
        }

        [Fact]
        public void EditedQuantity_IsLotRounded_AndRevalued()
        {
            Pair("1");
            // The preview's DevExpress grid view is edited directly, as typing into a cell would.
            DevExpress.XtraGrid.Views.Grid.GridView grid = (DevExpress.XtraGrid.Views.Grid.GridView)Field(Field(_view, "_previewPnl"), "grdvStock");

            grid.SetRowCellValue(1, "EntrustAmount", 2345);

            // Row 1 is the buy leg; 2,345 rounds down to the 100-share lot, giving 2,300.
            Assert.Equal(2300, Rows[1].EntrustAmount);
            // Revalued at the 11.11 reference price: 2,300 × 11.11 = 25,553.
            Assert.Equal(2300 * 11.11, Rows[1].EntrustBalance, 2);
        }

        [Fact]
        public void ExcludeSuspendedAndSt_UntickTheirOwnRows()
        {
            // Ticked before anything is entered, a box only refreshes the empty list.
            CheckBox stopLimit = (CheckBox)Field(Field(_view, "_previewPnl"), "ckbExcludeStopLimit");
            // Toggled with no rows present, so the filter runs on an empty list.
            stopLimit.Checked = true;
            stopLimit.Checked = false;

            // 600100 is suspended (quote status text 临), 000004 is an ST share.
            Enter("cmbSellStock", Stock("600100", 1));
            Enter("cmbBuyStock", Stock("000004", 2));
            Pump(1500);

            ((CheckBox)Field(Field(_view, "_previewPnl"), "ckbExcludeStopLimit")).Checked = true;
            // The stop filter unticks only the sell row, 600100; the ST buy row stays ticked.
            Assert.Equal(new[] { false, true }, Rows.Select(r => r.Selected));

            ((CheckBox)Field(Field(_view, "_previewPnl"), "ckbExcludeSTLimit")).Checked = true;
            // The ST filter then unticks 000004 as well, and the first row stays unticked.
            Assert.Equal(new[] { false, false }, Rows.Select(r => r.Selected));
        }

        [Fact]
        public void Order_PlacesInstructionAndSchemes_SeenInTheCaches()
        {
            Pair("1");
            var eq = GContext.Get<EQ.IClientCacheReader>();
            Button order = (Button)Field(Panel, "btnOrder");

            // Every dialog is answered with 确定, both the confirmation and the result.
            List<string> seen = DialogCloser.Run(() => { order.PerformClick(); Pump(3000); }, d => Press(d, "确定"));

            Assert.Contains(seen, d => d.Contains("确认下达资产组合2笔"));
            Assert.Contains(seen, d => d.StartsWith("资产组合调仓委托结果") && d.Contains("成功2笔"));
            // Exactly one instruction is in the cache, with both securities and one strategy of
            // 1,000 shares per leg.
            EQ.IEquityInsCache ins = eq.EquityIns.GetAll().Single();
            Assert.Equal(new[] { "600000", "000001" }, eq.EquityInsStock.Get1(ins.InsId).Select(s => s.ReportCode));
            Assert.Equal(new[] { 1000.0, 1000.0 }, eq.SpotStrategy.Get1(ins.InsId).Select(s => s.EntrustAmount));
            Assert.True(_monitorAsked);

            // A run stopped while its first basket is at the server (as a second 执行 stops the
            // first) reports the basket it then skips as not placed.
            var helper = new PackageOrderHelper(null);
            // The helper and the manager are built on their own, outside the view, so this run can
            // be started and stopped directly.
            var manager = new BRITEREX.TaskWF.AsyncManager(null);
            Action<BRITEREX.TaskWF.AsyncContext, List<InsBatchOrderInEntity>> work = (context, list) => helper.OrderProcess(context, list, false);
            // Two one-stock sell baskets for portfolio 111, each allowed to order: 600000 on
            // market 1 and 000002 on market 2.
            var baskets = new[] { "600000", "000002" }.Select(code => new InsBatchOrderInEntity
            {
                FundId = 1, AssetId = 11, CombiId = 111, OrderMode = BatchConvertOrderMode.Trade, InsStockList = new List<InsOrderStockInEntity>
                {
                    new InsOrderStockInEntity { CombiId = 111, ReportCode = code, MarketNo = code == "600000" ? 1 : 2, EntrustDirection = 2, EntrusValue = 1000, AllowOrder = true }
                }
            }).ToList();
            System.Threading.Tasks.Task run;
            // Start, wait for the 指令下达 status, and stop all happen inside one lock on
            // HostContext.Server, so the stop lands while the first basket is still in that state.
            lock (HostContext.Server)
            {
                run = manager.BeginInvoke(work, baskets);
                Assert.True(MonitorTests.WaitFor(() => Equals(Field(helper, "localProcessStatus"), OrderProcessStatus.指令下达)));
                manager.StopInvoke(work);
            }
            // The lock is released first, and then the run is awaited to its end before its
            // results are read.
            run.Wait();
            // Only the second basket, 000002, is checked: the one the stopped run skips.
            Assert.Equal(SuccStatus.Fail, helper.RelustList.Single(r => r.StockCode == "000002").SuccStatus);
        }

        [Fact]
        public void Order_ForbiddingRuleInTheRiskTrial_ShowsTheRuleDialog_MarksTheRow_AndPlacesNothing()
        {
            // 600100 is suspended: the server's risk trial forbids buying it.
            Enter("cmbSellStock", Stock("600000", 1));
            Enter("cmbBuyStock", Stock("600100", 1));
            Control("cmbPriceType").Value = "1";
            Enter("nudSellAmount", 1000m);
            Pump(1500);
            Button order = (Button)Field(Panel, "btnOrder");

            List<string> seen = DialogCloser.Run(() => { order.PerformClick(); Pump(3000); },
                d => Press(d, All(d).OfType<Button>().Any(b => b.Text == "确定") ? "确定" : "关闭"));

            Assert.Contains(seen, d => d.StartsWith("资产组合|") && d.Contains("存在禁止类规则，不能继续"));
            // Only the buy row, the forbidden security, gets order status 2; the sell row keeps no
            // status.
            Assert.Equal(new[] { "", "2" }, Rows.Select(r => r.OrderStatus ?? ""));
            Assert.StartsWith("规则", Rows[1].Remark);
            Assert.Empty(GContext.Get<EQ.IClientCacheReader>().EquityIns.GetAll());
            // Nothing reaches the cache, and the order button is enabled again afterwards.
            Assert.True(order.Enabled);
        }

        [Fact]
        public void Order_FailingRiskTrialRows_ListSellAndBuyUnderTheirDirections()
        {
            // With 不委托 a sell over the 100,000 sellable unticks the pair; 全选 ticks it again.
            _option.AvailableShortageDefaultCal = AvailableShortageOrderParam.不委托;
            Enter("cmbSellStock", Stock("600000", 1));
            Enter("cmbBuyStock", Stock("000001", 2));
            Control("cmbPriceType").Value = "1";
            // 200,000 exceeds the sellable shares, so under 不委托 the pair is unticked until 全选
            // below.
            Enter("nudSellAmount", 200000m);
            Pump(1500);
            ((CheckBox)Field(Field(_view, "_previewPnl"), "ckbAll")).Checked = true;
            var listed = new List<string>();

            DialogCloser.Run(() => { ((Button)Field(Panel, "btnOrder")).PerformClick(); Pump(3000); }, d =>
            {
                if (d.Text == "资产组合调仓委托结果")
                {
                    // The rows shown in the result dialog are read through dynamic, each turned
                    // into its stock code plus its direction text.
                    listed.AddRange(((IEnumerable<PackageTradeResult>)((dynamic)d).Rows).Select(r => r.StockCode + r.EntrustDirection));
                }
                Press(d, "确定");
            });

            // The sell leg is listed under 卖出 and the buy leg under 买入, in that order.
            Assert.Equal(new[] { "600000卖出", "000001买入" }, listed);
        }

        [Fact]
        public void Template_SavedAsNew_IsAppliedBack()
        {
            Control("nudTriggerValue").Value = 12.5m;
            Button add = (Button)Field(Panel, "btnAddTemplate");
            // Saving through the add button opens a dialog, and 确认 is pressed on it.
            DialogCloser.Run(() => add.PerformClick(), d => Press(d, "确认"));
            string id = Control("cmbStratageTemplate").Value;
            Control("nudTriggerValue").Value = 33m;

            // Clearing the choice first makes the next assignment an actual change, so the
            // template is applied again.
            Control("cmbStratageTemplate").Value = string.Empty;
            Control("cmbStratageTemplate").Value = id;

            // The saved percentage is kept as a fraction: 12.5 is stored as 0.125.
            Assert.Equal(0.125, StratageTemplateRecord.Instance.StockConvertTemplates.Single(t => t.StratageId.ToString() == id).TriggerValue);
            // Applying the template restores 12.5 over the 33 typed after saving.
            Assert.Equal(12.5m, Control("nudTriggerValue").Value);
        }

        [Fact]
        public void Template_SavedInThePanel_ReadsAlikeInTheTemplateEditorAndTheParameterView()
        {
            // 副品种固定比例溢价 (the third choice) and 全天委托 (the second), saved to an emptied list.
            StratageTemplateRecord.Instance.StockConvertTemplates.Clear();
            Control("rblstOrderArbitrage").SelectedIndex = 2;
            Control("nudSecondFlagTriggerPercent").Value = 80m;
            Control("rbtlstEntrustTime").SelectedIndex = 1;
            DialogCloser.Run(() => ((Button)Field(Panel, "btnAddTemplate")).PerformClick(), d => Press(d, "确认"));
            string id = Control("cmbStratageTemplate").Value;
            List<StratageTemplateEntity> templates = StratageTemplateRecord.Instance.StockConvertTemplates;
            StratageTemplateEntity saved = templates.Single(t => t.StratageId.ToString() == id);
            var shown = new List<object>();

            // The link handler is invoked with null sender and args; its editor dialog is
            // inspected and then closed.
            DialogCloser.Run(() => Panel.GetType().GetMethod("lkTemplate_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Panel, new object[] { null, null }), d =>
            {
                dynamic grid = Field(d, "grdvStratage");
                // Focusing the saved row loads it into the dialog's editor view before its boxes
                // are read.
                grid.FocusedRowHandle = templates.IndexOf(saved);
                object editor = Field(d, "_view");
                shown.Add(grid.GetRowCellValue(templates.IndexOf(saved), "TemplateTypeName"));
                shown.AddRange(new object[] { ((dynamic)Field(editor, "rblstOrderArbitrage")).SelectedIndex, ((dynamic)Field(editor, "rbtlstEntrustTime")).SelectedIndex, ((dynamic)Field(editor, "nudSecondFlagTriggerPercent")).Value });
                d.Close();
            });
            var param = new StratageParamStockConvertView(StratageParamStatus.Edit, true);
            _form.Controls.Add(param);
            // Gives the newly added parameter view time to load before a template is chosen in it.
            Pump(100);
            ((dynamic)Field(param, "cmbStratageTemplate")).Value = id;
            StratageTemplateEntity read = ((IStratageParamView)param).GetValue();

            Assert.Equal(new object[] { saved.TemplateType.ToString(), 2, 1, 80m }, shown);
            Assert.Equal(new object[] { 2, 1 }, new object[] { ((dynamic)Field(param, "rblstOrderArbitrage")).SelectedIndex, ((dynamic)Field(param, "rbtlstEntrustTime")).SelectedIndex });
            // GetValue reads the choices as values, not indexes: arbitrage index 2 as "2",
            // entry-time index 1 as 2, and 80 percent as 0.8.
            Assert.Equal(new object[] { "2", 2, 0.8, saved.SHPriceType, saved.SZPriceType, saved.KCPriceType },
                new object[] { read.OrderArbitrage, read.EntrustTime, read.SecondFlagTriggerPercent, read.SHPriceType, read.SZPriceType, read.KCPriceType });
        }

        [Fact]
        public void Reset_ClearsSecuritiesAndAmounts()
        {
            Pair("1");

            ((Button)Field(Panel, "btnReset")).PerformClick();
            // Gives the reset time to clear both boxes and to recompute the preview.
            Pump(1500);

            Assert.Null(Control("cmbSellStock").SelectedStockCache);
            Assert.Equal(0m, Control("nudSellAmount").Value);
            // The preview rows remain after the reset, but each one is recomputed to an amount of
            // zero.
            Assert.All(Rows, r => Assert.Equal(0, r.EntrustAmount));
        }
    }
}
