/*
 * Shows a preview of strategy order rows and lets the user tune price and limit settings in a
 * docked parameter panel before sending the rows as conversion instructions. OnLoad picks the
 * panel by stratage type, binds localData to the grid and hooks the panel's price events. Those
 * events rewrite each row's reference price, balance, limit or protection price, and refresh the
 * buy and sell totals kept in _buyBalance and _sellBalance. btnOK_Click checks the rows and passes
 * the panel's template to one of two submit paths. OrderBatchConvert sends one instruction through
 * the batch presenter, and OrderStockConvert sends one package per fund, asset and combi through
 * the stock presenter. The callbacks further down mark failing rows, show result dialogs, restore
 * the OK button and set DialogResult OK once a result comes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Both view interfaces are implemented by this one form. As a result, the batch presenter and
    /// the stock presenter report back to the same grid, OK button, loading panel and totals.
    /// </summary>
    public class StratageCreateNewForm : BRITEREX.BaseControlWF.FlatForm, IBatchConvertPreView, IStockConvertPreView
    {
        /// <summary>
        /// Rows bound to the grid and sent in list order. Their position matters: the batch path
        /// sets OrderIndex from it, and StrategyComboOrder pairs service results with rows by the
        /// same index.
        /// </summary>
        private global::System.Collections.Generic.List<StratageOrderViewEntity> localData;
        /// <summary>
        /// Order mode handed in by the caller. Both submit paths copy it onto each instruction and
        /// map it to a TradeInterfaceType and InsDisplayType pair.
        /// </summary>
        private BatchConvertOrderMode localOrderMode;
        /// <summary>
        /// Stratage type that OnLoad uses to choose the parameter panel and btnOK_Click uses to
        /// choose OrderBatchConvert or OrderStockConvert. The parameterless constructor seeds it
        /// with the same text both comparisons test for, so such a form takes the batch panel and
        /// path.
        /// </summary>
        private string localStratageTypeId;
        /// <summary>
        /// Supplies StrategyCacheList and InsCacheList, which OnLoad passes to the parameter panel
        /// through SetValue.
        /// </summary>
        private PackageListInsModel localInsModel;
        /// <summary>
        /// Parameter panel docked into pnlParam. Its two change events drive the row
        /// recalculations, and btnOK_Click reads the order template from it with GetValue at click
        /// time.
        /// </summary>
        private IStratageCreateNewView _view;
        /// <summary>
        /// True while the remark tooltip is up for the hovered row. MouseMove sets it and
        /// RowMouseLeave clears it, so the tooltip is shown once per row visit.
        /// </summary>
        private bool localTipIsShow;
        private bool localCombiEnable;
        /// <summary>
        /// Protection-price column, looked up by field name in OnLoad. CalcListByPriceType makes it
        /// visible only for the per-market price type, because only that type recomputes protection
        /// prices.
        /// </summary>
        private global::DevExpress.XtraGrid.Columns.GridColumn _colProtectEntrustPrice;
        /// <summary>
        /// True when any row is on market 35 or 36. OrderBatchConvert reads it to choose the
        /// HkStockInsAvail cache over the ShszInsAvail cache for available cash.
        /// </summary>
        private bool isContainsHKT;
        /// <summary>
        /// Buy total, written only by BottomCalc as the sum of EntrustBalance over direction 1
        /// rows. OrderBatchConvert compares it with available cash and uses it to size
        /// frozenBalance.
        /// </summary>
        private double _buyBalance;
        /// <summary>
        /// Sell total for direction 2 rows. Like the buy total, it stays 0 until BottomCalc first
        /// runs, which happens on a price-type change or a grid edit.
        /// </summary>
        private double _sellBalance;
        /// <summary>
        /// Template captured from the panel on each OK click and handed to the chosen submit
        /// method. No other method in this form reads it.
        /// </summary>
        private StratageTemplateEntity _stratageTemplateEntity;
        /// <summary>
        /// Saved order options. ConfirmBeforeOrder decides whether the confirm dialog appears, and
        /// TipAfterOrder decides whether successful results are shown. Each is switched off and
        /// saved when the user opts out in a dialog.
        /// </summary>
        private global::BRITEREX.EquityCommon.BatchConvertOrderOption _convertOrderOption;
        /// <summary>
        /// Packages from the last switch submission. OrderRiskConfirm sums their stock counts, so
        /// it relies on OrderStockConvert having stored this list before any risk question is
        /// asked.
        /// </summary>
        private global::System.Collections.Generic.List<InsBatchOrderInEntity> _OrderInList;
        /// <summary>
        /// Created in OnLoad. The batch presenter serves OrderBatchConvert and OrderByStrategy.
        /// </summary>
        private IBatchConvertOrderPresenter _batchPres;
        /// <summary>
        /// Created in OnLoad next to _batchPres. It carries the switch path through OrderPackage.
        /// </summary>
        private IStockConvertOrderPresenter _stockPres;
        /// <summary>
        /// Container that owns resultToolTip. Dispose releases it.
        /// </summary>
        private global::System.ComponentModel.IContainer components;
        private global::BRITEREX.BaseControlWF.OPanel pnlAll;
        private global::BRITEREX.BaseControlWF.OPanel pnlParam;
        private global::BRITEREX.BaseControlWF.OPanel pnlBottom;
        private global::BRITEREX.BaseControlWF.OPanel pnlGrid;
        private global::BRITEREX.BizControlWF.GridControls.OGridControl grdPreView;
        private global::BRITEREX.BizControlWF.GridControls.OGridView grdvPreView;
        private global::BRITEREX.BaseControlWF.OFlatButtonH30 btnCancel;
        private global::BRITEREX.BaseControlWF.OFlatButtonH30 btnOK;
        private global::BRITEREX.BaseControlWF.OToolTip resultToolTip;
        private global::BRITEREX.EquityCommon.TotalPanel totalPanel1;
        private global::BRITEREX.BaseControlWF.OSplitContainer oSplitContainer1;
        /// <summary>
        /// Maps each price-type text to a case index for CalcListByPriceType. It stays null until
        /// the first call builds it.
        /// </summary>
        private static global::System.Collections.Generic.Dictionary<string, int> priceTypeIndexes;
        /// <summary>
        /// Win32 LockWindowUpdate stops drawing in the given window until it is called again with a
        /// zero handle. Only one window can be locked at a time.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "LockWindowUpdate")]
        private static extern bool LockWindowUpdate(global::System.IntPtr hWndLock);
        /// <summary>
        /// Builds the controls and sets defaults. The data constructor chains here before it copies
        /// its arguments, so its fields override these defaults.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StratageCreateNewForm()
        {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.CcXDJGhzHlhlR();
            // The list is created here, before the chained constructor body runs, so AddRange
            // there always has a list to fill.
            this.localData = new global::System.Collections.Generic.List<StratageOrderViewEntity>();
            // The default stratage type is the same text that OnLoad and btnOK_Click compare
            // against.
            this.localStratageTypeId = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(908);
            this.isContainsHKT = false;
            this.InitializeComponent();
        }
        /// <summary>
        /// Copies the caller's rows and settings into fields without checking them. The rows are
        /// checked later in btnOK_Click and the submit methods. List.AddRange throws
        /// ArgumentNullException on a null list.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StratageCreateNewForm(global::System.Collections.Generic.List<StratageOrderViewEntity> data, BatchConvertOrderMode orderMode, string stratageTypeId, PackageListInsModel insModel, global::BRITEREX.EquityCommon.BatchConvertOrderOption option) : this()
        {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.CcXDJGhzHlhlR();
            // The caller's rows are copied into this form's own list, but the row objects
            // themselves are shared with the caller.
            this.localData.AddRange(data);
            // The order mode is only stored here. It is read when an instruction is built.
            this.localOrderMode = orderMode;
            this.localStratageTypeId = stratageTypeId;
            this.localInsModel = insModel;
            this._convertOrderOption = option;
        }
        /// <summary>
        /// Sets up the parameter panel, presenters, grid binding and market flag when the form
        /// first loads. The panel's events can drive recalculations only after this has run.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnLoad(global::System.EventArgs e)
        {
            // base.OnLoad raises the Load event before any of the setup below runs.
            base.OnLoad(e);
            // The presenters are created at load time, after the handle exists, so their callbacks
            // can be marshalled to this form.
            this._batchPres = new BatchConvertPresenter(this);
            // Both presenters are built from this form, so their callbacks arrive on the view
            // interface methods further down.
            this._stockPres = new StockConvertPresenter(this);
            this.localCombiEnable = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.GlobalContext.IAppSession>().OperatorInfo.CombiEnable;
            // The stratage type picks the parameter panel. The same comparison in btnOK_Click
            // picks the batch or the switch submit path.
            if (this.localStratageTypeId == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(908))
            {
                // Both panel types are created in Edit status with the same flag. They are then
                // used only through IStratageCreateNewView.
                StratageParamBatchConvertView view = new StratageParamBatchConvertView(StratageParamStatus.Edit, true);
                this._view = view;
                this.PanelDockToShow(view, this.pnlParam);
            }
            else
            {
                StratageParamStockConvertView view2 = new StratageParamStockConvertView(StratageParamStatus.Edit, true);
                this._view = view2;
                this.PanelDockToShow(view2, this.pnlParam);
            }
            // The handlers are attached before SetValue below, so any price events the panel
            // raises while it takes its values already reach this form.
            this._view.PriceChangedEvent += new global::System.Action<StockConvertOrderInEntity>(this._view_PriceChangedEvent);
            this._view.LimitPriceChangedEvent += new global::System.Action<StockConvertOrderInEntity>(this._view_LimitPriceChangedEvent);
            // The grid is taken out of the tab order.
            this.grdPreView.TabStop = false;
            // The grid is bound to localData itself, so row edits in the grid and the
            // recalculations in code work on the same objects.
            this.grdPreView.DataSource = this.localData;
            // RefreshDataSource makes the grid show the rows just bound.
            this.grdPreView.RefreshDataSource();
            // The field name used here is the same one ShownEditor and CellValueChanged test for
            // the protection-price column.
            this._colProtectEntrustPrice = this.grdvPreView.Columns[btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6200)];
            // The panel gets the strategy and instruction caches from the insModel passed to the
            // constructor.
            this._view.SetValue(this.localInsModel.StrategyCacheList, this.localInsModel.InsCacheList);
            // isContainsHKT is set once here and never cleared. It decides which available-funds
            // cache the batch path reads.
            foreach (StratageOrderViewEntity subVal in this.localData)
            {
                if (subVal.MarketNo == 35 || subVal.MarketNo == 36)
                {
                    this.isContainsHKT = true;
                    break;
                }
            }
        }
        /// <summary>
        /// Docks a user control into a container with redraw of the parent window locked. OnLoad
        /// uses it to place the parameter panel into pnlParam.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PanelDockToShow(global::BRITEREX.BaseControlWF.OUserControl panel, global::System.Windows.Forms.Control container)
        {
            try
            {
                // Redraw of the parent is locked while the panel is docked, to avoid flicker. The
                // lock is always released in finally, and only when a parent exists.
                if (this.Parent != null)
                {
                    // Parent.Handle creates the parent's handle if it does not exist yet, so the
                    // lock always targets a real window.
                    StratageCreateNewForm.LockWindowUpdate(this.Parent.Handle);
                }
                // The panel fills its container, so the space pnlParam gets in the split container
                // sets the panel's size.
                panel.Dock = global::System.Windows.Forms.DockStyle.Fill;
                container.Controls.Add(panel);
            }
            finally
            {
                if (this.Parent != null)
                {
                    // Passing IntPtr.Zero releases the lock taken above.
                    StratageCreateNewForm.LockWindowUpdate(global::System.IntPtr.Zero);
                }
            }
        }
        /// <summary>
        /// Recomputes every row for the price type chosen in the panel. For each row it picks a
        /// base price from the panel or the row's quote, stores a display price type in
        /// EntrustPrice and adds priceIntervals ticks to get EntrustPriceReference. It then
        /// multiplies by EntrustAmount for EntrustBalance and reruns the row check. At the end it
        /// refreshes the totals, the protection column and the grid.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CalcListByPriceType(string priceType, string shPriceType, string szPriceType, string kcPriceType, double buyPrice, double sellPrice, double priceIntervals)
        {
            // Declared outside the loop but reset at the top of each pass.
            double entrustPriceReference1;
            foreach (StratageOrderViewEntity subVal in this.localData)
            {
                // The base price is reset for every row, so a row whose price type matches no case
                // never picks up the previous row's price.
                entrustPriceReference1 = 0.0;
                string num;
                // A null price type skips the lookup and the switch, so each row is priced from a
                // base of 0.
                if ((num = priceType) != null)
                {
                    // The lookup table is built on the first call and kept in a static field, so
                    // every instance of this form shares it. The indexes must stay in step with
                    // the case labels below.
                    if (StratageCreateNewForm.priceTypeIndexes == null)
                    {
                        // Dictionary.Add throws on a duplicate key, so the thirteen key texts must
                        // stay distinct. The capacity of 13 matches the entry count.
                        global::System.Collections.Generic.Dictionary<string, int> dictionary = new global::System.Collections.Generic.Dictionary<string, int>(13);
                        dictionary.Add(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6242), 0);
                        dictionary.Add(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(908), 1);
                        dictionary.Add(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(926), 2);
                        dictionary.Add(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6248), 3);
                        dictionary.Add(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6254), 4);
                        dictionary.Add(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6260), 5);
                        dictionary.Add(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6266), 6);
                        dictionary.Add(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6272), 7);
                        dictionary.Add(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6278), 8);
                        dictionary.Add(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6284), 9);
                        dictionary.Add(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6290), 10);
                        dictionary.Add(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6296), 11);
                        dictionary.Add(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3570), 12);
                        StratageCreateNewForm.priceTypeIndexes = dictionary;
                    }
                    int p;
                    // A price type missing from the table skips the switch. EntrustPrice then
                    // keeps its previous text while the reference is recomputed from a base of 0.
                    if (StratageCreateNewForm.priceTypeIndexes.TryGetValue(num, out p))
                    {
                        switch (p)
                        {
                            // Fixed prices come from the panel. Direction 1 uses buyPrice and
                            // direction 2 uses sellPrice. Any other direction keeps a base of 0.
                            case 0:
                                // Here and in every case below, EntrustPrice gets a display text
                                // for the chosen type. The number goes into EntrustPriceReference.
                                subVal.EntrustPrice = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3576);
                                // Example: with buyPrice 10.00, sellPrice 10.10, PriceIntervals 1
                                // and MinPriceSpread 0.01, a buy row gets 10.01 and a sell row
                                // gets 10.11.
                                if (subVal.EntrustDirect == 1)
                                {
                                    entrustPriceReference1 = buyPrice;
                                    break;
                                }
                                if (subVal.EntrustDirect != 2)
                                {
                                    break;
                                }
                                entrustPriceReference1 = sellPrice;
                                break;

                            case 1:
                                // Case 1 reads GetH5Price at level 0. Cases 2 to 6 call
                                // GetH5OppPlate with levels 1 to 5, and cases 7 to 11 call
                                // GetH5Price with levels 1 to 5. Each passes the row's quote and
                                // direction.
                                entrustPriceReference1 = global::BRITEREX.EquityCommon.CommFunc.GetH5Price(subVal.QuotationCache, subVal.EntrustDirect, 0, true, 0.0);
                                subVal.EntrustPrice = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6302);
                                break;

                            case 2:
                                entrustPriceReference1 = global::BRITEREX.EquityCommon.CommFunc.GetH5OppPlate(subVal.QuotationCache, subVal.EntrustDirect, 1, true, 0.0);
                                subVal.EntrustPrice = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6312);
                                break;

                            case 3:
                                entrustPriceReference1 = global::BRITEREX.EquityCommon.CommFunc.GetH5OppPlate(subVal.QuotationCache, subVal.EntrustDirect, 2, true, 0.0);
                                subVal.EntrustPrice = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6326);
                                break;

                            case 4:
                                entrustPriceReference1 = global::BRITEREX.EquityCommon.CommFunc.GetH5OppPlate(subVal.QuotationCache, subVal.EntrustDirect, 3, true, 0.0);
                                subVal.EntrustPrice = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6340);
                                break;

                            case 5:
                                entrustPriceReference1 = global::BRITEREX.EquityCommon.CommFunc.GetH5OppPlate(subVal.QuotationCache, subVal.EntrustDirect, 4, true, 0.0);
                                subVal.EntrustPrice = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6354);
                                break;

                            case 6:
                                entrustPriceReference1 = global::BRITEREX.EquityCommon.CommFunc.GetH5OppPlate(subVal.QuotationCache, subVal.EntrustDirect, 5, true, 0.0);
                                subVal.EntrustPrice = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6368);
                                break;

                            // From here to case 11 the level argument rises by one per case. A new
                            // case needs a matching key in the table above.
                            case 7:
                                entrustPriceReference1 = global::BRITEREX.EquityCommon.CommFunc.GetH5Price(subVal.QuotationCache, subVal.EntrustDirect, 1, true, 0.0);
                                subVal.EntrustPrice = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6382);
                                break;

                            case 8:
                                entrustPriceReference1 = global::BRITEREX.EquityCommon.CommFunc.GetH5Price(subVal.QuotationCache, subVal.EntrustDirect, 2, true, 0.0);
                                subVal.EntrustPrice = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6394);
                                break;

                            case 9:
                                entrustPriceReference1 = global::BRITEREX.EquityCommon.CommFunc.GetH5Price(subVal.QuotationCache, subVal.EntrustDirect, 3, true, 0.0);
                                subVal.EntrustPrice = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6406);
                                break;

                            case 10:
                                entrustPriceReference1 = global::BRITEREX.EquityCommon.CommFunc.GetH5Price(subVal.QuotationCache, subVal.EntrustDirect, 4, true, 0.0);
                                subVal.EntrustPrice = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6418);
                                break;

                            case 11:
                                entrustPriceReference1 = global::BRITEREX.EquityCommon.CommFunc.GetH5Price(subVal.QuotationCache, subVal.EntrustDirect, 5, true, 0.0);
                                subVal.EntrustPrice = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6430);
                                break;

                            // Under this price type each row gets its own order price type. KCB
                            // rows always use kcPriceType. Other rows choose shPriceType or
                            // szPriceType by market (1 or 2). A row on any other market looks up
                            // an empty key.
                            case 12:
                                // str stays empty for a non-KCB row on a market other than 1 or 2.
                                string str = string.Empty;
                                if (subVal.IsKcb)
                                {
                                    str = kcPriceType;
                                }
                                else if (subVal.MarketNo == 1)
                                {
                                    str = shPriceType;
                                }
                                else if (subVal.MarketNo == 2)
                                {
                                    str = szPriceType;
                                }
                                // The display text is the SubDicName of the client dictionary
                                // entry found under 610088 with the row's own price type.
                                subVal.EntrustPrice = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(610088, str, false).SubDicName;
                                // With no usable quote the base is 0, so the reference is only the
                                // tick offset. Buys are based on the up-limit price, sells on the
                                // down-limit price, and any other direction on the last price.
                                if (subVal.QuotationCache == null || subVal.QuotationCache.IsNull())
                                {
                                    entrustPriceReference1 = 0.0;
                                }
                                else if (subVal.EntrustDirect == 1)
                                {
                                    // Example: a buy with an up-limit of 11.00, PriceIntervals 0
                                    // and an amount of 500 gets a reference of 11.00 and a balance
                                    // of 5500.
                                    entrustPriceReference1 = subVal.QuotationCache.UplimitedPrice;
                                }
                                else if (subVal.EntrustDirect == 2)
                                {
                                    entrustPriceReference1 = subVal.QuotationCache.DownlimitedPrice;
                                }
                                else
                                {
                                    entrustPriceReference1 = subVal.QuotationCache.LastPrice;
                                }
                                break;
                        }
                    }
                }
                // The reference price is the base price plus a tick offset. With a base of 10.00,
                // PriceIntervals of 2 and MinPriceSpread of 0.01 it is 10.02, and an EntrustAmount
                // of 1000 then gives an EntrustBalance of 10020. If the price type is null or not
                // in the table, the base stays 0 and the reference is only the offset.
                subVal.EntrustPriceReference = entrustPriceReference1 + priceIntervals * subVal.MinPriceSpread;
                // EntrustBalance is derived here and nowhere else in this form. A later grid edit
                // that moves the reference leaves the balance at this value.
                subVal.EntrustBalance = subVal.EntrustAmount * subVal.EntrustPriceReference;
                // The protection price is recomputed only for KCB rows under this price type.
                // Every other row keeps whatever protection price it already had.
                if (priceType == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3570) && subVal.IsKcb)
                {
                    // GetKcbProtectPrice works from the row's code, market, quote and direction.
                    // The panel's prices are not passed to it.
                    subVal.ProtectEntrustPrice = global::BRITEREX.EquityCommon.CommFunc.GetKcbProtectPrice(subVal.ReportCode, subVal.MarketNo, subVal.QuotationCache, subVal.EntrustDirect);
                }
                // SetCheckResult runs after the price and balance are updated, so the row check
                // always sees the new values.
                subVal.SetCheckResult();
            }
            // The totals are recomputed before the grid refresh, so the footer and the rows show
            // the same balances.
            this.BottomCalc();
            // The protection-price column is shown only for the price type that recomputes
            // protection prices above.
            if (priceType == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3570))
            {
                // The column follows the same price-type test as the protection recompute in the
                // loop.
                this._colProtectEntrustPrice.Visible = true;
            }
            else
            {
                this._colProtectEntrustPrice.Visible = false;
            }
            // The grid is refreshed once after all rows change, not once per row.
            this.grdPreView.RefreshDataSource();
        }
        /// <summary>
        /// Rewrites LimitPrice on every row from the panel's limit type and value, then reruns each
        /// row check. Unlike a limit edit in the grid, it does not pull EntrustPriceReference
        /// toward the new limit and does not call BottomCalc. Balances and totals stay as they
        /// were.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CalcListByLimitPriceType(string limitPriceType, double limitPrice)
        {
            foreach (StratageOrderViewEntity subVal in this.localData)
            {
                // Each row passes its own direction, quote, tick, market and code, so one limit
                // value can give a different price per row.
                subVal.LimitPrice = this.getLimitPrice(limitPriceType, subVal.EntrustDirect, subVal.QuotationCache, subVal.MinPriceSpread, limitPrice, subVal.MarketNo, subVal.ReportCode);
                subVal.SetCheckResult();
            }
            // The grid is refreshed after the whole loop, so the rows show the new limits
            // together.
            this.grdPreView.RefreshDataSource();
        }
        /// <summary>
        /// Returns the limit price for one row. Types 1 and 2 use protection or last prices, types
        /// 3 to 6 use GetIncreasedPrice with limitRatio, and type 7 uses GetTopDownPrice. Apart
        /// from the fixed early returns, the result is cut to the row's tick. The method reads no
        /// form fields, only its arguments and the client caches.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double getLimitPrice(string limitPriceType, int direct, global::BRITEREX.Cache.IQuotationCache CurSpotData, double minPriceSpread, double limitRatio, int marketNo, string reportCode)
        {
            // num stays 0 for any type outside 1 to 7.
            double num = 0.0;
            // Directions 0x1e and 0x1f return a fixed limit on markets 1 and 2 and skip the tick
            // cut: 1.0 on market 1, 0.0 on market 2. On other markets these directions fall
            // through to the normal rules.
            if (direct == 0x1e || direct == 0x1f)
            {
                // Example: direction 0x1e on market 1 returns 1.0 before the type is looked at,
                // and on market 2 it returns 0.0.
                if (marketNo == 1)
                {
                    return 1.0;
                }
                if (marketNo == 2)
                {
                    return 0.0;
                }
            }
            // Limit types are compared as the strings "1" to "7". An unknown type leaves num at 0,
            // so the method returns MinPriceCut(0, minPriceSpread).
            if (limitPriceType == 1.ToString())
            {
                // The type tests are separate ifs, but the seven texts differ, so at most one
                // branch runs. Type 1 yields a price only for KCB stocks, and every other stock
                // gets 0.
                if (global::BRITEREX.EquityCommon.CommFunc.isKcbStock(reportCode, marketNo))
                {
                    num = global::BRITEREX.EquityCommon.CommFunc.GetKcbProtectPrice(reportCode, marketNo, CurSpotData, direct);
                }
                else
                {
                    num = 0.0;
                }
            }
            if (limitPriceType == 2.ToString())
            {
                // Types 1 and 2 give a KCB stock the same protection price. They differ only for
                // other stocks.
                if (global::BRITEREX.EquityCommon.CommFunc.isKcbStock(reportCode, marketNo))
                {
                    num = global::BRITEREX.EquityCommon.CommFunc.GetKcbProtectPrice(reportCode, marketNo, CurSpotData, direct);
                }
                else
                {
                    // For non-KCB stocks, type 2 falls back from the last price to the previous
                    // close. If both are zero, it falls back to the stock query cache.
                    if (CurSpotData == null)
                    {
                        // With no quote, the code goes straight to the stock query cache below.
                        num = 0.0;
                    }
                    else
                    {
                        // Example: LastPrice 0 and PreClosePrice 8.50 give 8.50. A nonzero
                        // LastPrice is always taken over the close.
                        num = global::BRITEREX.Common.NumberHelper.DoubleEqualZero(CurSpotData.LastPrice) ? CurSpotData.PreClosePrice : CurSpotData.LastPrice;
                    }
                    if (global::BRITEREX.Common.NumberHelper.DoubleEqualZero(num))
                    {
                        global::BRITEREX.Cache.IStockQueryCache pk = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.Cache.IClientCacheReader>().StockQuery.GetPK(marketNo, reportCode, false);
                        // The cache is read a second time with the last argument true only when
                        // the first read gave no record or zero prices. The second result is then
                        // used as it is.
                        if (pk == null || pk.IsNull() || global::BRITEREX.EquityCommon.InsComm.DoubleEqualZero(pk.LastPrice) && global::BRITEREX.EquityCommon.InsComm.DoubleEqualZero(pk.YesterdayClosePrice))
                        {
                            // The cached record is taken through the same last-or-close rule that
                            // was applied to the quote.
                            pk = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.Cache.IClientCacheReader>().StockQuery.GetPK(marketNo, reportCode, true);
                        }
                        num = global::BRITEREX.EquityCommon.InsComm.DoubleEqualZero(pk.LastPrice) ? pk.YesterdayClosePrice : pk.LastPrice;
                    }
                }
            }
            if (limitPriceType == 3.ToString())
            {
                // Types 3 and 4 differ only in the IncPriceType passed, Pre or Last. Both keep the
                // row's own direction.
                num = global::BRITEREX.EquityCommon.CommFunc.GetIncreasedPrice(CurSpotData, global::BRITEREX.EquityCommon.IncPriceType.Pre, limitRatio, direct, marketNo, reportCode);
            }
            if (limitPriceType == 4.ToString())
            {
                num = global::BRITEREX.EquityCommon.CommFunc.GetIncreasedPrice(CurSpotData, global::BRITEREX.EquityCommon.IncPriceType.Last, limitRatio, direct, marketNo, reportCode);
            }
            // Types 5 and 6 always pass direction 1 instead of the row's direction, so buys and
            // sells get the same increased price.
            if (limitPriceType == 5.ToString())
            {
                num = global::BRITEREX.EquityCommon.CommFunc.GetIncreasedPrice(CurSpotData, global::BRITEREX.EquityCommon.IncPriceType.Pre, limitRatio, 1, marketNo, reportCode);
            }
            if (limitPriceType == 6.ToString())
            {
                num = global::BRITEREX.EquityCommon.CommFunc.GetIncreasedPrice(CurSpotData, global::BRITEREX.EquityCommon.IncPriceType.Last, limitRatio, 1, marketNo, reportCode);
            }
            if (limitPriceType == 7.ToString())
            {
                // Type 7 ignores limitRatio and depends on the quote and direction only.
                num = global::BRITEREX.EquityCommon.CommFunc.GetTopDownPrice(CurSpotData, direct);
            }
            // Every limit price is cut to the tick before it is returned. This applies to all
            // types except the fixed early returns above.
            return global::BRITEREX.Common.NumberHelper.MinPriceCut(num, minPriceSpread);
        }
        /// <summary>
        /// Sums EntrustBalance per side, writes the formatted totals and a per-side label into
        /// totalPanel1, and refreshes it. It reads EntrustBalance as stored, so callers must update
        /// balances before they call it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BottomCalc()
        {
            // The totals are rebuilt from zero on each call rather than adjusted by deltas, so
            // repeated calls cannot double-count.
            this._buyBalance = 0.0;
            this._sellBalance = 0.0;
            bool buyHasHkConnect = false;
            bool sellHasHkConnect = false;
            // Only directions 1 and 2 are counted. Rows with other directions add nothing to
            // either total.
            foreach (StratageOrderViewEntity subVal in this.localData)
            {
                // Directions 3 and 4, which CellValueChanged treats as buy and sell for limits,
                // are not summed here.
                if (subVal.EntrustDirect == 1)
                {
                    this._buyBalance += subVal.EntrustBalance;
                    // Each side records whether it holds any market 35 or 36 row. That choice
                    // picks the third label text for the side.
                    if (!buyHasHkConnect && (subVal.MarketNo == 35 || subVal.MarketNo == 36))
                    {
                        buyHasHkConnect = true;
                    }
                }
                else if (subVal.EntrustDirect == 2)
                {
                    this._sellBalance += subVal.EntrustBalance;
                    // This is the buy-side test in negated form. It sets the flag when the flag is
                    // still false and the row is on market 35 or 36.
                    if (!(sellHasHkConnect || subVal.MarketNo != 35 && subVal.MarketNo != 36))
                    {
                        sellHasHkConnect = true;
                    }
                }
            }
            // Each side picks one of two fixed texts by its own flag. A buy-side Hong Kong row
            // does not change the sell label.
            string sh = buyHasHkConnect ? btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6442) : btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(4900);
            string ss = sellHasHkConnect ? btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6442) : btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(4900);
            // An exact zero total shows a fixed text instead of a formatted 0.
            this.totalPanel1.TotalGroupInfo1.LabelText2 = (this._buyBalance == 0.0) ? btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(952) : this._buyBalance.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6450));
            this.totalPanel1.TotalGroupInfo1.LabelText3 = sh;
            // As on the buy side, only an exact 0.0 shows the fixed text. A sum such as 0.000001
            // is formatted.
            this.totalPanel1.TotalGroupInfo2.LabelText2 = (this._sellBalance == 0.0) ? btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(952) : this._sellBalance.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6450));
            this.totalPanel1.TotalGroupInfo2.LabelText3 = ss;
            // RefreshData is called after all four labels are set, so the panel redraws with the
            // new values together.
            this.totalPanel1.RefreshData();
        }
        /// <summary>
        /// Runs the batch submit in order: KCB amount checks, KCB price checks with a chance to
        /// clamp protection prices, the funds check and the confirm dialog. It then builds one
        /// InsBatchOrderInEntity holding every row and sends it through _batchPres.InsComboOrder.
        /// Every early return comes before btnOK is disabled, so a refused order leaves the form
        /// usable. needConfirm false skips only the confirm dialog, not the message boxes before
        /// it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OrderBatchConvert(StratageTemplateEntity stratageEntity, bool needConfirm = true)
        {
            // The confirm rows are built from localData before any clamp below, and the checks
            // read these confirm rows, not localData.
            global::System.Collections.Generic.List<StratageBatchViewConfirm> list = new global::System.Collections.Generic.List<StratageBatchViewConfirm>();
            foreach (StratageOrderViewEntity subVal in this.localData)
            {
                list.Add(new StratageBatchViewConfirm(subVal));
            }
            foreach (StratageBatchViewConfirm confirm in list)
            {
                // A KCB buy below 200 stops the whole order at the first such row.
                if (confirm.IsKcb && confirm.EntrustAmount < 200.0 && confirm.EntrustDirect == 1)
                {
                    // Example: a KCB buy of 100 shares shows a tip naming the stock and ends the
                    // order. Rows after it are not checked.
                    global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowTips(this.FindForm(), string.Concat(new object[]
					{
						btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6458),
						confirm.StockName,
						btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6464)
					}), true);
                    return;
                }
                // A KCB sell below 200 is blocked only when SellAvailableAmount is at least 200.
                // Selling a whole holding that is itself below 200 still passes.
                if (confirm.IsKcb && confirm.EntrustAmount < 200.0 && confirm.EntrustDirect == 2 && confirm.SellAvailableAmount >= 200.0)
                {
                    // Example: a KCB sell of 150 with 1,000 available is refused, while a sell of
                    // 150 with 150 available passes.
                    global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowTips(this.FindForm(), string.Concat(new object[]
					{
						btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6458),
						confirm.StockName,
						btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6502)
					}), true);
                    return;
                }
            }
            // Each flag records one kind of price problem, and msg collects the text that
            // KcbProtectPriceOver reports.
            bool protectPriceOverLimit = false;
            bool referencePriceRefused = false;
            string msg = "";
            // Only KCB rows are checked here. Every other row goes on to the funds check
            // unchecked.
            foreach (StratageBatchViewConfirm confirm2 in list)
            {
                if (!confirm2.IsKcb)
                {
                    continue;
                }
                // For KCB rows not under the market price type, the reference price is checked
                // against the protection rule using a fresh snapshot. The loop stops at the first
                // failure, and msg holds that failure's text.
                if (!(stratageEntity.EntrustPriceType.ToString() == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3570)))
                {
                    // Each KCB row in this branch fetches its own fresh depth snapshot, so a batch
                    // with many KCB rows makes one quote request per row.
                    global::BRITEREX.Cache.IQuotationCache snapShot = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.QuotationService.IQuotationService>().GetSnapShot(confirm2.ReportCode, confirm2.MarketNo, true, global::BRITEREX.QuotationService.ProxyQuotationType.MDBAgent_Depth, true);
                    // A missing or invalid snapshot here ends the whole order with no message. In
                    // the market-price branch below, the same case only skips the row.
                    if (snapShot == null || !snapShot.Valid)
                    {
                        return;
                    }
                    // KcbProtectPriceOver receives the reference price and fills msg by ref. A
                    // false result sets up the warning that follows the loop.
                    if (!global::BRITEREX.EquityCommon.CommFunc.KcbProtectPriceOver(confirm2.EntrustPriceReferenceD, confirm2.ReportCode, confirm2.MarketNo, snapShot, confirm2.EntrustDirect, ref msg))
                    {
                        referencePriceRefused = true;
                        break;
                    }
                    continue;
                }
                else
                {
                    // Stocks for which KcbFirst5Days is true are not checked against the up and
                    // down limits.
                    if (global::BRITEREX.EquityCommon.CommFunc.KcbFirst5Days(confirm2.ReportCode, confirm2.MarketNo))
                    {
                        // KcbFirst5Days is asked per row, before any snapshot is fetched for it.
                        continue;
                    }
                    global::BRITEREX.Cache.IQuotationCache snapShot2 = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.QuotationService.IQuotationService>().GetSnapShot(confirm2.ReportCode, confirm2.MarketNo, true, global::BRITEREX.QuotationService.ProxyQuotationType.MDBAgent_Depth, true);
                    if (snapShot2 == null || !snapShot2.Valid)
                    {
                        // Unlike the branch above, a missing snapshot here only skips this row's
                        // check.
                        continue;
                    }
                    // A sell protection price below the down limit, or a buy protection price
                    // above the up limit, sets protectPriceOverLimit. Limits that are zero or below
                    // count as unknown and are not compared.
                    if (confirm2.EntrustDirect == 2 && snapShot2.DownlimitedPrice > 0.0 && confirm2.ProtectEntrustPriceD < snapShot2.DownlimitedPrice)
                    {
                        // Example: a sell whose protection price is 9.50 against a down limit of
                        // 9.80 sets the flag, and the loop stops there.
                        protectPriceOverLimit = true;
                        break;
                    }
                    if (confirm2.EntrustDirect == 1 && snapShot2.UplimitedPrice > 0.0 && confirm2.ProtectEntrustPriceD > snapShot2.UplimitedPrice)
                    {
                        protectPriceOverLimit = true;
                        break;
                    }
                    continue;
                }
            }
            // protectPriceOverLimit is checked before referencePriceRefused. Because of the break
            // above, at most one of them can be set by the loop.
            if (protectPriceOverLimit)
            {
                // After the user agrees, every KCB row with a nonzero amount has its protection
                // price clamped into the limits, not only the row that failed. The row's cached
                // quote is used first, with a fresh snapshot as the fallback.
                if (global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6556), global::BRITEREX.BaseControlWF.FocusedMessageBoxButton.Button1, true, null, false, 0))
                {
                    // Example: a KCB sell with protection price 9.50 and down limit 9.80 becomes
                    // 9.80. A buy at 12.30 with up limit 12.10 becomes 12.10.
                    foreach (StratageOrderViewEntity subVal2 in this.localData)
                    {
                        // Rows are skipped when they are not KCB, have zero amount, are not under
                        // the market price type, or are in their first five days. These match the
                        // rows exempt from the check above.
                        if (!subVal2.IsKcb || subVal2.EntrustAmount == 0.0)
                        {
                            continue;
                        }
                        if (!(stratageEntity.EntrustPriceType.ToString() == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3570)) || global::BRITEREX.EquityCommon.CommFunc.KcbFirst5Days(subVal2.ReportCode, subVal2.MarketNo))
                        {
                            continue;
                        }
                        // The row's cached quote is tried first, so no new request is made when it
                        // is valid. A row with neither a valid cache nor a valid snapshot keeps
                        // its price.
                        global::BRITEREX.Cache.IQuotationCache quotationCache = subVal2.QuotationCache;
                        if (quotationCache == null || !quotationCache.Valid)
                        {
                            quotationCache = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.QuotationService.IQuotationService>().GetSnapShot(subVal2.ReportCode, subVal2.MarketNo, true, global::BRITEREX.QuotationService.ProxyQuotationType.MDBAgent_Depth, true);
                            if (quotationCache == null || !quotationCache.Valid)
                            {
                                continue;
                            }
                        }
                        // A row that is already inside both limits is left unchanged.
                        if (subVal2.EntrustDirect == 2 && quotationCache.DownlimitedPrice > 0.0 && subVal2.ProtectEntrustPrice < quotationCache.DownlimitedPrice)
                        {
                            subVal2.ProtectEntrustPrice = quotationCache.DownlimitedPrice;
                        }
                        else if (subVal2.EntrustDirect == 1 && quotationCache.UplimitedPrice > 0.0 && subVal2.ProtectEntrustPrice > quotationCache.UplimitedPrice)
                        {
                            subVal2.ProtectEntrustPrice = quotationCache.UplimitedPrice;
                        }
                    }
                    // The grid is refreshed so the user sees the clamped protection prices before
                    // the confirm dialog opens.
                    this.grdPreView.RefreshDataSource();
                }
                else
                {
                    // If the user declines, nothing is submitted and the grid keeps its unclamped
                    // prices.
                    return;
                }
            }
            else if (referencePriceRefused)
            {
                // The warning text is the message from KcbProtectPriceOver followed by a fixed
                // prompt. Declining ends the order with nothing sent.
                if (!global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), msg + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6630), global::BRITEREX.BaseControlWF.FocusedMessageBoxButton.Button1, true, null, false, 0))
                {
                    return;
                }
            }
            // Available cash comes from the first row's fund and asset only. This assumes every
            // row in a batch order shares them. btnOK_Click guarantees at least one row exists.
            double availableCash = 0.0;
            // Accounts holding market 35 or 36 rows read the T2 tradeable amount. All others read
            // T1 available cash. isContainsHKT is set once in OnLoad.
            if (!this.isContainsHKT)
            {
                // The cache is keyed by fund and asset only. A missing or null record leaves
                // availableCash at 0.
                global::BRITEREX.Cache.EquityCache.IShszInsAvailCache shszInsAvail = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszInsAvail.GetPK(this.localData[0].FundId, this.localData[0].AssetId, false);
                if (shszInsAvail != null && !shszInsAvail.IsNull())
                {
                    availableCash = shszInsAvail.T1CashAvailableValue;
                }
            }
            else
            {
                // The Hong Kong cache uses the same fund and asset key but reads T2TradeAvailable.
                global::BRITEREX.Cache.EquityCache.IHkStockInsAvailCache hkInsAvail = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.Cache.EquityCache.IClientCacheReader>().HkStockInsAvail.GetPK(this.localData[0].FundId, this.localData[0].AssetId, false);
                if (hkInsAvail != null && !hkInsAvail.IsNull())
                {
                    availableCash = hkInsAvail.T2TradeAvailable;
                }
            }
            double frozenBalance = 0.0;
            // frozenBalance is the amount to check funds against. Under the matching trigger type it
            // is the smaller of TriggerValue and the buy total. Otherwise TriggerValue is a ratio: 0.3 on
            // a buy total of 1,000,000 gives 300,000.
            if (stratageEntity.TriggerType == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(908))
            {
                // Example for this trigger type: TriggerValue 500,000 with a buy total of 800,000
                // gives 500,000. With a buy total of 300,000 it gives 300,000.
                if (stratageEntity.TriggerValue < this._buyBalance)
                {
                    frozenBalance = stratageEntity.TriggerValue;
                }
                else
                {
                    frozenBalance = this._buyBalance;
                }
            }
            else
            {
                // With a buy total of 0 the product is 0, so the second funds question cannot
                // appear.
                frozenBalance = stratageEntity.TriggerValue * this._buyBalance;
            }
            // When cash plus sell proceeds cannot cover all buys, the user must confirm. In that
            // case the frozenBalance check below is skipped.
            if (availableCash + this._sellBalance < this._buyBalance)
            {
                // Example: cash 100,000 plus sells 50,000 against buys 200,000 gives 150,000,
                // which is below 200,000, so the user is asked here.
                if (!global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6646), new object[0]), global::BRITEREX.BaseControlWF.FocusedMessageBoxButton.Button1, true, null, false, 0))
                {
                    return;
                }
            }
            else if ((stratageEntity.OrderArbitrage == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(908) || stratageEntity.OrderArbitrage == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6248)) && availableCash < frozenBalance && !global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6730), Convert.ToDouble(frozenBalance) / 10000.0), global::BRITEREX.BaseControlWF.FocusedMessageBoxButton.Button1, true, null, false, 0))
            {
                // This return is reached only when funds cover all buys, OrderArbitrage is one of
                // the two listed texts, cash is below frozenBalance and the user declines. The
                // question shows frozenBalance divided by 10,000, so 300,000 appears as 30.
                return;
            }
            // The dialog is built even when it will not be shown, because its NeedConfrim state is
            // read after the decision below.
            global::BRITEREX.EquityCommon.ConfirmDialog<StratageBatchViewConfirm> confirmDialog = new global::BRITEREX.EquityCommon.ConfirmDialog<StratageBatchViewConfirm>(list, global::BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipSureOrder);
            // The two handlers adjust the font of one column and the display text of another in
            // the confirm grid.
            confirmDialog.GridCustomDrawCellEvent += new global::System.Action<object, global::DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs>(this.localOrderConfirmDialog_GridCustomDrawCellEvent);
            confirmDialog.DialogCustomColumnDisplayText += new global::System.EventHandler<global::BRITEREX.EquityCommon.DialogCustomColumnDisplayTextArgs>(this.localOrderConfirmDialog_DialogCustomColumnDisplayText);
            confirmDialog.SaveColumnOrder = false;
            confirmDialog.Noun = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6854);
            confirmDialog.Active = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3670);
            confirmDialog.Unit = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6862);
            // The confirm dialog is skipped when needConfirm is false or the saved option is off.
            // If the user clears NeedConfrim in the dialog, the option is saved as off for later
            // orders.
            if (!needConfirm || !this._convertOrderOption.ConfirmBeforeOrder || confirmDialog.ShowDialog(this.FindForm()) == global::System.Windows.Forms.DialogResult.OK)
            {
                // ConfirmBeforeOrder is turned off and saved only while it is still on, so a saved
                // off value is not saved again.
                if (!confirmDialog.NeedConfrim && this._convertOrderOption.ConfirmBeforeOrder)
                {
                    this._convertOrderOption.ConfirmBeforeOrder = false;
                    this._convertOrderOption.Save();
                }
                // The button stays disabled and the loading panel stays up until a presenter
                // callback re-enables them, either after a result or after a failure.
                this.btnOK.Enabled = false;
                // The loading panel covers the grid until a callback hides it.
                this.grdvPreView.ShowLoadingPanel();
                InsBatchOrderInEntity insBatchOrderInEntity = new InsBatchOrderInEntity();
                // The instruction header takes the first row's fund, asset and combi, whatever the
                // later rows hold.
                insBatchOrderInEntity.FundId = this.localData[0].FundId;
                insBatchOrderInEntity.AssetId = this.localData[0].AssetId;
                insBatchOrderInEntity.CombiId = this.localData[0].CombiId;
                // The batch path sends a single instruction for all rows, headed by the first
                // row's fund, asset and combi.
                insBatchOrderInEntity.InsType = '4';
                // Begin and end dates are both the current business date.
                insBatchOrderInEntity.BeginDate = CommonFunc.GetBusinessDate();
                insBatchOrderInEntity.EndDate = CommonFunc.GetBusinessDate();
                insBatchOrderInEntity.TargetType = '1';
                // The operator number comes from the current session, read again for each
                // instruction.
                insBatchOrderInEntity.OperatorNo = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.GlobalContext.IAppSession>().OperatorInfo.OperatorNo;
                insBatchOrderInEntity.OrderMode = this.localOrderMode;
                // The remark is formatted from a fixed type text and the template's StratageId.
                insBatchOrderInEntity.Remark = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6868), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(908), stratageEntity.StratageId);
                insBatchOrderInEntity.SchemeType = '4';
                insBatchOrderInEntity.RiskWarning = '0';
                // Each order mode maps to its own pair of interface and display types. A mode not
                // listed leaves both at their defaults.
                if ((int)this.localOrderMode == 0)
                {
                    // Example: mode value 0 sends interface 161 with display type 59. Advise sends
                    // 163 and 60, and Decide sends 165 and 61.
                    insBatchOrderInEntity.TradeInterfaceType = 161;
                    insBatchOrderInEntity.InsDisplayType = 59;
                }
                else if (this.localOrderMode == BatchConvertOrderMode.Advise)
                {
                    insBatchOrderInEntity.TradeInterfaceType = 163;
                    insBatchOrderInEntity.InsDisplayType = 60;
                }
                else if (this.localOrderMode == BatchConvertOrderMode.Decide)
                {
                    insBatchOrderInEntity.TradeInterfaceType = 165;
                    insBatchOrderInEntity.InsDisplayType = 61;
                }
                // Convert.ToChar on a string needs exactly one character and throws otherwise.
                // TriggerType and OrderArbitrage in the template must therefore be one-character
                // texts.
                insBatchOrderInEntity.TriggerType = Convert.ToChar(stratageEntity.TriggerType);
                // Convert.ToInt32 rounds a fractional TriggerValue to the nearest integer, with
                // halves going to the even number. A ratio such as 0.3 is therefore sent as 0.
                insBatchOrderInEntity.TriggerValue = Convert.ToInt32(stratageEntity.TriggerValue);
                insBatchOrderInEntity.OrderArbitrage = Convert.ToChar(stratageEntity.OrderArbitrage);
                insBatchOrderInEntity.EachFinishedPercent = stratageEntity.EachFinishedPercent;
                insBatchOrderInEntity.SecondFlagTriggerPercent = stratageEntity.SecondFlagTriggerPercent;
                // PriceIntervals, which set the tick offset in the preview, are also sent as the
                // stock price interval.
                insBatchOrderInEntity.StockPriceInterval = stratageEntity.PriceIntervals;
                // The template's limit types 1 to 4 map to the codes '0', '3', '1' and '2'. Types
                // 5 to 7 leave LimitPriceType at its default.
                if (stratageEntity.LimitPriceType.ToString() == 1.ToString())
                {
                    // Example: template limit type 2 is sent as '3', and type 3 is sent as '1'.
                    insBatchOrderInEntity.LimitPriceType = '0';
                }
                else if (stratageEntity.LimitPriceType.ToString() == 2.ToString())
                {
                    insBatchOrderInEntity.LimitPriceType = '3';
                }
                else if (stratageEntity.LimitPriceType.ToString() == 3.ToString())
                {
                    insBatchOrderInEntity.LimitPriceType = '1';
                }
                else if (stratageEntity.LimitPriceType.ToString() == 4.ToString())
                {
                    insBatchOrderInEntity.LimitPriceType = '2';
                }
                // The cancel interval, entrust interval and entrust time are copied from the
                // template as they are.
                insBatchOrderInEntity.ReentrustTimeEx = stratageEntity.CancelIntervals;
                insBatchOrderInEntity.EntrustIntervalEx = stratageEntity.EntrustIntervalEx;
                insBatchOrderInEntity.EntrustTime = stratageEntity.EntrustTime;
                insBatchOrderInEntity.InsStockList = new global::System.Collections.Generic.List<InsOrderStockInEntity>();
                // An index loop is used because OrderIndex below is taken from the position, i +
                // 1.
                for (int i = 0; i < this.localData.Count; i++)
                {
                    InsOrderStockInEntity insOrderStockInEntity = new InsOrderStockInEntity();
                    insOrderStockInEntity.ReportCode = this.localData[i].ReportCode;
                    insOrderStockInEntity.MarketNo = this.localData[i].MarketNo;
                    insOrderStockInEntity.EntrustDirection = this.localData[i].EntrustDirect;
                    insOrderStockInEntity.InvestType = '1';
                    insOrderStockInEntity.InsBalance = this.localData[i].EntrustBalance;
                    // EntrusValue carries the share amount and InsBalance the computed balance.
                    // The stockholder lookup next runs Find at once, inside this pass, so its
                    // lambda sees the current i.
                    insOrderStockInEntity.EntrusValue = this.localData[i].EntrustAmount;
                    // The stockholder is taken from the spot position with the same fund, asset,
                    // combi, code and market as the row.
                    insOrderStockInEntity.StockholderId = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition.Find((global::BRITEREX.Cache.EquityCache.ISpotPositionCache p) => p.FundId == this.localData[i].FundId && p.AssetId == this.localData[i].AssetId && p.CombiId == this.localData[i].CombiId && p.ReportCode == insOrderStockInEntity.ReportCode && p.MarketNo == insOrderStockInEntity.MarketNo).StockholderId;
                    insOrderStockInEntity.TradeSeat = "";
                    // The reference price computed in the preview becomes the sent entrust price.
                    // The row's EntrustPrice is only its display text.
                    insOrderStockInEntity.EntrustPrice = this.localData[i].EntrustPriceReference;
                    // The template's price type is sent on every stock as the algorithm price
                    // type, next to the per-stock type set below.
                    insOrderStockInEntity.AlgoEntrustPriceType = stratageEntity.EntrustPriceType;
                    // Only under the market price type is each stock's own price type sent: KCB
                    // first, then market 1, then market 2. A row on any other market keeps the
                    // default.
                    if (stratageEntity.EntrustPriceType.ToString() == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3570))
                    {
                        if (this.localData[i].IsKcb)
                        {
                            insOrderStockInEntity.EntrustPriceType = stratageEntity.KCPriceType;
                        }
                        else if (this.localData[i].MarketNo == 1)
                        {
                            insOrderStockInEntity.EntrustPriceType = stratageEntity.SHPriceType;
                        }
                        else if (this.localData[i].MarketNo == 2)
                        {
                            insOrderStockInEntity.EntrustPriceType = stratageEntity.SZPriceType;
                        }
                    }
                    else
                    {
                        // Under any other price type, every stock sends '0'.
                        insOrderStockInEntity.EntrustPriceType = '0';
                    }
                    // The template's LimitPrice is sent as a ratio next to each row's own computed
                    // LimitPrice.
                    insOrderStockInEntity.LimitPriceRatio = stratageEntity.LimitPrice;
                    insOrderStockInEntity.LimitPrice = this.localData[i].LimitPrice;
                    insBatchOrderInEntity.InsStockList.Add(insOrderStockInEntity);
                    // OrderIndex is 1-based and follows the submission order. DoErrorList matches
                    // it against AvailableShortError.InterCode.
                    this.localData[i].OrderIndex = i + 1;
                }
                // InsComboOrder in this form takes an instruction entity with its
                // InsOrderOutEntity answer and carries the order on to the strategy step.
                this._batchPres.InsComboOrder(insBatchOrderInEntity);
            }
            // The dialog is disposed on every path after it is built, including when the user
            // cancels.
            confirmDialog.Dispose();
        }
        /// <summary>
        /// Runs the switch submit with the same KCB amount and price checks as OrderBatchConvert.
        /// It then groups rows into one package per fund, asset and combi and sends all packages
        /// through _stockPres.OrderPackage. This path reads no available cash.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OrderStockConvert(StratageTemplateEntity stratageEntity, bool needConfirm = true)
        {
            global::System.Collections.Generic.List<StratageStockViewConfirm> list = new global::System.Collections.Generic.List<StratageStockViewConfirm>();
            foreach (StratageOrderViewEntity subVal in this.localData)
            {
                // The confirm rows use StratageStockViewConfirm, which
                // DialogCustomColumnDisplayText recognises for the reference-price column.
                list.Add(new StratageStockViewConfirm(subVal));
            }
            foreach (StratageStockViewConfirm confirm in list)
            {
                // Here one KCB test wraps both amount rules. The result for each row is the same
                // as on the batch path.
                if (confirm.IsKcb)
                {
                    if (confirm.EntrustAmount < 200.0 && confirm.EntrustDirect == 1)
                    {
                        global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowTips(this.FindForm(), string.Concat(new object[]
						{
							btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6458),
							confirm.StockName,
							btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6464)
						}), true);
                        return;
                    }
                    if (confirm.IsKcb && confirm.EntrustAmount < 200.0 && confirm.EntrustDirect == 2 && confirm.SellAvailableAmount >= 200.0)
                    {
                        global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowTips(this.FindForm(), string.Concat(new object[]
						{
							btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6458),
							confirm.StockName,
							btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6502)
						}), true);
                        return;
                    }
                }
            }
            // The price checks, the clamp and the warnings below repeat the batch path step for
            // step on StratageStockViewConfirm rows. A rule changed in one path needs the same
            // change in the other.
            bool protectPriceOverLimit = false;
            bool referencePriceRefused = false;
            string msg = "";
            foreach (StratageStockViewConfirm confirm2 in list)
            {
                if (!confirm2.IsKcb)
                {
                    continue;
                }
                if (!(stratageEntity.EntrustPriceType.ToString() == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3570)))
                {
                    global::BRITEREX.Cache.IQuotationCache snapShot = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.QuotationService.IQuotationService>().GetSnapShot(confirm2.ReportCode, confirm2.MarketNo, true, global::BRITEREX.QuotationService.ProxyQuotationType.MDBAgent_Depth, true);
                    if (snapShot == null || !snapShot.Valid)
                    {
                        return;
                    }
                    if (!global::BRITEREX.EquityCommon.CommFunc.KcbProtectPriceOver(confirm2.EntrustPriceReferenceD, confirm2.ReportCode, confirm2.MarketNo, snapShot, confirm2.EntrustDirect, ref msg))
                    {
                        referencePriceRefused = true;
                        break;
                    }
                    continue;
                }
                else
                {
                    if (global::BRITEREX.EquityCommon.CommFunc.KcbFirst5Days(confirm2.ReportCode, confirm2.MarketNo))
                    {
                        continue;
                    }
                    global::BRITEREX.Cache.IQuotationCache snapShot2 = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.QuotationService.IQuotationService>().GetSnapShot(confirm2.ReportCode, confirm2.MarketNo, true, global::BRITEREX.QuotationService.ProxyQuotationType.MDBAgent_Depth, true);
                    if (snapShot2 == null || !snapShot2.Valid)
                    {
                        continue;
                    }
                    if (confirm2.EntrustDirect == 2 && snapShot2.DownlimitedPrice > 0.0 && confirm2.ProtectEntrustPriceD < snapShot2.DownlimitedPrice)
                    {
                        protectPriceOverLimit = true;
                        break;
                    }
                    if (confirm2.EntrustDirect == 1 && snapShot2.UplimitedPrice > 0.0 && confirm2.ProtectEntrustPriceD > snapShot2.UplimitedPrice)
                    {
                        protectPriceOverLimit = true;
                        break;
                    }
                    continue;
                }
            }
            if (protectPriceOverLimit)
            {
                if (global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6556), global::BRITEREX.BaseControlWF.FocusedMessageBoxButton.Button1, true, null, false, 0))
                {
                    foreach (StratageOrderViewEntity subVal2 in this.localData)
                    {
                        if (!subVal2.IsKcb || subVal2.EntrustAmount == 0.0)
                        {
                            continue;
                        }
                        if (!(stratageEntity.EntrustPriceType.ToString() == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3570)) || global::BRITEREX.EquityCommon.CommFunc.KcbFirst5Days(subVal2.ReportCode, subVal2.MarketNo))
                        {
                            continue;
                        }
                        global::BRITEREX.Cache.IQuotationCache quotationCache = subVal2.QuotationCache;
                        if (quotationCache == null || !quotationCache.Valid)
                        {
                            quotationCache = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.QuotationService.IQuotationService>().GetSnapShot(subVal2.ReportCode, subVal2.MarketNo, true, global::BRITEREX.QuotationService.ProxyQuotationType.MDBAgent_Depth, true);
                            if (quotationCache == null || !quotationCache.Valid)
                            {
                                continue;
                            }
                        }
                        if (subVal2.EntrustDirect == 2 && quotationCache.DownlimitedPrice > 0.0 && subVal2.ProtectEntrustPrice < quotationCache.DownlimitedPrice)
                        {
                            subVal2.ProtectEntrustPrice = quotationCache.DownlimitedPrice;
                        }
                        else if (subVal2.EntrustDirect == 1 && quotationCache.UplimitedPrice > 0.0 && subVal2.ProtectEntrustPrice > quotationCache.UplimitedPrice)
                        {
                            subVal2.ProtectEntrustPrice = quotationCache.UplimitedPrice;
                        }
                    }
                    // The clamped prices are shown before the confirm dialog, as on the batch
                    // path.
                    this.grdPreView.RefreshDataSource();
                }
                else
                {
                    return;
                }
            }
            else if (referencePriceRefused)
            {
                if (!global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), msg + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6630), global::BRITEREX.BaseControlWF.FocusedMessageBoxButton.Button1, true, null, false, 0))
                {
                    return;
                }
            }
            // Unlike the batch path, this path runs no funds check before confirming.
            global::BRITEREX.EquityCommon.ConfirmDialog<StratageStockViewConfirm> confirmDialog = new global::BRITEREX.EquityCommon.ConfirmDialog<StratageStockViewConfirm>(list, global::BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipSureOrder);
            // The confirm dialog uses the same handlers and labels as the batch path.
            confirmDialog.GridCustomDrawCellEvent += new global::System.Action<object, global::DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs>(this.localOrderConfirmDialog_GridCustomDrawCellEvent);
            confirmDialog.DialogCustomColumnDisplayText += new global::System.EventHandler<global::BRITEREX.EquityCommon.DialogCustomColumnDisplayTextArgs>(this.localOrderConfirmDialog_DialogCustomColumnDisplayText);
            confirmDialog.SaveColumnOrder = false;
            confirmDialog.Noun = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6854);
            confirmDialog.Active = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3670);
            confirmDialog.Unit = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6862);
            if (!needConfirm || !this._convertOrderOption.ConfirmBeforeOrder || confirmDialog.ShowDialog(this.FindForm()) == global::System.Windows.Forms.DialogResult.OK)
            {
                // Turning the option off here also affects later batch orders, because both paths
                // read the same option object.
                if (!confirmDialog.NeedConfrim && this._convertOrderOption.ConfirmBeforeOrder)
                {
                    this._convertOrderOption.ConfirmBeforeOrder = false;
                    this._convertOrderOption.Save();
                }
                this.btnOK.Enabled = false;
                // From here until a callback, the OK button is disabled and the grid shows the
                // loading panel.
                this.grdvPreView.ShowLoadingPanel();
                // Rows are grouped by the fund, asset and combi key. Each group becomes one
                // instruction, and a row joins the group already created for its key.
                global::System.Collections.Generic.Dictionary<string, InsBatchOrderInEntity> dictionary = new global::System.Collections.Generic.Dictionary<string, InsBatchOrderInEntity>();
                // The last built header and stock entry are held in these two variables across
                // passes.
                InsBatchOrderInEntity insBatchOrderInEntity = null;
                InsOrderStockInEntity insStockIn = null;
                foreach (StratageOrderViewEntity item in this.localData)
                {
                    // Example: rows in F1/A1/C1, F1/A1/C2 and F1/A1/C1 give two packages. The
                    // first holds rows one and three, and the second holds row two.
                    string text = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6888), item.FundId, item.AssetId, item.CombiId);
                    insStockIn = new InsOrderStockInEntity();
                    // Each stock entry carries its own fund, asset, combi, names and StockType,
                    // fields the batch path does not set.
                    insStockIn.AllowOrder = true;
                    insStockIn.FundId = item.FundId;
                    insStockIn.AssetId = item.AssetId;
                    insStockIn.CombiId = item.CombiId;
                    insStockIn.ReportCode = item.ReportCode;
                    insStockIn.StockName = item.StockName;
                    insStockIn.MarketNo = item.MarketNo;
                    insStockIn.MarketName = item.MarketName;
                    insStockIn.EntrustDirection = item.EntrustDirect;
                    insStockIn.InvestType = '1';
                    insStockIn.InsBalance = item.EntrustBalance;
                    insStockIn.EntrusValue = item.EntrustAmount;
                    // Find runs at once inside this pass, so the lambda reads this pass's item and
                    // the code and market just set.
                    insStockIn.StockholderId = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition.Find((global::BRITEREX.Cache.EquityCache.ISpotPositionCache p) => p.FundId == item.FundId && p.AssetId == item.AssetId && p.CombiId == item.CombiId && p.ReportCode == insStockIn.ReportCode && p.MarketNo == insStockIn.MarketNo).StockholderId;
                    insStockIn.TradeSeat = "";
                    // As on the batch path, the preview's reference price is sent as the entrust
                    // price.
                    insStockIn.EntrustPrice = item.EntrustPriceReference;
                    insStockIn.AlgoEntrustPriceType = stratageEntity.EntrustPriceType;
                    if (stratageEntity.EntrustPriceType.ToString() == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3570))
                    {
                        if (item.IsKcb)
                        {
                            insStockIn.EntrustPriceType = stratageEntity.KCPriceType;
                        }
                        else if (item.MarketNo == 1)
                        {
                            insStockIn.EntrustPriceType = stratageEntity.SHPriceType;
                        }
                        else if (item.MarketNo == 2)
                        {
                            insStockIn.EntrustPriceType = stratageEntity.SZPriceType;
                        }
                    }
                    else
                    {
                        insStockIn.EntrustPriceType = '0';
                    }
                    insStockIn.LimitPriceRatio = stratageEntity.LimitPrice;
                    insStockIn.LimitPrice = item.LimitPrice;
                    insStockIn.StockType = item.StockType;
                    // A row whose key already has a package is appended to it. The header fields
                    // below are filled only from the first row of each key.
                    if (dictionary.ContainsKey(text))
                    {
                        dictionary[text].InsStockList.Add(insStockIn);
                        continue;
                    }
                    insBatchOrderInEntity = new InsBatchOrderInEntity();
                    insBatchOrderInEntity.FundId = item.FundId;
                    insBatchOrderInEntity.AssetId = item.AssetId;
                    insBatchOrderInEntity.CombiId = item.CombiId;
                    insBatchOrderInEntity.FundName = item.FundName;
                    insBatchOrderInEntity.AssetName = item.AssetName;
                    insBatchOrderInEntity.CombiName = item.CombiName;
                    // InsType and SchemeType are '5' here against '4' on the batch path. The
                    // interface types below are 162, 164 and 166 against 161, 163 and 165.
                    insBatchOrderInEntity.InsType = '5';
                    insBatchOrderInEntity.BeginDate = CommonFunc.GetBusinessDate();
                    insBatchOrderInEntity.EndDate = CommonFunc.GetBusinessDate();
                    insBatchOrderInEntity.TargetType = '1';
                    insBatchOrderInEntity.OperatorNo = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.GlobalContext.IAppSession>().OperatorInfo.OperatorNo;
                    insBatchOrderInEntity.OrderMode = this.localOrderMode;
                    // The remark uses the same format as the batch path with a different type
                    // text.
                    insBatchOrderInEntity.Remark = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6868), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(926), stratageEntity.StratageId);
                    insBatchOrderInEntity.SchemeType = '5';
                    insBatchOrderInEntity.RiskWarning = '0';
                    if ((int)this.localOrderMode == 0)
                    {
                        insBatchOrderInEntity.TradeInterfaceType = 162;
                        insBatchOrderInEntity.InsDisplayType = 59;
                    }
                    else if (this.localOrderMode == BatchConvertOrderMode.Advise)
                    {
                        insBatchOrderInEntity.TradeInterfaceType = 164;
                        insBatchOrderInEntity.InsDisplayType = 60;
                    }
                    else if (this.localOrderMode == BatchConvertOrderMode.Decide)
                    {
                        insBatchOrderInEntity.TradeInterfaceType = 166;
                        insBatchOrderInEntity.InsDisplayType = 61;
                    }
                    // The switch path always sends the trigger type as the first character of that
                    // text, whatever the template says.
                    insBatchOrderInEntity.TriggerType = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(926)[0];
                    // TriggerValue goes through the same Convert.ToInt32 rounding as on the batch
                    // path.
                    insBatchOrderInEntity.TriggerValue = Convert.ToInt32(stratageEntity.TriggerValue);
                    insBatchOrderInEntity.OrderArbitrage = Convert.ToChar(stratageEntity.OrderArbitrage);
                    insBatchOrderInEntity.EachFinishedPercent = stratageEntity.EachFinishedPercent;
                    insBatchOrderInEntity.SecondFlagTriggerPercent = stratageEntity.SecondFlagTriggerPercent;
                    insBatchOrderInEntity.StockPriceInterval = stratageEntity.PriceIntervals;
                    if (stratageEntity.LimitPriceType.ToString() == 1.ToString())
                    {
                        insBatchOrderInEntity.LimitPriceType = '0';
                    }
                    else if (stratageEntity.LimitPriceType.ToString() == 2.ToString())
                    {
                        insBatchOrderInEntity.LimitPriceType = '3';
                    }
                    else if (stratageEntity.LimitPriceType.ToString() == 3.ToString())
                    {
                        insBatchOrderInEntity.LimitPriceType = '1';
                    }
                    else if (stratageEntity.LimitPriceType.ToString() == 4.ToString())
                    {
                        insBatchOrderInEntity.LimitPriceType = '2';
                    }
                    insBatchOrderInEntity.ReentrustTimeEx = stratageEntity.CancelIntervals;
                    insBatchOrderInEntity.EntrustIntervalEx = stratageEntity.EntrustIntervalEx;
                    insBatchOrderInEntity.EntrustTime = stratageEntity.EntrustTime;
                    // UpDownLimit and GapRatio are sent only on this path.
                    insBatchOrderInEntity.UpDownLimit = stratageEntity.UpDownLimit;
                    insBatchOrderInEntity.GapRatio = stratageEntity.GapRatio;
                    // A new package starts its stock list with the row that created it.
                    insBatchOrderInEntity.InsStockList = new global::System.Collections.Generic.List<InsOrderStockInEntity>();
                    insBatchOrderInEntity.InsStockList.Add(insStockIn);
                    dictionary[text] = insBatchOrderInEntity;
                }
                // _OrderInList is kept so that OrderRiskConfirm can count the submitted stocks
                // across all packages.
                global::System.Collections.Generic.List<InsBatchOrderInEntity> list2 = global::System.Linq.Enumerable.ToList<InsBatchOrderInEntity>(dictionary.Values);
                // The list is stored before OrderPackage is called, so it is in place if
                // OrderRiskConfirm is asked during the submission.
                this._OrderInList = list2;
                // The stock presenter gets every package in one call.
                this._stockPres.OrderPackage(list2);
            }
            // As on the batch path, the dialog is disposed whether or not anything was sent.
            confirmDialog.Dispose();
        }
        /// <summary>
        /// Second step of the batch path. InsComboOrder reaches it after the instruction comes back
        /// without blocking rules or errors, with InsId already set.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OrderByStrategy(InsBatchOrderInEntity entity)
        {
            // An instruction with no stocks is not sent to the strategy service. The user gets a
            // tip instead.
            if (entity.InsStockList.Count > 0)
            {
                // The batch presenter sends the strategy order. StrategyComboOrder and
                // AdviceStrategyComboOrder in this form take service answers of that kind.
                this._batchPres.BatchConvertOrder(entity);
            }
            else
            {
                global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowTips(this.FindForm(), global::BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipStrategyNullFail, true);
            }
        }
        /// <summary>
        /// Shows the blocking risk rules from an instruction answer. It marks each matching row
        /// with the rule text and the retry status, then lets RuleJudge.Judge present the rules.
        /// The tip counts all rows in localData as the stock total.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool DoRiskArgs(global::System.Collections.Generic.List<global::BRITEREX.EquityCommon.RuleInfo> riskList)
        {
            // Only rules with WarnOperation 2 are shown and judged. Rules with any other value are
            // dropped here.
            global::System.Collections.Generic.List<global::BRITEREX.EquityCommon.RuleInfo> rList = riskList.FindAll((b) => b.WarnOperation == 2).ToList<global::BRITEREX.EquityCommon.RuleInfo>();
            // The grid is refreshed before the rows are marked and again after.
            this.grdPreView.RefreshDataSource();
            var groups = from temp in rList
                         group temp by string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7732), temp.MarketNo, temp.ReportCode);
            groups.Count<global::System.Linq.IGrouping<string, global::BRITEREX.EquityCommon.RuleInfo>>();
            rList.ForEach(delegate(global::BRITEREX.EquityCommon.RuleInfo item0)
            {
                // Each rule marks only the first row with the same code and market. A rule with no
                // matching row leaves the grid unchanged.
                StratageOrderViewEntity stratageOrderViewEntity = this.localData.Find((StratageOrderViewEntity temp) => temp.ReportCode == item0.ReportCode && temp.MarketNo == item0.MarketNo);
                if (stratageOrderViewEntity != null)
                {
                    // The remark is the rule detail from getRuleDitelInfo followed by a newline.
                    // MouseMove shows it as the row's tooltip.
                    stratageOrderViewEntity.Remark = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7458), this.getRuleDitelInfo(item0), Environment.NewLine);
                    // This is the retry status. btnOK_Click clears it and the remark on the next
                    // click, so the user can send again after adjusting.
                    stratageOrderViewEntity.OrderStatus = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(926);
                }
            });
            this.grdPreView.RefreshDataSource();
            // Judge receives the filtered rules, the tip text and the owning form, and its bool is
            // returned to the caller.
            return global::BRITEREX.EquityCommon.RuleJudge.Judge(rList, this.converToTipStr(rList, this.localData.Count), 1, false, global::BRITEREX.EquityCommon.TriggerRuleSource.Open, this.FindForm(), false, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1556), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6914), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3558));
        }
        /// <summary>
        /// Formats one rule as detail text for a row remark. The two overloads share the operator
        /// mapping and the format and differ only in the rule type they read.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string getRuleDitelInfo(global::BRITEREX.EquityCommon.RuleInfo rule)
        {
            // The compare direction is converted with Convert.ToInt32 before the switch.
            int num = Convert.ToInt32(rule.CompareDirection);
            string str = string.Empty;
            // Compare directions 1 to 4 map to operator texts. Any other value gives an empty
            // operator.
            switch (num)
            {
                case 1:
                    str = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6926);
                    break;

                case 2:
                    str = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6932);
                    break;

                case 3:
                    str = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6938);
                    break;

                case 4:
                    str = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(5170);
                    break;
            }
            // The five values fill the format in this order: rule id, summary, calculated value,
            // operator text, set value.
            return string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6944), new object[]
			{
				rule.RuleID,
				rule.RuleSummary,
				rule.CalcValueText,
				str,
				rule.SetValueText
			});
        }
        /// <summary>
        /// Applies the same mapping as the RuleInfo overload to service risk details.
        /// StrategyComboOrder and AdviceStrategyComboOrder use it for their result rows.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string getRuleDitelInfo(global::BRITEREX.Service.EQ.qyclpub_riskreturndetail rule)
        {
            int num = Convert.ToInt32(rule.CompareDirection);
            string str = string.Empty;
            switch (num)
            {
                case 1:
                    str = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6926);
                    break;

                case 2:
                    str = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6932);
                    break;

                case 3:
                    str = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6938);
                    break;

                case 4:
                    str = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(5170);
                    break;
            }
            // This overload fills the same slots from RuleId, CalcValue and SetValue.
            return string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6944), new object[]
			{
				rule.RuleId,
				rule.RuleSummary,
				rule.CalcValue,
				str,
				rule.SetValue
			});
        }
        /// <summary>
        /// Builds the tip passed to RuleJudge.Judge. It holds a stock count, then the number of
        /// stocks with rules, then a text chosen by whether combis are enabled. DoRiskArgs passes
        /// the row count, and OrderRiskConfirm passes the package stock count.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string converToTipStr(global::System.Collections.Generic.List<global::BRITEREX.EquityCommon.RuleInfo> ruleList, int stockCount)
        {
            // Example: stockCount 50 goes into the first part of the tip.
            global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder(string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7036), stockCount));
            // Rules are counted by distinct market and code, so several rules on one stock count
            // once.
            int num = ruleList.GroupBy(temp => string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7732), temp.MarketNo, temp.ReportCode)).Count<global::System.Linq.IGrouping<string, global::BRITEREX.EquityCommon.RuleInfo>>();
            // Example: four rules, three of them on one stock and one on another, give a count of
            // 2.
            stringBuilder.AppendFormat(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7072), num, global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.GlobalContext.IAppSession>().OperatorInfo.CombiEnable ? btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7160) : btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7152));
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Shows availability errors from an instruction answer, marks the failed rows and ends the
        /// submission.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoErrorList(global::System.Collections.Generic.List<AvailableShortError> availableList)
        {
            // Each availability error is paired with every row, and a row matches when its
            // OrderIndex equals the error's InterCode. An error with no matching index shows
            // nothing.
            var source = from i in global::System.Linq.Enumerable.Range(0, availableList.Count)
                         from j in global::System.Linq.Enumerable.Range(0, this.localData.Count)
                         select new { i, j };
            // Example: 3 errors against 500 rows form 1,500 pairs, and only pairs whose OrderIndex
            // equals InterCode survive. The batch path is where OrderIndex is set.
            List<AvailableViewEntity> list = source.Where(b => this.localData[b.j].OrderIndex == availableList[b.i].InterCode).Select(b =>
            {
                AvailableViewEntity item = new AvailableViewEntity();
                item.ReportCode = this.localData[b.j].ReportCode;
                item.StockName = this.localData[b.j].StockName;
                item.MarketNo = this.localData[b.j].MarketNo;
                item.EntrustDirect = this.localData[b.j].EntrustDirect;
                item.LimitPrice = this.localData[b.j].LimitPrice;
                // Error number and text come from the error, while code, name, market, direction
                // and limit come from the matched row.
                item.ErrorNo = availableList[b.i].ErrorNo;
                item.ErrorInfo = availableList[b.i].ErrorInfo;
                item.ErrorPathInfo = "";
                return item;
            }).ToList<AvailableViewEntity>();
            // Only entries with a nonzero ErrorNo mark their row as failed. The dialog still lists
            // all matched entries.
            list.FindAll((b) => b.ErrorNo != 0).ForEach(delegate(AvailableViewEntity item)
            {
                // The failed row is found again by code and market, so when two rows share both,
                // only the first is marked.
                StratageOrderViewEntity stratageOrderViewEntity = this.localData.Find((temp) => temp.ReportCode == item.ReportCode && temp.MarketNo == item.MarketNo);
                if (stratageOrderViewEntity != null)
                {
                    // The remark is a fixed prefix followed by the trimmed error text. MouseMove
                    // shows it on hover.
                    stratageOrderViewEntity.Remark = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7750) + item.ErrorInfo.Trim();
                    stratageOrderViewEntity.OrderStatus = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(926);
                }
            });
            this.grdPreView.RefreshDataSource();
            // The dialog lists every matched entry, including those with ErrorNo 0, and is
            // disposed right after it closes.
            global::BRITEREX.EquityCommon.EntrustOrInsResult<AvailableViewEntity> entrustOrInsResult = new global::BRITEREX.EquityCommon.EntrustOrInsResult<AvailableViewEntity>(list, global::BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipInsOrderFail, false);
            entrustOrInsResult.Active = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3670);
            entrustOrInsResult.Noun = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6854);
            entrustOrInsResult.Unit = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3686);
            entrustOrInsResult.IsCustomText = true;
            entrustOrInsResult.ShowDialog(this.FindForm());
            entrustOrInsResult.Dispose();
            // This is the end of a failed submission, so the loading panel is hidden and the
            // button is enabled again.
            this.grdvPreView.HideLoadingPanel();
            // The button is enabled after the dialog closes, so the user cannot resubmit while the
            // errors are still shown.
            this.btnOK.Enabled = true;
        }
        /// <summary>
        /// Shows the per-stock strategy results, hides the loading panel and saves TipAfterOrder as
        /// off if the user asked for no more tips. Its callers re-enable OK.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void resultDetailDialog(global::System.Collections.Generic.List<ComboResultDetailViewModel> showList)
        {
            global::BRITEREX.EquityCommon.EntrustOrInsResult<ComboResultDetailViewModel> entrustOrInsResult = new global::BRITEREX.EquityCommon.EntrustOrInsResult<ComboResultDetailViewModel>(showList, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7168), false);
            entrustOrInsResult.Active = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3670);
            entrustOrInsResult.Noun = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6854);
            entrustOrInsResult.Unit = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3686);
            entrustOrInsResult.ShowDialog(this.FindForm());
            // The checkbox state is read before Dispose, so the choice is kept after the dialog is
            // gone.
            bool isNoTipsAgainChecked = entrustOrInsResult.IsNoTipsAgainChecked;
            entrustOrInsResult.Dispose();
            // Only the loading panel is hidden here.
            this.grdvPreView.HideLoadingPanel();
            // Ticking "no tips again" saves TipAfterOrder as off, which suppresses the result
            // dialog for successful orders from then on.
            if (isNoTipsAgainChecked && this._convertOrderOption.TipAfterOrder)
            {
                this._convertOrderOption.TipAfterOrder = false;
                this._convertOrderOption.Save();
            }
        }
        /// <summary>
        /// Shows a row's Remark as a tooltip while the pointer is over the status column. Rows with
        /// no remark hide any tooltip.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grdPreView_MouseMove(object sender, global::System.Windows.Forms.MouseEventArgs e)
        {
            global::DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = this.grdvPreView.CalcHitInfo(new global::System.Drawing.Point(e.X, e.Y));
            // This field name is the status column that ImageCellCustomImage and
            // CustomColumnDisplayText also handle.
            if (gridHitInfo == null || gridHitInfo.Column == null || !(gridHitInfo.Column.FieldName == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7192)))
            {
                return;
            }
            // The row under the pointer is read from the hit row handle, not the focused row.
            StratageOrderViewEntity stratageOrderViewEntity = this.grdvPreView.GetRow(gridHitInfo.RowHandle) as StratageOrderViewEntity;
            // localTipIsShow keeps the tooltip from being re-shown on every mouse move.
            // RowMouseLeave clears it.
            if (stratageOrderViewEntity == null || this.localTipIsShow)
            {
                return;
            }
            if (!string.IsNullOrEmpty(stratageOrderViewEntity.Remark))
            {
                string remark = stratageOrderViewEntity.Remark;
                // The old tooltip is hidden first, so the new text appears at the current pointer
                // position.
                this.resultToolTip.Hide(this.grdPreView);
                // Each remark tooltip is shown for 5000 ms.
                this.resultToolTip.AutoPopDelay = 5000;
                // Control.MousePosition is in screen coordinates, so PointToClient converts it for
                // the grid.
                this.resultToolTip.Show(remark, this.grdPreView, this.grdPreView.PointToClient(global::System.Windows.Forms.Control.MousePosition));
                this.localTipIsShow = true;
                return;
            }
            this.resultToolTip.Hide(this.grdPreView);
        }
        /// <summary>
        /// Hides the tooltip and resets localTipIsShow, so the next hover over a remark shows it
        /// again.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grdvPreView_RowMouseLeave(object sender, global::BRITEREX.BizControlWF.GridControls.OGridViewRowMouseArgs e)
        {
            this.resultToolTip.Hide(this.grdPreView);
            this.localTipIsShow = false;
        }
        /// <summary>
        /// Sets the display text of the status column only. Null values keep the grid's own text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grdvPreView_CustomColumnDisplayText(object sender, global::DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (!(e.Column.FieldName == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7192)))
            {
                return;
            }
            if (e.Value == null)
            {
                return;
            }
            if (e.Value.ToString() == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(908))
            {
                e.DisplayText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7218);
            }
            if (e.Value.ToString() == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(926))
            {
                e.DisplayText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7226);
                return;
            }
            e.DisplayText = string.Empty;
        }
        /// <summary>
        /// Runs before an editor opens and cancels it for rows whose Enabled is false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grdvPreView_ShowingEditor(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
            StratageOrderViewEntity stratageOrderViewEntity = this.grdvPreView.GetFocusedRow() as StratageOrderViewEntity;
            // Rows whose Enabled is false cannot be edited.
            if (!stratageOrderViewEntity.Enabled)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Sets up the spin editor after it opens on the limit-price or protection-price column:
        /// the step, a minimum of 0 and a maximum of 10000. Other columns, and editors that are not
        /// a SpinEdit, are left as they opened.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grdvPreView_ShownEditor(object sender, global::System.EventArgs e)
        {
            global::DevExpress.XtraEditors.SpinEdit spinEdit = this.grdvPreView.ActiveEditor as global::DevExpress.XtraEditors.SpinEdit;
            StratageOrderViewEntity stratageOrderViewEntity = this.grdvPreView.GetFocusedRow() as StratageOrderViewEntity;
            if (stratageOrderViewEntity == null)
            {
                return;
            }
            // The default step is the row's tick. For example, a MinPriceSpread of 0.01 makes each
            // spin move 0.01.
            decimal num = Convert.ToDecimal(stratageOrderViewEntity.MinPriceSpread);
            string fieldName;
            if ((fieldName = this.grdvPreView.FocusedColumn.FieldName) != null)
            {
                global::System.Decimal num2;
                // The first field name is the column that CellValueChanged writes to LimitPrice.
                // The second is the protection-price column.
                if (!(fieldName == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7234)))
                {
                    if (!(fieldName == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6200)))
                    {
                        return;
                    }
                }
                else
                {
                    // Rows with directions 0x1e and 0x1f get no spin settings, matching the fixed
                    // limits in getLimitPrice.
                    if (stratageOrderViewEntity.EntrustDirect == 0x1e || stratageOrderViewEntity.EntrustDirect == 0x1f)
                    {
                        return;
                    }
                    if (spinEdit != null)
                    {
                        // For market 35 and 36 rows, the spin step comes from the price interval
                        // at the current limit price instead of MinPriceSpread.
                        if (stratageOrderViewEntity.MarketNo == 35 || stratageOrderViewEntity.MarketNo == 36)
                        {
                            // This uses HKTIntervalsHelper with the current limit price and code.
                            // CellValueChanged cuts the entered value with
                            // HKTIntervalsHelperService and the stock type.
                            num = Convert.ToDecimal(global::BRITEREX.EquityCommon.HKTIntervalsHelper.GetHongKongPriceInterval(stratageOrderViewEntity.LimitPrice, stratageOrderViewEntity.ReportCode, stratageOrderViewEntity.MarketNo));
                        }
                        spinEdit.Properties.Increment = num;
                        num2 = new global::System.Decimal(0);
                        spinEdit.Properties.MinValue = num2;
                        // Spin values are kept between 0 and 10000 (0x2710).
                        num2 = new global::System.Decimal(0x2710);
                        spinEdit.Properties.MaxValue = num2;
                    }
                    return;
                }
                // The protection column gets the plain tick step, with no market 35 or 36 branch.
                if (stratageOrderViewEntity.EntrustDirect == 0x1e || stratageOrderViewEntity.EntrustDirect == 0x1f)
                {
                    return;
                }
                if (spinEdit != null)
                {
                    // The step, minimum and maximum are set only when the active editor is a
                    // SpinEdit.
                    spinEdit.Properties.Increment = num;
                    num2 = new global::System.Decimal(0);
                    spinEdit.Properties.MinValue = num2;
                    num2 = new global::System.Decimal(0x2710);
                    spinEdit.Properties.MaxValue = num2;
                }
            }
        }
        /// <summary>
        /// Applies a grid edit of the limit price or protection price to every row with the same
        /// code and market. It cuts the value to the tick, reruns row checks and refreshes the
        /// totals.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grdvPreView_CellValueChanged(object sender, global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int rowHandle = e.RowHandle;
            // The code, market and one more cell are read from the edited row by field name. A row
            // with no code is ignored.
            object rowCellValue = this.grdvPreView.GetRowCellValue(rowHandle, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7258));
            if (rowCellValue == null)
            {
                return;
            }
            string reportCode = rowCellValue.ToString();
            // Rows are matched by code and market only, so the same stock in two combis gets the
            // same edited value.
            int num = Convert.ToInt32(this.grdvPreView.GetRowCellValue(rowHandle, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7282)));
            string text = this.grdvPreView.GetRowCellValue(rowHandle, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7302)).ToString();
            string fieldName;
            if ((fieldName = e.Column.FieldName) != null)
            {
                if (!(fieldName == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7234)))
                {
                    if (fieldName == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6200))
                    {
                        foreach (StratageOrderViewEntity subVal in this.localData)
                        {
                            // The edited value is read from the edited row, not from the matching
                            // row, so every match gets it.
                            if (subVal.ReportCode == reportCode && subVal.MarketNo == num)
                            {
                                if (!subVal.IsKcb)
                                {
                                    // A matching non-KCB row continues here, so it skips the
                                    // SetCheckResult call below.
                                    subVal.ProtectEntrustPrice = 0.0;
                                    continue;
                                }
                                // The protection price is cut to the tick. Non-KCB rows are forced
                                // to 0.
                                subVal.ProtectEntrustPrice = global::BRITEREX.Common.NumberHelper.MinPriceCut(Convert.ToDouble(this.grdvPreView.GetRowCellValue(rowHandle, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6200))), subVal.MinPriceSpread);
                            }
                            // SetCheckResult runs for every row, not only the edited one.
                            subVal.SetCheckResult();
                        }
                    }
                }
                else
                {
                    foreach (StratageOrderViewEntity subVal2 in this.localData)
                    {
                        // Only rows with the edited code and market are changed by a limit edit,
                        // and only those rows are checked again.
                        if (subVal2.ReportCode == reportCode && subVal2.MarketNo == num)
                        {
                            if (subVal2.MarketNo == 35 || subVal2.MarketNo == 36)
                            {
                                // For market 35 and 36 rows, the price interval depends on the
                                // entered price and the stock type, so the cut uses that interval
                                // instead of MinPriceSpread.
                                double num2 = Convert.ToDouble(this.grdvPreView.GetRowCellValue(rowHandle, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7234)));
                                // The interval is looked up for the entered price, so the tick can
                                // change with the price level.
                                double hongKongPriceInterval = global::BRITEREX.EquityCommon.HKTIntervalsHelperService.GetHongKongPriceInterval(subVal2.MarketNo, num2, subVal2.StockType);
                                subVal2.LimitPrice = global::BRITEREX.Common.NumberHelper.MinPriceCut(num2, hongKongPriceInterval);
                            }
                            else
                            {
                                // Outside markets 35 and 36 the cut uses the row's MinPriceSpread,
                                // the same tick used for the spin step.
                                subVal2.LimitPrice = global::BRITEREX.Common.NumberHelper.MinPriceCut(Convert.ToDouble(this.grdvPreView.GetRowCellValue(rowHandle, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7234))), subVal2.MinPriceSpread);
                            }
                            // A limit of zero means no limit and leaves the reference price alone.
                            // Otherwise a buy (direction 1 or 3) has its reference lowered to the
                            // limit, and a sell (2 or 4) has it raised to the limit. For example,
                            // a buy at 10.05 with a limit of 10.00 becomes 10.00.
                            if (!global::BRITEREX.Common.NumberHelper.DoubleEqualZero(subVal2.LimitPrice))
                            {
                                // Example for a sell: a reference of 9.80 with a new limit of
                                // 10.00 becomes 10.00, while a sell already at 10.20 is left
                                // alone.
                                if ((subVal2.EntrustDirect == 1 || subVal2.EntrustDirect == 3) && subVal2.EntrustPriceReference > subVal2.LimitPrice)
                                {
                                    subVal2.EntrustPriceReference = subVal2.LimitPrice;
                                }
                                else if ((subVal2.EntrustDirect == 2 || subVal2.EntrustDirect == 4) && subVal2.EntrustPriceReference < subVal2.LimitPrice)
                                {
                                    subVal2.EntrustPriceReference = subVal2.LimitPrice;
                                }
                            }
                            // The row check runs after both the limit and the reference price are
                            // settled.
                            subVal2.SetCheckResult();
                        }
                    }
                }
            }
            // The grid refresh comes before BottomCalc, so both cell changes show before the
            // totals update.
            this.grdPreView.RefreshDataSource();
            // The totals are recomputed after each edit. BottomCalc sums EntrustBalance and does
            // not recompute it.
            this.BottomCalc();
        }
        /// <summary>
        /// Picks the status column's image and text from OrderStatus. Each known status gets its
        /// own image, any other value gets no image, and a null status leaves the cell untouched.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grdvPreView_ImageCellCustomImage(object sender, global::BRITEREX.BizControlWF.GridControls.ImageCellCustomImageArgs e)
        {
            StratageOrderViewEntity stratageOrderViewEntity = this.grdvPreView.GetRow(e.RowHandle) as StratageOrderViewEntity;
            if (stratageOrderViewEntity == null)
            {
                return;
            }
            if (e.Column.FieldName == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7192))
            {
                // A null status returns before any image is set.
                if (stratageOrderViewEntity.OrderStatus == null)
                {
                    return;
                }
                string orderStatus;
                if ((orderStatus = stratageOrderViewEntity.OrderStatus) != null)
                {
                    // The status is compared with the blocking status text first and the retry
                    // status text second.
                    if (!(orderStatus == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(908)))
                    {
                        if (orderStatus == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(926))
                        {
                            // Each of the two status values gets its own image and text. Any other
                            // status clears the image.
                            e.ImageEnum = (global::BRITEREX.ThemeWF.Skin.OSkinManager.ImageSetEnum)498;
                            e.DisplayText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7226);
                            return;
                        }
                    }
                    else
                    {
                        e.ImageEnum = (global::BRITEREX.ThemeWF.Skin.OSkinManager.ImageSetEnum)499;
                        e.DisplayText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7218);
                        return;
                    }
                }
                // Image value 0 is set for any status that matched neither text.
                e.ImageEnum = (global::BRITEREX.ThemeWF.Skin.OSkinManager.ImageSetEnum)0;
            }
        }
        /// <summary>
        /// Sets the default pooled font on one column of the confirm dialog's grid.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void localOrderConfirmDialog_GridCustomDrawCellEvent(object arg1, global::DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs arg2)
        {
            if (arg2.Column.FieldName == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7332))
            {
                arg2.Appearance.Font = global::BRITEREX.ThemeWF.Skin.OSkinManager.FontPools.字体_默认;
            }
        }
        /// <summary>
        /// Applies only to stock confirm rows. For batch confirm rows the cast fails, and the
        /// column keeps its default text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void localOrderConfirmDialog_DialogCustomColumnDisplayText(object sender, global::BRITEREX.EquityCommon.DialogCustomColumnDisplayTextArgs e)
        {
            if (e.EventArgs.Column.FieldName == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7378))
            {
                StratageStockViewConfirm stratageStockViewConfirm = e.RowData as StratageStockViewConfirm;
                if (stratageStockViewConfirm != null)
                {
                    // In the switch confirm grid, this column shows the reference price text of
                    // the row.
                    e.EventArgs.DisplayText = stratageStockViewConfirm.EntrustPriceReference;
                }
            }
        }
        /// <summary>
        /// Passes the panel's price settings to CalcListByPriceType, turning each price-type value
        /// into its string form. A null entity is ignored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void _view_PriceChangedEvent(StockConvertOrderInEntity orderInEntity)
        {
            if (orderInEntity != null)
            {
                // BuyPrice and SellPrice are used only by the fixed-price case, and the three
                // market price types only by the per-market case.
                this.CalcListByPriceType(orderInEntity.EntrustPriceType.ToString(), orderInEntity.SHPriceType.ToString(), orderInEntity.SZPriceType.ToString(), orderInEntity.KCPriceType.ToString(), orderInEntity.BuyPrice, orderInEntity.SellPrice, orderInEntity.PriceIntervals);
            }
        }
        /// <summary>
        /// Passes the panel's limit type as a string and LimitPrice as the ratio to
        /// CalcListByLimitPriceType. A null entity is ignored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void _view_LimitPriceChangedEvent(StockConvertOrderInEntity orderInEntity)
        {
            if (orderInEntity != null)
            {
                this.CalcListByLimitPriceType(orderInEntity.LimitPriceType.ToString(), orderInEntity.LimitPrice);
            }
        }
        /// <summary>
        /// Setting DialogResult closes a form shown with ShowDialog. Nothing is sent, and no
        /// presenter is called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, global::System.EventArgs e)
        {
            base.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
        }
        /// <summary>
        /// Starts a submission. It stops on rows still holding the blocking status, clears retry
        /// marks and checks the row count. It then reads the template and hands it to the path
        /// chosen by stratage type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, global::System.EventArgs e)
        {
            // Any row carrying this status blocks the order. Rows marked with the other status by
            // an earlier failed try are cleared so they can be sent again.
            if (this.localData.Exists((StratageOrderViewEntity x) => x.OrderStatus == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(908)))
            {
                global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowTips(this.FindForm(), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7426), true);
                return;
            }
            // Only rows with the retry status are reset. Rows with other statuses keep theirs.
            foreach (StratageOrderViewEntity subVal in this.localData)
            {
                if (subVal.OrderStatus == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(926))
                {
                    // Both the remark and the status are cleared, so the old tooltip text
                    // disappears too.
                    subVal.Remark = string.Empty;
                    subVal.OrderStatus = string.Empty;
                }
            }
            this.grdPreView.RefreshDataSource();
            // More than 1000 rows is refused. An empty list is refused with its own tip.
            if (this.localData.Count > 1000)
            {
                // Example: 1,000 rows pass and 1,001 are refused. The size check runs after the
                // statuses are cleared, so a refused click still leaves the rows cleared.
                global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowTips(this.FindForm(), global::BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipOrder1000More, true);
                return;
            }
            if (this.localData.Count == 0)
            {
                // An empty list stops here, so the submit methods can read localData[0].
                global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowTips(this.FindForm(), global::BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipTargetValueZero, true);
                return;
            }
            // The template is read from the parameter panel at click time, so it reflects the last
            // edits in the panel.
            this._stratageTemplateEntity = this._view.GetValue();
            // The same text comparison picks the panel in OnLoad, so the path always matches the
            // panel shown.
            if (this.localStratageTypeId == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(908))
            {
                this.OrderBatchConvert(this._stratageTemplateEntity, true);
            }
            else
            {
                this.OrderStockConvert(this._stratageTemplateEntity, true);
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IBatchConvertPreView.FailHandle(global::System.Exception ex)
        {
            // The presenter may call back from another thread, so the handling is posted to the UI
            // thread.
            base.BeginInvoke(new global::System.Action<global::System.Exception>(this.InnerFailHandle), new object[]
			{
				ex
			});
        }
        /// <summary>
        /// Enables OK again and shows the exception in a message box on the UI thread.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InnerFailHandle(global::System.Exception ex)
        {
            this.btnOK.Enabled = true;
            global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
        }
        /// <summary>
        /// Receives the answer to a batch instruction. Blocking risk rules end the order through
        /// DoRiskArgs, and availability errors end it through DoErrorList. Otherwise the
        /// instruction goes on to the strategy step with its new InsId.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InsComboOrder(InsBatchOrderInEntity entity, InsOrderOutEntity args)
        {
            // An answer that arrives after the form is disposed is dropped.
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }
            // InsId, the availability list and the risk list are all taken from the presenter's
            // answer.
            int insId = args.InsId;
            global::System.Collections.Generic.List<AvailableShortError> availableShortList = args.AvailableShortList;
            global::System.Collections.Generic.List<global::BRITEREX.EquityCommon.RuleInfo> riskList = args.RiskList;
            // Any rule with WarnOperation 2 stops the order before the availability errors are
            // looked at.
            if (riskList.Count > 0 && riskList.Exists((b) => b.WarnOperation == 2))
            {
                // DoRiskArgs marks and shows the rules. The button and loading panel are restored
                // here afterwards.
                this.DoRiskArgs(riskList);
                this.btnOK.Enabled = true;
                this.grdvPreView.HideLoadingPanel();
                return;
            }
            // Example: two entries with ErrorNo 0 and one with 5 count as 1, so DoErrorList runs
            // and shows all three.
            if (availableShortList.Count((temp) => temp.ErrorNo != 0) > 0)
            {
                this.DoErrorList(availableShortList);
                return;
            }
            // The returned instruction id is copied onto the entity before the strategy order is
            // sent, so the strategy refers to this instruction.
            entity.InsId = insId;
            this.OrderByStrategy(entity);
        }
        /// <summary>
        /// Reports a failed instruction. When called off the UI thread, it posts itself with
        /// BeginInvoke and returns. On the UI thread it shows the error, hides the loading panel
        /// and enables OK.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FailIns(Exception ex)
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }
            // The posted call checks for disposal again when it runs.
            if (this.InvokeRequired)
            {
                base.BeginInvoke(new Action<Exception>(this.FailIns), new object[]
				{
					ex
				});
                return;
            }
            // The message box is modal, so the loading panel stays until the user closes it.
            global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
            this.grdvPreView.HideLoadingPanel();
            this.btnOK.Enabled = true;
        }
        /// <summary>
        /// Same pattern as FailIns, for a failed strategy order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FailEntustStrategy(Exception ex)
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                base.BeginInvoke(new Action<Exception>(this.FailEntustStrategy), new object[]
				{
					ex
				});
                return;
            }
            // Here the loading panel and button are restored before the message box appears.
            this.grdvPreView.HideLoadingPanel();
            this.btnOK.Enabled = true;
            global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
        }
        /// <summary>
        /// Handles the strategy service's answer on the batch path. A top-level error shows a tip
        /// and keeps the form open. Otherwise each detail is paired with a row, blocking risk
        /// details are merged in, results may be shown, and the form closes with OK. OK is enabled
        /// again in both cases.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void StrategyComboOrder(global::BRITEREX.Service.EQ.LSOUTPUT_组合调仓策略_方案新建 args)
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }
            if (args.ErrorNo != 0)
            {
                // The tip is shown and the loading panel hidden, and the rows keep their values
                // for another try.
                global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowTips(this.FindForm(), global::BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipInsStrategyOrderFail, true);
                this.grdvPreView.HideLoadingPanel();
            }
            else
            {
                global::System.Collections.Generic.List<global::BRITEREX.Service.EQ.qytccl_scheme_newretdetail> qytcclSchemeNewretdetail = args.QytcclSchemeNewretdetail;
                // A single detail with a nonzero ErrorNo is enough to force the result dialog.
                bool isTipFail = qytcclSchemeNewretdetail.Count((global::BRITEREX.Service.EQ.qytccl_scheme_newretdetail b) => b.ErrorNo != 0) > 0;
                global::System.Collections.Generic.List<ComboResultDetailViewModel> list = new global::System.Collections.Generic.List<ComboResultDetailViewModel>();
                // Service results are matched to rows by position. This assumes the service
                // answers in submission order. Results beyond the row count are dropped.
                for (int i = 0; i < args.QytcclSchemeNewretdetail.Count; i++)
                {
                    // The null and count test skips details that have no row at the same index.
                    if (this.localData != null && this.localData.Count > i)
                    {
                        ComboResultDetailViewModel tempModel = new ComboResultDetailViewModel();
                        tempModel.ReportCode = this.localData[i].ReportCode;
                        tempModel.MarketNo = this.localData[i].MarketNo;
                        // The code, name, market and market name shown come from the client
                        // caches, keyed by the row's code and market.
                        global::BRITEREX.Cache.IStockCache pk = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(tempModel.ReportCode, tempModel.MarketNo, false);
                        tempModel.ReportCode = pk.ReportCode;
                        tempModel.StockName = pk.StockName;
                        tempModel.MarketNo = pk.MarketNo;
                        tempModel.MarketName = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.Cache.IClientCacheReader>().Market.GetPK(tempModel.MarketNo, false).MarketName;
                        tempModel.EntrustDirect = this.localData[i].EntrustDirect;
                        tempModel.EntrustValue = this.localData[i].EntrustAmount;
                        tempModel.EntrustPrice = this.localData[i].EntrustPriceReference;
                        // EntrustPriceType in the result shows the row's display text from
                        // EntrustPrice, and EntrustPrice shows the numeric reference.
                        tempModel.EntrustPriceType = this.localData[i].EntrustPrice;
                        tempModel.ErrorNo = args.QytcclSchemeNewretdetail[i].ErrorNo;
                        tempModel.ErrorInfo = args.QytcclSchemeNewretdetail[i].ErrorInfo;
                        tempModel.ErrorPathInfo = args.QytcclSchemeNewretdetail[i].ErrorPathinfo;
                        list.Add(tempModel);
                    }
                }
                // Only risk details with WarnOperation 2 change the result rows, matching the
                // filter in DoRiskArgs.
                if (args.QyclpubRiskreturndetail.Count > 0)
                {
                    foreach (global::BRITEREX.Service.EQ.qyclpub_riskreturndetail subVal in args.QyclpubRiskreturndetail)
                    {
                        // A risk detail overwrites the error text of its matching result rows with
                        // the rule detail.
                        if (subVal.WarnOperation == 2)
                        {
                            foreach (ComboResultDetailViewModel subVal2 in list)
                            {
                                // A risk detail is attached to every result row with the same code
                                // and market.
                                if (subVal.ReportCode == subVal2.ReportCode && subVal.MarketNo == subVal2.MarketNo)
                                {
                                    subVal2.RemarkShort = subVal.RemarkShort;
                                    subVal2.RiskSerialNo = subVal.RiskSerialNo;
                                    subVal2.RuleId = subVal.RuleId;
                                    subVal2.RuleSummary = subVal.RuleSummary;
                                    subVal2.RuleType = subVal.RuleType;
                                    subVal2.RuleTypeName = subVal.RuleTypeName;
                                    subVal2.SetValue = subVal.SetValue;
                                    subVal2.WarnLevel = subVal.WarnLevel;
                                    subVal2.WarnOperation = subVal.WarnOperation;
                                    subVal2.ErrorInfo = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7458), this.getRuleDitelInfo(subVal), Environment.NewLine);
                                }
                            }
                        }
                    }
                }
                // The result dialog is shown when any row failed or the option asks for it. The
                // form then closes with OK either way.
                if (isTipFail || this._convertOrderOption.TipAfterOrder)
                {
                    // resultDetailDialog hides the loading panel and may turn TipAfterOrder off.
                    this.resultDetailDialog(list);
                }
                // A nonzero top-level ErrorNo only shows a tip and keeps the form open so the user
                // can retry.
                base.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            }
            // The button is enabled on both the error path and the success path.
            this.btnOK.Enabled = true;
        }
        /// <summary>
        /// Does the same as StrategyComboOrder for the advise form of the service answer, reading
        /// QytcclSchemeAdviseretdet instead. The two methods should change together.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AdviceStrategyComboOrder(global::BRITEREX.Service.EQ.LSOUTPUT_组合调仓策略_投资建议_方案新建 args)
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }
            if (args.ErrorNo != 0)
            {
                global::BRITEREX.BaseControlWF.OMsgBoxUtility.ShowTips(this.FindForm(), global::BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipInsStrategyOrderFail, true);
                this.grdvPreView.HideLoadingPanel();
            }
            else
            {
                global::System.Collections.Generic.List<global::BRITEREX.Service.EQ.qytccl_scheme_adviseretdet> qytcclSchemeAdviseretdet = args.QytcclSchemeAdviseretdet;
                bool isTipFail = qytcclSchemeAdviseretdet.Count((global::BRITEREX.Service.EQ.qytccl_scheme_adviseretdet b) => b.ErrorNo != 0) > 0;
                global::System.Collections.Generic.List<ComboResultDetailViewModel> list = new global::System.Collections.Generic.List<ComboResultDetailViewModel>();
                // Details are paired with rows by index, as in StrategyComboOrder.
                for (int i = 0; i < args.QytcclSchemeAdviseretdet.Count; i++)
                {
                    if (this.localData != null && this.localData.Count > i)
                    {
                        ComboResultDetailViewModel tempModel = new ComboResultDetailViewModel();
                        tempModel.ReportCode = this.localData[i].ReportCode;
                        tempModel.MarketNo = this.localData[i].MarketNo;
                        global::BRITEREX.Cache.IStockCache pk = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(tempModel.ReportCode, tempModel.MarketNo, false);
                        tempModel.ReportCode = pk.ReportCode;
                        tempModel.StockName = pk.StockName;
                        tempModel.MarketNo = pk.MarketNo;
                        tempModel.MarketName = global::BRITEREX.GlobalContext.GContext.Get<global::BRITEREX.Cache.IClientCacheReader>().Market.GetPK(tempModel.MarketNo, false).MarketName;
                        tempModel.EntrustDirect = this.localData[i].EntrustDirect;
                        tempModel.EntrustValue = this.localData[i].EntrustAmount;
                        tempModel.EntrustPrice = this.localData[i].EntrustPriceReference;
                        tempModel.EntrustPriceType = this.localData[i].EntrustPrice;
                        tempModel.ErrorNo = args.QytcclSchemeAdviseretdet[i].ErrorNo;
                        tempModel.ErrorInfo = args.QytcclSchemeAdviseretdet[i].ErrorInfo;
                        tempModel.ErrorPathInfo = args.QytcclSchemeAdviseretdet[i].ErrorPathinfo;
                        list.Add(tempModel);
                    }
                }
                // Risk details are merged exactly as in StrategyComboOrder.
                if (args.QyclpubRiskreturndetail.Count > 0)
                {
                    foreach (global::BRITEREX.Service.EQ.qyclpub_riskreturndetail subVal in args.QyclpubRiskreturndetail)
                    {
                        if (subVal.WarnOperation == 2)
                        {
                            foreach (ComboResultDetailViewModel subVal2 in list)
                            {
                                if (subVal.ReportCode == subVal2.ReportCode && subVal.MarketNo == subVal2.MarketNo)
                                {
                                    subVal2.RemarkShort = subVal.RemarkShort;
                                    subVal2.RiskSerialNo = subVal.RiskSerialNo;
                                    subVal2.RuleId = subVal.RuleId;
                                    subVal2.RuleSummary = subVal.RuleSummary;
                                    subVal2.RuleType = subVal.RuleType;
                                    subVal2.RuleTypeName = subVal.RuleTypeName;
                                    subVal2.SetValue = subVal.SetValue;
                                    subVal2.WarnLevel = subVal.WarnLevel;
                                    subVal2.WarnOperation = subVal.WarnOperation;
                                    subVal2.ErrorInfo = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7458), this.getRuleDitelInfo(subVal), Environment.NewLine);
                                }
                            }
                        }
                    }
                }
                if (isTipFail || this._convertOrderOption.TipAfterOrder)
                {
                    this.resultDetailDialog(list);
                }
                base.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            }
            // As in StrategyComboOrder, the button is enabled after either branch.
            this.btnOK.Enabled = true;
        }
        /// <summary>
        /// Same as the batch FailHandle: the exception is posted to InnerFailHandle on the UI
        /// thread.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IStockConvertPreView.FailHandle(global::System.Exception ex)
        {
            base.BeginInvoke(new global::System.Action<global::System.Exception>(this.InnerFailHandle), new object[]
			{
				ex
			});
        }
        /// <summary>
        /// Handles the package results of the switch path on the UI thread. Any failed package, or
        /// TipAfterOrder being on, shows the result dialog. The form then closes with OK and OK is
        /// enabled again.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OrderSuccess(List<PackageTradeResult> result)
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }
            // When called off the UI thread, the method posts itself with the same list and
            // returns.
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new global::System.Action<global::System.Collections.Generic.List<PackageTradeResult>>(this.OrderSuccess), new object[]
				{
					result
				});
                return;
            }
            // An empty result returns without touching the button or the loading panel.
            if (result.Count == 0)
            {
                return;
            }
            // The flag is true when at least one package has a nonzero ErrorNo.
            bool flag = result.Exists((PackageTradeResult p) => p.ErrorNo != 0);
            if (flag || this._convertOrderOption.TipAfterOrder)
            {
                // The result grid lists the PackageTradeResult entries as they arrived.
                global::BRITEREX.EquityCommon.EntrustOrInsResult<PackageTradeResult> entrustOrInsResult = new global::BRITEREX.EquityCommon.EntrustOrInsResult<PackageTradeResult>(result, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7168), true);
                entrustOrInsResult.SaveColumnOrder = false;
                entrustOrInsResult.Active = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3670);
                entrustOrInsResult.Noun = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7478);
                entrustOrInsResult.Unit = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7494);
                entrustOrInsResult.ShowDialog(this.FindForm());
                // The no-tips choice is read before Dispose, as in resultDetailDialog.
                bool isNoTipsAgainChecked = entrustOrInsResult.IsNoTipsAgainChecked;
                entrustOrInsResult.Dispose();
                if (isNoTipsAgainChecked && this._convertOrderOption.TipAfterOrder)
                {
                    this._convertOrderOption.TipAfterOrder = false;
                    this._convertOrderOption.Save();
                }
            }
            // The form closes with OK even when some packages failed. The dialog above is where
            // those failures show.
            base.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = true;
            this.grdvPreView.HideLoadingPanel();
        }
        /// <summary>
        /// Asks the user about risk rules raised for the switch order, after marking the matching
        /// rows with the rule text. The result of RuleJudge.Judge goes back to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool OrderRiskConfirm(global::System.Collections.Generic.List<global::BRITEREX.EquityCommon.RuleInfo> ruleList)
        {
            // Invoke blocks the calling thread until the UI thread has run the question.
            if (base.InvokeRequired)
            {
                // The caller needs the bool answer, so this uses a blocking Invoke instead of
                // BeginInvoke.
                return (bool)base.Invoke(new global::System.Func<global::System.Collections.Generic.List<global::BRITEREX.EquityCommon.RuleInfo>, bool>(this.OrderRiskConfirm), new object[]
				{
					ruleList
				});
            }
            // The tip counts every stock across all packages from the last switch order.
            int sum = this._OrderInList.Sum(temp => temp.InsStockList.Count);
            // Each rule marks one row, found by combi, code and market.
            foreach (global::BRITEREX.EquityCommon.RuleInfo tempRule in ruleList)
            {
                // Rows are matched on combi as well as code and market, because a switch order may
                // hold the same stock in several combis.
                StratageOrderViewEntity stratageOrderViewEntity = this.localData.Find((StratageOrderViewEntity temp) => temp.CombiId == tempRule.CombiID && temp.ReportCode == tempRule.ReportCode && temp.MarketNo == tempRule.MarketNo);
                // The retry status set here is cleared by the next OK click.
                stratageOrderViewEntity.OrderStatus = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(926);
                stratageOrderViewEntity.Remark = string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7458), this.getRuleDitelInfo(tempRule), Environment.NewLine);
            }
            // The grid is refreshed before the question, so the marked rows are visible while the
            // user decides.
            this.grdPreView.RefreshDataSource();
            // The tip counts all stocks in the last switch packages, not localData.Count.
            return global::BRITEREX.EquityCommon.RuleJudge.Judge(ruleList, this.converToTipStr(ruleList, sum), 1, false, global::BRITEREX.EquityCommon.TriggerRuleSource.Open, this.FindForm(), false, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1556), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6914), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3558));
        }
        /// <summary>
        /// Restores the form after a failed order without showing a message. It hides the loading
        /// panel and enables OK, posting to the UI thread when needed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetViewToOrderFail()
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }
            if (base.InvokeRequired)
            {
                // The posted call checks for disposal again when it runs.
                base.BeginInvoke(new global::System.Action(this.SetViewToOrderFail));
                return;
            }
            this.grdvPreView.HideLoadingPanel();
            this.btnOK.Enabled = true;
        }
        /// <summary>
        /// components owns resultToolTip, so disposing it releases the tooltip. base.Dispose
        /// releases the child controls.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the form: a fixed splitter with the parameter panel in the first pane at 374
        /// pixels and the preview grid in the second. Below them sits a 40-pixel bar holding the
        /// totals panel and the OK and Cancel buttons. It also wires every grid and button handler,
        /// while the panel's price events are attached later in OnLoad.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.pnlAll = new global::BRITEREX.BaseControlWF.OPanel();
            this.oSplitContainer1 = new global::BRITEREX.BaseControlWF.OSplitContainer();
            this.pnlParam = new global::BRITEREX.BaseControlWF.OPanel();
            this.pnlGrid = new global::BRITEREX.BaseControlWF.OPanel();
            this.grdPreView = new global::BRITEREX.BizControlWF.GridControls.OGridControl();
            this.grdvPreView = new global::BRITEREX.BizControlWF.GridControls.OGridView();
            this.pnlBottom = new global::BRITEREX.BaseControlWF.OPanel();
            this.totalPanel1 = new global::BRITEREX.EquityCommon.TotalPanel();
            this.btnOK = new global::BRITEREX.BaseControlWF.OFlatButtonH30();
            this.btnCancel = new global::BRITEREX.BaseControlWF.OFlatButtonH30();
            this.resultToolTip = new global::BRITEREX.BaseControlWF.OToolTip(this.components);
            this.pnlAll.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.oSplitContainer1).BeginInit();
            this.oSplitContainer1.Panel1.SuspendLayout();
            this.oSplitContainer1.Panel2.SuspendLayout();
            this.oSplitContainer1.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.grdPreView).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.grdvPreView).BeginInit();
            this.pnlBottom.SuspendLayout();
            base.SuspendLayout();
            this.pnlAll.Controls.Add(this.oSplitContainer1);
            this.pnlAll.Controls.Add(this.pnlBottom);
            this.pnlAll.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnlAll.Location = new global::System.Drawing.Point(0, 33);
            this.pnlAll.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7500);
            this.pnlAll.Size = new global::System.Drawing.Size(1327, 583);
            this.pnlAll.TabIndex = 0;
            this.oSplitContainer1._minSize = 0;
            this.oSplitContainer1.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.oSplitContainer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.oSplitContainer1.DoubleBuffered = true;
            this.oSplitContainer1.IsSplitterFixed = true;
            this.oSplitContainer1.Location = new global::System.Drawing.Point(0, 0);
            this.oSplitContainer1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7516);
            this.oSplitContainer1.Panel1.Controls.Add(this.pnlParam);
            this.oSplitContainer1.Panel2.Controls.Add(this.pnlGrid);
            this.oSplitContainer1.percentPanel1 = new double?(0.0);
            this.oSplitContainer1.Size = new global::System.Drawing.Size(1327, 543);
            this.oSplitContainer1.SpliterPanelState = (global::HSUCF.Controls.SplitContainer.hsSpliterPanelState)1;
            this.oSplitContainer1.SplitterDistance = 374;
            this.oSplitContainer1.SplitterWidth = 1;
            this.oSplitContainer1.TabIndex = 0;
            this.pnlParam.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnlParam.Location = new global::System.Drawing.Point(0, 0);
            this.pnlParam.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7552);
            this.pnlParam.Size = new global::System.Drawing.Size(374, 543);
            this.pnlParam.TabIndex = 0;
            this.pnlGrid.BorderColorStyle = global::BRITEREX.BaseControlWF.PnlBorderColorEnum._1;
            this.pnlGrid.Controls.Add(this.grdPreView);
            this.pnlGrid.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new global::System.Drawing.Point(0, 0);
            this.pnlGrid.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7572);
            this.pnlGrid.Size = new global::System.Drawing.Size(952, 543);
            this.pnlGrid.TabIndex = 1;
            this.grdPreView.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.grdPreView.EmbeddedNavigator.Appearance.BorderColor = global::System.Drawing.Color.LightGray;
            this.grdPreView.EmbeddedNavigator.Appearance.Options.UseBorderColor = true;
            this.grdPreView.EmbeddedNavigator.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdPreView.HeaderLineColor = global::System.Drawing.Color.FromArgb(102, 102, 102);
            this.grdPreView.HeaderLineColor2 = global::System.Drawing.Color.Black;
            this.grdPreView.IsDrawHeaderLine = true;
            this.grdPreView.IsDrawHeaderLine2 = true;
            this.grdPreView.Location = new global::System.Drawing.Point(0, 0);
            this.grdPreView.MainView = this.grdvPreView;
            this.grdPreView.Margin = new global::System.Windows.Forms.Padding(0);
            this.grdPreView.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3892);
            this.grdPreView.Size = new global::System.Drawing.Size(952, 543);
            this.grdPreView.TabIndex = 3;
            this.grdPreView.UseDisabledStatePainter = false;
            this.grdPreView.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.grdvPreView
			});
            this.grdPreView.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.grdPreView_MouseMove);
            this.grdvPreView.GridControl = this.grdPreView;
            this.grdvPreView.GridViewName = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3916);
            this.grdvPreView.IsCustomSort = false;
            this.grdvPreView.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3962);
            this.grdvPreView.OFindControlView = null;
            this.grdvPreView.OptionsSelection.MultiSelect = false;
            this.grdvPreView.OptionsView.ShowFilterPanelMode = global::DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdvPreView.RefreshDataAction = null;
            this.grdvPreView.RowMouseLeave += new global::System.EventHandler<global::BRITEREX.BizControlWF.GridControls.OGridViewRowMouseArgs>(this.grdvPreView_RowMouseLeave);
            this.grdvPreView.ImageCellCustomImage += new global::System.EventHandler<global::BRITEREX.BizControlWF.GridControls.ImageCellCustomImageArgs>(this.grdvPreView_ImageCellCustomImage);
            this.grdvPreView.ShowingEditor += new global::System.ComponentModel.CancelEventHandler(this.grdvPreView_ShowingEditor);
            this.grdvPreView.ShownEditor += new global::System.EventHandler(this.grdvPreView_ShownEditor);
            this.grdvPreView.CellValueChanged += new global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdvPreView_CellValueChanged);
            this.grdvPreView.CustomColumnDisplayText += new global::DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grdvPreView_CustomColumnDisplayText);
            this.pnlBottom.BackColorStyle = global::BRITEREX.BaseControlWF.PnlBackColorEnum._4;
            this.pnlBottom.BorderColorStyle = global::BRITEREX.BaseControlWF.PnlBorderColorEnum._11;
            this.pnlBottom.Controls.Add(this.totalPanel1);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new global::System.Drawing.Point(0, 543);
            this.pnlBottom.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7590);
            this.pnlBottom.Size = new global::System.Drawing.Size(1327, 40);
            this.pnlBottom.TabIndex = 2;
            this.totalPanel1.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right);
            this.totalPanel1.Font = new global::System.Drawing.Font(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1278), 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            this.totalPanel1.Location = new global::System.Drawing.Point(368, 1);
            this.totalPanel1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7612);
            this.totalPanel1.Size = new global::System.Drawing.Size(736, 35);
            this.totalPanel1.TabIndex = 0;
            this.totalPanel1.TotalGroupInfo1.LabelFont2 = global::BRITEREX.EquityCommon.TotalFontStyle.bold;
            this.totalPanel1.TotalGroupInfo1.LabelForeColorStyle2 = global::BRITEREX.BaseControlWF.LblForeColorEnum._9;
            this.totalPanel1.TotalGroupInfo1.LabelText1 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7638);
            this.totalPanel1.TotalGroupInfo1.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo1.LabelText3 = null;
            this.totalPanel1.TotalGroupInfo1.TotalGroupVisible = true;
            this.totalPanel1.TotalGroupInfo2.LabelForeColorStyle2 = global::BRITEREX.BaseControlWF.LblForeColorEnum._9;
            this.totalPanel1.TotalGroupInfo2.LabelText1 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7656);
            this.totalPanel1.TotalGroupInfo2.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo2.LabelText3 = null;
            this.totalPanel1.TotalGroupInfo2.TotalGroupVisible = true;
            this.totalPanel1.TotalGroupInfo3.LabelForeColorStyle2 = global::BRITEREX.BaseControlWF.LblForeColorEnum._9;
            this.totalPanel1.TotalGroupInfo3.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo3.LabelText3 = null;
            this.totalPanel1.TotalGroupInfo3.TotalGroupVisible = false;
            this.totalPanel1.TotalGroupInfo4.LabelText1 = null;
            this.totalPanel1.TotalGroupInfo4.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo4.LabelText3 = null;
            this.totalPanel1.TotalGroupInfo4.TotalGroupVisible = false;
            this.totalPanel1.TotalGroupInfo5.LabelText1 = null;
            this.totalPanel1.TotalGroupInfo5.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo5.LabelText3 = null;
            this.totalPanel1.TotalGroupInfo5.TotalGroupVisible = false;
            this.totalPanel1.TotalGroupInfo6.LabelFont2 = global::BRITEREX.EquityCommon.TotalFontStyle.bold;
            this.totalPanel1.TotalGroupInfo6.LabelForeColorStyle2 = global::BRITEREX.BaseControlWF.LblForeColorEnum._9;
            this.totalPanel1.TotalGroupInfo6.LabelText1 = null;
            this.totalPanel1.TotalGroupInfo6.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo6.TotalGroupVisible = false;
            this.totalPanel1.TotalGroupInfo7.LabelText1 = null;
            this.totalPanel1.TotalGroupInfo7.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo7.LabelText3 = null;
            this.totalPanel1.TotalGroupInfo7.TotalGroupVisible = false;
            this.totalPanel1.TotalGroupInfo8.LabelText1 = null;
            this.totalPanel1.TotalGroupInfo8.LabelText2 = null;
            this.totalPanel1.TotalGroupInfo8.LabelText3 = null;
            this.totalPanel1.TotalGroupInfo8.TotalGroupVisible = false;
            this.btnOK.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
            this.btnOK.DialogName = null;
            this.btnOK.EButtonType = global::BRITEREX.BaseControlWF.EButtonTypeH30.ClickOrder;
            this.btnOK.EnabledValidate = true;
            this.btnOK.Font = new global::System.Drawing.Font(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1278), 10f);
            this.btnOK.Location = new global::System.Drawing.Point(1159, 6);
            this.btnOK.MenuName2 = null;
            this.btnOK.MenuName3 = null;
            this.btnOK.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(4548);
            this.btnOK.Size = new global::System.Drawing.Size(76, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(4562);
            this.btnOK.ValidateGroup = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3306);
            this.btnOK.Click += new global::System.EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
            this.btnCancel.DialogName = null;
            this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.EButtonType = global::BRITEREX.BaseControlWF.EButtonTypeH30.Cancel;
            this.btnCancel.Font = new global::System.Drawing.Font(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1278), 10f);
            this.btnCancel.Location = new global::System.Drawing.Point(1240, 6);
            this.btnCancel.MenuName2 = null;
            this.btnCancel.MenuName3 = null;
            this.btnCancel.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(4526);
            this.btnCancel.Size = new global::System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(3324);
            this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
            this.resultToolTip.BackColor = global::System.Drawing.Color.FromArgb(15, 15, 15);
            this.resultToolTip.TagEx = null;
            base.AutoScaleDimensions = new global::System.Drawing.SizeF(8f, 17f);
            base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new global::System.Drawing.Size(1327, 616);
            base.Controls.Add(this.pnlAll);
            base.Font = new global::System.Drawing.Font(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1278), 9f);
            base.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7674);
            this.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7720);
            this.pnlAll.ResumeLayout(false);
            this.oSplitContainer1.Panel1.ResumeLayout(false);
            this.oSplitContainer1.Panel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)this.oSplitContainer1).EndInit();
            this.oSplitContainer1.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)this.grdPreView).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.grdvPreView).EndInit();
            this.pnlBottom.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
