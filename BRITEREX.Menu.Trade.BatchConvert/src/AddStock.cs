/*
 * Holds one stock to add to a batch: its market, code, name and type, the entrust direction, and
 * the price type, price and amounts entered for it.
 */
using BRITEREX.Common;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using BRITEREX.BizControl.Spot;
using BRITEREX.EquityCommon;
using BRITEREX.BizControl.HKT.Service;


namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class AddStock
    {
        public int MarketNo { get; set; }

        public string ReportCode { get; set; }

        public string ReportName { get; set; }

        public int StockType { get; set; }

        public int EntrustDirection { get; set; }

        public char PriceType { get; set; }

        public double InsPrice { get; set; }

        public int InsAmount { get; set; }

        public int EntrustAmount { get; set; }


        /// <summary>
        /// Resets only the market number, code and name; stock type, direction, price type, price
        /// and both amounts keep their values.
        /// </summary>
        public void StockClear()
        {
            this.MarketNo = 0;
            this.ReportCode = string.Empty;
            this.ReportName = string.Empty;
        }

    }
}
