// Stand-in for the host framework's security input (BRITEREX.BizControlWF.ComboStockHorizontal):
// a caption and an editable drop-down of the securities of the client cache within MarketLimit /
// StockTypeLimit; typing a code or picking an item selects the security (SelectedStockCache).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using HSUCF.Controls;

namespace BRITEREX.BizControlWF
{
    public class ComboStockHorizontal : UserControl, IHSValidate
    {
        private readonly Label _label = new Label();
        private readonly ComboBox _comboBox = new ComboBox();
        private IStockCache _selected;
        private bool _filling;

        public ComboStockHorizontal()
        {
            CaptionCode = "证券代码";
            _label.Dock = DockStyle.Left;
            _label.AutoSize = true;
            _label.TextAlign = ContentAlignment.MiddleLeft;
            _comboBox.Dock = DockStyle.Fill;
            _comboBox.DropDownStyle = ComboBoxStyle.DropDown;
            _comboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            _comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            _comboBox.DropDown += (s, e) => FillItems();
            _comboBox.SelectedIndexChanged += (s, e) => Resolve();
            _comboBox.TextChanged += (s, e) => Resolve();
            Controls.Add(_comboBox);
            Controls.Add(_label);
            Height = 28;
        }

        public event EventHandler<HSValidatingEventArgs> HSValidating;

        /// <summary>The caption (证券代码).</summary>
        public string CaptionCode
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        /// <summary>Markets listed ("1,2" or "'1','2'"); empty lists all.</summary>
        public string MarketLimit { get; set; }

        /// <summary>Security types listed (comma separated); empty lists all.</summary>
        public string StockTypeLimit { get; set; }

        public string AssetTypeLimit { get; set; }

        public string BoardTypeLimit { get; set; }

        public string TransferModeLimit { get; set; }

        public string TransferStatusLimit { get; set; }

        public string EmptyTextTip { get; set; }

        public Color EmptyTextTipColor { get; set; }

        public OUsableRange UsableRange { get; set; }

        public bool EnableMarketDisplay { get; set; }

        /// <summary>Whether only white-listed securities may be chosen (no white list is kept here).</summary>
        public bool EnableWhiteList { get; set; }

        /// <summary>The chosen security's market, 0 when none.</summary>
        public int MarketNo
        {
            get { return _selected == null || _selected.IsNull() ? 0 : _selected.MarketNo; }
            set { }
        }

        public string StockCode
        {
            get { return _selected == null || _selected.IsNull() ? Code(_comboBox.Text) : _selected.ReportCode; }
        }

        public string StockName
        {
            get { return _selected == null || _selected.IsNull() ? string.Empty : _selected.StockName; }
        }

        /// <summary>The chosen security (null when the text names none); setting it shows it.</summary>
        public IStockCache SelectedStockCache
        {
            get { return _selected; }
            set
            {
                _selected = value;
                _filling = true;
                _comboBox.Text = value == null || value.IsNull() ? string.Empty : Display(value);
                _filling = false;
            }
        }

        public void ClearStockCode()
        {
            SelectedStockCache = null;
        }

        public bool HSValidate(out string errorMessage)
        {
            HSValidatingEventArgs e = new HSValidatingEventArgs();
            EventHandler<HSValidatingEventArgs> handler = HSValidating;
            if (handler != null)
            {
                handler(this, e);
            }
            errorMessage = e.ErrorMessage;
            return e.Result;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _comboBox.Focus();
        }

        private List<IStockCache> Stocks()
        {
            HashSet<string> markets = KeyedComboBox.Keys(MarketLimit);
            // Letter keys (security classes such as 'E','F') are not carried by the seed's securities: only number keys filter.
            HashSet<string> types = new HashSet<string>(KeyedComboBox.Keys(StockTypeLimit).Where(k => k.All(char.IsDigit)));
            return GContext.Get<IClientCacheReader>().Stock.GetAll()
                .Where(s => (markets.Count == 0 || markets.Contains(s.MarketNo.ToString()))
                    && (types.Count == 0 || types.Contains(s.StockType.ToString())))
                .OrderBy(s => s.MarketNo).ThenBy(s => s.ReportCode).ToList();
        }

        private void FillItems()
        {
            string text = _comboBox.Text;
            _filling = true;
            _comboBox.Items.Clear();
            _comboBox.Items.AddRange(Stocks().Select(Display).Cast<object>().ToArray());
            _comboBox.Text = text;
            _filling = false;
        }

        private void Resolve()
        {
            if (_filling)
            {
                return;
            }
            string code = Code(_comboBox.Text);
            _selected = string.IsNullOrEmpty(code) ? null : Stocks().FirstOrDefault(s => s.ReportCode == code);
        }

        private static string Display(IStockCache stock)
        {
            return stock.ReportCode + " " + stock.StockName;
        }

        private static string Code(string text)
        {
            return (text ?? string.Empty).Trim().Split(' ')[0];
        }
    }
}
