/*
 * Places baskets through BatchConvertService on fund 1, unit 11, portfolio 111 and drives the
 * package order dialog on the rows still 未下达. Order shows the dialog modally under DialogCloser.
 * On its first tick it sets the ratio track bar, runs an optional edit and clicks 确定, then answers
 * the dialogs that follow. Tests read the dialog's result, the rows it was built from, and the
 * SpotEntrust cache entries carrying the basket's instruction id.
 */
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
    /// <summary>The package order dialog (打包下单) on a basket placed through the server stand-in.</summary>
    public class PackageOrderTests
    {
        /// <summary>
        /// Every field but the stock lines is fixed; returns the id of the instruction the service
        /// created.
        /// </summary>
        private static int PlaceBasket(params InsOrderStockInEntity[] stocks)
        {
            var req = new InsBatchOrderInEntity
            {
                FundId = 1, AssetId = 11, CombiId = 111, OrderMode = BatchConvertOrderMode.Trade, InsType = '4', TargetType = '1',
                RiskWarning = '0', OperatorNo = 1001, BeginDate = CommonFunc.GetBusinessDate(), EndDate = CommonFunc.GetBusinessDate(),
                InsDisplayType = 59, TradeInterfaceType = 161, SchemeType = '4', LimitPriceType = '3', EntrustTime = 2,
                InsStockList = stocks.ToList()
            };
            return new BatchConvertService().BasketInsComboOrder(req).InsId;
        }

        /// <summary>
        /// One basket line: the price given is used both as limit price and as entrust price, and
        /// most tests pass 0.
        /// </summary>
        private static InsOrderStockInEntity Stock(string code, int market, int direction, double amount, double price)
        {
            return new InsOrderStockInEntity
            {
                ReportCode = code, MarketNo = market, EntrustDirection = direction, InvestType = '1', EntrusValue = amount,
                LimitPrice = price, EntrustPrice = price, EntrustPriceType = '0', AlgoEntrustPriceType = '1'
            };
        }

        /// <summary>Opens the dialog on the basket's rows still to order, sets the ratio, presses 确定 and
        /// answers every dialog it raises (confirm, risk, result) with answer.</summary>
        private static DialogResult Order(int insId, int ratio, DialogResult riskAnswer, List<string> seen, out List<PackageBatchOrderViewEntity> rows,
            System.Action<PackageBatchOrderDialog> before = null)
        {
            var eq = GContext.Get<EQ.IClientCacheReader>();
            // Only rows whose strategy status is 未下达 are offered. The list is handed back through
            // rows so a test can see the prices and amounts the dialog wrote into these objects.
            rows = PackageBatchOrderViewEntity.ConverToViewData(eq.EquityInsStock.Get1(insId))
                .FindAll(p => p.StrategyStatus == ClientStrategyStatus.未下达);
            DialogResult result = DialogResult.None;
            // pressed makes the set-up and the click happen once; ticks counts later 50 ms timer
            // ticks while the dialog is still open.
            bool pressed = false;
            int ticks = 0;
            using (var dialog = new PackageBatchOrderDialog(rows, BatchConvertOrderMode.Trade, StratageType.BatchConvert))
            {
                seen.AddRange(DialogCloser.Run(() => result = dialog.ShowDialog(), form =>
                {
                    // The package dialog is itself a new modal form, so it is told apart from the
                    // dialogs it raises.
                    if (form == dialog)
                    {
                        if (!pressed)
                        {
                            pressed = true;
                            Field<TrackBar>(dialog, "tBarEntrustRatio").Value = ratio;
                            before?.Invoke(dialog);
                            // Clicked after this tick returns: a dialog opened inside a timer tick stops the ticks.
                            dialog.BeginInvoke(new System.Action(() => Field<Button>(dialog, "btnOK").PerformClick()));
                        }
                        // An exception in 确定 leaves the buttons disabled: give up after ~20 s rather than hang.
                        else if (Field<Button>(dialog, "btnOK").Enabled || ++ticks > 400)
                        {
                            // When 确定 is enabled again, its work is over; the dialog is closed if
                            // it has not closed itself, and ShowDialog's return becomes result.
                            dialog.Close();
                        }
                        return;
                    }
                    // Each other modal form is answered through DialogResult: a title containing
                    // 风控 gets riskAnswer, any other gets OK.
                    form.DialogResult = form.Text.Contains("风控") ? riskAnswer : DialogResult.OK;
                }));
            }
            return result;
        }

        [Fact]
        public void RowsStillToOrder_PriceRuleAndRatio_OkPlacesEntrustsInTheCaches()
        {
            HostContext.Start();
            // Each worth over the 50,000 left-over threshold, so the ratio's share is sent.
            int insId = PlaceBasket(Stock("600000", 1, 1, 10000, 0), Stock("000001", 2, 1, 6000, 0));
            var seen = new List<string>();
            List<PackageBatchOrderViewEntity> rows;

            // Ratio 5 sends half of each amount: 10000 → 5000 and 6000 → 3000.
            DialogResult result = Order(insId, 5, DialogResult.OK, seen, out rows);

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(2, rows.Count);
            Assert.All(rows, r => Assert.True(r.EntrustPrice > 0));
            Assert.Equal(new[] { 5000d, 3000d }, rows.Select(r => r.EntrustAmount));
            // The ratio chosen is also recorded in PackageParamIntance.
            Assert.Equal(5, PackageParamIntance.Intance.barEntrustRatioValue);
            var entrusts = GContext.Get<EQ.IClientCacheReader>().SpotEntrust.GetAll().FindAll(e => e.InsId == insId);
            // The cache's entrusts, ordered by InsStockId, carry the same amounts as the dialog's
            // rows.
            Assert.Equal(new[] { 5000d, 3000d }, entrusts.OrderBy(e => e.InsStockId).Select(e => e.EntrustAmount));
        }

        [Fact]
        public void DefaultSettings_RoundToTheLot_AndTheServerTakesTheEntrusts()
        {
            HostContext.Start();
            // Worth over the 50,000 left-over threshold, so rounded: 6,500 × 30 % = 1,950 → 2,000; STAR 1,500 × 30 % = 450 → 500.
            // 600000's 4,500 is worth 33,750, within it, so the whole rest goes at once.
            int insId = PlaceBasket(Stock("000002", 2, 1, 6500, 0), Stock("688981", 1, 1, 1500, 0), Stock("600000", 1, 1, 4500, 0));
            var seen = new List<string>();
            List<PackageBatchOrderViewEntity> rows;

            Assert.Equal(DialogResult.OK, Order(insId, 3, DialogResult.OK, seen, out rows));
            var entrusts = GContext.Get<EQ.IClientCacheReader>().SpotEntrust.GetAll().FindAll(e => e.InsId == insId);
            // Ordered by InsStockId the entrusts follow the basket lines: 000002, 688981, 600000.
            Assert.Equal(new[] { 2000d, 500d, 4500d }, entrusts.OrderBy(e => e.InsStockId).Select(e => e.EntrustAmount));
        }

        [Fact]
        public void HongKongConnectBasket_OkPlacesTheHkEntrust()
        {
            HostContext.Start();
            // A mixed basket opens on the 港股 filter: only the Hong Kong row is sent.
            int insId = PlaceBasket(Stock("00700", 35, 1, 1000, 0), Stock("600000", 1, 1, 1000, 0));
            var seen = new List<string>();
            List<PackageBatchOrderViewEntity> rows;

            // At ratio 10 the Hong Kong row's whole 1000 goes out, and just one entrust exists for
            // the instruction.
            DialogResult result = Order(insId, 10, DialogResult.OK, seen, out rows);

            Assert.Equal(DialogResult.OK, result);
            Assert.True(rows.Single(r => r.MarketNo == 35).EntrustPrice > 0);
            var entrust = GContext.Get<EQ.IClientCacheReader>().SpotEntrust.GetAll().Single(e => e.InsId == insId);
            Assert.Equal(35, entrust.MarketNo);
            Assert.Equal(1000d, entrust.EntrustAmount);
        }

        [Fact]
        public void RiskHitDeclined_NothingPlacedAndTheDialogStaysOpen()
        {
            HostContext.Start();
            // A buy of more than 20% of the unit's net value is a warning rule hit on the server.
            int insId = PlaceBasket(Stock("600519", 1, 1, 1000, 0));
            var seen = new List<string>();
            List<PackageBatchOrderViewEntity> rows;

            // The risk dialog is answered with Cancel, so the dialog's result must not be OK and
            // no entrust may carry the instruction id.
            DialogResult result = Order(insId, 10, DialogResult.Cancel, seen, out rows);

            Assert.Contains(seen, s => s.Contains("风控"));
            Assert.NotEqual(DialogResult.OK, result);
            Assert.Empty(GContext.Get<EQ.IClientCacheReader>().SpotEntrust.GetAll().FindAll(e => e.InsId == insId));
        }

        [Fact]
        public void EditedPrice_ClampedToLimitAndInstructionPrice_CopiedToTheSameSecurity()
        {
            HostContext.Start();
            // The two 600000 lines share a security, so the price typed on row 0 must also reach
            // row 1.
            int insId = PlaceBasket(Stock("600000", 1, 1, 1000, 7.80), Stock("600000", 1, 1, 2000, 7.80), Stock("000001", 2, 1, 1000, 0));
            var seen = new List<string>();
            List<PackageBatchOrderViewEntity> rows;

            // 7.90 is above the instruction price 7.80; 12.00 is above 000001's up limit 11.11.
            Order(insId, 10, DialogResult.OK, seen, out rows, d =>
            {
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(d, "grdvPreView");
                view.SetRowCellValue(0, BRITEREX.EquityCommon.AppConstants.OrderPrice, 7.90);
                view.SetRowCellValue(2, BRITEREX.EquityCommon.AppConstants.OrderPrice, 12.00);
            });

            Assert.Equal(new[] { 7.80, 7.80, 11.11 }, rows.Select(r => r.EntrustPrice));
        }

        [Fact]
        public void MixedBasketSwitchedToAll_SendsTheMainlandRowOnly()
        {
            HostContext.Start();
            int insId = PlaceBasket(Stock("00700", 35, 1, 1000, 0), Stock("600000", 1, 1, 1000, 0));
            var seen = new List<string>();
            List<PackageBatchOrderViewEntity> rows;

            DialogResult result = Order(insId, 10, DialogResult.OK, seen, out rows,
                d => Field<BRITEREX.BaseControlWF.ORadioButtonList>(d, "rblstAllOrderType").SelectedIndex = 0);

            Assert.Equal(DialogResult.OK, result);
            var entrust = GContext.Get<EQ.IClientCacheReader>().SpotEntrust.GetAll().Single(e => e.InsId == insId);
            Assert.Equal("600000", entrust.ReportCode);
        }
    }
}
