/*
 * A WinForms preview panel that holds the sell and buy rows of a batch conversion order in two
 * grids and keeps them up to date. The host sets OrderInEntity and Option, then raises one of the
 * public Is...Changed flags. A timer that OnLoad registers calls RefreshPreview, which runs the
 * matching recalculation over both lists. These recalculations edit the rows in place and read
 * positions, sell-enable amounts and quotes from the GContext caches. After any of them runs,
 * RefreshDataSource is marshalled to the view through the AsyncManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.ThemeWF.Skin;
using DevExpress.XtraGrid;
using QUAVERA.BizUtility;
using BRITEREX.TaskWF;
using BRITEREX.Service.EQ;
using BRITEREX.Service;
using BRITEREX.Authority;
using BRITEREX.EquityCommon.CAlert;
using BRITEREX.Cache.EquityCache;
using BRITEREX.QuotationService;
using QUAVERA.Common.Comparer;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.DesignTimeVisible(true)]
    public partial class BatchConvertPreviewPanel : OUserControl, IBatchConvertPreView
    {
        #region Variables
        /// <summary>
        /// Starts at -1 and is not read anywhere in this code.
        /// </summary>
        private int _insId = -1;
        /// <summary>
        /// Sell-side rows. OnLoad binds this exact list instance as grdcSell's DataSource, so the
        /// recalculations change its rows in place rather than replacing the list.
        /// </summary>
        private List<BatchConvertViewEntity> _SellEntityList;
        /// <summary>
        /// Buy-side rows, bound to grdcBuy in the same way as the sell list.
        /// </summary>
        private List<BatchConvertViewEntity> _BuyEntityList;
        private List<BatchConvertViewEntity> _selectCheckList = new List<BatchConvertViewEntity>();
        private bool localTipIsShowSell;
        private bool localTipIsShowBuy;
        /// <summary>
        /// The six column fields are filled in OnLoad by looking up grid field names, after the
        /// DataSource has been assigned.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn _colTargetAmountSell;
        private DevExpress.XtraGrid.Columns.GridColumn _colTargetAmountBuy;
        private DevExpress.XtraGrid.Columns.GridColumn _colTargetBalanceSell;
        private DevExpress.XtraGrid.Columns.GridColumn _colTargetBalanceBuy;
        private DevExpress.XtraGrid.Columns.GridColumn _colProtectEntrustPriceSell;
        private DevExpress.XtraGrid.Columns.GridColumn _colProtectEntrustPriceBuy;
        /// <summary>
        /// Created only outside design mode, in the constructor, with this panel passed in as its
        /// view.
        /// </summary>
        private IBatchConvertOrderPresenter _pres;
        /// <summary>
        /// Receives OnError and runs RefreshDataSource on the view in RefreshPreview. It is null in
        /// design mode.
        /// </summary>
        private AsyncManager _async;
        private BatchConvertOrderMode localOrderMode;
        private double _buyBalance;
        private double _sellBalance;
        /// <summary>
        /// Parameters of the current order: asset, fund, combination, template type, entrust ratio
        /// and limit settings. While it is null, RefreshPreview does nothing.
        /// </summary>
        private BatchConvertOrderInEntity _orderInEntity;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private OTabControl tcStock;
        private System.Windows.Forms.TabPage tabSell;
        private System.Windows.Forms.TabPage tabBuy;
        private OGridControl grdcSell;
        private OGridView grdvSell;
        private OGridControl grdcBuy;
        private OGridView grdvBuy;
        private OPanel oPanel2;
        private OCheckBox ckbExcludeSTLimit;
        private OCheckBox ckbExcludeDownLimit;
        private OCheckBox ckbExcludeUpLimit;
        private OCheckBox ckbExcludeStopLimit;
        private OPanel oPanel3;
        private OCheckBox ckbAllSell;
        private OCheckBox ckbAllBuy;
        private OPanel oPanel4;
        private OToolTip resultToolTipSell;
        private OToolTip resultToolTipBuy;
        private OFlatButtonH20 btnReCalculate;
        private OFlatButtonH20 btnAddStock;
        private OPanel oPanel5;
        private BRITEREX.EquityCommon.TotalPanel totalPanel1;
        private OPanel oPanel1;
        #endregion

        #region Constructors
        public BatchConvertPreviewPanel()
        {
            // Skin registration, the async manager and the presenter are skipped in the designer,
            // so the panel can be drawn there without a live context.
            if (!FormHelper.IsDesignMode())
            {
                SkinRegisterControl.Instance.Register(this);
                _async = new AsyncManager(OnError);
                _pres = new BatchConvertPresenter(this);
            }

            // Runs after the runtime services are created, so controls built here can already rely
            // on them.
            InitializeComponent();
        }
        #endregion

        #region Properties
        public BatchConvertOrderOption Option { get; set; }

        /// <summary>
        /// 下单模式
        /// </summary>
        public BatchConvertOrderMode OrderMode
        {
            // Setter only. The value is kept in localOrderMode and is not read elsewhere in this
            // code.
            set { localOrderMode = value; }
        }


        [Category("扩展事件")]
        [Browsable(true)]
        [Description("下单按钮状态改变事件")]
        public event Action<bool> BtnOrderEnableChangedEvent
        {
            // Explicit add and remove forward to a private delegate, so the panel can invoke it
            // directly.
            add { _btnOrderEnableChangedEvent += value; }
            remove { _btnOrderEnableChangedEvent -= value; }
        }
        private Action<bool> _btnOrderEnableChangedEvent;

        [Category("杂项")]
        [Description("界面需要跳转事件")]
        [Browsable(true)]
        public event Action TabPageNeedChange
        {
            add { localTabPageNeedChange += value; }
            remove { localTabPageNeedChange -= value; }
        }
        private Action localTabPageNeedChange;

        /// <summary>
        /// Each Is...Changed flag is set by the host and cleared by RefreshPreview just before the
        /// matching recalculation runs.
        /// </summary>
        public bool IsAssetChanged { get; set; }

        public bool IsImportFileChanged { get; set; }

        public bool IsEntrustRatioChanged { get; set; }

        public bool IsLimitPriceTypeChanged { get; set; }

        public bool IsLimitPriceRatioChanged { get; set; }

        public bool IsPriceTypeChanged { get; set; }

        public bool IsPriceIntervalsChanged { get; set; }

        public BatchConvertOrderInEntity OrderInEntity
        {
            set
            {
                // Setter only. Setting it lets the next timer tick pass the null check in
                // RefreshPreview.
                _orderInEntity = value;
            }
        }
        #endregion

        #region messages
        #region 页面初始加载
        protected override void OnLoad(EventArgs e)
        {
            // New empty lists are bound first, so both grids and their columns exist before the
            // column lookups and BottomCalc.
            base.OnLoad(e);
            //绑定datasource
            _SellEntityList = new List<BatchConvertViewEntity>();
            _BuyEntityList = new List<BatchConvertViewEntity>();

            grdcSell.DataSource = _SellEntityList;
            grdcBuy.DataSource = _BuyEntityList;

            grdcSell.RefreshDataSource();
            grdcBuy.RefreshDataSource();

            // The TargetAmount, TargetBalance and EntrustPrice columns are cached per grid so they
            // can be reached without another name lookup.
            _colTargetAmountSell = grdvSell.Columns["TargetAmount"];
            _colTargetAmountBuy = grdvBuy.Columns["TargetAmount"];

            _colTargetBalanceSell = grdvSell.Columns["TargetBalance"];
            _colTargetBalanceBuy = grdvBuy.Columns["TargetBalance"];

            _colProtectEntrustPriceSell = grdvSell.Columns["EntrustPrice"];
            _colProtectEntrustPriceBuy = grdvBuy.Columns["EntrustPrice"];
            //初始化底部统计
            BottomCalc();

            // RefreshPreview is run about every 1000 ms. The flags are only looked at on these
            // ticks, so a burst of changes between ticks is handled once.
            RegisterVisibleAutoRunHandler(RefreshPreview, 1000, false);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The flags are checked in a fixed order: asset, import file, entrust ratio, limit type,
        /// limit ratio, price type, price intervals. If several flags are set in one tick, each
        /// later step works on the rows left by the earlier ones. For example, an import followed
        /// by a ratio change reapplies the ratio.
        /// </summary>
        private void RefreshPreview()
        {
            if (_orderInEntity == null) return;
            bool needRefresh = false;

            #region 资产单元改变
            if (IsAssetChanged)
            {
                // Each flag is cleared before its work runs. A flag raised again during the
                // calculation is then picked up on the next tick instead of being lost.
                IsAssetChanged = false;
                CalculateAfterAssetChanged();
                needRefresh = true;
            }
            #endregion

            #region 导入文件改变
            if (IsImportFileChanged)
            {
                IsImportFileChanged = false;
                CalculateAfterImportFileChanged();
                needRefresh = true;
            }
            #endregion

            #region 委托比例改变
            if (IsEntrustRatioChanged)
            {
                IsEntrustRatioChanged = false;
                CalculateAfterEntrustRatioChanged();
                needRefresh = true;
            }
            #endregion

            #region 限价方式改变
            if (IsLimitPriceTypeChanged)
            {
                IsLimitPriceTypeChanged = false;
                CalculateAfterLimitPriceTypeChanged();
                needRefresh = true;
            }
            #endregion

            #region 限价范围改变
            if (IsLimitPriceRatioChanged)
            {
                IsLimitPriceRatioChanged = false;
                CalculateAfterLimitPriceChanged();
                needRefresh = true;
            }
            #endregion

            #region 委托价格类型改变
            if (IsPriceTypeChanged)
            {
                IsPriceTypeChanged = false;
                CalculateAfterPriceTypeChanged();
                needRefresh = true;
            }
            #endregion

            #region 小幅价格跳动改变
            if (IsPriceIntervalsChanged)
            {
                IsPriceIntervalsChanged = false;
                CalculateAfterPriceIntervalsChanged();
                needRefresh = true;
            }
            #endregion

            #region 刷新
            if (needRefresh)
            {
                // The grids are refreshed only when some recalculation ran, and the refresh is
                // routed through the AsyncManager view call.
                _async.CallView(RefreshDataSource);
            }
            #endregion
        }

        /// <summary>
        /// Both current lists are recomputed against the newly chosen asset, and the combined
        /// result goes to DistincDirectionList. Rows can change direction, so sell and buy are
        /// merged before being passed on.
        /// </summary>
        private void CalculateAfterAssetChanged()
        {
            List<BatchConvertViewEntity> _allList = new List<BatchConvertViewEntity>();
            CalcListByPosition(_allList, _SellEntityList);
            CalcListByPosition(_allList, _BuyEntityList);
            DistincDirectionList(_allList);
        }

        /// <summary>
        /// Every row of the imported model is copied into a new entity marked Selected. Later edits
        /// to the copies do not touch the ModelList items.
        /// </summary>
        private void CalculateAfterImportFileChanged()
        {
            List<BatchConvertViewEntity> _allList = new List<BatchConvertViewEntity>();
            _allList.AddRange(_orderInEntity.ModelList);
            List<BatchConvertViewEntity> _detailList = new List<BatchConvertViewEntity>();
            foreach (var dto in _allList)
            {
                BatchConvertViewEntity _newDTO = new BatchConvertViewEntity();
                _newDTO.Selected = true;
                _newDTO.ReportCode = dto.ReportCode;
                _newDTO.StockName = dto.StockName;
                _newDTO.StockType = dto.StockType;
                _newDTO.EntrustDirect = dto.EntrustDirect;
                _newDTO.EntrustDirectName = dto.EntrustDirectName;
                _newDTO.LimitPrice = dto.LimitPrice;
                _newDTO.TargetAmount = dto.TargetAmount;
                _newDTO.TargetBalance = dto.TargetBalance;
                
                _newDTO.EntrustPrice = dto.EntrustPrice;
                _newDTO.EntrustPriceReference = dto.EntrustPriceReference;

                _newDTO.EntrustAmount = dto.EntrustAmount;
                _newDTO.SellAvailableAmount = dto.SellAvailableAmount;
                // A sell row (EntrustDirect 2) that asks for more than is available is handled by
                // Option.AvailableShortageDefaultCal. Under 全部下单 it is capped: 500 wanted with 300
                // available becomes 300. Under 不下单 it is unchecked. Any other setting keeps the
                // amount.
                if (_newDTO.EntrustDirect == 2 && _newDTO.EntrustAmount > _newDTO.SellAvailableAmount)
                {
                    if (Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.全部下单)
                    {
                        _newDTO.EntrustAmount = _newDTO.SellAvailableAmount;
                    }
                    else if (Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.不下单)
                    {
                        _newDTO.Selected = false;
                    }
                }
                // The balance is reworked from the possibly capped amount. For example, 300 × 12.5
                // reference price gives 3750.
                _newDTO.EntrustBalance = _newDTO.EntrustAmount * _newDTO.EntrustPriceReference;

                _newDTO.CurrentPositionAmount = dto.CurrentPositionAmount;
                _newDTO.MarketNo = dto.MarketNo;
                _newDTO.MarketName = dto.MarketName;
                _newDTO.CurrencyType = dto.CurrencyType;
                _newDTO.CurrencyTypeID = dto.CurrencyTypeID;
                _newDTO.OldAmount = dto.OldAmount;
                _newDTO.IsImportStock = dto.IsImportStock;
                _newDTO.IsKcb = dto.IsKcb;
                _newDTO.MinPriceSpread = dto.MinPriceSpread;
                _newDTO.MinVolume = dto.MinVolume;
                _newDTO.SetCheckResult();
                _detailList.Add(_newDTO);
            }
            DistincDirectionList(_detailList);
        }

        /// <summary>
        /// The ratio changes amounts only, so rows keep their list and direction and no regrouping
        /// is needed.
        /// </summary>
        private void CalculateAfterEntrustRatioChanged()
        {
            CalcListByEntrustRatio(_SellEntityList);
            CalcListByEntrustRatio(_BuyEntityList);
        }

        /// <summary>
        /// The limit type and the limit range both reprice through CalcListByLimitPriceType,
        /// because getLimitPrice reads both from _orderInEntity.
        /// </summary>
        private void CalculateAfterLimitPriceTypeChanged()
        {
            CalcListByLimitPriceType(_SellEntityList);
            CalcListByLimitPriceType(_BuyEntityList);
        }

        private void CalculateAfterLimitPriceChanged()
        {
            CalcListByLimitPriceType(_SellEntityList);
            CalcListByLimitPriceType(_BuyEntityList);
        }

        /// <summary>
        /// The price type and the price intervals both go through CalcListByPriceType.
        /// </summary>
        private void CalculateAfterPriceTypeChanged()
        {
            CalcListByPriceType(_SellEntityList);
            CalcListByPriceType(_BuyEntityList);
        }

        private void CalculateAfterPriceIntervalsChanged()
        {
            CalcListByPriceType(_SellEntityList);
            CalcListByPriceType(_BuyEntityList);
        }

        #region 持仓改变，重新计算
        /// <summary>
        /// For each row, the method reloads the position and the sellable amount for the current
        /// asset. It then works out a new direction from the gap between the holding and the
        /// target, resizes the order and appends the row to allList. Rows are edited in place, so
        /// the same objects end up in allList.
        /// </summary>
        private void CalcListByPosition(List<BatchConvertViewEntity> allList, List<BatchConvertViewEntity> detailList)
        {
            foreach (var dto in detailList)
            {
                //获取持仓
                ISpotPositionCache position =
                    GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition.Find(
                        p => p.AssetId == _orderInEntity.AssetId && p.ReportCode == dto.ReportCode &&
                             p.MarketNo == dto.MarketNo);
                // The position is looked up by asset, report code and market in the spot position
                // cache, and its CurrentAmount becomes the row's holding.
                dto.CurrentPositionAmount = position.CurrentAmount;
                //获取可卖数量
                IHkStockInsSellEnableCache depEnableSell;
                ISpotStockInsSellEnableCache spotSellEnable;
                //港股
                if (dto.MarketNo == 35 || dto.MarketNo == 36)
                {
                    // Markets 35 and 36 read the sellable amount from HkStockInsSellEnable. All
                    // other markets read it from SpotStockInsSellEnable, with a different key
                    // order.
                    depEnableSell = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>()
                       .HkStockInsSellEnable.GetPK(_orderInEntity.AssetId, _orderInEntity.FundId, _orderInEntity.CombiId, dto.MarketNo, dto.ReportCode,
                                '\0', 2, true);
                    dto.SellAvailableAmount = depEnableSell.AvailableAmount;
                }
                else
                {
                    spotSellEnable =
                     GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotStockInsSellEnable.GetPK(
                         _orderInEntity.CombiId, dto.MarketNo,
                         dto.ReportCode, '1', 2, _orderInEntity.FundId,
                         _orderInEntity.AssetId, '0', true);
                    dto.SellAvailableAmount = spotSellEnable.AvailableAmount;
                }

                //获取当前股价
                IQuotationCache snap = GContext.Get<IQuotationService>().GetSnapShot(
                    dto.ReportCode, dto.MarketNo, true, BRITEREX.QuotationService.ProxyQuotationType.LogicalData, true);
                // A gap of zero leaves the direction at 0. It then replaces any old direction, and
                // its name is looked up for 0.
                int _newDirection = 0;
                if (_orderInEntity.TemplateType == ImportModel.目标数量)
                {
                    // The gap is holding minus target. Holding 1000 with target 1500 gives -500,
                    // which means buy (1) with an OldAmount of 500. Holding 1800 gives +300, which
                    // means sell (2).
                    double _diffAmount = dto.CurrentPositionAmount - Convert.ToDouble(dto.TargetAmount);
                    dto.OldAmount = Math.Abs(_diffAmount);
                    if (_diffAmount < 0)
                    {
                        _newDirection = 1;
                        if (!dto.IsImportStock)
                        {
                            // Rows that were not imported keep their entrust amount as OldAmount,
                            // and the target is rebuilt around it. For example, holding 1000 plus
                            // entrust 200 gives a target of 1200.
                            dto.OldAmount = dto.EntrustAmount;
                            dto.TargetAmount = dto.CurrentPositionAmount + dto.EntrustAmount;
                        }
                    }
                    else if (_diffAmount > 0)
                    {
                        _newDirection = 2;
                        if (!dto.IsImportStock)
                        {
                            dto.OldAmount = dto.EntrustAmount;
                            dto.TargetAmount = dto.CurrentPositionAmount - dto.EntrustAmount;
                        }
                    }
                }
                else if (_orderInEntity.TemplateType == ImportModel.目标金额)
                {
                    // The price is the last price, or the previous close when there is no last
                    // trade yet. A target balance of 10000 at a price of 20 means 500 shares. With
                    // a holding of 800, the gap is +300, so the row becomes a sell of 300.
                    var _snap = snap.LastPrice > 0 ? snap.LastPrice : snap.PreClosePrice;
                    var _targetAmount = dto.TargetBalance / _snap;
                    double _diffAmount = dto.CurrentPositionAmount - _targetAmount;
                    dto.OldAmount = Math.Abs(_diffAmount);
                    if (_diffAmount < 0)
                    {
                        _newDirection = 1;
                        if (!dto.IsImportStock)
                        {
                            dto.OldAmount = dto.EntrustAmount;
                            // For rows that were not imported, the target balance is rebuilt from
                            // holding plus entrust amount, valued at the same price used above.
                            dto.TargetBalance = (dto.CurrentPositionAmount + dto.EntrustAmount) * _snap;
                        }
                    }
                    else if (_diffAmount > 0)
                    {
                        _newDirection = 2;
                        if (!dto.IsImportStock)
                        {
                            dto.OldAmount = dto.EntrustAmount;
                            dto.TargetBalance = (dto.CurrentPositionAmount - dto.EntrustAmount) * _snap;
                        }
                    }
                }
                if (dto.IsImportStock)
                {
                    // Only imported rows are resized from the gap. OldAmount 500 at a ratio of 50
                    // gives 250, which is then formatted by the odd-lot option and MinVolume.
                    dto.EntrustAmount = NumberHelper.StockNumberFormat(dto.OldAmount * _orderInEntity.EntrustRatio / 100, Option.OddDefaultCal, dto.MinVolume);
                }
                // The shortage rule is the same one used on import, but it is keyed on the new
                // direction, since the row may have just turned into a sell.
                if (_newDirection == 2 && dto.EntrustAmount > dto.SellAvailableAmount)
                {
                    if (Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.全部下单)
                    {
                        dto.EntrustAmount = dto.SellAvailableAmount;
                    }
                    else if (Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.不下单)
                    {
                        dto.Selected = false;
                    }
                }
                dto.EntrustBalance = dto.EntrustAmount * dto.EntrustPriceReference;

                // The direction name is looked up again only when the direction actually changed,
                // using the direction define cache keyed by the new value.
                if (_newDirection != dto.EntrustDirect)
                {
                    dto.EntrustDirect = _newDirection;
                    dto.EntrustDirectName =
                        GContext.Get<BRITEREX.Cache.IClientCacheReader>().EntrustDirectionDefine.GetPK(
                            _newDirection, false).EntrustDirectionName;
                }
                dto.SetCheckResult();
                allList.Add(dto);
            }
        }
        #endregion

        #region 委托比例改变，重新计算
        /// <summary>
        /// 委托比例改变，重新计算
        /// </summary>
        /// <param name="detailList"></param>
        private void CalcListByEntrustRatio(List<BatchConvertViewEntity> detailList)
        {
            // Rows that were not imported are skipped, so their entrust amount is left as set.
            // Imported rows are scaled again from OldAmount, so repeated ratio changes do not add
            // up. For example, 40 then 60 on OldAmount 1000 ends at 600, not 240.
            foreach (var dto in detailList)
            {
                if (!dto.IsImportStock) continue;
                dto.EntrustAmount = NumberHelper.StockNumberFormat(dto.OldAmount * _orderInEntity.EntrustRatio / 100, Option.OddDefaultCal, dto.MinVolume);
                // The shortage rule is checked again, because a higher ratio can push a sell row
                // past its sellable amount.
                if (dto.EntrustDirect == 2 && dto.EntrustAmount > dto.SellAvailableAmount)
                {
                    if (Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.全部下单)
                    {
                        dto.EntrustAmount = dto.SellAvailableAmount;
                    }
                    else if (Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.不下单)
                    {
                        dto.Selected = false;
                    }
                }
                dto.EntrustBalance = dto.EntrustAmount * dto.EntrustPriceReference;
                dto.SetCheckResult();
            }
        }
        #endregion

        #region 限价方式改变，重新计算
        private void CalcListByLimitPriceType(List<BatchConvertViewEntity> detailList)
        {
            foreach (var dto in detailList)
            {
                // The limit price is recomputed from the order's limit type (passed as a string),
                // the row's direction and quote cache, the price interval for its market and stock
                // type, and the order-level limit price. SetCheckResult then reevaluates the row.
                dto.LimitPrice = getLimitPrice(_orderInEntity.LimitPriceType.ToString(), dto.EntrustDirect, dto.H5Cache,
                                               GetPriceInterval(dto.MarketNo, dto.StockType), _orderInEntity.LimitPrice,
                                               dto.MarketNo, dto.ReportCode);
                dto.SetCheckResult();
            }
        }
        #endregion

        #endregion
        #endregion
    }
}
