/*
 * A WinForms control that previews a pairwise stock switch. Each fund, asset and combination entry
 * in the order input becomes one sell row and one buy row. Each row is priced from its quote,
 * sized by the strategy's target mode, and shown in a grid with totals underneath. While the
 * control is visible, a handler runs once a second. It reads change flags set by the owner, reruns
 * only the affected recalculation, and rebinds the grid on the view. OrderClick checks the ticked
 * rows and OrderSure groups them into one batch order per pair for the presenter, which reports
 * back through OrderSuccess, OrderRiskConfirm, SetViewToOrderFail and FailHandle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using BRITEREX.BaseControlWF;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.Cache;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.StyleFormatConditions;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors;
using BRITEREX.TaskWF;
using BRITEREX.Service;
using BRITEREX.Cache.DataFile;
using BRITEREX.QuotationService;



namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 资产批量调仓预览界面
    /// 两两报单展示
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.ComponentModel.ToolboxItem(true)]
    public class StockConvertPreviewPanel : OUserControl, IStockConvertPreView
    {
        /// <summary>
        /// Order options used for sizing (the odd-lot and shortage rules) and on submit (confirm
        /// first, tip after, go to the monitor). When the user turns off a prompt, the change is
        /// written back through Save. It is read without a null check, so the owner sets it before
        /// any recalculation or submit.
        /// </summary>
        public EquityCommon.BatchConvertOrderOption Option { get; set; }



        /// <summary>
        /// 开启了组合入口
        /// </summary>
        private bool localCombiEnable;

        /// <summary>
        /// 资产股票调仓下单模式
        /// </summary>
        private BatchConvertOrderMode localOrderMode;
        /// <summary>
        /// This property can only be set. The mode stored here decides the interface and display
        /// codes written onto every batch header in OrderSure.
        /// </summary>
        public BatchConvertOrderMode OrderMode
        {
            set { localOrderMode = value; }
        }
        #region 变量

        /// <summary>
        /// These are the grid rows, always in sell-then-buy order for each pair. OnLoad creates the
        /// list and binds it once. The Calculate methods and the edit handlers then change the same
        /// list in place, so it stays null until the control has loaded.
        /// </summary>
        private List<StockConvertViewEntity> _entityList;

        /// <summary>
        /// Holds the batch list from the most recent submit. OrderRiskConfirm uses it to count the
        /// order lines in the risk prompt, and it stays null until the first submit.
        /// </summary>
        private List<InsBatchOrderInEntity> _OrderInList;
        #endregion

        /// <summary>扩展事件
        /// </summary>
        [Category("扩展事件"), Browsable(true), Description("下单按钮状态改变事件")]
        public event Action<bool> BtnOrderEnableChangedEvent
        {
            // The accessors forward to the private delegate, which this control invokes directly.
            add { _btnOrderEnableChangedEvent += value; }
            remove { _btnOrderEnableChangedEvent -= value; }
        }
        /// <summary>
        /// This delegate is invoked with false when a submit starts and with true when the submit
        /// ends, is refused or fails. The host uses it to disable or enable its order button.
        /// </summary>
        Action<bool> _btnOrderEnableChangedEvent;


        #region 界面跳转事件

        /// <summary>
        /// 界面需要跳转事件
        /// </summary>
        [Category("杂项"), Description("界面需要跳转事件"), Browsable(true)]
        public event Action TabPageNeedChange
        {
            // The accessors forward to the private delegate, which only OrderSuccess raises.
            add { localTabPageNeedChange += value; }
            remove { localTabPageNeedChange -= value; }
        }
        #endregion
        /// <summary>
        /// Raised after an order reply with at least one success, when the option to go to the
        /// monitor is on.
        /// </summary>
        private System.Action localTabPageNeedChange;





        /// <summary>
        /// 提示状态
        /// </summary>
        private bool localTipIsShow = false;

        /// <summary>
        /// 保护价列
        /// </summary>
        GridColumn _colProtectEntrustPrice;
        /// <summary>
        /// 资产名称列
        /// </summary>
        GridColumn _colAssetName;
        /// <summary>
        /// 组合名称列
        /// </summary>
        GridColumn _colCombiName;



        /// <summary>
        /// 异步管理类
        /// </summary>
        private AsyncManager _async;
        /// <summary>
        /// 异步错误
        /// </summary>
        /// <param name="ex"></param>
        public void OnError(Exception ex)
        {
            // AsyncManager can report an error from a worker thread. The message box must be shown
            // on the UI thread, so the handler is posted there with BeginInvoke.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<Exception>(innerErrorHandle), new object[] { ex });
            }
            else
            {
                innerErrorHandle(ex);
            }
        }
        /// <summary>
        /// 异常处理
        /// </summary>
        private void innerErrorHandle(Exception ex)
        {
            // The message box gets the owning form as its parent. The form can be null if the
            // control is not hosted yet.
            OMsgBoxUtility.ShowException(this.FindForm(), ex);

            // After the error is shown, the order button is enabled again so the user can retry.
            if (_btnOrderEnableChangedEvent != null)
            {
                _btnOrderEnableChangedEvent(true);
            }
        }

        /// <summary>
        /// The presenter is created in the constructor, outside design mode only. OrderSure passes
        /// the batch list to it, and its replies come back through the IStockConvertPreView members
        /// of this class.
        /// </summary>
        private IStockConvertOrderPresenter _pres;





        #region 界面变量

        /// <summary>
        /// The change flags are set by the owner and consumed by RefreshPreview on its next tick,
        /// where each flag is reset just before its recalculation. Setting a flag does nothing
        /// until the next tick, or until btnReCalculate runs the handler at once.
        /// </summary>
        public bool IsAssetChanged { get; set; }


        /// <summary>
        /// Like IsAssetChanged, this flag rebuilds every row from the input's sell and buy stocks.
        /// Manual quantity and price edits are lost; only per-combination tick choices are kept.
        /// </summary>
        public bool IsStockChanged { get; set; }


        /// <summary>
        /// This flag resizes the existing pairs without building them again, so each row keeps its
        /// price, limit and build status.
        /// </summary>
        public bool IsEntrustAmountChanged { get; set; }


        /// <summary>
        /// This flag reprices the existing rows only. Quantities stay as they are, but
        /// EntrustBalance is recomputed from the new reference price.
        /// </summary>
        public bool IsPriceChanged { get; set; }




        /// <summary>
        /// This flag recomputes only the LimitPrice of each row, using the input's current limit
        /// type and ratio.
        /// </summary>
        public bool IsLimitPriceChanged { get; set; }






        /// <summary>
        /// This is the strategy input: stocks, price type, sizing mode, ratios and limits. It is
        /// null until the owner sets it, and RefreshPreview does nothing while it is null.
        /// OrderClick replaces it with the input given at submit time.
        /// </summary>
        StockConvertOrderInEntity _orderInEntity;

        /// <summary>
        /// Setting the input does not trigger a recalculation. The owner also sets the change flags
        /// it wants acted on.
        /// </summary>
        public StockConvertOrderInEntity OrderInEntity
        {
            set { _orderInEntity = value; }
        }

        #endregion




        #region 自动运行事件

        /// <summary>
        /// 构造函数
        /// </summary>
        public StockConvertPreviewPanel()
        {
            // This is created before InitializeComponent, because checkbox events wired there may
            // use it.
            FundAssetCombiSelectedStatus = new Dictionary<int, bool>();


            // Services and the presenter are skipped in design mode so that the designer can
            // create the control.
            if (!FormHelper.IsDesignMode())
            {
                SkinRegisterControl.Instance.Register(this);
                // AsyncManager routes errors to OnError. RefreshPreview uses its CallView to run
                // the grid rebind on the view after calculating.
                _async = new AsyncManager(OnError);

                // The presenter receives this control as its view, so it can call back into the
                // IStockConvertPreView members.
                _pres = new StockConvertPresenter(this);

                // The operator's combination setting is read once, at construction. It decides
                // which name column RefreshDataSource shows and which label BottomCalc uses.
                localCombiEnable =   GContext.Get<IAppSession>().OperatorInfo.CombiEnable;
            }
            InitializeComponent();
        }
        #endregion

        #region 界面初始化

        /// <summary>
        /// 界面重载，仅第一次加载时执行
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // OnLoad runs once. The list created here is the same object that every later rebind
            // hands back to the grid.
            base.OnLoad(e);

            _entityList = new List<StockConvertViewEntity>();
            // The list starts empty, so the grid shows no rows until the first rebuild fills it.
            grdcStock.DataSource = _entityList;
            grdcStock.RefreshDataSource();

            // The column objects are looked up by field name and cached, so RefreshDataSource can
            // switch their visibility on every rebind without looking them up again.
            _colProtectEntrustPrice = grdvStock.Columns["ProtectEntrustPrice"];

            _colAssetName = grdvStock.Columns["AssetName"];
            _colCombiName = grdvStock.Columns["CombiName"];

            // With an empty list, the totals show zero counts, and both money totals show "-".
            BottomCalc();

            // This refreshes every 1000 ms while visible. Close removes the handler.
            this.RegisterVisibleAutoRunHandler(RefreshPreview, 1000);
        }


        /// <summary>
        /// 按下计划、条件 条件改变后刷新界面显示数据
        /// </summary>
        void RefreshPreview()
        {
            // Nothing is calculated until an order input has been set. The timer keeps calling
            // this method once a second.
            if (_orderInEntity == null)
            {
                return;
            }

            // This records whether any recalculation ran, so the grid is not rebound on idle
            // ticks.
            bool isRefresh = false;
            // The flags are cleared before each recalculation. Asset and stock changes both
            // rebuild every row, so setting both flags rebuilds twice.
            if (IsAssetChanged)
            {
                IsAssetChanged = false;
                // A rebuild replaces every row, so it has to run before the resize, reprice and
                // limit steps below, which work on whatever rows exist at that point.
                CalculateAfterStockChanged();
                isRefresh = true;
            }
            if (IsStockChanged)
            {
                IsStockChanged = false;
                // The stock flag runs the same full rebuild as the asset flag.
                CalculateAfterStockChanged();
                isRefresh = true;
            }
            if (IsEntrustAmountChanged)
            {
                IsEntrustAmountChanged = false;
                // When a rebuild ran in the same tick, this sizes the freshly built rows a second
                // time. btnReCalculate sets both flags, so that path always sizes twice.
                CalculateAfterEntrustAmountChanged();
                isRefresh = true;
            }
            if (IsPriceChanged)
            {
                IsPriceChanged = false;
                // Repricing sets a new reference price and balance on each row but leaves
                // quantities alone. A price change that is not followed by a resize keeps the
                // quantity sized at the old price.
                CalculateAfterPriceChanged();
                isRefresh = true;
            }
            if (IsLimitPriceChanged)
            {
                IsLimitPriceChanged = false;
                // Only LimitPrice changes here. Reference prices are not capped to the new limit;
                // that capping happens only when a limit is edited in the grid.
                CalculateAfterLimitPriceChanged();
                isRefresh = true;
            }

            if (isRefresh)
            {
                // Calculation runs on the timer thread. Only the grid rebind is sent to the view.
                _async.CallView(RefreshDataSource);
            }
        }


        /// <summary>
        /// 资产股票信息改变后重新预览
        /// </summary>
        void CalculateAfterStockChanged()
        {
            // Clearing the list drops every manual quantity, limit and protection price edit. Only
            // the per-combination tick state survives, through FundAssetCombiSelectedStatus.
            _entityList.Clear();

            StockConvertViewEntity sellEntity = null;
            StockConvertViewEntity buyEntity = null;
            // Each FundAssetList entry yields exactly two rows, sell first. An empty list leaves
            // the grid empty.
            foreach (FundAssetPairEQ pair in _orderInEntity.FundAssetList)
            {
                // Both rows are new objects, so no status, remark or price carries over from the
                // previous build.
                sellEntity = new StockConvertViewEntity();
                buyEntity = new StockConvertViewEntity();

                // New rows default to ticked. The saved per-combination state, when present,
                // replaces this default below.
                sellEntity.Selected = true;
                buyEntity.Selected = true;
                sellEntity.FundId = pair.FundID;
                buyEntity.FundId = pair.FundID;
                sellEntity.AssetId = pair.AssetID;
                buyEntity.AssetId = pair.AssetID;
                sellEntity.CombiId = pair.CombiID;
                buyEntity.CombiId = pair.CombiID;



                // A per-combination tick state saved from an earlier manual choice overrides the
                // default of selected.
                if (FundAssetCombiSelectedStatus.ContainsKey(pair.CombiID))
                {
                    sellEntity.Selected = FundAssetCombiSelectedStatus[pair.CombiID];
                    buyEntity.Selected  = FundAssetCombiSelectedStatus[pair.CombiID]; 
                }

                // Direction code 2 marks a sell row and 1 marks a buy row, matching the "卖" and
                // "买" names. Pricing, sizing, totals and the filters all branch on these two
                // codes.
                sellEntity.EntrustDirect = 2;
                sellEntity.EntrustDirectName = "卖";
                // BuildEntity fills in the stock, price, availability, rate and lot size. On any
                // exception it marks the row with status "1" instead of throwing, so the loop goes
                // on to the next pair.
                BuildEntity(sellEntity, _orderInEntity.SellStock);


                buyEntity.EntrustDirect = 1;
                buyEntity.EntrustDirectName = "买";
                BuildEntity(buyEntity, _orderInEntity.BuyStock);

                // Sizing needs both rows built first. It reads both legs' quotes, prices, exchange
                // rates and lot sizes, and in quantity mode the buy quantity is taken from the
                // sell quantity.
                CalcEntrustAmount(pair.FundID, pair.AssetID, sellEntity, buyEntity);

                // OrderStatus "1" means BuildEntity failed for this row, and its remark holds the
                // exception text. Running the check would overwrite that.
                if (sellEntity.OrderStatus != "1")
                {
                    sellEntity.SetCheckResult();
                }

                // An unticked sell leg also unticks its buy leg. A pair is never ordered with only
                // the buy side.
                if (!sellEntity.Selected)
                {
                    buyEntity.Selected = false;
                }
                // The buy row keeps a reference to its sell row, presumably so its own check can
                // see the sell side; the link is set before the buy check runs.
                buyEntity.SellStockConvertViewEntity = sellEntity;

                if (buyEntity.OrderStatus != "1")
                {
                    buyEntity.SetCheckResult();
                }


                // The sell row is added before the buy row. CalculateAfterEntrustAmountChanged
                // rebuilds the list in the same order.
                _entityList.Add(sellEntity);
                _entityList.Add(buyEntity);
            }
        }


        /// <summary>
        /// 委托数量或金额改变后重新计算
        /// </summary>
        void CalculateAfterEntrustAmountChanged()
        {
            // The key is fund_asset_combination, for example "3_12_40". When two rows share a key
            // and a direction, the later one replaces the earlier one.
            Dictionary<string, StockConvertViewEntity> sellList = new Dictionary<string, StockConvertViewEntity>();
            Dictionary<string, StockConvertViewEntity> buyList = new Dictionary<string, StockConvertViewEntity>();

            string key = string.Empty;
            foreach (StockConvertViewEntity item in _entityList)
            {
                // Rows are paired by the fund, asset and combination key. A sell row with no
                // matching buy row is dropped from the list, along with any unmatched buy row.
                key = string.Format("{0}_{1}_{2}", item.FundId, item.AssetId, item.CombiId);
                // Rows with any direction other than 1 or 2 go into neither dictionary, so the
                // rebuild below drops them.
                if (item.EntrustDirect == 1)
                {
                    buyList[key] = item;
                }
                else if (item.EntrustDirect == 2)
                {
                    sellList[key] = item;
                }
            }

            // The list is rebuilt in sell-then-buy order for each pair, so grid order and pairing
            // stay in step with CalculateAfterStockChanged.
            _entityList.Clear();

            StockConvertViewEntity sellEntity;
            StockConvertViewEntity buyEntity;
            // Each pair is resized with its rows' current prices, lot sizes and availability.
            // Selection is only changed when the shortage option unticks a pair.
            foreach (var item in sellList)
            {
                sellEntity = item.Value;
                if (!buyList.ContainsKey(item.Key))
                {
                    continue;
                }
                buyEntity = buyList[item.Key];


                // A row whose build failed (status "1") keeps its quantity and balance.
                // CalcEntrustAmount skips the quantity step for such rows.
                CalcEntrustAmount(sellEntity.FundId, sellEntity.AssetId, sellEntity, buyEntity);

                if (sellEntity.OrderStatus != "1")
                {
                    sellEntity.SetCheckResult();
                }

                if (buyEntity.OrderStatus != "1")
                {
                    buyEntity.SetCheckResult();
                }

                _entityList.Add(sellEntity);
                _entityList.Add(buyEntity);
            }
        }


        /// <summary>
        /// 委托价格类型改变后价格重新计算
        /// </summary>
        void CalculateAfterPriceChanged()
        {
            // These values are reused across rows and reset at the top of each pass.
            double tmpPrice;
            string exchangeId;
            foreach (StockConvertViewEntity entity in this._entityList)
            {
                // tmpPrice is reset for each row. A price type that matches no case leaves it at
                // 0, so the reference price becomes PriceIntervals ticks above 0, and the row's
                // EntrustPrice text keeps its old value.
                tmpPrice = 0;

                // The list's 盘口 codes (A a B b C c D d E e) go to their own case: its a and b are
                // 盘口买二 / 盘口买四, not the 排队价 levels below.
                int bookLevel = "AaBbCcDdEe".IndexOf(_orderInEntity.EntrustPriceType);
                switch (bookLevel >= 0 ? "盘口" : _orderInEntity.EntrustPriceType.ToString())
                {
                    // Custom price: buy rows take BuyPrice and sell rows take SellPrice from the
                    // input. Any other direction keeps 0.
                    case "0":
                        entity.EntrustPrice = "自定义价格";

                        if (entity.EntrustDirect == 1)
                        {
                            tmpPrice = _orderInEntity.BuyPrice;
                        }
                        else if (entity.EntrustDirect == 2)
                        {
                            tmpPrice = _orderInEntity.SellPrice;
                        }

                        break;
                    case "1":
                        // Level 0 of GetH5Price is labelled 最新价, and levels 1 to 5 are used for
                        // the 排队价 cases further down.
                        tmpPrice = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 0);
                        entity.EntrustPrice = "最新价";
                        break;
                    case "2":
                        // Cases "2" to "6" ask GetH5OppPlate for levels 1 to 5, labelled 对手价1档 to
                        // 对手价5档, passing the row's own direction.
                        tmpPrice = CommFunc.GetH5OppPlate(entity.H5Cache, entity.EntrustDirect, 1);
                        entity.EntrustPrice = "对手价1档";
                        break;
                    case "3":
                        tmpPrice = CommFunc.GetH5OppPlate(entity.H5Cache, entity.EntrustDirect, 2);
                        entity.EntrustPrice = "对手价2档";
                        break;
                    case "4":
                        tmpPrice = CommFunc.GetH5OppPlate(entity.H5Cache, entity.EntrustDirect, 3);
                        entity.EntrustPrice = "对手价3档";
                        break;
                    case "5":
                        tmpPrice = CommFunc.GetH5OppPlate(entity.H5Cache, entity.EntrustDirect, 4);
                        entity.EntrustPrice = "对手价4档";
                        break;
                    case "6":
                        tmpPrice = CommFunc.GetH5OppPlate(entity.H5Cache, entity.EntrustDirect, 5);
                        entity.EntrustPrice = "对手价5档";
                        break;
                    case "7":
                        // Cases "7", "8", "9", "a" and "b" ask GetH5Price for levels 1 to 5 with
                        // the row's direction. Because of the book-code test above, "a" and "b"
                        // are never matched here.
                        tmpPrice = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 1);
                        entity.EntrustPrice = "排队价1档";
                        break;
                    case "8":
                        tmpPrice = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 2);
                        entity.EntrustPrice = "排队价2档";
                        break;
                    case "9":
                        tmpPrice = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 3);
                        entity.EntrustPrice = "排队价3档";
                        break;
                    case "a":
                        tmpPrice = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 4);
                        entity.EntrustPrice = "排队价4档";
                        break;
                    case "b":
                        tmpPrice = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 5);
                        entity.EntrustPrice = "排队价5档";
                        break;
                    // In type "S", the board is checked first: rows with IsKcb set use
                    // KCPriceType. Otherwise market 1 uses SHPriceType and market 2 uses
                    // SZPriceType, and any other market leaves the code empty.
                    case "S":
                        exchangeId = string.Empty;
                        if (entity.IsKcb)
                        {
                            exchangeId = _orderInEntity.KCPriceType.ToString();
                        }
                        else
                        {
                            if (entity.MarketNo == 1)
                            {
                                exchangeId = _orderInEntity.SHPriceType.ToString();
                            }
                            else if (entity.MarketNo == 2)
                            {
                                exchangeId = _orderInEntity.SZPriceType.ToString();
                            }
                        }
                        // The label is the SubDicName of the dictionary entry found for the chosen
                        // exchange price type code.
                        entity.EntrustPrice = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(610088, exchangeId, false).SubDicName;

                        // The base price is the limit-up price for buys, the limit-down price for
                        // sells and the last price for any other direction. A missing or null
                        // quote gives 0.
                        if (entity.H5Cache == null || entity.H5Cache.IsNull())
                        {
                            tmpPrice = 0;
                        }
                        else
                        {
                            if (entity.EntrustDirect == 1)
                            {
                                tmpPrice = entity.H5Cache.UplimitedPrice;
                            }
                            else if (entity.EntrustDirect == 2)
                            {
                                tmpPrice = entity.H5Cache.DownlimitedPrice;
                            }
                            else
                            {
                                tmpPrice = entity.H5Cache.LastPrice;
                            }
                        }
                        break;
                    case "盘口":
                        // 盘口买一..买五 (A a B b C) and 盘口卖一..卖五 (c D d E e) of the price-type list:
                        // that level of the book, whichever side the row is on.
                        tmpPrice = CommFunc.GetH5Price(entity.H5Cache, bookLevel < 5 ? 1 : 2, bookLevel % 5 + 1);
                        entity.EntrustPrice = (bookLevel < 5 ? "盘口买" : "盘口卖") + "一二三四五"[bookLevel % 5];
                        break;
                }

                // This is the same price formula as BuildEntity, reusing the tick already stored
                // on the row. The protection price is only refreshed for type "S" on rows where
                // IsKcb is set.
                entity.EntrustPriceReference = tmpPrice + Convert.ToDouble(_orderInEntity.PriceIntervals) * entity.MinPriceSpread;
                // The balance is quantity times reference price, with no exchange rate applied.
                // For example, 1,000 shares at 10.02 gives 10,020 in the stock's own currency.
                entity.EntrustBalance = entity.EntrustAmount * entity.EntrustPriceReference;

                // For other price types, the ProtectEntrustPrice already on the row stays as it
                // was.
                if (_orderInEntity.EntrustPriceType.ToString() == "S")
                {
                    if (entity.IsKcb)
                    {
                        entity.ProtectEntrustPrice = CommFunc.GetKcbProtectPrice(entity.ReportCode, entity.MarketNo, entity.H5Cache, entity.EntrustDirect);
                    }
                }
            }
        }


        /// <summary>
        /// 限价类型变化后重新计算
        /// </summary>
        void CalculateAfterLimitPriceChanged()
        {
            foreach (StockConvertViewEntity item in this._entityList)
            {
                // The tick passed here comes from GetPriceInterval with its default currency, so
                // for markets 35 and 36 it can differ from the MinPriceSpread that BuildEntity
                // stored on the row.
                item.LimitPrice = getLimitPrice(_orderInEntity.LimitPriceType.ToString(), item.EntrustDirect,
                    item.H5Cache, GetPriceInterval(item.MarketNo, item.StockType), _orderInEntity.LimitPrice, item.MarketNo, item.ReportCode);
            }
        }


        /// <summary>
        /// 根据策略参数计算委托数量或委托金额
        /// </summary>
        /// <param name="fundId"></param>
        /// <param name="assetId"></param>
        /// <param name="sellEntity"></param>
        /// <param name="buyEntity"></param>
        void CalcEntrustAmount(int fundId, int assetId, StockConvertViewEntity sellEntity, StockConvertViewEntity buyEntity)
        {
            // The cash record is found by asset and fund. Its AssetNetValue drives target modes 2
            // and 3, and its NetValue drives modes 4 and 5.
            IShszCashCache AssetCashList = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszCash.GetPK(assetId, fundId);

            // Last price falls back to the previous close when there has been no trade yet. This
            // price divides the ratio-based amounts below, so a zero here would give an infinite
            // or NaN amount.
            double tmpPrice_Sell = sellEntity.H5Cache.LastPrice > 0 ? sellEntity.H5Cache.LastPrice : sellEntity.H5Cache.PreClosePrice;
            // The buy leg's price uses the same fallback. It is only read here to fill
            // tmpPrice_Buy; the sizing below divides by the sell price and by each leg's reference
            // price.
            double tmpPrice_Buy = buyEntity.H5Cache.LastPrice > 0 ? buyEntity.H5Cache.LastPrice : buyEntity.H5Cache.PreClosePrice;

            // Both start at 0, so a target mode outside 0 to 7 sizes the pair to zero.
            double entrustAmount = 0;
            double entrustBalance = 0;
            // TriggerType "0" sizes by quantity: the buy quantity equals the sell quantity,
            // re-rounded to the buy stock's lot size. TriggerType "1" sizes by amount: both legs
            // get the same cash amount, each converted at its own price and exchange rate.
            if (_orderInEntity.TriggerType == "0")
            {
                // Target modes come in pairs that share a formula: 0/1 use the fixed SellAmount,
                // 2/3 AssetNetValue × ratio, 4/5 NetValue × ratio, and 6/7 the sell-available
                // amount × ratio.
                switch (_orderInEntity.TargetMode)
                {
                    case "0"://总资产操作
                    case "1":
                        entrustAmount = _orderInEntity.SellAmount;//总量每只股票的操作量相等
                        break;
                    case "2"://股票估值操作
                    case "3":
                        // For example, a net value of 1,000,000 with a ratio of 0.1 and a sell
                        // price of 20 gives 5,000 shares before rounding to the lot size.
                        entrustAmount = AssetCashList.AssetNetValue * _orderInEntity.EntrustRatio / tmpPrice_Sell;//股票估值量回归时股票卖出占全部股票的估值之和的一定比例，买入时平分这部分的估值
                        break;
                    case "4"://资金操作
                    case "5":
                        // For example, a NetValue of 500,000 with a ratio of 0.2 and a sell price
                        // of 25 gives 4,000 shares before lot rounding.
                        entrustAmount = AssetCashList.NetValue * _orderInEntity.EntrustRatio / tmpPrice_Sell;
                        break;
                    case "6"://可卖股份操作
                    case "7":
                        // This mode needs no price. For example, 3,000 shares available with a
                        // ratio of 0.5 gives 1,500 shares.
                        entrustAmount = sellEntity.SellAvailableAmount * _orderInEntity.EntrustRatio;
                        break;
                }

                // A sell row whose build failed keeps its earlier quantity and balance. Its buy
                // row is still sized from that quantity.
                if (sellEntity.OrderStatus != "1")
                {

                    sellEntity.EntrustAmount = NumberHelper.StockNumberFormat(entrustAmount, Option.OddDefaultCal, sellEntity.MinVolume);
                    // Shortage handling depends on the option. Partial order cuts the quantity to
                    // what is available. No order unticks both legs but keeps the oversized
                    // quantity on display.
                    if (sellEntity.EntrustAmount > sellEntity.SellAvailableAmount)//过份超过可用数目时的处理
                    {
                        if ((Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.部分委托))
                        {
                            sellEntity.EntrustAmount = sellEntity.SellAvailableAmount;
                        }
                        else if (Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.不委托)
                        {
                            sellEntity.Selected = false;

                            buyEntity.Selected = false;
                        }
                    }

                    // The zero test leaves the balance at exactly 0 when either factor is near
                    // zero, rather than a tiny leftover product.
                    if (NumberHelper.DoubleEqualZero(sellEntity.EntrustAmount) || NumberHelper.DoubleEqualZero(sellEntity.EntrustPriceReference))
                    {
                        sellEntity.EntrustBalance = 0;
                    }
                    else
                    {
                        sellEntity.EntrustBalance = sellEntity.EntrustAmount * sellEntity.EntrustPriceReference;
                    }
                }


                if (buyEntity.OrderStatus != "1")
                {
                    // The buy quantity is taken from the sell quantity after the shortage cut, so
                    // the two legs trade the same number of shares. The buy side then applies its
                    // own lot rounding.
                    buyEntity.EntrustAmount = NumberHelper.StockNumberFormat(sellEntity.EntrustAmount, Option.OddDefaultCal, buyEntity.MinVolume);

                    if (NumberHelper.DoubleEqualZero(buyEntity.EntrustAmount) || NumberHelper.DoubleEqualZero(buyEntity.EntrustPriceReference))
                    {
                        buyEntity.EntrustBalance = 0;
                    }
                    else
                    {
                        buyEntity.EntrustBalance = buyEntity.EntrustAmount * buyEntity.EntrustPriceReference;
                    }
                }
            }
            else if (_orderInEntity.TriggerType == "1")
            {
                // Cash mode uses the same pairs of target modes, but each result is an amount of
                // money instead of a share count.
                switch (_orderInEntity.TargetMode)
                {
                    case "0"://总资产操作
                    case "1":
                        entrustBalance = _orderInEntity.SellBalance;//总量每只股票的操作量相等
                        break;
                    case "2"://股票估值操作
                    case "3":
                        // For example, an AssetNetValue of 2,000,000 with a ratio of 0.05 gives
                        // 100,000 for each leg.
                        entrustBalance = AssetCashList.AssetNetValue * _orderInEntity.EntrustRatio;//股票估值量回归时股票卖出占全部股票的估值之和的一定比例，买入时平分这部分的估值
                        break;
                    case "4"://资金操作
                    case "5":
                        entrustBalance = AssetCashList.NetValue * _orderInEntity.EntrustRatio;
                        break;
                    case "6"://可卖股份操作
                    case "7":
                        // For example, 3,000 available × a ratio of 0.5 × a price of 12 gives
                        // 18,000 of cash for each leg.
                        entrustBalance = sellEntity.SellAvailableAmount * _orderInEntity.EntrustRatio * tmpPrice_Sell;
                        break;
                }


                // A zero target amount clears both legs and returns early. Selection and check
                // results are not touched.
                if (NumberHelper.DoubleEqualZero(entrustBalance))
                {
                    sellEntity.EntrustAmount = 0;
                    buyEntity.EntrustAmount = 0;
                    sellEntity.EntrustBalance = 0;
                    buyEntity.EntrustBalance = 0;

                    return;
                }


                // Only a positive reference price is divided by. A zero or negative reference
                // price sizes the sell leg to 0 without checking for a shortage.
                if (sellEntity.EntrustPriceReference > 0)
                {
                    // The amount is divided by the exchange rate before the price. For example,
                    // 100,000 at a rate of 0.9 and a price of 10 gives about 11,111 shares before
                    // rounding. A row that failed to build gets 0.
                    sellEntity.EntrustAmount = sellEntity.OrderStatus != "1" ? NumberHelper.StockNumberFormat(entrustBalance / sellEntity.ExchangeRate / sellEntity.EntrustPriceReference, Option.OddDefaultCal, sellEntity.MinVolume) : 0;
                    if (sellEntity.EntrustAmount > sellEntity.SellAvailableAmount)//过份超过可用数目时的处理
                    {
                        if ((Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.部分委托))
                        {
                            sellEntity.EntrustAmount = sellEntity.SellAvailableAmount;
                        }
                        else if (Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.不委托)
                        {
                            sellEntity.Selected = false;


                            buyEntity.Selected = false;
                        }
                    }
                }
                else
                {
                    sellEntity.EntrustAmount = 0;
                }


                if (buyEntity.EntrustPriceReference > 0)
                {
                    // The buy leg gets the same cash, converted with its own rate and price. For
                    // example, 100,000 at a rate of 1 and a price of 25 gives 4,000 shares before
                    // lot rounding. There is no availability check on buys.
                    buyEntity.EntrustAmount = buyEntity.OrderStatus != "1" ? NumberHelper.StockNumberFormat(entrustBalance / buyEntity.ExchangeRate / buyEntity.EntrustPriceReference, Option.OddDefaultCal, buyEntity.MinVolume) : 0;
                }
                else
                {
                    buyEntity.EntrustAmount = 0;
                }

                // Balances are quantity times reference price, with no exchange rate. Rows whose
                // build failed show 0.
                sellEntity.EntrustBalance = sellEntity.OrderStatus != "1" ? sellEntity.EntrustAmount * sellEntity.EntrustPriceReference : 0;
                buyEntity.EntrustBalance = buyEntity.OrderStatus != "1" ? buyEntity.EntrustAmount * buyEntity.EntrustPriceReference : 0;
            }
        }


        /// <summary>
        /// 获取委托限价
        /// </summary>
        /// <param name="limitPriceType">限价依据</param>
        /// <param name="direct">委托方向</param>
        /// <param name="CurSpotData">最新价</param>
        /// <param name="minPriceSpread">最小价差</param>
        /// <param name="limitRatio">限价调整比例</param>
        /// <param name="marketNo">市场代码</param>
        /// <param name="reportCode">证券代码</param>
        /// <returns>委托限价</returns>
        public double getLimitPrice(string limitPriceType, int direct, IQuotationCache CurSpotData, double minPriceSpread, double limitRatio, int marketNo, string reportCode)
        {
            // This method is also public and used by BuildEntity and
            // CalculateAfterLimitPriceChanged. The result is always passed through the tick cut at
            // the end.
            double limitPrice = 0.0;

            // Directions 30 and 31 return a fixed limit of 1 or 0 by market, before any price
            // lookup or tick rounding.
            if (direct == 30 || direct == 31)
            {
                // For directions 30 and 31, markets other than 1 and 2 fall through to the normal
                // limit-type checks.
                if (marketNo == 1) return 1;
                if (marketNo == 2) return 0;
            }

            // The limit-type checks are independent ifs, not else-ifs. Only one value matches, and
            // any type not listed leaves the limit at 0.
            if (limitPriceType == Convert.ToInt32(LimitPriceMode.保护限价).ToString())//股票和基金保护限价，科创板保护限价，期货不选
            {
                // In the protection-limit mode, only stocks that isKcbStock accepts get a price.
                // For any other stock the limit stays 0, and the tick cut keeps it at 0.
                if (CommFunc.isKcbStock(reportCode, marketNo))
                {
                    limitPrice = CommFunc.GetKcbProtectPrice(reportCode, marketNo, CurSpotData, direct);
                }
                else
                {
                    limitPrice = 0;
                }
            }

            if (limitPriceType == Convert.ToInt32(LimitPriceMode.当前最新价).ToString())//都有
            {
                if (CommFunc.isKcbStock(reportCode, marketNo))
                {
                    // In the last-price mode, IsKcb stocks use the same protection price as the
                    // protection-limit mode. Only other stocks use the quote's last price.
                    limitPrice = CommFunc.GetKcbProtectPrice(reportCode, marketNo, CurSpotData, direct);
                }
                else
                {
                    if (CurSpotData == null)
                    {
                        limitPrice = 0;
                    }
                    else
                    {
                        // A zero last price means no trade yet, so the previous close is used
                        // instead.
                        limitPrice = NumberHelper.DoubleEqualZero(CurSpotData.LastPrice) ? CurSpotData.PreClosePrice : CurSpotData.LastPrice;
                    }
                    // With no price in the live quote, fall back to the stock query cache. If that
                    // is empty too, read it again with the extra flag set to true.
                    if (NumberHelper.DoubleEqualZero(limitPrice))
                    {
                        IStockQueryCache stockQueryCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().StockQuery.GetPK(marketNo, reportCode);
                        if (stockQueryCache == null || stockQueryCache.IsNull() || (InsComm.DoubleEqualZero(stockQueryCache.LastPrice) && InsComm.DoubleEqualZero(stockQueryCache.YesterdayClosePrice)))
                        {
                            stockQueryCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().StockQuery.GetPK(marketNo, reportCode, true);
                        }

                        // After the second read, the last price is again preferred, with
                        // yesterday's close used when the last price is zero.
                        limitPrice = InsComm.DoubleEqualZero(stockQueryCache.LastPrice) ? stockQueryCache.YesterdayClosePrice : stockQueryCache.LastPrice;
                    }
                }



            }

            if (limitPriceType == Convert.ToInt32(LimitPriceMode.正向溢价).ToString())
            {
                // The positive and reverse premium modes pass the row's own direction, differing
                // only in the raise or lower flag given to GetIncreasedPrice.
                limitPrice = CommFunc.GetIncreasedPrice(CurSpotData, IncPriceType.提高, limitRatio, direct, marketNo, reportCode);
            }

            if (limitPriceType == Convert.ToInt32(LimitPriceMode.反向溢价).ToString())
            {
                limitPrice = CommFunc.GetIncreasedPrice(CurSpotData, IncPriceType.降低, limitRatio, direct, marketNo, reportCode);
            }

            if (limitPriceType == Convert.ToInt32(LimitPriceMode.买方溢价).ToString())
            {
                limitPrice = CommFunc.GetIncreasedPrice(CurSpotData, IncPriceType.提高, limitRatio, 1, marketNo, reportCode);//买方向固定传1
            }

            if (limitPriceType == Convert.ToInt32(LimitPriceMode.卖方溢价).ToString())
            {
                // Both premium modes pass direction 1 no matter which side the row is on. Only the
                // raise or lower flag differs.
                limitPrice = CommFunc.GetIncreasedPrice(CurSpotData, IncPriceType.降低, limitRatio, 1, marketNo, reportCode);//买方向固定传1
            }

            if (limitPriceType == Convert.ToInt32(LimitPriceMode.涨跌停价).ToString())
            {
                // The limit-up or limit-down mode lets GetTopDownPrice choose from the quote by
                // the row's direction.
                limitPrice = CommFunc.GetTopDownPrice(CurSpotData, direct);
            }

            // The final limit is cut to the price tick. For types that do not match, 0 stays 0.
            return NumberHelper.MinPriceCut(limitPrice, minPriceSpread);
        }
        double GetPriceInterval(int marketNo, int stockType, int futureKindId = -1, int optionType = -1, string currencyNo = "CNY")
        {
            // Tick rules are looked up by market, stock type, currency, future kind and option
            // type. The two -1 defaults are passed through as given.
            List<IPriceIntervalCache> lzPriceIntervalList = GContext.Get<BRITEREX.Cache.IClientCacheReader>().PriceInterval.Get1(marketNo, stockType, currencyNo, futureKindId, optionType);
            if (lzPriceIntervalList.Count > 0)
            {
                // When several rules match, the first entry is used. The tick does not depend on
                // the price level here.
                return lzPriceIntervalList[0].PriceInterval;
            }
            else
            {
                // With no tick rule in the cache, the tick defaults to 0.01.
                return 0.01;
            }
        }

        /// <summary>
        ///  根据策略制作预览实体
        /// </summary>
        private void BuildEntity(StockConvertViewEntity entity, IStockCache stockCache)
        {
            // Any lookup failure marks the row as a build failure: status "1", unticked, not
            // editable, with the exception message as its remark. Later steps skip the calculation
            // for such rows.
            try
            {
                // With a null stockCache, every step is skipped and no exception is raised. The
                // row keeps only its ids, direction and selection, with no price, lot size or
                // status set here.
                if (stockCache != null)
                {
                    // Status and remark start cleared. The catch block below fills them in if any
                    // later step throws.
                    entity.Enabled = true;
                    entity.OrderStatus = string.Empty;
                    entity.Remark = string.Empty;

                    entity.ReportCode = stockCache.ReportCode;
                    entity.MarketNo = stockCache.MarketNo;

                    // The name and stock type come from the stock cache, keyed by code and market,
                    // rather than from the stockCache passed in.
                    IStockCache queryCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(entity.ReportCode, entity.MarketNo);
                    entity.StockName = queryCache.StockName;
                    entity.StockType = queryCache.StockType;

                    // The limit price is worked out here with the tick of the stock type, before
                    // MinPriceSpread is set further down.
                    entity.LimitPrice = getLimitPrice(_orderInEntity.LimitPriceType.ToString(), entity.EntrustDirect,
                        entity.H5Cache, GetPriceInterval(entity.MarketNo, entity.StockType), _orderInEntity.LimitPrice, entity.MarketNo, entity.ReportCode);

                    double tmpPrice = 0;
                    // IsKcb decides the price type code used in the "S" case, the protection price
                    // and the 200-share rules in OrderSure and in quantity edits.
                    entity.IsKcb = CommFunc.isKcbStock(entity.ReportCode, entity.MarketNo);
                    // The list's 盘口 codes go to their own case, as in CalculateAfterPriceChanged.
                    int bookLevel = "AaBbCcDdEe".IndexOf(_orderInEntity.EntrustPriceType);
                    switch (bookLevel >= 0 ? "盘口" : _orderInEntity.EntrustPriceType.ToString())
                    {
                        case "0":
                            entity.EntrustPrice = "自定义价格";

                            if (entity.EntrustDirect == 1)
                            {
                                tmpPrice = _orderInEntity.BuyPrice;
                            }
                            else if (entity.EntrustDirect == 2)
                            {
                                tmpPrice = _orderInEntity.SellPrice;
                            }

                            break;
                        case "1":
                            tmpPrice = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 0);
                            entity.EntrustPrice = "最新价";
                            break;
                        case "2":
                            tmpPrice = CommFunc.GetH5OppPlate(entity.H5Cache, entity.EntrustDirect, 1);
                            entity.EntrustPrice = "对手价1档";
                            break;
                        case "3":
                            tmpPrice = CommFunc.GetH5OppPlate(entity.H5Cache, entity.EntrustDirect, 2);
                            entity.EntrustPrice = "对手价2档";
                            break;
                        case "4":
                            tmpPrice = CommFunc.GetH5OppPlate(entity.H5Cache, entity.EntrustDirect, 3);
                            entity.EntrustPrice = "对手价3档";
                            break;
                        case "5":
                            tmpPrice = CommFunc.GetH5OppPlate(entity.H5Cache, entity.EntrustDirect, 4);
                            entity.EntrustPrice = "对手价4档";
                            break;
                        case "6":
                            tmpPrice = CommFunc.GetH5OppPlate(entity.H5Cache, entity.EntrustDirect, 5);
                            entity.EntrustPrice = "对手价5档";
                            break;
                        case "7":
                            tmpPrice = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 1);
                            entity.EntrustPrice = "排队价1档";
                            break;
                        case "8":
                            tmpPrice = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 2);
                            entity.EntrustPrice = "排队价2档";
                            break;
                        case "9":
                            tmpPrice = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 3);
                            entity.EntrustPrice = "排队价3档";
                            break;
                        case "a":
                            tmpPrice = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 4);
                            entity.EntrustPrice = "排队价4档";
                            break;
                        case "b":
                            tmpPrice = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 5);
                            entity.EntrustPrice = "排队价5档";
                            break;
                        case "S":
                            string exchangeId = string.Empty;
                            if (entity.IsKcb)
                            {
                                exchangeId = _orderInEntity.KCPriceType.ToString();
                            }
                            else
                            {
                                if (entity.MarketNo == 1)
                                {
                                    exchangeId = _orderInEntity.SHPriceType.ToString();
                                }
                                else if (entity.MarketNo == 2)
                                {
                                    exchangeId = _orderInEntity.SZPriceType.ToString();
                                }
                            }
                            entity.EntrustPrice = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(610088, exchangeId, false).SubDicName;

                            if (entity.H5Cache == null || entity.H5Cache.IsNull())
                            {
                                tmpPrice = 0;
                            }
                            else
                            {
                                if (entity.EntrustDirect == 1)
                                {
                                    tmpPrice = entity.H5Cache.UplimitedPrice;
                                }
                                else if (entity.EntrustDirect == 2)
                                {
                                    tmpPrice = entity.H5Cache.DownlimitedPrice;
                                }
                                else
                                {
                                    tmpPrice = entity.H5Cache.LastPrice;
                                }
                            }
                            break;
                        case "盘口":
                            tmpPrice = CommFunc.GetH5Price(entity.H5Cache, bookLevel < 5 ? 1 : 2, bookLevel % 5 + 1);
                            entity.EntrustPrice = (bookLevel < 5 ? "盘口买" : "盘口卖") + "一二三四五"[bookLevel % 5];
                            break;
                    }

                    // The tick uses CurrencyTypeID, which is only assigned further down. The value
                    // it holds at this point is whatever the entity had before.
                    entity.MinPriceSpread = GetPriceInterval(entity.MarketNo, entity.StockType, -1, -1, entity.MarketNo == 35 || entity.MarketNo == 36 ? CurrencyConst.HKD : CurrencyConst.RMB);
                    // Reference price = base price + PriceIntervals ticks. For example, a base of
                    // 10.00 with 2 intervals and a 0.01 tick gives 10.02. A negative number of
                    // intervals moves the price below the base.
                    entity.EntrustPriceReference = tmpPrice + Convert.ToDouble(_orderInEntity.PriceIntervals) * entity.MinPriceSpread;

                    // IsKcb is set after the price switch above. On the first build, the "S"
                    // branch's IsKcb test sees the entity's earlier value.
                    if (_orderInEntity.EntrustPriceType.ToString() == "S" && entity.IsKcb)
                    {
                        entity.ProtectEntrustPrice = CommFunc.GetKcbProtectPrice(entity.ReportCode, entity.MarketNo, entity.H5Cache, entity.EntrustDirect);
                    }

                    // The position is matched on fund, asset, combination, code and market. Its
                    // CurrentAmount fills the displayed holding.
                    ISpotPositionCache item = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition.Find(p => p.FundId == entity.FundId && p.AssetId == entity.AssetId && p.CombiId == entity.CombiId && p.ReportCode == entity.ReportCode && p.MarketNo == entity.MarketNo);
                    entity.CurrentPositionAmount = item.CurrentAmount;

                    // Markets 35 and 36 take the sell-available amount from a separate cache, are
                    // priced in HKD, and use an exchange rate picked by rule and direction, quoted
                    // per 100 (divided by 100). With no rate service, the rate falls back to 1.
                    if (entity.MarketNo == 35 || entity.MarketNo == 36)
                    {
                        IHkStockInsSellEnableCache hkCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().HkStockInsSellEnable.GetPK(entity.AssetId, entity.FundId, entity.CombiId, entity.MarketNo, entity.ReportCode);
                        // Markets 35 and 36 read their sell-available amount from their own
                        // availability cache. Sizing caps sell quantities against this amount
                        // under the shortage option.
                        entity.SellAvailableAmount = hkCache.AvailableAmount;

                        //港股默认港币
                        entity.CurrencyType = "港币";
                        entity.CurrencyTypeID = CurrencyConst.HKD;

                        // The rate is quoted per 100 and divided down. For example, a MidPrice of
                        // 90 gives a rate of 0.9. Rule "1" uses the mid rate on both sides;
                        // otherwise buys use the ask and sells use the bid.
                        LSOUTPUT_基础信息_汇率信息获取 exchangeRateService = CommonFunc.GetHKTExchangeRate();
                        //默认汇率
                        if (CommonFunc.getRateRuleByCache() == "1")
                        {
                            entity.ExchangeRate = exchangeRateService != null ? exchangeRateService.MidPrice / 100 : 1;
                        }
                        else if (entity.EntrustDirect == 1)
                        {
                            entity.ExchangeRate = exchangeRateService != null ? exchangeRateService.AskPrice / 100 : 1;
                        }
                        else if (entity.EntrustDirect == 2)
                        {
                            entity.ExchangeRate = exchangeRateService != null ? exchangeRateService.BidPriceCurrency / 100 : 1;
                        }
                    }
                    else
                    {
                        // Other markets take availability from the spot availability cache, keyed
                        // on combination, market, code, fund and asset plus the fixed arguments
                        // shown.
                        ISpotStockInsSellEnableCache cache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotStockInsSellEnable.GetPK(entity.CombiId, entity.MarketNo, entity.ReportCode, '1', 2, entity.FundId, entity.AssetId, '0', true);
                        entity.SellAvailableAmount = cache.AvailableAmount;

                        //非港股默认人民币
                        entity.CurrencyType = "人民币";
                        entity.CurrencyTypeID = CurrencyConst.RMB;
                        // A rate of 1 makes the cash-mode division a plain amount / price.
                        entity.ExchangeRate = 1;
                    }

                    // The default lot is 100. For markets 35 and 36 it comes from the quote's
                    // shares per hand, but only when the quote is valid.
                    int minVolume = 100;
                    if (entity.MarketNo == 35 || entity.MarketNo == 36)
                    {
                        if (entity.H5Cache != null && !entity.H5Cache.IsNull() && entity.H5Cache.Valid)
                        {
                            minVolume = entity.H5Cache.AmountPerHand;
                        }
                    }
                    else
                    {
                        // For other markets, GetMinVolume decides the lot size from code, market,
                        // stock type and direction, so buy and sell rows of one stock can get
                        // different lots.
                        minVolume = CommonFunc.GetMinVolume(entity.ReportCode, entity.MarketNo, entity.StockType, entity.EntrustDirect, ImportType.沪深股票基金);
                    }
                    entity.MinVolume = minVolume;
                }

            }
            catch (Exception ex)
            {
                // Status "1" is what the sizing and check steps test to skip a row. The remark
                // holds the exception message, which the status column's tooltip shows.
                entity.OrderStatus = "1";
                entity.Selected = false;
                entity.Enabled = false;
                entity.Remark = ex.Message;
            }
        }


        /// <summary>
        ///  界面预览列表绑定前数据重新组织
        /// </summary>
        private void RefreshDataSource()
        {
            // With combinations enabled, the combination name column replaces the asset name
            // column.
            if (localCombiEnable)
            {
                // The two name columns are switched on every rebind, not once at load.
                _colAssetName.Visible = false;
                _colCombiName.Visible = true;
            }
            else
            {
                _colAssetName.Visible = true;
                _colCombiName.Visible = false;
            }
            // The protection price column is shown only for price type "S", the only type that
            // fills ProtectEntrustPrice during pricing.
            if (_orderInEntity != null && _orderInEntity.EntrustPriceType.ToString() == "S")
            {
                _colProtectEntrustPrice.Visible = true;
            }
            else
            {
                _colProtectEntrustPrice.Visible = false;
            }
            // The same list object is assigned again and refreshed, so the grid picks up the
            // in-place changes made by the Calculate methods.
            grdcStock.DataSource = _entityList;
            grdcStock.RefreshDataSource();

            BottomCalc();

            // The state is derived from the rows. The CheckedChanged handler this may trigger
            // therefore writes the same selection back to the enabled rows, and it skips
            // Indeterminate altogether.
            ckbAll.CheckState = getAllCheckState();
        }


        /// <summary>
        /// 全选框的状态
        /// </summary>
        /// <returns></returns>
        private CheckState getAllCheckState()
        {
            // An empty list shows the box as unticked.
            if (_entityList.Count == 0)
            {
                return CheckState.Unchecked;
            }

            // Only enabled rows count, so failed rows never make the box partly ticked.
            bool hasChecked   = _entityList.Exists(assetTemp => assetTemp.Enabled && assetTemp.Selected);
            bool hasUnChecked = _entityList.Exists(assetTemp => assetTemp.Enabled && !assetTemp.Selected);
            if (hasChecked && hasUnChecked)
            {
                return CheckState.Indeterminate;
            }

            // When every row is disabled, neither flag is set, so the box shows as Checked while
            // no row is ticked.
            if (hasUnChecked)
            {
                return CheckState.Unchecked;
            }
            else
            {
                return CheckState.Checked;
            }
        }

        /// <summary>
        /// 更新底部数据
        /// </summary>
        private void BottomCalc()
        {
            // fundCount counts distinct pairs. stockCount counts the distinct pairs that have at
            // least one ticked row. For example, two pairs with only one ticked give 2 and 1.
            int fundCount = 0;
            int stockCount = 0;
            double totalBuyMoney = 0;
            double totalSellMoney = 0;
            // Lists are used as sets here, so each Contains scans the keys seen so far.
            List<string> fundList = new List<string>();
            List<string> checkFundList = new List<string>();

            string key = string.Empty;
            foreach (StockConvertViewEntity entity in _entityList)
            {
                // Accounts are counted by the fund, asset and combination key. The ticked count
                // counts keys with at least one ticked row, and totals add up EntrustBalance of
                // ticked rows by direction.
                key = string.Format("{0}_{1}_{2}", entity.FundId, entity.AssetId, entity.CombiId);
                if (!fundList.Contains(key))
                {
                    fundCount += 1;
                    fundList.Add(key);
                }
                // Unticked rows count toward fundCount only. Their balances never reach the money
                // totals.
                if (entity.Selected)
                {
                    if (!checkFundList.Contains(key))
                    {
                        stockCount += 1;
                        checkFundList.Add(key);
                    }
                    if (entity.EntrustDirect == 1)
                    {
                        totalBuyMoney += entity.EntrustBalance;
                    }
                    else if (entity.EntrustDirect == 2)
                    {
                        totalSellMoney += entity.EntrustBalance;
                    }
                }
            }

            // Which label is used, combination or asset, follows the operator's combination
            // setting.
            string NamingName = localCombiEnable ? "组合" : "资产";
            // The labels are chosen by the input's sell and buy stock markets. Markets 35 and 36
            // read "港股" and anything else, including a missing input, reads "非港股".
            string sellMinVolAlert = _orderInEntity != null && _orderInEntity.SellStock != null && (_orderInEntity.SellStock.MarketNo == 35 || _orderInEntity.SellStock.MarketNo == 36) ? "港股" : "非港股";
            string buyMinVolAlert = _orderInEntity != null && _orderInEntity.BuyStock != null && (_orderInEntity.BuyStock.MarketNo == 35 || _orderInEntity.BuyStock.MarketNo == 36) ? "港股" : "非港股";

            this.totalPanel1.TotalGroupInfo1.LabelText1 = string.Format("{0}共", NamingName);
            this.totalPanel1.TotalGroupInfo1.LabelText2 = fundCount.ToString();
            this.totalPanel1.TotalGroupInfo1.LabelText3 = "组合";

            this.totalPanel1.TotalGroupInfo2.LabelText1 = string.Format("勾选{0}共", NamingName);
            this.totalPanel1.TotalGroupInfo2.LabelText2 = stockCount.ToString();
            this.totalPanel1.TotalGroupInfo2.LabelText3 = "组合";

            // A total of exactly 0 shows "-". Other totals are rounded to whole units with
            // thousands separators, for example 12345.6 shows as "12,346".
            this.totalPanel1.TotalGroupInfo3.LabelText2 = totalBuyMoney == 0 ? "-" : totalBuyMoney.ToString("#,##0");
            this.totalPanel1.TotalGroupInfo3.LabelText3 = buyMinVolAlert;

            this.totalPanel1.TotalGroupInfo6.LabelText1 = sellMinVolAlert;
            this.totalPanel1.TotalGroupInfo6.LabelText2 = totalSellMoney == 0 ? "-" : totalSellMoney.ToString("#,##0");

            // The totals panel is redrawn after all labels are set.
            this.totalPanel1.RefreshData();
        }


        /// <summary>
        /// 委托确认事件
        /// </summary>
        private void OrderSure(List<StockConvertViewEntity> SelectCheckList, bool needConfirm = true)
        {
            // One confirm row is built per ticked row. The checks and the confirm dialog below
            // work on these objects, not on the grid rows.
            List<StockConvertViewConfirm> StockConvertViewConfirmList = new List<StockConvertViewConfirm>();
            foreach (StockConvertViewEntity entity in SelectCheckList )
            {
                StockConvertViewConfirm confirm = new StockConvertViewConfirm(entity);
                StockConvertViewConfirmList.Add(confirm);
            }

            // Only rows with IsKcb set are checked. Rows without it pass straight to the
            // protection-price checks.
            foreach (StockConvertViewConfirm temp in StockConvertViewConfirmList)
            {
                if (temp.IsKcb)
                {
                    // The buy check runs before any price check. The first pair that fails stops
                    // the whole submit and shows a message.
                    if (temp.EntrustAmount < 200 && temp.EntrustDirect == 1)
                    {
                        OMsgBoxUtility.ShowTips(this.FindForm(), "[" + temp.StockName + "]" + "科创板股票买入数量不足200股");
                        return;

                    }

                    if (temp.EntrustAmount < 200 && temp.EntrustDirect == 2&& temp.SellAvailableAmount >= 200)
                    {
                        OMsgBoxUtility.ShowTips(this.FindForm(), "[" + temp.StockName + "]" + "科创板股票卖出数量不足200股但大于200且全部卖出，需要自行调整");
                        return;

                    }
                }
            }
            // Each flag is set by the first confirm row that fails its check, and the loop stops
            // there, so at most one prompt of each kind is shown.
            bool highAvli = false;
            bool notInAvili = false;
            string str = "";
            foreach (StockConvertViewConfirm confirm in StockConvertViewConfirmList)
            {
                if (confirm.IsKcb)
                {
                    if (_orderInEntity.EntrustPriceType.ToString() == "S")
                    {
                        // The protection-price check is skipped during the stock's first five
                        // days, or when no valid snapshot is available. In the non-"S" branch, a
                        // missing snapshot ends the submit silently instead.
                        if (CommFunc.KcbFirst5Days(confirm.ReportCode, confirm.MarketNo))
                        {
                            continue;
                        }

                        IQuotationCache quotationNew = GContext.Get<QuotationService.IQuotationService>().GetSnapShot(confirm.ReportCode, confirm.MarketNo, true);
                        if (quotationNew == null || !quotationNew.Valid)
                        {
                            continue;
                        }

                        // A sell whose protection price is below the limit-down price, or a buy
                        // whose protection price is above the limit-up price, raises the warning.
                        // A limit of 0 skips the check.
                        if (confirm.EntrustDirect == 2 && quotationNew.DownlimitedPrice > 0)
                        {
                            if (confirm.ProtectEntrustPriceD < quotationNew.DownlimitedPrice)
                            {
                                highAvli = true;
                                break;
                            }
                        }
                        else if (confirm.EntrustDirect == 1 && quotationNew.UplimitedPrice > 0)
                        {
                            if (confirm.ProtectEntrustPriceD > quotationNew.UplimitedPrice)
                            {
                                highAvli = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        IQuotationCache quotationNew = GContext.Get<QuotationService.IQuotationService>().GetSnapShot(confirm.ReportCode, confirm.MarketNo, true);
                        if (quotationNew == null || !quotationNew.Valid)
                        {
                            return;
                        }
                        // KcbProtectPriceOver checks the reference price against the snapshot and
                        // fills str with the text used in the prompt further down.
                        if (!CommFunc.KcbProtectPriceOver(confirm.EntrustPriceReferenceD, confirm.ReportCode, confirm.MarketNo, quotationNew, confirm.EntrustDirect, ref str))
                        {
                            notInAvili = true;
                            break;
                        }
                    }
                }
            }


            if (highAvli)
            {
                // The default button is No. Any answer other than yes ends the submit, and nothing
                // has been sent at that point.
                if (OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), "您设置的科创板保护限价价格超过了涨跌停价格限制，如果继续委托，将会按照涨跌停价进行委托，请问是否继续？", FocusedMessageBoxButton.No) != true)
                {
                    return;
                }

                // After the user confirms, protection prices outside the limit-up or limit-down
                // band are clamped to the band on the grid rows. The confirm rows built earlier
                // keep their own copies.
                foreach (StockConvertViewEntity confirm in _entityList)
                {
                    if (confirm.IsKcb)
                    {
                        if (confirm.Selected && confirm.EntrustAmount != 0)
                        {
                            if (_orderInEntity.EntrustPriceType.ToString() == "S")
                            {
                                if (CommFunc.KcbFirst5Days(confirm.ReportCode, confirm.MarketNo))
                                {
                                    continue;
                                }
                                // The row's own quote is preferred, and a fresh snapshot is taken
                                // only when that quote is missing or invalid. The earlier check
                                // used a fresh snapshot every time.
                                IQuotationCache quotationNew = confirm.H5Cache;
                                if (quotationNew == null || !quotationNew.Valid)
                                {
                                    quotationNew = GContext.Get<QuotationService.IQuotationService>().GetSnapShot(confirm.ReportCode, confirm.MarketNo, true);
                                    if (quotationNew == null || !quotationNew.Valid)
                                    {
                                        continue;
                                    }
                                }

                                if (confirm.EntrustDirect == 2 && quotationNew.DownlimitedPrice > 0)
                                {
                                    if (confirm.ProtectEntrustPrice < quotationNew.DownlimitedPrice)
                                    {
                                        confirm.ProtectEntrustPrice = quotationNew.DownlimitedPrice;
                                    }
                                }
                                else if (confirm.EntrustDirect == 1 && quotationNew.UplimitedPrice > 0)
                                {
                                    if (confirm.ProtectEntrustPrice > quotationNew.UplimitedPrice)
                                    {
                                        confirm.ProtectEntrustPrice = quotationNew.UplimitedPrice;
                                    }
                                }

                            }
                        }
                    }
                }

                // This only redraws the grid. Totals and the batch built below read the rows'
                // price fields, not ProtectEntrustPrice.
                grdcStock.RefreshDataSource();
            }



            if (notInAvili)
            {
                // The message from KcbProtectPriceOver is followed by a note that other limits are
                // corrected by the trading rules. Answering no ends the submit.
                if (OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), str + "。\r\n其他限价无需设置，系统会自动根据交易规则修正委托价，是否继续？", FocusedMessageBoxButton.No) != true)
                {
                    return;
                }
            }

            // The dialog is created before the needConfirm test, so it is disposed on both the
            // cancel path and the submit path.
            ConfirmDialog<StockConvertViewConfirm> localOrderConfirmDialog = new ConfirmDialog<StockConvertViewConfirm>(StockConvertViewConfirmList, Properties.Resources.TipSureOrder);
            // The two handlers set the InterCode font and show the text form of the reference
            // price in the confirm grid.
            localOrderConfirmDialog.GridCustomDrawCellEvent += localOrderConfirmDialog_GridCustomDrawCellEvent;
            localOrderConfirmDialog.DialogCustomColumnDisplayText += localOrderConfirmDialog_DialogCustomColumnDisplayText;
            localOrderConfirmDialog.SaveColumnOrder = false;
            localOrderConfirmDialog.Noun = "资产组合";
            localOrderConfirmDialog.Active = InsParamString.ABILITYORDERSTOCKIN;
            localOrderConfirmDialog.Unit = "笔";//资产组合数
            // The dialog is skipped when needConfirm is false or the saved option turns
            // confirmation off. Unticking "ask again" in the dialog saves the option off for later
            // submits.
            if (needConfirm && Option.ConfirmBeforeOrder && localOrderConfirmDialog.ShowDialog(this.FindForm()) != DialogResult.OK)
            {
                localOrderConfirmDialog.Dispose();
                return;
            }





            {
                //1 判断是否需要询问下单属性，并不再询问
                { 
                    if (!localOrderConfirmDialog.NeedConfrim && Option.ConfirmBeforeOrder)
                    {
                        Option.ConfirmBeforeOrder = false;
                        Option.Save();
                    }
                }

                //下单按钮会变
                _btnOrderEnableChangedEvent?.Invoke(false);

                // The loading panel stays up until OrderSuccess or SetViewToOrderFail hides it.
                grdvStock.ShowLoadingPanel();

                // One batch order is built per fund, asset and combination key, holding both legs
                // of that pair. Parameters shared by the batch come from the first row seen for
                // each key.
                Dictionary<string, InsBatchOrderInEntity> batchDic = new Dictionary<string, InsBatchOrderInEntity>();
                InsBatchOrderInEntity entity = null;
                InsOrderStockInEntity insStockIn = null;
                //根据SelectCheckList重新组织委托实体
                foreach (StockConvertViewEntity d in SelectCheckList)
                {
                    // The key is the same fund_asset_combination key used to pair rows, so a sell
                    // row and its buy row land in one batch.
                    string key = string.Format("{0}_{1}_{2}", d.FundId, d.AssetId,d.CombiId) ;
                    insStockIn = new InsOrderStockInEntity();
                    insStockIn.AllowOrder = true;
                    insStockIn.FundId = d.FundId;
                    insStockIn.AssetId = d.AssetId;
                    insStockIn.CombiId = d.CombiId;
                    insStockIn.ReportCode = d.ReportCode;
                    insStockIn.StockName = d.StockName;
                    insStockIn.MarketNo = d.MarketNo;
                    insStockIn.MarketName = d.MarketName;
                    insStockIn.EntrustDirection = d.EntrustDirect;
                    insStockIn.InvestType = '1';//投资类型-投机暂时默认投机
                    // InsBalance is the row's balance without the exchange rate. EntrustPrice is
                    // the reference price, which for a custom price is the input's buy or sell
                    // price plus the tick offset.
                    insStockIn.InsBalance = d.EntrustBalance;
                    insStockIn.EntrustPrice = d.EntrustPriceReference;

                    // The share count goes into EntrusValue.
                    insStockIn.EntrusValue = d.EntrustAmount;

                    // The shareholder ID comes from the position cache with the same match as
                    // BuildEntity.
                    insStockIn.StockholderId = (BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition.Find(p => p.FundId == d.FundId && p.AssetId == d.AssetId && p.CombiId == d.CombiId && p.ReportCode == insStockIn.ReportCode && p.MarketNo == insStockIn.MarketNo)).StockholderId;
                    insStockIn.TradeSeat = "";//本地计算在此不会获取

                    insStockIn.AlgoEntrustPriceType = _orderInEntity.EntrustPriceType;
                    // With price type "S", the exchange price type is chosen by board first, then
                    // by market 1 or 2. All other price types send '0' and keep the algo price
                    // type separately.
                    if (_orderInEntity.EntrustPriceType.ToString() == "S")
                    {
                        if (d.IsKcb)
                        {
                            insStockIn.EntrustPriceType = _orderInEntity.KCPriceType;
                        }
                        else if (d.MarketNo == 1)
                        {
                            insStockIn.EntrustPriceType = _orderInEntity.SHPriceType;
                        }
                        else if (d.MarketNo == 2)
                        {
                            insStockIn.EntrustPriceType = _orderInEntity.SZPriceType;
                        }
                    }
                    else
                    {
                        insStockIn.EntrustPriceType = '0';
                    }
                    // LimitPriceRatio carries the input's LimitPrice, the same value getLimitPrice
                    // receives as its ratio. LimitPrice carries the row's own computed or edited
                    // limit.
                    insStockIn.LimitPriceRatio = _orderInEntity.LimitPrice;
                    insStockIn.LimitPrice = d.LimitPrice;

                    insStockIn.StockType = d.StockType;

                    if (batchDic.ContainsKey(key))
                    {
                        batchDic[key].InsStockList.Add(insStockIn);
                    }
                    else
                    {
                        // The header is filled from the first row seen for the key. Any later row
                        // with the same key only adds its stock line.
                        entity = new InsBatchOrderInEntity();

                        entity.FundId = d.FundId;
                        entity.AssetId = d.AssetId;
                        entity.CombiId = d.CombiId;
                        entity.FundName = d.FundName;
                        entity.AssetName = d.AssetName;
                        entity.CombiName = d.CombiName;
                        entity.InsType = '5';
                        // The begin and end dates are both the current business date.
                        entity.BeginDate = CommonFunc.GetBusinessDate();
                        entity.EndDate = CommonFunc.GetBusinessDate();
                        entity.TargetType = '1';//操作方式-计划指令
                        entity.OperatorNo = GContext.Get<IAppSession>().OperatorInfo.OperatorNo;

                        //预设下单模式
                        entity.OrderMode = localOrderMode;
                        //预置备注
                        entity.Remark = string.Format("{0}-{1}", "2", _orderInEntity.StratageId);//股票调仓台直接下单预置备注
                        entity.SchemeType = '5';
                        entity.RiskWarning = '0';

                        //下单模式：分析、建议、决策下单
                        if (localOrderMode == BatchConvertOrderMode.Analyse)
                        {
                            entity.TradeInterfaceType = 162;
                            entity.InsDisplayType = 59;
                        }
                        else if (localOrderMode == BatchConvertOrderMode.Advise)
                        {
                            entity.TradeInterfaceType = 164;
                            entity.InsDisplayType = 60;
                        }
                        else if (localOrderMode == BatchConvertOrderMode.Decide)
                        {
                            entity.TradeInterfaceType = 166;
                            entity.InsDisplayType = 61;
                        }

                        entity.TriggerType = '2';
                        // TriggerType is always '2' in the batch, whatever TriggerType the input
                        // uses for sizing.
                        entity.TriggerValue = Convert.ToInt32(_orderInEntity.TriggerValue);
                        entity.OrderArbitrage = Convert.ToChar(_orderInEntity.OrderArbitrage);
                        entity.EachFinishedPercent = _orderInEntity.EachFinishedPercent;
                        entity.SecondFlagTriggerPercent = _orderInEntity.SecondFlagTriggerPercent;
                        entity.StockPriceInterval = _orderInEntity.PriceIntervals;//品种最小价差

                        // Only four limit modes map to a batch limit type. Other modes leave the
                        // field at its default.
                        if (_orderInEntity.LimitPriceType.ToString() == Convert.ToInt32(LimitPriceMode.保护限价).ToString())
                        {
                            entity.LimitPriceType = '0';
                        }
                        else if (_orderInEntity.LimitPriceType.ToString() == Convert.ToInt32(LimitPriceMode.当前最新价).ToString())
                        {
                            entity.LimitPriceType = '3';
                        }
                        else if (_orderInEntity.LimitPriceType.ToString() == Convert.ToInt32(LimitPriceMode.正向溢价).ToString())
                        {
                            entity.LimitPriceType = '1';
                        }
                        else if (_orderInEntity.LimitPriceType.ToString() == Convert.ToInt32(LimitPriceMode.反向溢价).ToString())
                        {
                            entity.LimitPriceType = '2';
                        }

                        entity.ReentrustTimeEx = _orderInEntity.ReentrustTimeEx;
                        entity.EntrustIntervalEx = _orderInEntity.EntrustIntervalEx;
                        entity.EntrustTime = _orderInEntity.EntrustTime;

                        entity.UpDownLimit = _orderInEntity.UpDownLimit;
                        entity.GapRatio = _orderInEntity.GapRatio;

                        entity.InsStockList = new List<InsOrderStockInEntity>();
                        entity.InsStockList.Add(insStockIn);
                        batchDic[key] = entity;
                    }
                }

                List<InsBatchOrderInEntity> tempList = batchDic.Values.ToList();
                // The submitted list is kept so that OrderRiskConfirm can count the orders in it.
                _OrderInList = tempList;
                // OrderPackage's outcome comes back later through OrderSuccess, OrderRiskConfirm,
                // SetViewToOrderFail or FailHandle.
                _pres.OrderPackage(tempList);
            }

            // The dialog is disposed only after the batch has been handed to the presenter.
            localOrderConfirmDialog.Dispose();
        }



        #endregion





        #region 用户界面定制

        #region IStockConvertPreView 成员

        public void Close()
        {
            // The refresh handler is removed so that the timer stops touching a closed view.
            this.RemoveHandler(RefreshPreview);// 关闭界面，移除预览事件
            // Removing the combined delegate from the event clears it, so the host receives no
            // further button-state changes.
            this.BtnOrderEnableChangedEvent -= _btnOrderEnableChangedEvent;            
        }
        #endregion

        /// <summary>
        /// 委托结果提示
        /// </summary>
        /// <param name="result"></param>
        public void OrderSuccess(List<PackageTradeResult> result)
        {
            // Replies can arrive after the view has closed. A disposed control cannot show dialogs
            // or be posted to, so the method returns early.
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                // Results may arrive on a worker thread. This re-posts to the UI thread and
                // returns at once; the disposal check above runs again there.
                this.BeginInvoke(new Action<List<PackageTradeResult>>(OrderSuccess), new object[] { result });
                return;
            }

            // An empty result returns before the loading panel is hidden and before the order
            // button is enabled.
            if (result.Count == 0)
            {
                return;
            }

            // The result dialog always shows when any order failed. With no failures, it shows
            // only when the tip option is on.
            if (result.Exists(p => p.ErrorNo != 0) || Option.TipAfterOrder)
            {
                EntrustOrInsResult<PackageTradeResult> tempDialog = new EntrustOrInsResult<PackageTradeResult>(result, "资产组合调仓委托结果", true);
                tempDialog.SaveColumnOrder = false;
                tempDialog.Active = InsParamString.ABILITYORDERSTOCKIN;
                tempDialog.Noun = "资产组合";
                tempDialog.Unit = "笔";
                tempDialog.ShowDialog(this.FindForm());
                // The checkbox state is read before the dialog is disposed.
                bool isTips = !tempDialog.IsNoTipsAgainChecked;

                tempDialog.Dispose();

                if (!isTips && Option.TipAfterOrder)
                {
                    Option.TipAfterOrder = false;
                    Option.Save();
                }
            }

            // The order button is enabled again whether or not any order succeeded.
            if (_btnOrderEnableChangedEvent != null)
            {
                _btnOrderEnableChangedEvent(true);
            }

            grdvStock.HideLoadingPanel();




            // The tab switch happens only when at least one order succeeded.
            if (result.Exists(p => p.ErrorNo == 0) && Option.GotoMonitorAfterOrder)
            {
                if (localTabPageNeedChange != null)
                {
                    this.localTabPageNeedChange();
                }
            }
        }

        /// <summary>
        /// 在调仓时判断是否进行风控确认，并在界面上添加风控确认失败信息
        /// </summary>
        public bool OrderRiskConfirm(List<RuleInfo> ruleList)
        {
            if (this.InvokeRequired)
            {
                // This is a blocking Invoke, not BeginInvoke, because the caller waits for the
                // user's yes or no.
                return (bool)this.Invoke(new Func<List<RuleInfo>, bool>(OrderRiskConfirm), new object[] { ruleList });
            }

            // This counts the stock lines across all batches. Three pairs give 6, and that number
            // goes into the prompt text.
            int insCount = _OrderInList.Sum(temp => temp.InsStockList.Count);

            //在调仓时判断是否进行风控确认，并在界面上添加风控确认失败信息
            foreach (RuleInfo tempRule in ruleList)
            {
                // The matching row is found by combination, code and market only. Fund and asset
                // are not compared, and only the first match is marked.
                StockConvertViewEntity tempEntity = _entityList.Find(temp => temp.CombiId == tempRule.CombiID && temp.ReportCode == tempRule.ReportCode && temp.MarketNo==tempRule.MarketNo);
                // Rows that fail a rule get status "2" and a remark. OrderClick clears status "2"
                // from ticked rows before the next submit.
                tempEntity.OrderStatus = "2";
                // The remark ends with a line break and is shown in the status column's tooltip.
                tempEntity.Remark = string.Format("规则{0}不通过，无法下单{1}", getRuleDitelInfo(tempRule), Environment.NewLine);
            }
            grdcStock.RefreshDataSource();
          

            //弹出风控确认框
            return RuleJudge.Judge(ruleList, converToTipStr(ruleList, insCount), 1, false, TriggerRuleSource.资产股票调仓, this.FindForm(), false,  "笔", "资产组合", "触发规则表");

        }
        string getRuleDitelInfo(RuleInfo rule)
        {
            // Codes 1 to 4 map to >, >=, < and ≤. Any other code leaves the operator empty, so the
            // text runs the two values together.
            int flag = Convert.ToInt32(rule.CompareDirection);
            string compareDirection = string.Empty;
            switch (flag)
            {
                case 1:
                    compareDirection = ">";
                    break;
                case 2:
                    compareDirection = ">=";
                    break;
                case 3:
                    compareDirection = "<";
                    break;
                case 4:
                    compareDirection = "≤";
                    break;
                default:
                    break;
            }
            // For example, rule 7 with actual 0.35, code 1 and set value 0.3 gives
            // "（7、summary：实际值0.35>设定值0.3）".
            return string.Format("（{0}、{1}：实际值{2}{3}设定值{4}）", rule.RuleID, rule.RuleSummary, rule.CalcValueText, compareDirection, rule.SetValueText);
        }


        string converToTipStr(List<RuleInfo> ruleList,int insCount)
        {
            // For example, 6 lines with 3 failed rules on 2 combinations gives
            // "本次调仓共6笔。2个组合总净资产是3个。".
            StringBuilder sb = new StringBuilder(string.Format("本次调仓共{0}笔。", insCount));

            int CombiCount = ruleList.GroupBy(temp => temp.CombiID).Count();
            //不通过的规则用资产组合区分。
            sb.AppendFormat("{0}个{1}总净资产是{2}个。", CombiCount, localCombiEnable ? "组合" : "资产", ruleList.Count);
            return sb.ToString();
        }





        /// <summary>
        /// 多笔委托发送时，界面状态切换
        /// </summary>
        public void SetViewToOrderFail()
        {
            // The disposal check runs before any posting, because BeginInvoke cannot be used on a
            // disposed control.
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                // Posting to the UI thread lets the loading panel and button be touched safely
                // from the presenter's thread.
                this.BeginInvoke(new Action(SetViewToOrderFail));
                return;
            }



            grdvStock.HideLoadingPanel();

            if (_btnOrderEnableChangedEvent != null)
            {
                _btnOrderEnableChangedEvent(true);
            }
        }

        void IStockConvertPreView.FailHandle(Exception ex)
        {
            // This always posts with BeginInvoke, even on the UI thread, so the message box
            // appears after the current call returns.
            this.BeginInvoke(new Action<Exception>(InnerFailHandle), new object[] { ex });
        }

        private void InnerFailHandle(Exception ex)
        {
            // Disabling and then enabling leaves the order button enabled. Listeners still see
            // both changes.
            if (_btnOrderEnableChangedEvent != null)
            {
                _btnOrderEnableChangedEvent(false);
            }

            if (_btnOrderEnableChangedEvent != null)
            {
                _btnOrderEnableChangedEvent(true);
            }

            // The exception is shown after the button has been enabled. Unlike SetViewToOrderFail,
            // the loading panel is not hidden here.
            OMsgBoxUtility.ShowException(this.FindForm(), ex);
        }

        #region 资释放

        /// <summary>
        /// 释放已使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created tooltips, so disposing it releases them with
            // the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion





        /// <summary>
        /// Tick choices are keyed by CombiId alone, so combinations with the same id under
        /// different funds or assets share one entry. The constructor creates it; this control only
        /// ever writes true or false into it.
        /// </summary>
        public Dictionary<int,bool>  FundAssetCombiSelectedStatus;
                
        #region 勾选影响事件

        /// <summary>
        /// The filter checkboxes change row selection directly. They do not update
        /// FundAssetCombiSelectedStatus, so a rebuild restores the saved or default ticks.
        /// </summary>
        private void ckbExcludeStopLimit_CheckedChanged(object sender, EventArgs e)
        {
            foreach (StockConvertViewEntity assetTemp in _entityList)
            {
                // For rows with trade status "临", ticking the box selects them. This is the
                // reverse of the ST and shortage filters, where ticking unselects.
                if (assetTemp.TradeStatus == "临")
                {
                    // Each filter sets rows one by one rather than by pair, so a sell row and its
                    // buy row can end up with different ticks.
                    assetTemp.Selected = !ckbExcludeStopLimit.Checked;
                }
            }
            // The rebind also recounts the totals and recomputes the select-all box.
            RefreshDataSource();
        }

        private void ckbExcludeUpLimit_CheckedChanged(object sender, EventArgs e)
        {
            foreach (StockConvertViewEntity assetTemp in _entityList)
            {
                //买卖方向为股票或基金 && 现价等于涨停价
                if (assetTemp.MarketNo != 35 && assetTemp.MarketNo != 36 && assetTemp.EntrustDirect != 3 && assetTemp.EntrustDirect != 4 && assetTemp.EntrustDirect != 30 && assetTemp.EntrustDirect != 31)
                {
                    // A row counts as at the limit-up price when its last price equals the
                    // limit-up price within NumberHelper's zero tolerance.
                    if (NumberHelper.DoubleEqualZero(assetTemp.H5Cache.LastPrice - assetTemp.H5Cache.UplimitedPrice))
                    {
                        assetTemp.Selected = !ckbExcludeUpLimit.Checked;
                    }
                }                
            }
            RefreshDataSource();
        }
        private void ckbExcludeDownLimit_CheckedChanged(object sender, EventArgs e)
        {
            foreach (StockConvertViewEntity assetTemp in _entityList)
            {
                //买卖方向为股票或基金 && 现价等于跌停价
                if (assetTemp.MarketNo != 35 && assetTemp.MarketNo != 36 && assetTemp.EntrustDirect != 3 && assetTemp.EntrustDirect != 4 && assetTemp.EntrustDirect != 30 && assetTemp.EntrustDirect != 31)
                {
                    // This is the same test against the limit-down price.
                    if (NumberHelper.DoubleEqualZero(assetTemp.H5Cache.LastPrice - assetTemp.H5Cache.DownlimitedPrice))
                    {
                        assetTemp.Selected = !ckbExcludeDownLimit.Checked;
                    }
                }
            }
            RefreshDataSource();
        }

        private void ckbExcludeSTLimit_CheckedChanged(object sender, EventArgs e)
        {
            foreach (StockConvertViewEntity assetTemp in _entityList)
            {
                // Any name containing "ST" matches, so the "*ST" test adds nothing further.
                if (assetTemp.StockName.ToUpper().Contains("ST") || assetTemp.StockName.ToUpper().Contains("*ST"))
                {
                    // The test is case-insensitive, because the name is upper-cased first.
                    assetTemp.Selected = !ckbExcludeSTLimit.Checked;
                }
            }
            RefreshDataSource();
        }

        private void ckbExcludeUnAvaliSell_CheckedChanged(object sender, EventArgs e)
        {
            foreach (StockConvertViewEntity assetTemp in _entityList)
            {
                // Only sell rows whose quantity exceeds what is available are affected. Unticking
                // the box reselects them.
                if (assetTemp.EntrustDirect == 2 && assetTemp.SellAvailableAmount < assetTemp.EntrustAmount)
                {
                    // Shortage is judged with the current quantity. A quantity already cut to what
                    // is available by the partial-order option never matches.
                    assetTemp.Selected = !ckbExcludeUnAvaliSell.Checked;
                }
            }
            RefreshDataSource();
        }
        #endregion


        #region 底部按钮事件

        private void btnReCalculate_Click(object sender, EventArgs e)
        {
            // The price and limit flags are not set, so a recalculation keeps the current price
            // type only as far as BuildEntity applies it during the rebuild.
            IsAssetChanged = true;
            IsStockChanged = true;
            IsEntrustAmountChanged = true;
            // This runs the handler at once instead of waiting for the next one-second tick.
            this.RunHandlerNow(RefreshPreview);   // 重新计算，并以最新的列表数据
        }
        #endregion


        #region 其他列表事件

        private void ckbAll_CheckedChanged(object sender, EventArgs e)
        {
            // Indeterminate is skipped because getAllCheckState sets it, and assigning it must not
            // overwrite row choices. Disabled rows keep their selection.
            if (grdcStock.Visible && ckbAll.CheckState != CheckState.Indeterminate)
            {
                // Disabled rows keep their selection. FundAssetCombiSelectedStatus is not updated,
                // so the next rebuild restores the saved per-combination choices.
                _entityList.ForEach(o => { if (o.Enabled) { o.Selected = ckbAll.Checked; } });
                grdcStock.RefreshDataSource();
                // The check state of the box is not recalculated here. Doing so would re-enter
                // this handler.
                BottomCalc();
            }
        }

        private void grdcStock_MouseMove(object sender, MouseEventArgs e)
        {
            // Only hover over the status column shows a tooltip. Moving to any other column leaves
            // the current tooltip as it is.
            GridHitInfo info = grdvStock.CalcHitInfo(new Point(e.X, e.Y));
            if (info == null || info.Column == null || info.Column.FieldName != "OrderStatus")
            {
                return;
            }

            var assetTemp = grdvStock.GetRow(info.RowHandle) as StockConvertViewEntity;

            // localTipIsShow stops the tooltip from being shown again on every mouse move. It is
            // reset when the mouse leaves the row.
            if (assetTemp == null || localTipIsShow)
            {
                return;
            }

            if (!string.IsNullOrEmpty(assetTemp.Remark))
            {
                string txtTip = assetTemp.Remark;

                this.resultToolTipSell.Hide(grdcStock);
                this.resultToolTipSell.AutoPopDelay = 5000;
                // The tooltip stays for up to 5000 ms and is placed at the mouse position relative
                // to the grid.
                this.resultToolTipSell.Show(txtTip, grdcStock, grdcStock.PointToClient(MousePosition));
                localTipIsShow = true;
            }
            else
            {
                this.resultToolTipSell.Hide(grdcStock);
            }
        }

        private void grdcStock_LocationChanged(object sender, EventArgs e)
        {
            // This keeps the select-all box over the grid's header at an offset of 12 by 5 pixels
            // whenever the grid moves.
            ckbAll.Location = new Point(grdcStock.Location.X + 12, grdcStock.Location.Y + 5);
        }

        private void grdvStock_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // The status column holds codes: "1" for a failed build and "2" for a failed rule. The
            // image handler further down draws the icon that goes with each code.
            if (e.Column.FieldName == "OrderStatus")
            {
                if (e.Value == null)
                {
                    return;
                }

                // Value "1" falls through to the empty-text assignment below, so only "2" keeps
                // its text here.
                if (e.Value.ToString() == "1")
                {
                    e.DisplayText = "警告";
                }

                if (e.Value.ToString() == "2")
                {
                    e.DisplayText = "不通过";
                    return;
                }
                e.DisplayText = string.Empty;
            }
        }

        private void grdvStock_ShowingEditor(object sender, CancelEventArgs e)
        {
            // The focused row is used directly. A null row, such as a focused group or new-item
            // row, would fail the Enabled test.
            StockConvertViewEntity row = grdvStock.GetFocusedRow() as StockConvertViewEntity;

            // Rows that failed to build cannot be edited.
            if (!row.Enabled)
            {
                e.Cancel = true;
            }
        }

        private void grdvStock_ShownEditor(object sender, EventArgs e)
        {
            SpinEdit spinEdit = grdvStock.ActiveEditor as SpinEdit;
            StockConvertViewEntity row = grdvStock.GetFocusedRow() as StockConvertViewEntity;
            if (row == null)
            {
                return;
            }
            // The price step defaults to the row's tick and is replaced by the price-level step
            // for markets 35 and 36.
            decimal price = Convert.ToDecimal(row.MinPriceSpread);

            switch (grdvStock.FocusedColumn.FieldName)
            {
                case "EntrustAmount":
                    if (spinEdit == null)
                    {
                        return;
                    }

                    // The step for markets 35 and 36 is the live shares per hand, falling back to
                    // 1. Other markets use the lot size stored on the row.
                    if (row.MarketNo == 35 || row.MarketNo == 36)
                    {
                        IQuotationCache hkSnap = GContext.Get<QuotationService.IQuotationService>().GetSnapShotOnly(row.ReportCode, row.MarketNo);
                        if (hkSnap != null && !hkSnap.IsNull())
                        {
                            // For example, a quote with 500 shares per hand makes each spin step
                            // 500 shares.
                            spinEdit.Properties.Increment = hkSnap.AmountPerHand;
                        }
                        else
                        {
                            spinEdit.Properties.Increment = 1;
                        }

                        spinEdit.Properties.MinValue = 0;
                        // Quantities are limited to the range 0 to 100,000,000 on every market.
                        spinEdit.Properties.MaxValue = 100000000;
                    }
                    else
                    {
                        spinEdit.Properties.Increment = row.MinVolume;
                        spinEdit.Properties.MinValue = 0;
                        spinEdit.Properties.MaxValue = 100000000;
                    }

                    break;
                case "LimitPrice":
                    // For directions 30 and 31, the editor is left with its default settings.
                    if (row.EntrustDirect == 30 || row.EntrustDirect == 31)
                    {
                        break;
                    }

                    if (spinEdit == null)
                    {
                        return;
                    }

                    if (row.MarketNo == 35 || row.MarketNo == 36)
                    {
                        // For markets 35 and 36, the price step depends on the current limit price
                        // level. Other markets use the fixed tick.
                        price = Convert.ToDecimal(HKTIntervalsHelper.GetHongKongPriceInterval(row.LimitPrice, row.ReportCode, row.MarketNo));
                    }

                    spinEdit.Properties.Increment = price;
                    spinEdit.Properties.MinValue = 0;
                    // Limit and protection prices can be entered from 0 up to 10,000, in steps of
                    // the tick.
                    spinEdit.Properties.MaxValue = 10000;
                    break;
                case "ProtectEntrustPrice":
                    if (row.EntrustDirect == 30 || row.EntrustDirect == 31)
                    {
                        break;
                    }

                    if (spinEdit == null)
                    {
                        return;
                    }

                    spinEdit.Properties.Increment = price;
                    spinEdit.Properties.MinValue = 0;
                    spinEdit.Properties.MaxValue = 10000;
                    break;
                default:
                    break;
            }
        }

        private void grdvStock_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int rowHandle = e.RowHandle;
            // The code, market and new value are read from the edited row and then applied to
            // every row with the same code and market.
            object reportCode = grdvStock.GetRowCellValue(rowHandle, "ReportCode");
            if (reportCode == null)
            {
                return;
            }

            string reportCodeTemp = reportCode.ToString();
            int marketNo = Convert.ToInt32(grdvStock.GetRowCellValue(rowHandle, "MarketNo"));

            string StockName = grdvStock.GetRowCellValue(rowHandle, "StockName").ToString();

            switch (e.Column.FieldName)
            {
                case "EntrustAmount":
                    foreach (StockConvertViewEntity assetTemp in _entityList)
                    {
                        if (assetTemp.ReportCode == reportCodeTemp && assetTemp.MarketNo == marketNo)
                        {
                            // The edited value is applied to every row with the same stock and
                            // market across all accounts, not only the focused row. It is then
                            // rounded to the row's own lot size by the odd-lot option.
                            assetTemp.EntrustAmount = NumberHelper.StockNumberFormat(Convert.ToInt64(grdvStock.GetRowCellValue(rowHandle, "EntrustAmount")), Option.OddDefaultCal, assetTemp.MinVolume);
                            if (assetTemp.EntrustDirect == 2 && assetTemp.EntrustAmount > assetTemp.SellAvailableAmount)//过份超过可用数目时的处理
                            {
                                if (Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.部分委托)
                                {
                                    assetTemp.EntrustAmount =  assetTemp.SellAvailableAmount;
                                }
                                else if (Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.不委托)
                                {
                                    assetTemp.Selected = false;
                                    // Under the no-order option, every non-sell row of the same
                                    // fund, asset and combination is unticked with the sell row.
                                    // The saved per-combination state is not changed.
                                    foreach (StockConvertViewEntity stockTemp in _entityList)
                                    {
                                        if (stockTemp.EntrustDirect != 2 && stockTemp.FundId == assetTemp.FundId && stockTemp.AssetId == assetTemp.AssetId && stockTemp.CombiId == assetTemp.CombiId)
                                        {
                                            stockTemp.Selected = false;
                                        }
                                    }
                                }
                            }

                            // Sell rule for these boards: with less than 200 shares available the
                            // whole holding is sold; with 200 or more available at least 200 is
                            // kept. For example, 150 available gives 150, and an entry of 120 with
                            // 500 available becomes 200.
                            if (assetTemp.IsKcb && assetTemp.EntrustDirect == 2 && assetTemp.SellAvailableAmount < 200)
                            {
                                assetTemp.EntrustAmount = assetTemp.SellAvailableAmount;
                            }
                            if (assetTemp.IsKcb && assetTemp.EntrustDirect == 2  && assetTemp.SellAvailableAmount >= 200 && assetTemp.EntrustAmount < 200)
                            {
                                assetTemp.EntrustAmount =200;
                            }

                            // The balance is recomputed after the lot, shortage and 200-share
                            // adjustments, so it matches the final quantity.
                            assetTemp.EntrustBalance = assetTemp.EntrustAmount * assetTemp.EntrustPriceReference;

                            assetTemp.SetCheckResult();
                        }
                    }
                    break;
                case "LimitPrice":
                    foreach (StockConvertViewEntity assetTemp in _entityList)
                    {
                        if (assetTemp.ReportCode == reportCodeTemp && assetTemp.MarketNo == marketNo)
                        {
                            if (marketNo == 35 || marketNo == 36)
                            {
                                var number = Convert.ToDouble(grdvStock.GetRowCellValue(rowHandle, "LimitPrice"));
                                // For markets 35 and 36, the tick is looked up from the entered
                                // price and the row's stock type, so higher prices can have a
                                // larger step.
                                var interPrice = HKTIntervalsHelperService.GetHongKongPriceInterval(((int)marketNo), number, assetTemp.StockType);
                                assetTemp.LimitPrice = NumberHelper.MinPriceCut(number, interPrice);

                            }
                            else
                            {
                                // Other markets cut the entered price to the row's stored
                                // MinPriceSpread.
                                assetTemp.LimitPrice = NumberHelper.MinPriceCut(Convert.ToDouble(grdvStock.GetRowCellValue(rowHandle, "LimitPrice")), assetTemp.MinPriceSpread);
                            }


                            // A limit that cuts to zero leaves the reference price as it was, but
                            // the check result is still refreshed.
                            if (!NumberHelper.DoubleEqualZero(assetTemp.LimitPrice))
                            {
                                if (assetTemp.EntrustDirect == 1 || assetTemp.EntrustDirect == 3)//买入方向
                                {
                                    // A buy reference price is capped at the new limit price, and
                                    // a sell reference price is floored at it. For example, a buy
                                    // at 10.05 with a limit of 10.00 becomes 10.00. A limit of
                                    // zero leaves the reference price unchanged.
                                    if (assetTemp.EntrustPriceReference > assetTemp.LimitPrice)
                                    {
                                        assetTemp.EntrustPriceReference = assetTemp.LimitPrice;
                                    }
                                }
                                if (assetTemp.EntrustDirect == 2 || assetTemp.EntrustDirect == 4)//卖出方向
                                {
                                    if (assetTemp.EntrustPriceReference < assetTemp.LimitPrice)
                                    {
                                        assetTemp.EntrustPriceReference = assetTemp.LimitPrice;
                                    }
                                }
                            }
                            assetTemp.SetCheckResult();
                        }
                    }
                    break;
                case "ProtectEntrustPrice":
                    foreach (StockConvertViewEntity assetTemp in _entityList)
                    {
                        if (assetTemp.ReportCode == reportCodeTemp && assetTemp.MarketNo == marketNo)
                        {
                            // Protection price only applies to stocks where IsKcb is set; for any
                            // other matching row it is forced back to 0.
                            if (!assetTemp.IsKcb)
                            {
                                assetTemp.ProtectEntrustPrice = 0;
                                continue;
                            }
                            // The entered price is cut to the row's tick before it is stored.
                            assetTemp.ProtectEntrustPrice = NumberHelper.MinPriceCut(Convert.ToDouble(grdvStock.GetRowCellValue(rowHandle, "ProtectEntrustPrice")), assetTemp.MinPriceSpread);
                        }
                        // This runs for every row in the list, matched or not, so every row's
                        // check result is refreshed after a protection price edit.
                        assetTemp.SetCheckResult();
                    }
                    break;
            }

            // The grid is refreshed and the totals recounted once, after every matching row has
            // been updated.
            grdcStock.RefreshDataSource();
            BottomCalc();

            // The select-all box is reset because the no-order option may have unticked rows.
            ckbAll.CheckState = getAllCheckState();
        }



        // 校验预览单选框是否允许变化
        private void grdvStock_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Ticking one row ticks or unticks every row of the same combination, so a sell and
            // buy pair always move together. The choice is kept in FundAssetCombiSelectedStatus so
            // it survives a rebuild in CalculateAfterStockChanged.
            if (e.Column.FieldName == "Selected")
            {
                // The event carries the new value before it is committed, so the whole group is
                // set to the value the user just chose.
                bool isSelectd = Convert.ToBoolean(e.Value);
                int combiId =Convert.ToInt32(grdvStock.GetRowCellValue(e.RowHandle,"CombiId"));
                // Rows are matched by CombiId only, so rows from other funds or assets with the
                // same CombiId move with them.
                List<StockConvertViewEntity> tempList = _entityList.FindAll(entity => entity.CombiId == combiId);                
                foreach (StockConvertViewEntity item in tempList)
                {
                    item.Selected = isSelectd;
                }
                FundAssetCombiSelectedStatus[combiId] = isSelectd;
                grdcStock.RefreshDataSource();
                ckbAll.CheckState = getAllCheckState();
            }
        }

        private void grdvStock_ImageCellCustomImage(object sender, ImageCellCustomImageArgs e)
        {
            StockConvertViewEntity entity = this.grdvStock.GetRow(e.RowHandle) as StockConvertViewEntity;

            if (entity == null)
            {
                return;
            }
            if (e.Column.FieldName == "OrderStatus")
            {
                if (entity.OrderStatus == null)
                {
                    return;
                }
                // Codes "1" and "2" get the failed-check icon with the words "警告" and "不通过". Any
                // other code, including empty, gets the empty icon.
                switch (entity.OrderStatus)
                {
                    case "1":
                        e.ImageEnum = OSkinManager.ImageSetEnum.交易_计算结果_不通过;
                        e.DisplayText = "警告";
                        break;
                    case "2":
                        e.ImageEnum = OSkinManager.ImageSetEnum.交易_计算结果_不通过;
                        e.DisplayText = "不通过";
                        break;
                    default:
                        e.ImageEnum = OSkinManager.ImageSetEnum.交易_计算结果_无;
                        break;
                }
            }
        }

        private void grdvStock_RowMouseLeave(object sender, OGridViewRowMouseArgs e)
        {
            // The flag is cleared so the next hover over the status column can show a tooltip
            // again.
            this.resultToolTipSell.Hide(grdcStock);
            localTipIsShow = false;
        }
        #endregion


        #region 公共方法

        /// <summary>
        /// 委托
        /// </summary>
        public void OrderClick(StockConvertOrderInEntity orderIn)
        {
            // The input given at submit replaces the stored one without a recalculation. Rows keep
            // the values from their last calculation, while OrderSure reads the new input's price,
            // limit and trigger fields.
            this._orderInEntity = orderIn;

            // Status "2" is cleared only from ticked rows. Only rows with a positive quantity are
            // sent, and more than 1000 rows are refused.
            if (_entityList.Exists(item => item.Selected == true))
            {
                foreach (StockConvertViewEntity temp in _entityList)
                {
                    if (temp.Selected && temp.OrderStatus == "2")
                    {
                        temp.Remark = string.Empty;
                        temp.OrderStatus = string.Empty;
                    }
                }
                grdcStock.RefreshDataSource();
                // Rows with a quantity of zero or less are left out even when ticked. For example,
                // 500 pairs with quantities give 1,000 rows and pass, while 1,001 rows are
                // refused.
                var localCheckedLst = _entityList.FindAll(p => p.Selected && p.EntrustAmount > 0);
                if (localCheckedLst.Count > 1000)
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), Properties.Resources.TipOrder1000More);
                }
                else if (localCheckedLst.Count == 0)
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), Properties.Resources.TipTargetValueZero);
                }
                else
                {
                    // needConfirm keeps its default of true, so the confirm dialog depends only on
                    // the saved option.
                    OrderSure(localCheckedLst);
                }
            }
            else
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Properties.Resources.NoneCheckedStock);
            }
        }
        #endregion


        #region 委托确认对话框相关

        /// <summary>
        /// 确认对话框上对单元格重绘事件
        /// </summary>
        private void localOrderConfirmDialog_GridCustomDrawCellEvent(object arg1, RowCellCustomDrawEventArgs arg2)
        {
            // Only the InterCode column of the confirm grid gets the default font.
            if (arg2.Column.FieldName == "InterCode")
            {
                arg2.Appearance.Font = OSkinManager.FontPools.字体_默认;
            }
        }

        /// <summary>
        /// 确认对话框上对特殊列进行显示控制
        /// </summary>
        private void localOrderConfirmDialog_DialogCustomColumnDisplayText(object sender, DialogCustomColumnDisplayTextArgs e)
        {
            // The column is bound to the numeric reference price but shows the confirm row's text
            // form of it.
            if (e.EventArgs.Column.FieldName == "EntrustPriceReferenceD")
            {
                StockConvertViewConfirm vox = e.RowData as StockConvertViewConfirm;
                if (vox != null)
                {
                    e.EventArgs.DisplayText = vox.EntrustPriceReference;
                }
                return;
            }
        }
        #endregion


        #region 组件设计器生成的代码

        /// <summary>
        /// The container owns the tooltips created in InitializeComponent and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BRITEREX.BaseControlWF.OPanel oPanel4;
        private BRITEREX.BaseControlWF.OToolTip resultToolTipSell;
        private BRITEREX.BaseControlWF.OToolTip resultToolTipBuy;
        private BRITEREX.BaseControlWF.OPanel oPanel2;
        /// <summary>
        /// The grid's main view is grdvStock, and the handlers in this class are wired to that
        /// view's events.
        /// </summary>
        private BRITEREX.BizControlWF.GridControls.OGridControl grdcStock;
        private BRITEREX.BizControlWF.GridControls.OGridView grdvStock;
        private BRITEREX.BaseControlWF.OCheckBox ckbExcludeStopLimit;
        private BRITEREX.BaseControlWF.OCheckBox ckbExcludeUnAvaliSell;
        private BRITEREX.BaseControlWF.OCheckBox ckbExcludeSTLimit;
        private BRITEREX.BaseControlWF.OCheckBox ckbExcludeDownLimit;
        private BRITEREX.BaseControlWF.OCheckBox ckbExcludeUpLimit;
        /// <summary>
        /// The select-all box sits on top of the grid. grdcStock_LocationChanged moves it whenever
        /// the grid moves.
        /// </summary>
        private BRITEREX.BaseControlWF.OCheckBox ckbAll;
        private BRITEREX.BaseControlWF.OFlatButtonH20 btnReCalculate;
        private BRITEREX.BaseControlWF.OPanel oPanel1;
        /// <summary>
        /// The totals panel shows groups 1, 2, 3 and 6, which BottomCalc fills.
        /// </summary>
        private BRITEREX.EquityCommon.TotalPanel totalPanel1;

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.oPanel4 = new BRITEREX.BaseControlWF.OPanel();
            this.ckbAll = new BRITEREX.BaseControlWF.OCheckBox();
            this.grdcStock = new BRITEREX.BizControlWF.GridControls.OGridControl();
            this.grdvStock = new BRITEREX.BizControlWF.GridControls.OGridView();
            this.oPanel2 = new BRITEREX.BaseControlWF.OPanel();
            this.btnReCalculate = new BRITEREX.BaseControlWF.OFlatButtonH20();
            this.ckbExcludeUnAvaliSell = new BRITEREX.BaseControlWF.OCheckBox();
            this.ckbExcludeSTLimit = new BRITEREX.BaseControlWF.OCheckBox();
            this.ckbExcludeDownLimit = new BRITEREX.BaseControlWF.OCheckBox();
            this.ckbExcludeUpLimit = new BRITEREX.BaseControlWF.OCheckBox();
            this.ckbExcludeStopLimit = new BRITEREX.BaseControlWF.OCheckBox();
            this.resultToolTipSell = new BRITEREX.BaseControlWF.OToolTip(this.components);
            this.resultToolTipBuy = new BRITEREX.BaseControlWF.OToolTip(this.components);
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.totalPanel1 = new BRITEREX.EquityCommon.TotalPanel();
            this.oPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdcStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvStock)).BeginInit();
            this.oPanel2.SuspendLayout();
            this.oPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // oPanel4
            // 
            this.oPanel4.Controls.Add(this.ckbAll);
            this.oPanel4.Controls.Add(this.grdcStock);
            this.oPanel4.Controls.Add(this.oPanel2);
            this.oPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oPanel4.Location = new System.Drawing.Point(0, 0);
            this.oPanel4.Name = "oPanel4";
            this.oPanel4.Size = new System.Drawing.Size(942, 762);
            this.oPanel4.TabIndex = 120;
            // 
            // ckbAll
            // 
            this.ckbAll.AutoSize = false;
            this.ckbAll.Checked = true;
            this.ckbAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbAll.Location = new System.Drawing.Point(9, 31);
            this.ckbAll.MinimumSize = new System.Drawing.Size(16, 18);
            this.ckbAll.Name = "ckbAll";
            this.ckbAll.Size = new System.Drawing.Size(16, 18);
            this.ckbAll.TabIndex = 119;
            this.ckbAll.UseVisualStyleBackColor = false;
            this.ckbAll.CheckedChanged += new System.EventHandler(this.ckbAll_CheckedChanged);
            // 
            // grdcStock
            // 
            this.grdcStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdcStock.IsDrawHeaderLine = true;
            this.grdcStock.Location = new System.Drawing.Point(0, 26);
            this.grdcStock.MainView = this.grdvStock;
            this.grdcStock.Name = "grdcStock";
            this.grdcStock.Size = new System.Drawing.Size(942, 736);
            this.grdcStock.TabIndex = 4;
            this.grdcStock.UseDisabledStatePainter = false;
            this.grdcStock.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvStock});
            this.grdcStock.LocationChanged += new System.EventHandler(this.grdcStock_LocationChanged);
            this.grdcStock.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdcStock_MouseMove);
            // 
            // grdvStock
            // 
            this.grdvStock.GridControl = this.grdcStock;
            this.grdvStock.IsCustomSort = false;
            this.grdvStock.Name = "grdvStock";
            this.grdvStock.OFindControlView = null;
            this.grdvStock.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdvStock.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.grdvStock.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.grdvStock.RefreshDataAction = null;
            this.grdvStock.RowMouseLeave += new System.EventHandler<BRITEREX.BizControlWF.GridControls.OGridViewRowMouseArgs>(this.grdvStock_RowMouseLeave);
            this.grdvStock.ImageCellCustomImage += new System.EventHandler<BRITEREX.BizControlWF.GridControls.ImageCellCustomImageArgs>(this.grdvStock_ImageCellCustomImage);
            this.grdvStock.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.grdvStock_ShowingEditor);
            this.grdvStock.ShownEditor += new System.EventHandler(this.grdvStock_ShownEditor);
            this.grdvStock.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdvStock_CellValueChanged);
            this.grdvStock.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdvStock_CellValueChanging);
            this.grdvStock.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grdvStock_CustomColumnDisplayText);
            // 
            // oPanel2
            // 
            this.oPanel2.Controls.Add(this.btnReCalculate);
            this.oPanel2.Controls.Add(this.ckbExcludeUnAvaliSell);
            this.oPanel2.Controls.Add(this.ckbExcludeSTLimit);
            this.oPanel2.Controls.Add(this.ckbExcludeDownLimit);
            this.oPanel2.Controls.Add(this.ckbExcludeUpLimit);
            this.oPanel2.Controls.Add(this.ckbExcludeStopLimit);
            this.oPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.oPanel2.Location = new System.Drawing.Point(0, 0);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Size = new System.Drawing.Size(942, 26);
            this.oPanel2.TabIndex = 3;
            // 
            // btnReCalculate
            // 
            this.btnReCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReCalculate.DialogName = null;
            this.btnReCalculate.Location = new System.Drawing.Point(842, 3);
            this.btnReCalculate.MenuName2 = null;
            this.btnReCalculate.MenuName3 = null;
            this.btnReCalculate.Name = "btnReCalculate";
            this.btnReCalculate.Size = new System.Drawing.Size(68, 20);
            this.btnReCalculate.TabIndex = 14;
            this.btnReCalculate.Click += new System.EventHandler(this.btnReCalculate_Click);
            // 
            // ckbExcludeUnAvaliSell
            // 
            this.ckbExcludeUnAvaliSell.Location = new System.Drawing.Point(405, 3);
            this.ckbExcludeUnAvaliSell.MinimumSize = new System.Drawing.Size(16, 18);
            this.ckbExcludeUnAvaliSell.Name = "ckbExcludeUnAvaliSell";
            this.ckbExcludeUnAvaliSell.Size = new System.Drawing.Size(125, 21);
            this.ckbExcludeUnAvaliSell.TabIndex = 4;
            this.ckbExcludeUnAvaliSell.UseVisualStyleBackColor = false;
            this.ckbExcludeUnAvaliSell.CheckedChanged += new System.EventHandler(this.ckbExcludeUnAvaliSell_CheckedChanged);
            // 
            // ckbExcludeSTLimit
            // 
            this.ckbExcludeSTLimit.Location = new System.Drawing.Point(305, 3);
            this.ckbExcludeSTLimit.MinimumSize = new System.Drawing.Size(16, 18);
            this.ckbExcludeSTLimit.Name = "ckbExcludeSTLimit";
            this.ckbExcludeSTLimit.Size = new System.Drawing.Size(94, 21);
            this.ckbExcludeSTLimit.TabIndex = 3;
            this.ckbExcludeSTLimit.UseVisualStyleBackColor = false;
            this.ckbExcludeSTLimit.CheckedChanged += new System.EventHandler(this.ckbExcludeSTLimit_CheckedChanged);
            // 
            // ckbExcludeDownLimit
            // 
            this.ckbExcludeDownLimit.Location = new System.Drawing.Point(208, 3);
            this.ckbExcludeDownLimit.MinimumSize = new System.Drawing.Size(16, 18);
            this.ckbExcludeDownLimit.Name = "ckbExcludeDownLimit";
            this.ckbExcludeDownLimit.Size = new System.Drawing.Size(91, 21);
            this.ckbExcludeDownLimit.TabIndex = 2;
            this.ckbExcludeDownLimit.UseVisualStyleBackColor = false;
            this.ckbExcludeDownLimit.CheckedChanged += new System.EventHandler(this.ckbExcludeDownLimit_CheckedChanged);
            // 
            // ckbExcludeUpLimit
            // 
            this.ckbExcludeUpLimit.Location = new System.Drawing.Point(111, 3);
            this.ckbExcludeUpLimit.MinimumSize = new System.Drawing.Size(16, 18);
            this.ckbExcludeUpLimit.Name = "ckbExcludeUpLimit";
            this.ckbExcludeUpLimit.Size = new System.Drawing.Size(91, 21);
            this.ckbExcludeUpLimit.TabIndex = 1;
            this.ckbExcludeUpLimit.UseVisualStyleBackColor = false;
            this.ckbExcludeUpLimit.CheckedChanged += new System.EventHandler(this.ckbExcludeUpLimit_CheckedChanged);
            // 
            // ckbExcludeStopLimit
            // 
            this.ckbExcludeStopLimit.Location = new System.Drawing.Point(14, 3);
            this.ckbExcludeStopLimit.MinimumSize = new System.Drawing.Size(16, 18);
            this.ckbExcludeStopLimit.Name = "ckbExcludeStopLimit";
            this.ckbExcludeStopLimit.Size = new System.Drawing.Size(91, 21);
            this.ckbExcludeStopLimit.TabIndex = 0;
            this.ckbExcludeStopLimit.UseVisualStyleBackColor = false;
            this.ckbExcludeStopLimit.CheckedChanged += new System.EventHandler(this.ckbExcludeStopLimit_CheckedChanged);
            // 
            // resultToolTipSell
            // 
            this.resultToolTipSell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.resultToolTipSell.TagEx = null;
            // 
            // resultToolTipBuy
            // 
            this.resultToolTipBuy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.resultToolTipBuy.TagEx = null;
            // 
            // oPanel1
            // 
            this.oPanel1.Controls.Add(this.totalPanel1);
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oPanel1.Location = new System.Drawing.Point(0, 762);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(942, 35);
            this.oPanel1.TabIndex = 121;
            // 
            // totalPanel1
            // 
            this.totalPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalPanel1.Location = new System.Drawing.Point(0, 0);
            this.totalPanel1.Name = "totalPanel1";
            this.totalPanel1.Size = new System.Drawing.Size(942, 35);
            this.totalPanel1.TabIndex = 0;
            this.totalPanel1.TotalGroupInfo1.LabelText1 = null;
            this.totalPanel1.TotalGroupInfo1.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo1.LabelText3 = null;
            this.totalPanel1.TotalGroupInfo1.TotalGroupVisible = true;
            this.totalPanel1.TotalGroupInfo2.LabelText1 = null;
            this.totalPanel1.TotalGroupInfo2.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo2.LabelText3 = null;
            this.totalPanel1.TotalGroupInfo2.TotalGroupVisible = true;
            this.totalPanel1.TotalGroupInfo3.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo3.LabelText3 = null;
            this.totalPanel1.TotalGroupInfo3.TotalGroupVisible = true;
            this.totalPanel1.TotalGroupInfo4.LabelText1 = null;
            this.totalPanel1.TotalGroupInfo4.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo4.LabelText3 = null;
            this.totalPanel1.TotalGroupInfo4.TotalGroupVisible = false;
            this.totalPanel1.TotalGroupInfo5.LabelText1 = null;
            this.totalPanel1.TotalGroupInfo5.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo5.LabelText3 = null;
            this.totalPanel1.TotalGroupInfo5.TotalGroupVisible = false;
            this.totalPanel1.TotalGroupInfo6.LabelText1 = null;
            this.totalPanel1.TotalGroupInfo6.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo6.TotalGroupVisible = true;
            this.totalPanel1.TotalGroupInfo7.LabelText1 = null;
            this.totalPanel1.TotalGroupInfo7.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo7.LabelText3 = null;
            this.totalPanel1.TotalGroupInfo7.TotalGroupVisible = false;
            this.totalPanel1.TotalGroupInfo8.LabelText1 = null;
            this.totalPanel1.TotalGroupInfo8.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo8.LabelText3 = null;
            this.totalPanel1.TotalGroupInfo8.TotalGroupVisible = false;
            // 
            // StockConvertPreviewPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oPanel4);
            this.Controls.Add(this.oPanel1);
            this.Name = "StockConvertPreviewPanel";
            this.Size = new System.Drawing.Size(942, 797);
            this.oPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdcStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvStock)).EndInit();
            this.oPanel2.ResumeLayout(false);
            this.oPanel2.PerformLayout();
            this.oPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
