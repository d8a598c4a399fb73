/*
 * Exercises the advice and decision panels against a fresh in-memory server. Each test restarts
 * the host, places baskets and advices through the real order services, shows the panel in a form,
 * selects a row through the inner TreeView and drives the cancel buttons. Row changes reach the
 * client caches only when the UI thread's message loop runs, so every wait goes through Pump,
 * which calls Application.DoEvents until a condition holds or time runs out. Dialogs opened during
 * a click are gathered by DialogCloser.Run, and the assertions read each entry as the caption, a
 * bar, then the text. The cancel flags and the order mode live in the static PackageParamIntance,
 * so each test sets them before it builds its panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.GlobalContext;
using BRITEREX.Host;
using BRITEREX.Menu.Trade.BatchConvert;
using Xunit;
using static BatchConvert.Tests.OrderTab;
using EQ = BRITEREX.Cache.EquityCache;

namespace BatchConvert.Tests
{
    /// <summary>The monitor's 投资建议 / 投资决策 panels on advices placed through the advise-mode
    /// order services.</summary>
    public class AdvisePanelTests
    {
        /// <summary>
        /// Builds one basket line: the amount goes into EntrusValue, and the one price serves as
        /// both the limit and the entrust price, with entrust price type '0' and algo price type
        /// '1'.
        /// </summary>
        private static InsOrderStockInEntity Stock(string code, int market, int direction, double amount, double price)
        {
            return new InsOrderStockInEntity
            {
                ReportCode = code, MarketNo = market, EntrustDirection = direction, InvestType = '1', EntrusValue = amount,
                LimitPrice = price, EntrustPrice = price, EntrustPriceType = '0', AlgoEntrustPriceType = '1'
            };
        }

        /// <summary>
        /// Every basket is for fund 1, unit 11 and combination 111 and runs for the business date
        /// only; the display type is 61 in Decide mode and 60 otherwise, so the same builder serves
        /// both panels.
        /// </summary>
        private static InsBatchOrderInEntity Basket(BatchConvertOrderMode mode, int interfaceType, params InsOrderStockInEntity[] stocks)
        {
            return new InsBatchOrderInEntity
            {
                FundId = 1, AssetId = 11, CombiId = 111, OrderMode = mode, InsType = '4', TargetType = '1', RiskWarning = '0',
                OperatorNo = 1001, BeginDate = CommonFunc.GetBusinessDate(), EndDate = CommonFunc.GetBusinessDate(), InsDisplayType = mode == BatchConvertOrderMode.Decide ? 61 : 60,
                TradeInterfaceType = interfaceType, SchemeType = '4', LimitPriceType = '3', EntrustTime = 2, InsStockList = stocks.ToList()
            };
        }

        /// <summary>Two baskets in the mode: a strategy advice on the first one's two sells, an order
        /// advice on each of the second one's buys, 000001 and 000004 (ST: refused at approval).
        /// Gives the baskets' ids.</summary>
        private static int[] PlaceAdvices(BatchConvertOrderMode mode, int interfaceType)
        {
            // Start replaces the server with one loaded from the seed file, so advices from
            // earlier tests are gone.
            HostContext.Start();
            var service = new BatchConvertService();
            InsBatchOrderInEntity sells = Basket(mode, interfaceType, Stock("600519", 1, 2, 100, 1680), Stock("300750", 2, 2, 500, 180.5));
            // The returned instruction id is stored on the sells basket before advising, because
            // AdviseBatchConvertOrder is given that same object.
            sells.InsId = service.BasketInsComboOrder(sells).InsId;
            Assert.All(service.AdviseBatchConvertOrder(sells).QytcclSchemeAdviseretdet, d => Assert.Equal(0, d.ErrorNo));
            // Only the buys basket's id is kept: its stocks are advised one at a time below, which
            // gives one order advice per stock.
            int buys = service.BasketInsComboOrder(Basket(mode, interfaceType, Stock("000001", 2, 1, 10000, 10.2), Stock("000004", 2, 1, 1000, 3.2))).InsId;
            var orders = new PackageEntrustOrderService(mode);
            foreach (EQ.IEquityInsStockCache s in GContext.Get<EQ.IClientCacheReader>().EquityInsStock.Get1(buys))
            {
                var row = new PackageOrderParamInModel(s) { EntrustAmount = s.InsAmount, EntrustPrice = s.InsPrice, PriceType = '0' };
                // Each call gets a one-row list, with interfaceType as its last argument so that
                // it matches the basket's mode; ErrorNo 0 is asserted for 000004 as well.
                Assert.Equal(0, orders.BasketAdviceEntrustOreder(new List<PackageOrderParamInModel> { row }, false, interfaceType).ErrorNo);
            }
            return new[] { sells.InsId, buys };
        }

        private static void Pump(Func<bool> until)
        {
            // The deadline is five seconds; on timeout the loop just stops, and the assertion
            // after the call reports the failure.
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!until() && DateTime.Now < end)
            {
                // DoEvents runs the server's queued BeginInvoke deliveries, which is what brings
                // row changes into the caches and the panel.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>Lets the cancel results come back to the panel and their dialogs open and close.</summary>
        private static void Settle()
        {
            // Pump with a time-only condition: it returns after about 1.5 s, well inside Pump's
            // own five-second cap, whatever the panel does meanwhile.
            DateTime end = DateTime.Now.AddMilliseconds(1500);
            Pump(() => DateTime.Now > end);
        }

        /// <summary>Shows the panel on the basket and focuses the group row of the advice holding the security.</summary>
        private static List<IPackageAdviseModel> ShowAndFocus(Form form, Control panel, int[] insIds, string reportCode)
        {
            // The form is shown before DataInit, so the panel's controls have handles when its
            // work runs.
            form.Controls.Add(panel);
            form.Show();
            // DataInit and DataSource are reached by reflection, so renaming either on the panel
            // breaks every test here.
            panel.GetType().GetMethod("DataInit").Invoke(panel, new object[] { insIds });
            var rows = (List<IPackageAdviseModel>)panel.GetType().GetProperty("DataSource").GetValue(panel, null);
            var tree = Field<BRITEREX.BizControlWF.GridControls.OTreeList>(panel, "treeAdvise");
            TreeView view = tree.Controls.OfType<TreeView>().Single();
            // Single fails if the security appears in more than one detail row of the loaded
            // baskets.
            int adviseId = rows.OfType<PackageAdviseDetailModel>().Single(d => d.ReportCode == reportCode).AdviseId;
            // FindIndex gives the first tree node whose record carries the advice's id; that index
            // is then used on the inner TreeView's top-level nodes, so the two lists must be in
            // the same order.
            view.SelectedNode = view.Nodes[tree.Nodes.ToList().FindIndex(n => ((IPackageAdviseModel)tree.GetDataRecordByNode(n)).AdviseId == adviseId)];
            return rows;
        }

        private static char Status(int adviseId)
        {
            // Reads through the equity cache, not the server, so the value changes only after
            // pushes have been delivered by pumping.
            return GContext.Get<EQ.IClientCacheReader>().Advise.GetAll().Single(a => a.AdviseId == adviseId).AdviseStatus;
        }

        [Fact]
        public void FocusingABasket_FillsTheAdviceTree_GroupsWithCountsAndSums_ChildrenWithNames_RefusalReason_KeptOnARefresh()
        {
            // 163 is the interface type these tests pair with BatchConvertOrderMode.Advise.
            int[] insIds = PlaceAdvices(BatchConvertOrderMode.Advise, 163);
            using (Form form = new Form())
            {
                var panel = new PackageAdviseDetailPanel { Dock = DockStyle.Fill, BtnCanOperator = true };
                List<IPackageAdviseModel> rows = ShowAndFocus(form, panel, insIds, "600519");

                List<PackageAdviseGroupModel> groups = rows.OfType<PackageAdviseGroupModel>().ToList();
                // Three groups: the strategy advice over the sells basket, and one order advice
                // for each of the two buys.
                Assert.Equal(3, groups.Count);
                PackageAdviseGroupModel strategy = groups.Single(g => g.AdviseCache.AdviseRelateType == 4);
                Assert.Equal("2只", strategy.ReportCode);
                // Worked: the group sums its children, 100 + 500 = 600 shares, and 100 × 1680 +
                // 500 × 180.5 = 168000 + 90250 = 258250.
                Assert.Equal(600, strategy.EntrustAmount);
                Assert.Equal(100 * 1680 + 500 * 180.5, strategy.EntrustBalance, 2);
                // OrderBy on a boolean key puts 贵州茅台 (false) before 宁德时代 (true), so the check does
                // not depend on the row order.
                Assert.Equal(new[] { "贵州茅台", "宁德时代" }, rows.OfType<PackageAdviseDetailModel>()
                    .Where(d => d.AdviseId == strategy.AdviseId).Select(d => d.StockName).OrderBy(n => n == "宁德时代"));
                PackageAdviseDetailModel st = rows.OfType<PackageAdviseDetailModel>().Single(d => d.ReportCode == "000004");
                Assert.Equal("深交所A", st.MarketName);
                Assert.Equal("已拒绝", st.AdviseStatusStr);
                Assert.Contains("买入ST证券预警", groups.Single(g => g.AdviseId == st.AdviseId).ApproveRefuseReason);

                // A refresh rereads the caches: the rows stay and the cursor comes back.
                var tree = Field<BRITEREX.BizControlWF.GridControls.OTreeList>(panel, "treeAdvise");
                panel.RefreshData();
                // RefreshData sets the wait cursor at once; the default cursor comes back only
                // after pumping, which is how the test knows the reread has finished.
                Assert.Equal(Cursors.WaitCursor, tree.Cursor);
                Pump(() => tree.Cursor == Cursors.Default);
                Assert.Equal(Cursors.Default, tree.Cursor);
                Assert.Equal(groups.Count, tree.Nodes.Count);
                panel.Close();
            }
        }

        [Fact]
        public void CancelSelected_CancelsTheAdviceOnTheServer_AndShowsTheResult()
        {
            int[] insIds = PlaceAdvices(BatchConvertOrderMode.Advise, 163);
            // The mode and the flags are set before the panel is made; with confirm on, the 确认
            // dialog must be answered Yes for the cancel to go ahead.
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Advise;
            PackageParamIntance.Intance.EntrustCancelNeedConfirm = true;
            PackageParamIntance.Intance.EntrustCancelNeedTip = true;
            using (Form form = new Form())
            {
                // The button flag left at its designer default (true).
                var panel = new PackageAdviseDetailPanel { Dock = DockStyle.Fill };
                List<IPackageAdviseModel> rows = ShowAndFocus(form, panel, insIds, "000001");
                int adviseId = rows.OfType<PackageAdviseDetailModel>().Single(d => d.ReportCode == "000001").AdviseId;

                List<string> dialogs = DialogCloser.Run(() =>
                {
                    Field<Button>(panel, "btnCancel").PerformClick();
                    // Waits for the advice to read '4', the status these tests expect after a
                    // cancel; Settle then leaves time for the result dialog.
                    Pump(() => Status(adviseId) == '4');
                    Settle();
                }, dialog => dialog.DialogResult = dialog.Text == "确认" ? DialogResult.Yes : DialogResult.OK);

                Assert.Equal('4', Status(adviseId));
                Assert.Contains(dialogs, d => d.StartsWith("确认|") && d.Contains("确认要撤销吗？"));
                // The expected result text counts 2 entries, both successful, for the one selected
                // advice.
                Assert.Contains(dialogs, d => d.StartsWith("委托撤销结果|") && d.Contains("共2笔，成功2笔，失败0笔"));
                panel.Close();
            }
        }

        [Fact]
        public void CancelSelected_HongKongConnectAdvice_GoesThroughTheHkCancel()
        {
            HostContext.Start();
            var service = new BatchConvertService();
            int insId = service.BasketInsComboOrder(Basket(BatchConvertOrderMode.Advise, 163, Stock("00700", 35, 1, 1000, 300))).InsId;
            EQ.IEquityInsStockCache s = GContext.Get<EQ.IClientCacheReader>().EquityInsStock.Get1(insId).Single();
            var row = new PackageOrderParamInModel(s) { EntrustAmount = s.InsAmount, EntrustPrice = s.InsPrice, PriceType = '0' };
            // HkBasketAdviceEntrustOreder returns per-stock results in HklzAdviseEntrustdetailOut,
            // and each must have ErrorNo 0 before the panel is tried.
            Assert.All(new PackageEntrustOrderService(BatchConvertOrderMode.Advise).HkBasketAdviceEntrustOreder(new List<PackageOrderParamInModel> { row }, false, 163)
                .HklzAdviseEntrustdetailOut, d => Assert.Equal(0, d.ErrorNo));
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Advise;
            // With confirm off and tip on, only the result dialog is expected, so no handler is
            // passed to DialogCloser.Run.
            PackageParamIntance.Intance.EntrustCancelNeedConfirm = false;
            PackageParamIntance.Intance.EntrustCancelNeedTip = true;
            using (Form form = new Form())
            {
                var panel = new PackageAdviseDetailPanel { Dock = DockStyle.Fill, BtnCanOperator = true };
                List<IPackageAdviseModel> rows = ShowAndFocus(form, panel, new[] { insId }, "00700");
                int adviseId = rows.OfType<PackageAdviseDetailModel>().Single().AdviseId;

                List<string> dialogs = DialogCloser.Run(() =>
                {
                    Field<Button>(panel, "btnCancel").PerformClick();
                    Pump(() => Status(adviseId) == '4');
                    Settle();
                });

                Assert.Equal('4', Status(adviseId));
                Assert.Contains(dialogs, d => d.StartsWith("委托撤销结果|") && d.Contains("共2笔，成功2笔，失败0笔"));
                panel.Close();
            }
        }

        [Fact]
        public void CancelAll_CancelsTheStrategyAdviceThroughItsBasket_AndTheOrderAdvices()
        {
            int[] insIds = PlaceAdvices(BatchConvertOrderMode.Advise, 163);
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Advise;
            PackageParamIntance.Intance.EntrustCancelNeedConfirm = false;
            PackageParamIntance.Intance.EntrustCancelNeedTip = false;
            using (Form form = new Form())
            {
                var panel = new PackageAdviseDetailPanel { Dock = DockStyle.Fill, BtnCanOperator = true };
                List<IPackageAdviseModel> rows = ShowAndFocus(form, panel, insIds, "600519");
                // The ids of all three groups, the strategy advice and the order advices alike.
                int[] ids = rows.OfType<PackageAdviseGroupModel>().Select(g => g.AdviseId).ToArray();

                List<string> dialogs = DialogCloser.Run(() =>
                {
                    Field<Button>(panel, "btnAllCancel").PerformClick();
                    // Waits until exactly two groups read '4'; the third, refused at approval,
                    // keeps its status.
                    Pump(() => TwoCancelled(ids));
                    Settle();
                });

                // The strategy advice goes with its basket; the order advice of the other basket is
                // cancelled by its number; the refused one stays refused. All went well and no tip is wanted: no dialog.
                Assert.Equal(new[] { '3', '4', '4' }, ids.Select(Status).OrderBy(c => c));
                // The baskets are checked in placement order: first the sells basket, whose
                // strategy advice was cancelled with it, then the buys basket.
                Assert.Equal(new[] { '6', '3' }, insIds.Select(i => GContext.Get<EQ.IClientCacheReader>().EquityIns.GetPK(i).InsStatus));
                Assert.Empty(dialogs);
                panel.Close();
            }
        }

        /// <summary>
        /// Used as a Pump condition, so the statuses are reread from the cache on every loop.
        /// </summary>
        private static bool TwoCancelled(int[] ids)
        {
            return ids.Count(i => Status(i) == '4') == 2;
        }

        [Fact]
        public void DecisionTree_ShowsDecisions_CancelCancelsTheSelected_AndCancelAllTheRest()
        {
            // 165 is paired with BatchConvertOrderMode.Decide here, and Basket gives the decision
            // baskets display type 61.
            int[] insIds = PlaceAdvices(BatchConvertOrderMode.Decide, 165);
            // The Advise-mode confirm flag is turned off before the mode switches to Decide and
            // the Decide flags are set; the Decide mode stays in force while the panel runs.
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Advise;
            PackageParamIntance.Intance.EntrustCancelNeedConfirm = false;
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Decide;
            PackageParamIntance.Intance.EntrustCancelNeedConfirm = true;
            PackageParamIntance.Intance.EntrustCancelNeedTip = false;
            using (Form form = new Form())
            {
                var panel = new PackageDecideDetailPanel { Dock = DockStyle.Fill, BtnCanOperator = true };
                List<IPackageAdviseModel> rows = ShowAndFocus(form, panel, insIds, "600519");
                Assert.Equal(3, rows.OfType<PackageAdviseGroupModel>().Count());
                Assert.Equal(new[] { "000001", "000004", "300750", "600519" }, rows.OfType<PackageAdviseDetailModel>().Select(d => d.ReportCode).OrderBy(c => c));
                // The decision panel captions the status column 决策状态, the visible difference from
                // the advice panel.
                Assert.Equal("决策状态", Field<BRITEREX.BizControlWF.GridControls.OTreeList>(panel, "treeAdvise").Columns["AdviseStatusStr"].Caption);

                // The strategy advice's id is taken from its 600519 child row; the group row
                // focused by ShowAndFocus carries the same id.
                int strategy = rows.OfType<PackageAdviseDetailModel>().Single(d => d.ReportCode == "600519").AdviseId;
                List<string> dialogs = DialogCloser.Run(() =>
                {
                    Field<Button>(panel, "btnCancel").PerformClick();
                    Pump(() => Status(strategy) == '4');
                    // After the first button only the selected strategy advice reads '4'; the
                    // order advices are untouched.
                    Assert.Equal(new[] { strategy }, rows.OfType<PackageAdviseGroupModel>().Where(g => Status(g.AdviseId) == '4').Select(g => g.AdviseId));
                    Field<Button>(panel, "btnAllCancel").PerformClick();
                    Pump(() => TwoCancelled(rows.OfType<PackageAdviseGroupModel>().Select(g => g.AdviseId).ToArray()));
                    Settle();
                }, dialog => dialog.DialogResult = dialog.Text == "确认" ? DialogResult.Yes : DialogResult.OK);

                Assert.Contains(dialogs, d => d.StartsWith("确认|") && d.Contains("确认要撤销吗？"));
                Assert.Equal(new[] { '3', '4', '4' }, rows.OfType<PackageAdviseGroupModel>().Select(g => Status(g.AdviseId)).OrderBy(c => c));
                // Two dialogs in all: with the confirm flag on and the tip off, this count matches
                // one confirmation for each of the two button presses.
                Assert.Equal(2, dialogs.Count);
                panel.Close();
            }
            // OrderMode is static, so it is set back to Trade for whatever runs next in the
            // process.
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Trade;
        }
    }
}
