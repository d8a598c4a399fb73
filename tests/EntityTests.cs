/*
 * Places a one-stock basket through BatchConvertService, then builds a monitor list row from the
 * instruction, instruction-stock and strategy caches. It then checks how the row's status and tick
 * box follow a strategy pause and a full cancel.
 */
using System.Collections.Generic;
using System.Linq;
using BRITEREX.GlobalContext;
using BRITEREX.Host;
using BRITEREX.Menu.Trade.BatchConvert;
using Xunit;
using EQ = BRITEREX.Cache.EquityCache;

namespace BatchConvert.Tests
{
    /// <summary>Row classes whose computed values decide what the screens show.</summary>
    public class EntityTests
    {
        [Fact]
        public void BasketRow_StatusFollowsItsSchemes_AndAnEndedBasketCannotBeTicked()
        {
            HostContext.Start();
            var eq = GContext.Get<EQ.IClientCacheReader>();
            var service = new BatchConvertService();
            var req = new InsBatchOrderInEntity
            {
                FundId = 1, AssetId = 11, CombiId = 111, OrderMode = BatchConvertOrderMode.Trade, InsType = '4', TargetType = '1',
                RiskWarning = '0', OperatorNo = 1001, BeginDate = CommonFunc.GetBusinessDate(), EndDate = CommonFunc.GetBusinessDate(),
                InsDisplayType = 59, TradeInterfaceType = 161, SchemeType = '4', LimitPriceType = '3', EntrustTime = 2,
                InsStockList = new List<InsOrderStockInEntity>
                {
                    new InsOrderStockInEntity { ReportCode = "000001", MarketNo = 2, EntrustDirection = 1, InvestType = '1', EntrusValue = 10000, LimitPrice = 10.2, EntrustPrice = 10.2, EntrustPriceType = '0', AlgoEntrustPriceType = '1' }
                }
            };
            // BasketInsComboOrder's reply gives the new instruction id. It is written back into
            // req so that BatchConvertOrder and every cache lookup below work on that same
            // instruction.
            req.InsId = service.BasketInsComboOrder(req).InsId;
            service.BatchConvertOrder(req);

            // The monitor's list fills a row this way from the caches.
            EQ.IEquityInsCache ins = eq.EquityIns.GetPK(req.InsId);
            var row = new PackageListInsModel();
            row.InsCacheList.Add(ins);
            row.InsStockCacheList.AddRange(eq.EquityInsStock.Get1(req.InsId));
            row.StrategyCacheList.AddRange(eq.SpotStrategy.Get1(req.InsId));
            // Before each status assert, the row's status is worked out again by calling
            // GetPackageStatus after the server operation.
            row.GetPackageStatus();
            Assert.Equal("运行", row.PackageStautsStr);
            row.Selected = true;
            Assert.True(row.Selected);

            // Pairs the instruction with the row's first stock and first strategy; the basket
            // holds one stock.
            var rows = new List<StrategyOperaParam> { new StrategyOperaParam(ins, row.InsStockCacheList[0], row.StrategyCacheList[0]) };
            var panel = new PackageListPanelService();
            panel.StrategyPause(rows);
            row.GetPackageStatus();
            Assert.Equal(PackageStatus.暂停, row.PackageStatus);

            // All strategies of the row are cancelled first, then the instruction itself.
            panel.StrategyAllCancel(rows);
            panel.InsCancel(new List<EQ.IEquityInsCache> { ins }, "", BatchConvertOrderMode.Trade);
            row.GetPackageStatus();
            Assert.Equal("已撤", row.PackageStautsStr);
            // Once the row reads 已撤 its tick is cleared, and setting Selected again leaves it
            // false.
            Assert.False(row.Selected);
            row.Selected = true;
            Assert.False(row.Selected);
        }
    }
}
