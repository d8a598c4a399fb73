// Stand-in for the host framework's Hong Kong Connect quote panel (BRITEREX.BizControl.HKT
// .HKStocksThroughQuotationPanel): the five levels of a Connect security; clicks give a price or
// the lot.
using System;

namespace BRITEREX.BizControl.HKT
{
    public class HKStocksThroughQuotationPanel : QuotationPanelBase
    {
        public event EventHandler<PriceClickEventArgs> QuotationPriceClick;

        public event EventHandler<NumClickEventArgs> QuotationNumClick;

        /// <summary>The price step of the security (HKD).</summary>
        public double PriceInterval { get; set; }

        public bool ShowAvailPanel { get; set; }

        protected override void OnPriceClick(double price)
        {
            EventHandler<PriceClickEventArgs> handler = QuotationPriceClick;
            if (handler != null)
            {
                handler(this, new PriceClickEventArgs { Number = price });
            }
        }

        protected override void OnNumClick(double number)
        {
            EventHandler<NumClickEventArgs> handler = QuotationNumClick;
            if (handler != null)
            {
                handler(this, new NumClickEventArgs { Number = number });
            }
        }
    }
}
