using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Host;
using BRITEREX.Menu.Trade.BatchConvert;
using Xunit;

namespace BatchConvert.Tests
{
    /// <summary>The 组合调仓 order tab: a basket file imported through the panel's own code.</summary>
    public class BatchConvertImportTests
    {
        [Fact]
        public void TargetQuantityCsv_RowsGoToSellAndBuyByPosition_BadRowOpensTheCheckForm()
        {
            using (var tab = new OrderTab())
            {
                // Unit 11 holds 100000 600000 and 50000 000001: the targets sell 90000 and buy 10000.
                List<string> dialogs = tab.Import("1,600000,10000", "2,000001,60000");
                Assert.Empty(dialogs);
                BatchConvertViewEntity sell = tab.Sell.Single();
                BatchConvertViewEntity buy = tab.Buy.Single();
                Assert.Equal("600000", sell.ReportCode);
                Assert.Equal(90000, sell.EntrustAmount);
                Assert.Equal("000001", buy.ReportCode);
                Assert.Equal(10000, buy.EntrustAmount);
                Assert.True(buy.EntrustPriceReference > 0);

                // A row with an unknown market is refused and shown in the check form.
                dialogs = tab.Import("1,600000,10000", "9,600519,100");
                Assert.Contains(dialogs, d => d.StartsWith("导入数据"));
            }
        }
    }
}
