// Stand-in for the host framework's A-share quote panel (BRITEREX.BizControl.Spot
// .CommonQuotationPanel): the five levels of a security; clicks give a price or the lot.
using System;

namespace BRITEREX.BizControl.Spot
{
    public class CommonQuotationPanel : QuotationPanelBase
    {
        public event EventHandler<PriceClickEventArgs> QuotationPriceClick;

        public event EventHandler<NumClickEventArgs> QuotationNumClick;

        public bool IsSimple { get; set; }

        public bool ShowAssetMoneyPanel { get; set; }

        public bool ShowCanUserInfoPanel { get; set; }

        public bool ShowTopLine { get; set; }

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
