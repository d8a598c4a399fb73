/*
 * Tests of the basket monitor views, driven the way a user would drive them. Each test starts the
 * host, places baskets through the batch-convert services, and shows a view in a plain form.
 * ShowMonitor waits until the basket grid has loaded. Handlers and controls are reached by their
 * member names through Field and Call. DialogCloser answers the modal dialogs a click opens and
 * returns their texts. Results are checked in the grids and in the caches read through Caches.
 * WaitFor pumps the message loop between steps. PackageParamIntance.OrderMode and its settings are
 * static, so each test sets the ones it depends on before placing or showing anything.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.GlobalContext;
using BRITEREX.Host;
using BRITEREX.Menu.Trade.BatchConvert;
using Xunit;
using static BatchConvert.Tests.OrderTab;
using EQ = BRITEREX.Cache.EquityCache;

namespace BatchConvert.Tests
{
    /// <summary>The 调仓监控 tab: basket list, holdings, entrusts and deals, and its settings.</summary>
    public class MonitorTests
    {
        /// <summary>Places a basket instruction and its scheme on the server stand-in; gives the instruction id.</summary>
        internal static int PlaceBasket(string code = "000001", int market = 2, int direction = 1, double amount = 10000, double price = 10.2, bool scheme = true, int displayType = 59)
        {
            // Two calls place a basket. BasketInsComboOrder registers the instruction, and
            // BatchConvertOrder then places the scheme for it.
            var service = new BatchConvertService();
            var req = new InsBatchOrderInEntity
            {
                FundId = 1, AssetId = 11, CombiId = 111, OrderMode = BatchConvertOrderMode.Trade, InsType = '4', TargetType = '1',
                RiskWarning = '0', OperatorNo = 1001, BeginDate = CommonFunc.GetBusinessDate(), EndDate = CommonFunc.GetBusinessDate(),
                InsDisplayType = displayType, TradeInterfaceType = 161, SchemeType = '4', LimitPriceType = '3', EntrustTime = 2,
                Remark = StratageType.BatchConvert + "|", OrderArbitrage = '1', TriggerType = '1',
                InsStockList = new List<InsOrderStockInEntity>
                {
                    new InsOrderStockInEntity { ReportCode = code, MarketNo = market, EntrustDirection = direction, InvestType = '1', EntrusValue = amount, LimitPrice = price, EntrustPrice = price, EntrustPriceType = '0', AlgoEntrustPriceType = '1' }
                }
            };
            // The returned id is written into the request before the scheme call, so the scheme is
            // sent for this instruction; reversing the two calls would send the request before
            // InsId is set.
            req.InsId = service.BasketInsComboOrder(req).InsId;
            // With scheme false the instruction is left without a scheme; the settings,
            // entrust-cancel and advise/decide tests place baskets this way.
            if (scheme)
            {
                service.BatchConvertOrder(req);
            }
            // Later steps use this id as the key for Caches lookups (Get1, GetPK) and to find the
            // basket's grid row.
            return req.InsId;
        }

        /// <summary>Lets the UI run until the condition holds (or the time is up).</summary>
        internal static bool WaitFor(Func<bool> condition, int milliseconds = 8000)
        {
            // The condition is checked before the clock, so a condition that is already true
            // returns true at once, even with a limit of zero.
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                // Callers may ignore the false; WaitFor(() => false, 300) is used throughout as a
                // pause that keeps pumping messages for 300 ms.
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                // DoEvents runs pending messages on this thread, letting the view load data and
                // DialogCloser's 50 ms timer fire while the test waits; the 20 ms sleep spaces the
                // polls.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>A trade monitor view shown in a form, with its basket list loaded.</summary>
        private static Form ShowMonitor(out BatchConvertMonitorView view, out OGridView baskets, int expected)
        {
            // The view is shown in a modeless form, so DialogCloser, which only handles modal
            // forms that were not already open, leaves it alone.
            Form form = new Form { Size = new System.Drawing.Size(1200, 700) };
            view = new BatchConvertMonitorView { Dock = DockStyle.Fill };
            form.Controls.Add(view);
            form.Show();
            // The basket grid is reached through two member names: the list panel inside the view,
            // then its grid.
            OGridView grid = Field<OGridView>(Field<PackageListPanel>(view, "packageListPanel1"), "gvPackage");
            // The assertion fails the test if the list does not reach the expected row count
            // within the default 8000 ms.
            Assert.True(WaitFor(() => grid.RowCount == expected));
            baskets = grid;
            // The form is returned so the caller's using block disposes it after the test body.
            return form;
        }

        [Fact]
        public void BasketList_LoadsThePlacedBaskets_AndAddsANewOneOnItsRefresh()
        {
            // Each test starts the host itself; all tests share one static service registry and
            // run one at a time.
            HostContext.Start();
            PlaceBasket();
            BatchConvertMonitorView view;
            OGridView baskets;
            using (ShowMonitor(out view, out baskets, 1))
            {
                // The condition on the next line rereads this same row object, so it sees status
                // changes made to that object in place.
                PackageListInsModel row = (PackageListInsModel)baskets.GetRow(0);
                Assert.True(WaitFor(() => row.PackageStautsStr == "运行"));
                // Take(5) checks only the first five visible captions, in their order.
                Assert.Equal(new[] { "选择", "序号", "方案类型", "成交进度", "运行状态" }, baskets.Columns.Where(c => c.Visible).Select(c => c.Caption).Take(5));
                // The second basket is placed while the view is open; the next line needs the list
                // to gain the row without the test asking for a refresh.
                PlaceBasket("600000", 1, 1, 1000, 7.5);
                Assert.True(WaitFor(() => baskets.RowCount == 2));
                view.Close();
            }
        }

        /// <summary>Ticks a basket's 选择 box: the grid's CellValueChanging as a click raises it.</summary>
        private static void Tick(BatchConvertMonitorView view, OGridView baskets, int row)
        {
            // Tick reads the cell's current value and passes its negation. Each call therefore
            // toggles the box: an unticked row gets true, and a second call on the same row
            // unticks it.
            var column = baskets.Columns["Selected"];
            Call(Field<PackageListPanel>(view, "packageListPanel1"), "gvPackage_CellValueChanging", baskets,
                new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(row, column, !(bool)baskets.GetRowCellValue(row, column)));
        }

        private static bool[] Buttons(BatchConvertMonitorView view)
        {
            PackageListPanel list = Field<PackageListPanel>(view, "packageListPanel1");
            // The array order is start, pause, cancel, so { false, true, true } means start
            // disabled and pause and cancel enabled.
            return new[] { "btnInsAcitivatey", "btnInsPause", "btnInsStop" }.Select(b => Field<Control>(list, b).Enabled).ToArray();
        }

        private static void Click(BatchConvertMonitorView view, string handler)
        {
            // Handlers are called with a null sender and EventArgs.Empty, so a handler under test
            // must not rely on its sender.
            Call(Field<PackageListPanel>(view, "packageListPanel1"), handler, null, EventArgs.Empty);
        }

        private static EQ.IClientCacheReader Caches
        {
            // Resolved on every access, so it always reads the caches registered by the latest
            // HostContext.Start.
            get { return GContext.Get<EQ.IClientCacheReader>(); }
        }

        [Fact]
        public void Ticking_EnablesStartPauseCancelByStatus_AndAnEndedBasketStaysUnticked()
        {
            HostContext.Start();
            // Three baskets in three states. The first is left running. The second is paused
            // through the strategy service. The third is entrusted 1000 at its own price of 8.05,
            // and the test expects it to end up 完成.
            int running = PlaceBasket();
            int paused = PlaceBasket("600000", 1, 1, 1000, 7.5);
            int ended = PlaceBasket("000002", 2, 1, 1000, 8.05);
            var service = new PackageListPanelService();
            // Single() requires exactly one strategy for the basket; placing its scheme creates
            // it.
            var strategy = Caches.SpotStrategy.Get1(paused).Single();
            service.StrategyPause(new List<StrategyOperaParam> { new StrategyOperaParam(Caches.EquityIns.GetPK(paused), Caches.EquityInsStock.Get1(paused)[0], strategy) });
            new PackageEntrustOrderService(BatchConvertOrderMode.Trade).BasketEntrustOreder(new List<PackageOrderParamInModel>
            {
                new PackageOrderParamInModel(Caches.EquityInsStock.Get1(ended).Single()) { PriceType = '0', EntrustPrice = 8.05, EntrustAmount = 1000 }
            }, false, 3);

            BatchConvertMonitorView view;
            OGridView baskets;
            using (ShowMonitor(out view, out baskets, 3))
            {
                var rows = Enumerable.Range(0, 3).Select(i => (PackageListInsModel)baskets.GetRow(i)).ToList();
                // Ticking waits until every row has finished its calculation, since the button
                // states depend on each row's status.
                Assert.True(WaitFor(() => rows.All(r => r.CalculateSuccess)));
                // Rows are found by instruction id, so nothing here depends on the order the grid
                // sorts them in.
                int Row(int insId) => rows.FindIndex(r => r.InsCacheList[0].InsId == insId);

                // Trace of the ticks. Running alone gives { false, true, true }. Adding paused
                // gives { false, false, true }. Unticking running leaves only paused, giving {
                // true, false, true }. Ticking the ended basket leaves it unselected and the
                // buttons unchanged.
                Tick(view, baskets, Row(running));
                Assert.Equal(new[] { false, true, true }, Buttons(view));
                Tick(view, baskets, Row(paused));
                Assert.Equal(new[] { false, false, true }, Buttons(view));
                Tick(view, baskets, Row(running));
                Assert.Equal(new[] { true, false, true }, Buttons(view));
                Assert.Equal(PackageStatus.完成, rows[Row(ended)].PackageStatus);
                Tick(view, baskets, Row(ended));
                Assert.False(rows[Row(ended)].Selected);
                Assert.Equal(new[] { true, false, true }, Buttons(view));
                view.Close();
            }
        }

        [Fact]
        public void PauseThenStart_ChangeTheSchemeOnTheServer_AndShowTheirResults()
        {
            HostContext.Start();
            // OrderMode is set before Intance is read, because settings are kept per mode (see the
            // last test).
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Trade;
            // With StratageNeedTip on, pause and start each open a result dialog, which
            // DialogCloser records.
            PackageParamIntance.Intance.StratageNeedTip = true;
            int insId = PlaceBasket();
            BatchConvertMonitorView view;
            OGridView baskets;
            using (ShowMonitor(out view, out baskets, 1))
            {
                PackageListInsModel row = (PackageListInsModel)baskets.GetRow(0);
                Assert.True(WaitFor(() => row.CalculateSuccess));
                Tick(view, baskets, 0);
                var dialogs = DialogCloser.Run(() =>
                {
                    Click(view, "btnInsPause_Click");
                    // The wait caps the status poll at 3 s; the extra 300 ms gives the result tip
                    // time to open and be closed before Run returns. The status itself is asserted
                    // afterwards.
                    WaitFor(() => Caches.SpotStrategy.Get1(insId).Single().SchemeStatus == '5', 3000);
                    WaitFor(() => false, 300);
                });
                Assert.Equal('5', Caches.SpotStrategy.Get1(insId).Single().SchemeStatus);
                Assert.Contains(dialogs, d => d.Contains("交易方案暂停"));

                dialogs = DialogCloser.Run(() =>
                {
                    // The start click is checked on the basket the previous step paused.
                    Click(view, "btnInsAcitivatey_Click");
                    WaitFor(() => Caches.SpotStrategy.Get1(insId).Single().SchemeStatus == '2', 3000);
                    WaitFor(() => false, 300);
                });
                Assert.Equal('2', Caches.SpotStrategy.Get1(insId).Single().SchemeStatus);
                Assert.Contains(dialogs, d => d.Contains("交易方案启动"));
                view.Close();
            }
        }

        [Fact]
        public void Cancel_AsksThenCancelsTheTickedBaskets_ListsThemAs已撤_AndUnlocksTheView()
        {
            HostContext.Start();
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Trade;
            // With confirm and tip both on, cancelling opens a confirmation and then a result
            // summary. The answer at 279 sets DialogResult.OK, which both accepts and closes each
            // one.
            PackageParamIntance.Intance.EntrustCancelNeedConfirm = true;
            PackageParamIntance.Intance.EntrustCancelNeedTip = true;
            int[] insIds = { PlaceBasket(), PlaceBasket("600000", 1, 1, 1000, 7.5) };
            BatchConvertMonitorView view;
            OGridView baskets;
            using (ShowMonitor(out view, out baskets, 2))
            {
                var rows = Enumerable.Range(0, 2).Select(i => (PackageListInsModel)baskets.GetRow(i)).ToList();
                Assert.True(WaitFor(() => rows.All(r => r.CalculateSuccess)));
                // A row is focused before cancelling, so the cancel runs with a focused basket as
                // well as the ticked ones.
                baskets.FocusedRowHandle = 0;
                Tick(view, baskets, 0);
                Tick(view, baskets, 1);
                var dialogs = DialogCloser.Run(() =>
                {
                    Click(view, "btnInsStop_Click");
                    WaitFor(() => rows.All(r => r.PackageStautsStr == "已撤"), 5000);
                    WaitFor(() => false, 300);
                }, form => form.DialogResult = DialogResult.OK);
                Assert.All(insIds, i => Assert.Equal('6', Caches.EquityIns.GetPK(i).InsStatus));
                // At least two dialogs are expected. The first two must both mention 方案撤销, and the
                // second must carry the summary that counts both baskets as cancelled.
                Assert.True(dialogs.Count >= 2);
                Assert.All(dialogs.Take(2), d => Assert.Contains("方案撤销", d));
                Assert.Contains("撤销方案共2笔: 成功2笔", dialogs[1]);
                // Both stay listed as 已撤 and can't be ticked; the view is unlocked.
                Assert.Equal(2, baskets.RowCount);
                Assert.All(rows, r => Assert.Equal("已撤", r.PackageStautsStr));
                // Ticking a cancelled basket is refused: its Selected stays false.
                Tick(view, baskets, 0);
                Assert.False(rows[0].Selected);
                Assert.True(Field<Control>(view, "batchConvertMonitorDetailView1").Enabled);
                Assert.False(Field<Control>(view, "lblCancelTip").Visible);
                view.Close();
            }
        }

        [Fact]
        public void FocusingABasket_FillsHoldingsEntrustsAndDeals()
        {
            HostContext.Start();
            // The other basket is placed first so the grid has two rows to move focus between.
            int other = PlaceBasket("600000", 1, 1, 1000, 7.5);
            int insId = PlaceBasket();
            EQ.IEquityInsStockCache stock = Caches.EquityInsStock.Get1(insId).Single();
            // Two entrusts of 1000 on the same stock, at 10.2 and 10.0. The assertions below
            // expect two entrusts, one still pending and one deal.
            new PackageEntrustOrderService(BatchConvertOrderMode.Trade).BasketEntrustOreder(new List<PackageOrderParamInModel>
            {
                new PackageOrderParamInModel(stock) { PriceType = '0', EntrustPrice = 10.2, EntrustAmount = 1000 },
                new PackageOrderParamInModel(stock) { PriceType = '0', EntrustPrice = 10.0, EntrustAmount = 1000 }
            }, false, 3);

            BatchConvertMonitorView view;
            OGridView baskets;
            using (ShowMonitor(out view, out baskets, 2))
            {
                int row = Enumerable.Range(0, 2).Single(i => ((PackageListInsModel)baskets.GetRow(i)).InsCacheList[0].InsId == insId);
                // Focus moves to the other row first and then to the target, so the focus change
                // fires even if the target was already focused.
                baskets.FocusedRowHandle = row == 0 ? 1 : 0;
                baskets.FocusedRowHandle = row;
                BatchConvertMonitorDetailView detail = Field<BatchConvertMonitorDetailView>(view, "batchConvertMonitorDetailView1");
                OGridView holdings = Field<OGridView>(detail, "grdvBatchConvert");
                Assert.True(WaitFor(() => holdings.RowCount == 1));
                PackageStockDetailModel holding = (PackageStockDetailModel)holdings.GetRow(0);
                Assert.Equal(stock.InsStockId, holding.StockCache.InsStockId);
                Assert.Equal(1000, holding.DealAmount);
                // DealRate is compared as 10 after 1000 dealt on a basket placed with amount
                // 10000.
                Assert.Equal(10, holding.DealRate);
                // Counts rows in the single DataGridView inside the named panel; Single() throws
                // if the panel holds none or several.
                int Shown(string panel) => Field<Control>(view, panel).Controls.OfType<DataGridView>().Single().RowCount;
                Assert.True(WaitFor(() => Shown("spotEntrustTreePanel1") == 2 && Shown("spotPendingTreePanel") == 1 && Shown("spotDealPanel1") == 1));
                view.Close();
            }
        }

        [Fact]
        public void Holdings_CancelEntrusts_OrderTheRest_RefuseNewForARunningBasket_OpenSettings()
        {
            HostContext.Start();
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Trade;
            PackageParamIntance.Intance.EntrustCancelNeedConfirm = true;
            // No scheme is placed; the basket's only entrust is the one sent below, which the
            // cancel then targets.
            int insId = PlaceBasket(scheme: false);
            EQ.IEquityInsStockCache stock = Caches.EquityInsStock.Get1(insId).Single();
            new PackageEntrustOrderService(BatchConvertOrderMode.Trade).BasketEntrustOreder(new List<PackageOrderParamInModel>
            {
                new PackageOrderParamInModel(stock) { PriceType = '0', EntrustPrice = 10.0, EntrustAmount = 1000 }
            }, false, 3);

            BatchConvertMonitorView view;
            OGridView baskets;
            using (ShowMonitor(out view, out baskets, 1))
            {
                BatchConvertMonitorDetailView detail = Field<BatchConvertMonitorDetailView>(view, "batchConvertMonitorDetailView1");
                OGridView holdings = Field<OGridView>(detail, "grdvBatchConvert");
                // Focusing the basket fills the holdings grid. Its row is focused at 349 so the
                // holdings handlers act on it.
                baskets.FocusedRowHandle = 0;
                Assert.True(WaitFor(() => holdings.RowCount == 1 && ((PackageListInsModel)baskets.GetRow(0)).CalculateSuccess));
                holdings.FocusedRowHandle = 0;

                // The answer sets Yes on the cancel confirmation; the single entrust is then
                // expected to have status '5'.
                var dialogs = DialogCloser.Run(() => Call(detail, "委托撤单ToolStripMenuItem_Click", null, EventArgs.Empty), form => form.DialogResult = DialogResult.Yes);
                Assert.Equal('5', Caches.SpotEntrust.GetAll().Single().EntrustStatus);
                Assert.Contains(dialogs, d => d.Contains("委托撤单确认"));

                // The 新建 click must open exactly one dialog, whatever it says.
                dialogs = DialogCloser.Run(() => Call(detail, "btnCreateNew_Click", null, EventArgs.Empty));
                Assert.Single(dialogs);
                foreach (string order in new[] { "btnAllOrder_Click", "委托下达ToolStripMenuItem_Click" })
                {
                    dialogs = DialogCloser.Run(() => Call(detail, order, null, EventArgs.Empty));
                    // Single() requires exactly one dialog per click. The title is followed by "|"
                    // because DialogCloser records each dialog as its title, then its texts,
                    // joined by "|".
                    Assert.StartsWith("打包下单-订单确认|", dialogs.Single());
                }
                dialogs = DialogCloser.Run(() => Call(detail, "btnSet_Click", null, EventArgs.Empty));
                Assert.StartsWith("委托控制设置|", dialogs.Single());
                view.Close();
            }
        }

        [Fact]
        public void Change_OpensTheParameterDialog_AndSendsTheSchemeChange_OnAPartlyDealtBasket()
        {
            HostContext.Start();
            int insId = PlaceBasket();
            new PackageEntrustOrderService(BatchConvertOrderMode.Trade).BasketEntrustOreder(new List<PackageOrderParamInModel>
            {
                new PackageOrderParamInModel(Caches.EquityInsStock.Get1(insId).Single()) { PriceType = '0', EntrustPrice = 10.2, EntrustAmount = 1000 }
            }, false, 3);
            // Precondition: the entrust has dealt 1000, so the basket is partly dealt before 修改 is
            // used.
            Assert.Equal(1000, Caches.EquityInsStock.Get1(insId).Single().DealAmount);
            BatchConvertMonitorView view;
            OGridView baskets;
            using (ShowMonitor(out view, out baskets, 1))
            {
                baskets.FocusedRowHandle = 0;
                Assert.True(WaitFor(() => ((PackageListInsModel)baskets.GetRow(0)).CalculateSuccess));
                // Opens 修改, sets the parameter view's boxes and saves.
                Func<Action<object>, List<string>> change = set => DialogCloser.Run(() =>
                {
                    // The 1500 ms pause leaves time for the parameter dialog and then the result
                    // tip to open and be answered.
                    Click(view, "btnInsChange_Click");
                    WaitFor(() => false, 1500);
                }, form =>
                {
                    // Only the parameter dialog has its view edited and saved; any other dialog,
                    // such as the result tip, is simply closed.
                    if (form is StratageParamDetailDialog)
                    {
                        set(Field<object>(form, "_view"));
                        Call(form, "btnSave_Click", null, EventArgs.Empty);
                    }
                    else
                    {
                        form.Close();
                    }
                });
                // 盘口买一 ("A"), priced as the order tab's preview prices it: a buy's bid 1.
                var dialogs = change(param => Field<BRITEREX.BaseControlWF.OLabelComboBox>(param, "cmbPriceType").Value = "A");
                Assert.Contains(dialogs, d => d.Contains("策略变更成功。"));
                // The expected price is read from the same quote snapshot for the basket's code
                // and market, and compared to 4 decimal places.
                var quote = GContext.Get<BRITEREX.QuotationService.IQuotationService>().GetSnapShot("000001", 2, true, BRITEREX.QuotationService.ProxyQuotationType.L5, true);
                Assert.Equal(quote.BidPrice1, Caches.SpotStrategy.Get1(insId).Single().EntrustPrice, 4);

                // 保护限价 ("4") on this Shenzhen buy sends the Shenzhen type, not the Shanghai one.
                dialogs = change(param =>
                {
                    Field<BRITEREX.BaseControlWF.OLabelComboBox>(param, "cmbPriceType").Value = "4";
                    // Both exchange boxes are set so the test can show that the Shenzhen value
                    // ('D') is sent and the Shanghai one ("b") is not.
                    Field<BRITEREX.BizControlWF.ComboDictionary>(param, "cmbSH").Value = "b";
                    Field<BRITEREX.BizControlWF.ComboDictionary>(param, "cmbSZ").Value = "D";
                });
                Assert.Contains(dialogs, d => d.Contains("策略变更成功。"));
                Assert.Equal('D', Caches.SpotStrategy.Get1(insId).Single().EntrustPriceType);

                // A click on the 方案类型 cell opens the same dialog to look at.
                var column = baskets.Columns["StratageTypeName"];
                // A left-click event is built for row 0 in the 方案类型 column and passed to the
                // grid's click handler.
                var click = new DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), 0, column, null);
                dialogs = DialogCloser.Run(() => Call(Field<PackageListPanel>(view, "packageListPanel1"), "gvPackage_RowCellClick", baskets, click));
                Assert.Single(dialogs);
                view.Close();
            }
        }

        [Fact]
        public void AdviseAndDecideViews_ListTheirOwnBaskets_KeepThemOnARefresh_AndTakeNoMoreOnceClosed()
        {
            HostContext.Start();
            PlaceBasket(scheme: false);
            // Display types 59 (the default), 60 and 61 give one basket to each of the three
            // views. Each view is expected to list only the basket with its own type.
            int advise = PlaceBasket("600000", 1, 1, 1000, 7.5, false, 60);
            int decide = PlaceBasket("000002", 2, 1, 1000, 8.05, false, 61);
            foreach (var pair in new[] { Tuple.Create((Control)new BatchConvertMonitorAdviseView(), advise), Tuple.Create((Control)new BatchConvertMonitorDecideView(), decide) })
            {
                using (Form form = new Form { Size = new System.Drawing.Size(1200, 700) })
                {
                    Control view = pair.Item1;
                    view.Dock = DockStyle.Fill;
                    form.Controls.Add(view);
                    // The form is shown inside DialogCloser, so any modal dialog raised while the
                    // view loads is closed.
                    DialogCloser.Run(() => { form.Show(); WaitFor(() => false, 300); });
                    OGridView grid = Field<OGridView>(Field<PackageListPanel>(view, "packageListPanel1"), "gvPackage");
                    Assert.True(WaitFor(() => grid.RowCount == 1));
                    Assert.Equal(pair.Item2, ((PackageListInsModel)grid.GetRow(0)).InsCacheList[0].InsId);
                    // dynamic is used because the two view types are only known here to share
                    // RefreshData and Close by name.
                    dynamic monitor = view;
                    DialogCloser.Run(() => { monitor.RefreshData(); WaitFor(() => false, 1000); });
                    Assert.Equal(pair.Item2, ((PackageListInsModel)grid.GetRow(0)).InsCacheList[0].InsId);
                    monitor.Close();
                    // After Close, a new basket of the same display type is placed. The false
                    // result shows the closed view does not add it within 1.5 s.
                    PlaceBasket("600000", 1, 1, 1000, 7.5, false, pair.Item2 == advise ? 60 : 61);
                    Assert.False(WaitFor(() => grid.RowCount == 2, 1500));
                }
            }
        }

        [Fact]
        public void PackageParamDialog_SavesEachModeApart_AndReadsItBack()
        {
            HostContext.Start();
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Trade;
            PackageParamIntance.Intance.EntrustCancelNeedConfirm = true;
            // Trade mode's confirm setting is saved as true first, so the later reads can show
            // that Advise's save did not change it.
            PackageParamIntance.Intance.Save();

            using (PackageParamDialog dialog = new PackageParamDialog())
            {
                // MenuPanelName decides the settings file name, which is checked at 473.
                dialog.MenuPanelName = "Trade_BatchConvertFundSetting";
                dialog.OrderMode = BatchConvertOrderMode.Advise;
                dialog.ClearComboxVisible = false;
                dialog.Show();
                Field<CheckBox>(dialog, "cbxEntrustNoCancel").Checked = false;
                Field<CheckBox>(dialog, "cbxEntrustCancelTip").Checked = true;
                // btnOK_Click is called directly; it is expected to save and set DialogResult to
                // OK.
                Call(dialog, "btnOK_Click", null, System.EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.True(File.Exists(Path.Combine(GContext.Get<IAppPath>().ConfigPath, "ShortCutKey_Trade_BatchConvertFundSetting.xml")));

            PackageParamIntance.OrderMode = BatchConvertOrderMode.Trade;
            // Switching OrderMode reads each mode's settings apart. Trade keeps true, while Advise
            // reads false after its dialog was saved with cbxEntrustNoCancel unchecked.
            Assert.True(PackageParamIntance.Intance.EntrustCancelNeedConfirm);
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Advise;
            Assert.False(PackageParamIntance.Intance.EntrustCancelNeedConfirm);
            using (PackageParamDialog dialog = new PackageParamDialog { OrderMode = BatchConvertOrderMode.Advise })
            {
                dialog.Show();
                // A new dialog for Advise loads the saved boxes back.
                Assert.False(Field<CheckBox>(dialog, "cbxEntrustNoCancel").Checked);
                Assert.True(Field<CheckBox>(dialog, "cbxEntrustCancelTip").Checked);
            }
            // OrderMode is static, so it is put back to Trade for the tests that run after this
            // one.
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Trade;
        }
    }
}
