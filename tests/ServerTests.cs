using System.Collections.Generic;
using System.Linq;
using BRITEREX.GlobalContext;
using BRITEREX.Host;
using BRITEREX.Menu.Trade.BatchConvert;
using Xunit;
using EQ = BRITEREX.Cache.EquityCache;

// The host's services live in one static registry (GContext), so tests must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BatchConvert.Tests
{
    /// <summary>Orders through the plug-in's own services against the trading-server stand-in,
    /// read back through the client caches.</summary>
    public class ServerTests
    {
        private static InsBatchOrderInEntity Basket(params InsOrderStockInEntity[] stocks)
        {
            return new InsBatchOrderInEntity
            {
                FundId = 1, AssetId = 11, CombiId = 111, OrderMode = BatchConvertOrderMode.Trade, InsType = '4', TargetType = '1',
                RiskWarning = '0', OperatorNo = 1001, BeginDate = CommonFunc.GetBusinessDate(), EndDate = CommonFunc.GetBusinessDate(),
                InsDisplayType = 59, TradeInterfaceType = 161, SchemeType = '4', LimitPriceType = '3', EntrustTime = 2,
                InsStockList = stocks.ToList()
            };
        }

        private static InsOrderStockInEntity Stock(string code, int market, int direction, double amount, double price)
        {
            return new InsOrderStockInEntity
            {
                ReportCode = code, MarketNo = market, EntrustDirection = direction, InvestType = '1', EntrusValue = amount,
                LimitPrice = price, EntrustPrice = price, EntrustPriceType = '0', AlgoEntrustPriceType = '1'
            };
        }

        [Fact]
        public void BasketInstructionThenScheme_AreWhatTheCachesShow()
        {
            HostContext.Start();
            var service = new BatchConvertService();
            var eq = GContext.Get<EQ.IClientCacheReader>();
            InsBatchOrderInEntity req = Basket(Stock("600519", 1, 2, 100, 1680), Stock("000001", 2, 1, 10000, 10.2));

            InsOrderOutEntity ins = service.BasketInsComboOrder(req);

            Assert.True(ins.InsId > 0);
            Assert.All(ins.AvailableShortList, a => Assert.Equal(0, a.ErrorNo));
            Assert.Equal('3', eq.EquityIns.GetPK(ins.InsId).InsStatus);
            Assert.Equal(new[] { "600519", "000001" }, eq.EquityInsStock.Get1(ins.InsId).Select(s => s.ReportCode));
            var fund = new BatchConvertFundInfoModel { AssetNo = 11 };
            Assert.Equal("稳健成长1号", fund.FundName);
            Assert.Equal(2000000 - 102000, fund.AvailableMoney, 2);
            Assert.Equal(100, eq.SpotStockInsSellEnable.GetPK(111, 1, "600519", '1', 2, 1, 11, '0', true).AvailableAmount);

            req.InsId = ins.InsId;
            var scheme = service.BatchConvertOrder(req);
            Assert.Equal(0, scheme.ErrorNo);
            Assert.All(scheme.QytcclSchemeNewretdetail, d => Assert.Equal(0, d.ErrorNo));
            EQ.ISpotStrategyCache strategy = eq.SpotStrategy.Get3(ins.InsId, 2, 111, "000001", 2).Single();
            Assert.Equal('2', strategy.SchemeStatus);
            Assert.Equal(10000, strategy.EntrustAmount);

            // A second scheme on the same stocks is refused while the first one lives.
            Assert.All(service.BatchConvertOrder(req).QytcclSchemeNewretdetail, d => Assert.Equal(720003, d.ErrorNo));

            var change = new StrategyOperaParam(eq.EquityIns.GetPK(ins.InsId), eq.EquityInsStock.Get1(ins.InsId)[1], strategy)
            {
                SchemeCode = strategy.SchemeCode, EntrustAmount = 20000, LimitPriceType = '3', LimitPrice = 10.5
            };
            Assert.Equal(720004, service.BatchConvertChangeStratage(new List<StrategyOperaParam> { change }).QytcclSchemeNewretdetail[0].ErrorNo);
            change.EntrustAmount = 6000;
            Assert.Equal(0, service.BatchConvertChangeStratage(new List<StrategyOperaParam> { change }).QytcclSchemeNewretdetail[0].ErrorNo);
            Assert.Equal(6000, strategy.EntrustAmount);
            Assert.Equal(10.5, strategy.LimitPrice);
        }

        [Fact]
        public void BuyBeyondCashAndSellBeyondSellable_AreReportedAndNothingIsCreated()
        {
            HostContext.Start();
            InsOrderOutEntity result = new BatchConvertService().BasketInsComboOrder(
                Basket(Stock("600519", 1, 1, 2000, 1680), Stock("000001", 2, 2, 40000, 10.2), Stock("600000", 1, 2, 1000, 7.5)));

            Assert.Equal(0, result.InsId);
            Assert.Equal(new[] { 710002, 710013, 0 }, result.AvailableShortList.Select(a => a.ErrorNo));
            Assert.Contains("买入金额", result.AvailableShortList[0].ErrorInfo);
            Assert.Empty(GContext.Get<EQ.IClientCacheReader>().EquityIns.GetAll());
        }

        [Fact]
        public void EntrustAtTheQuote_DealsAtOnce_BelowItWaits()
        {
            HostContext.Start();
            var eq = GContext.Get<EQ.IClientCacheReader>();
            int insId = new BatchConvertService().BasketInsComboOrder(Basket(Stock("000001", 2, 1, 2000, 10.2))).InsId;
            EQ.IEquityInsStockCache insStock = eq.EquityInsStock.Get1(insId).Single();
            var fund = new BatchConvertFundInfoModel { AssetNo = 11 };
            double cash = fund.CurBalance, stocks = fund.StockAsset;

            var orders = new List<PackageOrderParamInModel>
            {
                new PackageOrderParamInModel(insStock) { PriceType = '0', EntrustPrice = 10.2, EntrustAmount = 1000 },
                new PackageOrderParamInModel(insStock) { PriceType = '0', EntrustPrice = 10.0, EntrustAmount = 1000 }
            };
            var result = new PackageEntrustOrderService(BatchConvertOrderMode.Trade).BasketEntrustOreder(orders, false, 3);

            Assert.All(result.HslzEntrustdetail, d => Assert.Equal(0, d.ErrorNo));
            var entrusts = eq.SpotEntrust.GetAll();
            Assert.Equal(new[] { '7', '2' }, entrusts.Select(e => e.EntrustStatus));
            Assert.Equal(result.HslzEntrustdetail.Select(d => d.EntrustSerialNo), entrusts.Select(e => e.EntrustSerialNo));
            Assert.Equal(51000, eq.SpotPosition.Find(p => p.CombiId == 111 && p.ReportCode == "000001").CurrentAmount);
            Assert.Equal(cash - 10200, fund.CurBalance, 2);
            Assert.Equal(stocks + 10200, fund.StockAsset, 2);
            Assert.Equal(1000, insStock.DealAmount + insStock.TotalDealAmount);
            Assert.Equal(2000, insStock.EntrustAmount + insStock.TotalEntrustAmount);

            // Nothing is left on the instruction for a third entrust.
            orders.RemoveAt(1);
            Assert.Equal(730008, new PackageEntrustOrderService(BatchConvertOrderMode.Trade).BasketEntrustOreder(orders, false, 3).HslzEntrustdetail[0].ErrorNo);
        }

        [Fact]
        public void Scheme_PausedActivatedCancelled_AndInstructionCancelled_ThroughThePanelService()
        {
            HostContext.Start();
            var eq = GContext.Get<EQ.IClientCacheReader>();
            var service = new BatchConvertService();
            InsBatchOrderInEntity req = Basket(Stock("000001", 2, 1, 10000, 10.2));
            req.InsId = service.BasketInsComboOrder(req).InsId;
            service.BatchConvertOrder(req);
            EQ.IEquityInsCache ins = eq.EquityIns.GetPK(req.InsId);
            EQ.ISpotStrategyCache strategy = eq.SpotStrategy.Get1(req.InsId).Single();
            var rows = new List<StrategyOperaParam> { new StrategyOperaParam(ins, eq.EquityInsStock.Get1(req.InsId)[0], strategy) };
            var panel = new PackageListPanelService();

            Assert.Equal(0, panel.StrategyPause(rows).Single().ErrorNo);
            Assert.Equal('5', strategy.SchemeStatus);
            Assert.Equal("平安银行", panel.StrategyAcitivate(rows).Single().StockName);
            Assert.Equal('2', strategy.SchemeStatus);
            Assert.Equal(0, panel.StrategyAllCancel(rows).Single().ErrorNo);
            Assert.Equal('a', strategy.SchemeStatus);
            Assert.Equal(720022, panel.StrategyPause(rows).Single().ErrorNo);

            var fund = new BatchConvertFundInfoModel { AssetNo = 11 };
            double reserved = fund.AvailableMoney;
            var cancel = panel.InsCancel(new List<EQ.IEquityInsCache> { ins }, "调仓取消", BatchConvertOrderMode.Trade);
            Assert.Equal(0, cancel.HspubOpubinscancelreturn.Single().ErrorNo);
            Assert.Equal('6', ins.InsStatus);
            Assert.Equal(reserved + 102000, fund.AvailableMoney, 2);
            Assert.Equal(740002, panel.InsCancel(new List<EQ.IEquityInsCache> { ins }, "", BatchConvertOrderMode.Trade).HspubOpubinscancelreturn.Single().ErrorNo);
        }
    }
}
