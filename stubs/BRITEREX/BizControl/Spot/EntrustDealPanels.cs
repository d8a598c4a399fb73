// Stand-in for the host framework's spot entrust and deal panels (BRITEREX.BizControl.Spot
// .SpotEntrustTreePanel, .DealTreePanel) and their options: the entrusts (委托) and the deals
// (成交) of the instructions given to AsynInitInsEntrust / AsynInitInsDeal, read from the client
// cache's entrust table (a deal row for each entrust with a dealt amount; the cache keeps no
// separate deal table) and read again every second while shown. An entrust is cancelled by a
// double-click (DoubleCancelOrder) or the 撤单 button through the server's cancel-by-serial call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using EquityCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.BizControl.Spot
{
    public enum InsFilter { None, All, InsOnly, NoneBond, Stock }

    public enum EntustStatusFilter { All, AllOK }

    public enum StrategyFilter { None, No, NoStrategy }

    public enum EntrustSumMode { None, No, Total }

    public enum ShowIns { AllIns, All, OnlyTx }

    public enum ShowScheme { Basket, None, No }

    /// <summary>Menu-number lists the panels are opened under.</summary>
    public static class MenuEx
    {
        public const string EquClientAdvise = "42001703";
    }

    /// <summary>One entrust shown.</summary>
    public class EntrustViewRow
    {
        internal ISpotEntrustCache Cache { get; set; }

        [DisplayName("委托序号")]
        [ColumnWidth(75)]
        public int EntrustSerialNo { get { return Cache.EntrustSerialNo; } }

        [DisplayName("指令序号")]
        [ColumnWidth(70)]
        public int InsId { get { return Cache.InsId; } }

        [DisplayName("证券代码")]
        [ColumnWidth(75)]
        public string ReportCode { get { return Cache.ReportCode; } }

        [DisplayName("证券名称")]
        [ColumnWidth(85)]
        public string StockName { get { return BizWFHelper.GetStockName(Cache.MarketNo, Cache.ReportCode); } }

        [Browsable(false)]
        public int EntrustDirection { get { return Cache.EntrustDirection; } }

        [DisplayName("委托方向")]
        [ColumnWidth(70)]
        [EntrustDirectionCellColor("EntrustDirection")]
        public string EntrustDirectionName
        {
            get
            {
                IEntrustDirectionDefineCache define = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EntrustDirectionDefine.GetPK(Cache.EntrustDirection);
                return define == null || define.IsNull() ? Cache.EntrustDirection.ToString() : define.EntrustDirectionName;
            }
        }

        [DisplayName("委托价格")]
        [ColumnWidth(75)]
        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Double, "{0:N3}")]
        public double EntrustPrice { get { return Cache.EntrustPrice; } }

        [DisplayName("委托数量")]
        [ColumnWidth(80)]
        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Double, "{0:N0}")]
        public double EntrustAmount { get { return Cache.EntrustAmount; } }

        [DisplayName("成交数量")]
        [ColumnWidth(80)]
        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Double, "{0:N0}")]
        public double DealAmount { get { return Cache.DealAmount; } }

        [DisplayName("委托状态")]
        [ColumnWidth(70)]
        public string EntrustStatusName
        {
            get
            {
                switch (Cache.EntrustStatus)
                {
                    case '2': return Cache.DealAmount > 0 ? "部成" : "已报";
                    case '5': return "已撤";
                    case '7': return "已成";
                    default: return Cache.EntrustStatus.ToString();
                }
            }
        }
    }

    /// <summary>One deal shown (the dealt part of an entrust).</summary>
    public class DealViewRow
    {
        internal ISpotEntrustCache Cache { get; set; }

        [DisplayName("委托序号")]
        [ColumnWidth(75)]
        public int EntrustSerialNo { get { return Cache.EntrustSerialNo; } }

        [DisplayName("指令序号")]
        [ColumnWidth(70)]
        public int InsId { get { return Cache.InsId; } }

        [DisplayName("证券代码")]
        [ColumnWidth(75)]
        public string ReportCode { get { return Cache.ReportCode; } }

        [DisplayName("证券名称")]
        [ColumnWidth(85)]
        public string StockName { get { return BizWFHelper.GetStockName(Cache.MarketNo, Cache.ReportCode); } }

        [Browsable(false)]
        public int EntrustDirection { get { return Cache.EntrustDirection; } }

        [DisplayName("成交价格")]
        [ColumnWidth(75)]
        [EntrustDirectionCellColor("EntrustDirection")]
        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Double, "{0:N3}")]
        public double DealPrice { get { return Cache.EntrustPrice; } }

        [DisplayName("成交数量")]
        [ColumnWidth(80)]
        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Double, "{0:N0}")]
        public double DealAmount { get { return Cache.DealAmount; } }

        [DisplayName("成交金额")]
        [ColumnWidth(90)]
        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Double, "{0:N2}")]
        public double DealBalance { get { return Cache.DealAmount * Cache.EntrustPrice; } }
    }

    /// <summary>The common part: the filter options, a grid and a timer.</summary>
    public abstract class SpotCachePanelBase<TRow> : UserControl where TRow : class
    {
        private readonly Timer _timer = new Timer { Interval = 1000 };
        private readonly List<TRow> _rows = new List<TRow>();
        private List<int> _insIds = new List<int>();

        protected SpotCachePanelBase()
        {
            Grid = new OGridControl { Dock = DockStyle.Fill, ReadOnly = true };
            View = new OGridView();
            Grid.MainView = View;
            Grid.ViewCollection.Add(View);
            View.GridControl = Grid;
            Controls.Add(Grid);
            _timer.Tick += (s, e) =>
            {
                if (Visible && !IsDisposed)
                {
                    RefreshData();
                }
            };
            MenuIdList = string.Empty;
        }

        protected OGridControl Grid { get; private set; }

        protected OGridView View { get; private set; }

        protected List<TRow> Rows
        {
            get { return _rows; }
        }

        public bool CommonShowPnlSum { get; set; }

        public bool CommonShowBtnCondition { get; set; }

        public string EntrustDirect { get; set; }

        public Color GridHeaderLineColor { get; set; }

        public Color GridHeaderLineColor2 { get; set; }

        public InsFilter InsFilter { get; set; }

        public int InsId { get; set; }

        public bool IsAdvice { get; set; }

        public bool IsAdviceDecide { get; set; }

        public bool IsBasket { get; set; }

        public bool IsDrawHeaderLine { get; set; }

        public bool IsDrawHeaderLine2 { get; set; }

        public bool IsShowChkAlgo { get; set; }

        public bool IsShowInsNo { get; set; }

        public int MarketNo { get; set; }

        public string MarketNoList { get; set; }

        public string MenuId { get; set; }

        public string MenuIdList { get; set; }

        public string ReportCode { get; set; }

        public string ShcemeCode { get; set; }

        public string SockTypeList { get; set; }

        public string Status { get; set; }

        public EntustStatusFilter StatusFilter { get; set; }

        public StrategyFilter StrategyFilter { get; set; }

        public EntrustSumMode SumMode { get; set; }

        public string TreeListName { get; set; }

        /// <summary>The instructions whose rows are shown.</summary>
        protected void InitIns(List<int> insIds)
        {
            _insIds = insIds == null ? new List<int>() : insIds.ToList();
            if (Grid.DataSource != _rows)
            {
                Grid.DataSource = _rows;
            }
            RefreshData();
            _timer.Start();
        }

        /// <summary>Reads the rows again from the cache.</summary>
        public void RefreshData()
        {
            List<ISpotEntrustCache> entrusts = GContext.Get<EquityCacheReader>().SpotEntrust.GetAll()
                .Where(e => _insIds.Contains(e.InsId) && Keep(e)).OrderByDescending(e => e.EntrustSerialNo).ToList();
            _rows.Clear();
            _rows.AddRange(entrusts.Select(Row));
            if (Grid.DataSource != _rows)
            {
                Grid.DataSource = _rows;
            }
            Grid.RefreshDataSource();
        }

        public void Close()
        {
            _timer.Stop();
        }

        protected abstract bool Keep(ISpotEntrustCache entrust);

        protected abstract TRow Row(ISpotEntrustCache entrust);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class SpotEntrustTreePanel : SpotCachePanelBase<EntrustViewRow>
    {
        private readonly FlowLayoutPanel _bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30, Visible = false };
        private readonly Button _cancel = new Button { Text = "撤单", AutoSize = true };
        private string _mark = string.Empty;

        public delegate void CancelEntrustBefore();

        public delegate void CancelEntrustDate(string mark);

        public SpotEntrustTreePanel()
        {
            _bar.Controls.Add(_cancel);
            Controls.Add(_bar);
            _cancel.Click += (s, e) => CancelFocused();
            Grid.CellDoubleClick += (s, e) =>
            {
                if (DoubleCancelOrder && e.RowIndex >= 0)
                {
                    CancelFocused();
                }
            };
            isShowConfirm = true;
            isShowTip = true;
        }

        /// <summary>Raised before a cancel is sent.</summary>
        public event CancelEntrustBefore CancelOrderBefore;

        /// <summary>Raised after a cancel, with the mark given to AsynInitInsEntrust.</summary>
        public event CancelEntrustDate CancelEntrustOrder;

        /// <summary>Raised when the user ticks "不再提示" (type: 委托撤单确认 / 委托撤单弹框; false: no more).</summary>
        public event Action<string, bool> NoMoreTipChangedEvent;

        public bool CommonShowBtnCancel
        {
            get { return _bar.Visible; }
            set { _bar.Visible = value; }
        }

        public bool CommonShowBtnCancelAll { get; set; }

        public bool CommonShowBtnChange { get; set; }

        public bool CommonShowPnlFilter { get; set; }

        /// <summary>A double-click on a row cancels its entrust.</summary>
        public bool DoubleCancelOrder { get; set; }

        /// <summary>Only entrusts still pending (当前委托).</summary>
        public bool ShowPendingField { get; set; }

        public bool isShowConfirm { get; set; }

        public bool isShowTip { get; set; }

        public bool isGdShowTip { get; set; }

        /// <summary>Shows the entrusts of the instructions; mark is handed back by CancelEntrustOrder.</summary>
        public void AsynInitInsEntrust(List<int> insIds, string mark)
        {
            _mark = mark ?? string.Empty;
            InitIns(insIds);
        }

        protected override bool Keep(ISpotEntrustCache entrust)
        {
            return !ShowPendingField || entrust.EntrustStatus == '2';
        }

        protected override EntrustViewRow Row(ISpotEntrustCache entrust)
        {
            return new EntrustViewRow { Cache = entrust };
        }

        /// <summary>Cancels the focused entrust through the server.</summary>
        public void CancelFocused()
        {
            EntrustViewRow row = View.GetFocusedRow() as EntrustViewRow;
            if (row == null)
            {
                return;
            }
            Form owner = FindForm();
            if (isShowConfirm && !OMsgBoxUtility.ShowConfirmYesNo(owner, string.Format("确定撤销委托{0}({1} {2})吗？", row.EntrustSerialNo, row.ReportCode, row.StockName)))
            {
                return;
            }
            CancelEntrustBefore before = CancelOrderBefore;
            if (before != null)
            {
                before();
            }
            CancelEntrustCom.Cancel(owner, new[] { row.EntrustSerialNo }, isShowTip);
            RefreshData();
            CancelEntrustDate after = CancelEntrustOrder;
            if (after != null)
            {
                after(_mark);
            }
        }
    }

    public class DealTreePanel : SpotCachePanelBase<DealViewRow>
    {
        public int FilterByAsset { get; set; }

        public int FilterByCombi { get; set; }

        public bool IsShowEntrustBatchNo { get; set; }

        public bool ShowAlgorDeal { get; set; }

        public ShowIns ShowInsType { get; set; }

        public bool ShowrbtEntrustBatchNo { get; set; }

        public ShowScheme ShowSchemeType { get; set; }

        /// <summary>Shows the deals of the instructions.</summary>
        public void AsynInitInsDeal(List<int> insIds)
        {
            InitIns(insIds);
        }

        /// <summary>Reads the column captions (the columns come from the deal row's attributes).</summary>
        public void GetColumsName()
        {
            if (Grid.DataSource == null)
            {
                Grid.DataSource = Rows;
            }
        }

        protected override bool Keep(ISpotEntrustCache entrust)
        {
            return entrust.DealAmount > 0;
        }

        protected override DealViewRow Row(ISpotEntrustCache entrust)
        {
            return new DealViewRow { Cache = entrust };
        }
    }
}
