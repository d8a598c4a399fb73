// Stand-in for the host framework's quote panels (BRITEREX.BizControl): the common part of
// Spot.CommonQuotationPanel and HKT.HKStocksThroughQuotationPanel. Shows a security's five ask
// and five bid levels, last price, limits and lot from the quotation service's snapshot, read
// again every second after BeginSubscribe; a click on a price or on the lot raises OnPriceClick /
// OnNumClick.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using BRITEREX.QuotationService;

namespace BRITEREX.BizControl
{
    public abstract class QuotationPanelBase : UserControl
    {
        private static readonly string[] localCaptions =
        {
            "卖五", "卖四", "卖三", "卖二", "卖一", "最新", "买一", "买二", "买三", "买四", "买五", "涨停", "跌停", "昨收", "每手",
        };

        private readonly ListView _list = new ListView();
        private readonly Label _title = new Label();
        private readonly Timer _timer = new Timer();

        protected QuotationPanelBase()
        {
            _title.Dock = DockStyle.Top;
            _title.Height = 24;
            _title.TextAlign = ContentAlignment.MiddleLeft;
            _list.Dock = DockStyle.Fill;
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.HeaderStyle = ColumnHeaderStyle.None;
            _list.Columns.Add(string.Empty, 48);
            _list.Columns.Add(string.Empty, 90, HorizontalAlignment.Right);
            foreach (string caption in localCaptions)
            {
                _list.Items.Add(new ListViewItem(new[] { caption, "--" }));
            }
            _list.MouseClick += List_MouseClick;
            Controls.Add(_list);
            Controls.Add(_title);
            _timer.Interval = 1000;
            _timer.Tick += (s, e) => ShowQuote();
        }

        /// <summary>The unit whose money the panel could show (not shown here).</summary>
        public object AssetInfo { get; set; }

        public int MarketNo { get; set; }

        public string StockCode { get; set; }

        /// <summary>Starts showing the security's quote and follows it every second.</summary>
        public void BeginSubscribe(string stockCode, int marketNo, string quotationFormat, bool simple)
        {
            StockCode = stockCode;
            MarketNo = marketNo;
            ShowQuote();
            _timer.Start();
        }

        /// <summary>Stops following the quote.</summary>
        public void Close()
        {
            _timer.Stop();
        }

        protected abstract void OnPriceClick(double price);

        protected abstract void OnNumClick(double number);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ShowQuote()
        {
            if (string.IsNullOrEmpty(StockCode))
            {
                return;
            }
            IQuotationCache quote = GContext.Get<IQuotationService>().GetSnapShot(StockCode, MarketNo);
            IStockCache stock = GContext.Get<IClientCacheReader>().Stock.GetPK(StockCode, MarketNo);
            _title.Text = StockCode + " " + (stock == null || stock.IsNull() ? string.Empty : stock.StockName);
            if (quote == null || quote.IsNull())
            {
                return;
            }
            double[] values =
            {
                quote.SalePrice5, quote.SalePrice4, quote.SalePrice3, quote.SalePrice2, quote.SalePrice1, quote.LastPrice,
                quote.BidPrice1, quote.BidPrice2, quote.BidPrice3, quote.BidPrice4, quote.BidPrice5,
                quote.UplimitedPrice, quote.DownlimitedPrice, quote.PreClosePrice, quote.AmountPerHand,
            };
            for (int i = 0; i < values.Length; i++)
            {
                ListViewItem item = _list.Items[i];
                item.SubItems[1].Text = i == values.Length - 1
                    ? values[i].ToString("N0", CultureInfo.CurrentCulture)
                    : values[i].ToString("N3", CultureInfo.CurrentCulture);
                item.Tag = values[i];
                item.ForeColor = i < values.Length - 1 && quote.PreClosePrice > 0 && values[i] > 0
                    ? (values[i] > quote.PreClosePrice ? Color.Red : values[i] < quote.PreClosePrice ? Color.Green : ForeColor)
                    : ForeColor;
            }
        }

        private void List_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = _list.GetItemAt(e.X, e.Y);
            if (item == null || !(item.Tag is double) || (double)item.Tag <= 0)
            {
                return;
            }
            if (item.Index == localCaptions.Length - 1)
            {
                OnNumClick((double)item.Tag);
            }
            else
            {
                OnPriceClick((double)item.Tag);
            }
        }
    }
}
