/*
 * Previews a batch of stock orders in a grid, lets the user set a price mode, a price rule,
 * market-price types and a quantity ratio, and sends the resulting order list to a presenter. The
 * constructor copies the rows and uses their market numbers to decide whether the batch is Hong
 * Kong Connect, mainland or mixed. Load fills the combos from the dictionary cache and saved
 * settings, then runs the price and quantity handlers once. Those handlers write EntrustPrice and
 * EntrustAmount straight into the shared row objects and refresh the grid, and btnOK_Click reads
 * the same rows to build the order models. The presenter reports back through FailHandle,
 * RiskConfirm, ShowResult and SetViewByFail, which marshal to the UI thread when needed; saved
 * settings come from PackageParamIntance, whose OrderMode must be set to this dialog's mode before
 * Intance is read.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.EquityCommon;
using BRITEREX.BaseControlWF;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using HSUCF.Controls;
using BRITEREX.Common;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 打包下单
    /// </summary>
    public class PackageBatchOrderDialog : FlatForm, IPackageOrderDialog
    {
        /// <summary>
        /// Presenter that places the orders; it stays null in design mode, so order submission is
        /// only available at run time.
        /// </summary>
        private IPackageOrderDialogPresenter localPres;
        /// <summary>
        /// Holds the caller's row objects, since AddRange copies references, and is the grid's data
        /// source, so every price and quantity the handlers write shows in the grid and on the
        /// caller's entities.
        /// </summary>
        private List<PackageBatchOrderViewEntity> localData;
        /// <summary>
        /// Order mode given by the caller; it is passed to the presenter and assigned to
        /// PackageParamIntance.OrderMode before each read of saved settings.
        /// </summary>
        private BatchConvertOrderMode localOrderMode;
        /// <summary>
        /// Read only in Load, to choose between the Hong Kong Connect and the mainland combo setup.
        /// </summary>
        private POrderTempType localOrderTempType;

        /// <summary>
        /// 为解决使用自定义顾客端字体产生右对齐引起的 Bug
        /// </summary>
        private Font localSystemFont;
        /// <summary>
        /// Strategy type id passed to the presenter with each order batch; the constructor
        /// overwrites the default set here.
        /// </summary>
        private string localStratageTypeId;
        /// <summary>
        /// The public constructor chains here through this(), so the list and the defaults exist
        /// before InitializeComponent runs and before any rows are added.
        /// </summary>
        private PackageBatchOrderDialog()
        {
            localData = new List<PackageBatchOrderViewEntity>();
            // Default template; the constructor switches it to 港股通 as soon as any row has market
            // 35 or 36.
            localOrderTempType = POrderTempType.沪深股基;

            localStratageTypeId = AppConstants.TradeStrategy_MonitorEntrust;

            // InitializeComponent creates the controls and attaches the designer's event handlers;
            // the public constructor uses rblstAllOrderType right after, so this must run first.
            InitializeComponent();
        }

        public PackageBatchOrderDialog(List<PackageBatchOrderViewEntity> data,
            BatchConvertOrderMode orderMode, string stratageTypeId)
            : this()
        {
            // A null list throws ArgumentNullException here; an empty list is accepted.
            this.localData.AddRange(data);
            this.localOrderMode = orderMode;

            this.localStratageTypeId = stratageTypeId;

            // Index 0 is 全部 and index 1 is 港股, in the designer's item order; this default is
            // replaced below once the markets are known.
            rblstAllOrderType.SelectedIndex = 0;

            // Markets 35 and 36 are treated as Hong Kong Connect throughout this dialog; every
            // other market counts as mainland.
            bool hkFlag = false;
            bool sFlag = false;
            if (localData.Count > 0)
            {
                foreach (var item in localData)
                {
                    // Example: rows on markets 1 and 35 set both flags, so the template becomes
                    // 港股通 and the selector is shown on 港股; a batch on markets 1 and 2 only sets
                    // sFlag and keeps 沪深股基.
                    if (item.MarketNo == 35 || item.MarketNo == 36)
                    {
                        this.localOrderTempType = POrderTempType.港股通;
                        hkFlag = true;
                    }
                    else
                        sFlag = true;
                }
            }

            // With a mixed batch the selector is shown and starts on 港股 (index 1), so only the
            // Hong Kong rows are sent unless the user switches to 全部.
            if (sFlag && hkFlag == true)
            {
                rblstAllOrderType.SelectedIndex = 1;
                rblstAllOrderType.Visible = true;
            }
            else
            {
                if (sFlag)
                {
                    rblstAllOrderType.SelectedIndex = 0;
                }
                else if (hkFlag)
                {
                    rblstAllOrderType.SelectedIndex = 1;
                }

                // A single-market batch hides the selector; its index still drives the row filter
                // in btnOK_Click, so it must match the market found.
                rblstAllOrderType.Visible = false;
            }

            if (!FormHelper.IsDesignMode())
            {
                // The presenter receives this dialog as its view, together with the order mode.
                localPres = new PackageOrderDialogPresenter(this, localOrderMode);
            }

        }

        private void MonitorBatchOrderForm_Load(object sender, EventArgs e)
        {
            // Font applied in grdvPreView_CustomDrawCell to the InsPrice cells and the numeric
            // price cells.
            localSystemFont = OSkinManager.FontPools.Arail9;

            // The handler is detached and reattached so it is never subscribed twice; the explicit
            // call further down does the first quantity calculation.
            tBarEntrustRatio.ValueChanged -= tBarEntrustRatio_ValueChanged;

            // The loading panel and the disabled OK button only bracket the handler reattachment;
            // both are restored before the rest of Load runs.
            grdvPreView.ShowLoadingPanel();
            btnOK.Enabled = false;
            tBarEntrustRatio.ValueChanged += tBarEntrustRatio_ValueChanged;
            grdvPreView.HideLoadingPanel();
            btnOK.Enabled = true;

            // OrderMode must be set before Intance is read, because it picks which saved parameter
            // set Intance returns. The same applies at every other use below.
            PackageParamIntance.OrderMode = this.localOrderMode;
            // Ratio in tenths, used by tBarEntrustRatio_ValueChanged, which saves it again on
            // every change.
            int tBarEntrustRatioValue = PackageParamIntance.Intance.barEntrustRatioValue;
            // A stored ratio of 0 would zero every quantity, so it falls back to 1.
            if (tBarEntrustRatioValue == 0) tBarEntrustRatioValue = 1;

            this.grdPreView.TabStop = false;
            // The list itself is bound, so handlers change rows in place and then call
            // RefreshDataSource instead of rebinding.
            this.grdPreView.DataSource = localData;

            // Read before cboEntrustPrice is filled, because cboEntrustPrice_ValueChanged saves
            // the current rule, and any change event raised while the combo is filled would
            // overwrite the stored value.
            string strEntrustPriceType = PackageParamIntance.Intance.EntrustPriceType;
           
            // Dictionary 400006 supplies the price rules; the list is edited in place below before
            // it becomes cboEntrustPrice's data source.
            List<IDictionaryCache> cacheData = GContext.Get<IClientCacheReader>().Dictionary.Get1(400006);
            // Any existing 涨停价 entry is removed before one is added below, so the list holds at
            // most one of it.
            if (cacheData != null && cacheData.Exists(temp => (temp.SubDicName == "涨停价")))
            {
                cacheData.Remove(cacheData.Where(temp => temp.SubDicName == "涨停价").First());
            }

            // Hong Kong Connect hides price rule "c" and switches the price mode list to
            // dictionary 610088, limited to 买入 and 卖出, with "0" selected. Mainland uses dictionary
            // 470013 with no filter.
            if (localOrderTempType == POrderTempType.港股通)
            {
                //子字典类别400006 // 限价委托：c；竞价委托：y；最优五档即时成交剩余转限价委托：v
                cboEntrustPrice.Excludes = "c";

                // 买卖方向
                if (this.cboPriceMode2.DictionaryNo != 610088)
                {
                    // The dictionary switch, the Includes filter and the refresh run only when the
                    // combo is not already on 610088; if it is, Includes and the selected value
                    // are left as they were.
                    this.cboPriceMode2.DictionaryNo = 610088;
                    cboPriceMode2.Includes = "买入,卖出";
                    this.cboPriceMode2.RefreshData();

                    cboPriceMode2.Value = "0";
                }
            }
            else
            {
                // Clears any "c" exclusion, so all price rules are listed, including the 对手价 entry
                // added below.
                cboEntrustPrice.Excludes = "";
                // 买入方向 470013
                if (this.cboPriceMode2.DictionaryNo != 470013)
                {
                    this.cboPriceMode2.DictionaryNo = 470013;
                }
                cboPriceMode2.Includes = "";
                this.cboPriceMode2.RefreshData();

                // Mainland batches start on the first price mode of dictionary 470013.
                cboPriceMode2.ItemIndex = 0;
            }


            // SubDicNo values are passed as the price rule char to the price helpers, so each must
            // be a single character.
            cacheData.Add(new DictionaryCache() { DicNo = 400006, SubDicNo = "7", SubDicName = "涨停价" });
            // For Hong Kong Connect batches this 对手价 entry is hidden again by the Excludes "c" set
            // above.
            cacheData.Add(new DictionaryCache() { DicNo = 400006, SubDicNo = "c", SubDicName = "对手价" });


            // 此处下单价格
            this.cboEntrustPrice.KeyName = "SubDicNo";
            // The combo's value is the one-character SubDicNo, and its display text is SubDicName.
            this.cboEntrustPrice.VisibleColumnNames = "SubDicName";
            this.cboEntrustPrice.DataSource = cacheData;
            this.cboEntrustPrice.ItemIndex = 0;
            // Hidden until cboPriceMode2_ValueChanged, called at the end of Load, shows it for any
            // mode other than "0".
            cboEntrustPrice.Visible = false;
            if (strEntrustPriceType != "")
            {
                // An empty saved rule keeps the first item, chosen by ItemIndex above.
                cboEntrustPrice.Value = strEntrustPriceType;
            }

            // Called directly so preview prices are filled before the user changes anything; a
            // null sender is expected.
            this.cboEntrustPrice_ValueChanged(null, null);

            // Reloads each market-price combo under the Includes filters set in
            // InitializeComponent: "X,8,V" for Shanghai and 科创板, and "1,B,5,C,D,U" for Shenzhen.
            this.cboSH2.RefreshData();
            this.cboSZ2.RefreshData();
            this.cboKC2.RefreshData();

            // 隐藏价格框
            cboSH2.Visible = false;
            cboSZ2.Visible = false;
            cboKC2.Visible = false;
            // The market-price combos are hidden here; cboPriceMode2_ValueChanged shows them again
            // when the price mode is "0".
            this.cboSH2.ItemIndex = 0;
            this.cboSZ2.ItemIndex = 0;
            this.cboKC2.ItemIndex = 0;

            // Assigning the same value as before may raise no change event, so the handler is also
            // called explicitly next; it can therefore run twice here, which only repeats the same
            // calculation and save.
            tBarEntrustRatio.Value = tBarEntrustRatioValue;

            // The first quantity calculation happens here, after the saved ratio has been applied.
            this.tBarEntrustRatio_ValueChanged(this, null);

            // Closing happens only after all controls are set up, so an empty batch never shows
            // the dialog.
            if (localData.Count == 0)
            {
                this.Close();
                return;
            }

            // Price mode "0" is offered only when no row has a price limit (InsPrice) and no row
            // is Hong Kong Connect; otherwise it is removed from the list.
            if (!localData.Exists(temp => temp.InsPrice > 0) &&
                !localData.Exists(p => p.MarketNo == 35 || p.MarketNo == 36)
            )
            {
                cboPriceMode2.Excludes = "";
                this.cboPriceMode2.RefreshData();
            }
            else
            {
                cboPriceMode2.Excludes = "0";
                this.cboPriceMode2.RefreshData();
            }

            // Applies the visibility of the market-price and rule combos and the price column's
            // edit state for whichever mode is now selected.
            this.cboPriceMode2_ValueChanged(null, null);

            // Attached only at the end of Load so that setting the index in the constructor does
            // not run the handler; detaching first prevents a double subscription.
            this.rblstAllOrderType.SelectedIndexChanged -= rblstAllOrderType_SelectedIndexChanged;
            this.rblstAllOrderType.SelectedIndexChanged += rblstAllOrderType_SelectedIndexChanged;
        }

        /// <summary>
        /// May be called from a worker thread; it is marshalled to the UI thread and does nothing
        /// once the form is closing.
        /// </summary>
        public void FailHandle(Exception ex)
        {
            if (this.IsDisposed || this.Disposing)
                return;

            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once, so the calling thread is not
                // held while the message is shown.
                this.BeginInvoke(new Action<Exception>(FailHandle), new object[] { ex }); return;
            }

            // The exception is shown with this form as owner, and the dialog stays open.
            OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
        }

        /// <summary>
        /// Uses a blocking Invoke instead of BeginInvoke because the caller needs the user's yes or
        /// no answer.
        /// </summary>
        public bool RiskConfirm(List<RuleInfo> ruleList, int count)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the user has answered on the UI thread,
                // then returns that answer.
                return (bool)this.Invoke(new Func<List<RuleInfo>, int, bool>(this.RiskConfirm), new object[] { ruleList, count });
            }
            PackageParamIntance.OrderMode = this.localOrderMode;

            // RuleJudge decides from the rule list and the count and returns the user's choice;
            // the saved RiskDialogFocus setting is passed as a flag that is true only when it is
            // 0.
            return RuleJudge.Judge(ruleList, count, false, TriggerRuleSource.报单, this.FindForm(),
                PackageParamIntance.Intance.RiskDialogFocus == 0, "0", "0", CaptionNameConstants.OrderWindowType_CDTL, "");
        }

        /// <summary>
        /// The dialog closes with OK when at least one order succeeded. If every order failed it
        /// stays open with its buttons enabled again, so the user can retry.
        /// </summary>
        public void ShowResult(List<EntrustResultForm> data)
        {
            if (this.IsDisposed || this.Disposing)
                return;

            if (this.InvokeRequired)
            { this.BeginInvoke(new Action<List<EntrustResultForm>>(ShowResult), new object[] { data }); return; }

            // Example: error numbers [0, 7] give allSuccess false and anySuccess true, so the
            // result form is shown and the dialog closes with OK. An empty list gives allSuccess
            // true and anySuccess false, so the form appears only if NeedTip is on, and the dialog
            // stays open.
            bool allSuccess = !data.Exists(temp => temp.ErrorNo != 0);
            bool anySuccess = data.Exists(temp => temp.ErrorNo == 0);

            // 设置每次打包下单之后，默认不显示报单结果提示信息，设置side界面状态为不显示
            PackageParamIntance.OrderMode = this.localOrderMode;
            // Failures always show the result form; a full success shows it only if NeedTip is
            // still on.
            if (!allSuccess || PackageParamIntance.Intance.NeedTip)
            {
                EntrustResultForm.Show(this.FindForm(), data, allSuccess);

                // The "don't show again" choice is saved only while NeedTip is on, so the setting
                // is written once.
                if (EntrustResultForm.IsNoTipsAgain && PackageParamIntance.Intance.NeedTip)
                {
                    PackageParamIntance.Intance.NeedTip = false;
                    PackageParamIntance.Intance.Save();
                }
            }

            // Re-enabled before the possible close, so the buttons are usable whenever the dialog
            // stays open.
            this.btnOK.Enabled = true;
            this.btnCancel.Enabled = true;
            if (anySuccess)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Re-enables both buttons without closing the dialog or showing anything.
        /// </summary>
        public void SetViewByFail()
        {
            if (this.InvokeRequired)
            { this.BeginInvoke(new Action(SetViewByFail)); return; }
            this.btnOK.Enabled = true;
            this.btnCancel.Enabled = true;
        }

        /// <summary>
        /// Both buttons stay disabled until ShowResult, SetViewByFail or an early return in this
        /// method enables them again.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Disabling both buttons stops a second click from sending the batch again while the
            // presenter is working.
            this.btnOK.Enabled = false;
            this.btnCancel.Enabled = false;

            char entrustPriceMode = string.IsNullOrEmpty(cboPriceMode2.Value) ? 'S' : Convert.ToChar(cboPriceMode2.Value);
            List<PackageOrderParamInModel> package = new List<PackageOrderParamInModel>();

            // bAll is true for 港股 and false for 全部, and it is also handed to the presenter with
            // the package.
            Boolean bAll = false;
            // Index 1 sends only Hong Kong Connect rows, and index 0 sends only the other rows; a
            // single click never sends both sets.
            if (rblstAllOrderType.SelectedIndex == 1) //只下港股通的，其余的过滤掉
            {
                bAll = true;
            }

            // Example: with rows on markets 1, 2 and 35 and the selector on 全部 (index 0), only the
            // rows on markets 1 and 2 go on; on 港股 only the market-35 row does.
            foreach (var item in localData)
            {
                if (bAll)
                {
                    if (!(item.MarketNo == 35 || item.MarketNo == 36))
                        continue;
                }
                else
                    if (item.MarketNo == 35 || item.MarketNo == 36)//全仓港股通的过滤掉
                    continue;


                // Rows with a zero quantity are skipped silently.
                if (NumberHelper.DoubleEqualZero(item.EntrustAmount)) continue;
                // A row is sent when the price mode is "0", the direction is 30 or 31, or the row
                // has a non-zero price. Otherwise it is dropped without notice.
                if (cboPriceMode2.Value == "0" || item.EntrustDirection == 30 || item.EntrustDirection == 31 || !NumberHelper.DoubleEqualZero(item.EntrustPrice))
                {
                    // The model starts from the row's StockCache; in price mode "0" its price is
                    // 0, and the market-price type in PriceType carries the pricing.
                    PackageOrderParamInModel m = new PackageOrderParamInModel(item.StockCache)
                    {
                        EntrustAmount = item.EntrustAmount,
                        EntrustPrice = cboPriceMode2.Value == "0" ? 0d : item.EntrustPrice,
                    };


                    // PriceType is set per market group: Hong Kong Connect first, then 科创板, then
                    // all other markets.
                    if (item.MarketNo == 35 || item.MarketNo == 36)
                    {
                        int AmountPerHand = 0;
                        AmountPerHand = item.QuotationCache.AmountPerHand;
                        // Hong Kong odd lots: an amount below one lot (for example 300 with a lot
                        // of 500) gets price type 'V'. An uneven amount of a lot or more keeps the
                        // type set by the model. A lot size of 0 skips the lot check.
                        if (AmountPerHand != 0 && (Convert.ToInt64(item.EntrustAmount) % AmountPerHand) != 0L)
                        {
                            if (Convert.ToInt64(item.EntrustAmount) < AmountPerHand)
                            {
                                m.PriceType = 'V';
                            }
                        }
                        else
                        {
                            // Whole lots, or a lot size of 0, take the price mode's own value as
                            // the type, with 'S' when the mode is empty; for example, an amount of
                            // 1000 with a lot of 500 lands here.
                            if (string.IsNullOrEmpty(cboPriceMode2.Value))
                                m.PriceType = 'S';
                            else
                                m.PriceType = Convert.ToChar(cboPriceMode2.Value);
                        }
                    }
                    else if (CommFunc.isKcbStock(item.ReportCode, item.MarketNo))
                    {
                        // Mode "0" takes its type from the market combos: the 科创板 combo here, and
                        // the Shanghai combo for market 1 or the Shenzhen combo for the others
                        // below.
                        m.PriceType = cboPriceMode2.Value != "0" ? '0' : Convert.ToChar(cboKC2.Value);
                    }
                    else
                    {
                        // Market 1 uses the Shanghai combo and every other market uses the
                        // Shenzhen combo; Convert.ToChar needs a one-character value, so these
                        // combos' keys must be single characters.
                        m.PriceType = cboPriceMode2.Value != "0" ? '0' : Convert.ToChar(item.MarketNo == 1 ? cboSH2.Value : cboSZ2.Value);
                    }

                    package.Add(m);
                }
            }

            // Reached when every row was filtered out by market, by a zero quantity or by the
            // price check; the buttons are enabled again so the user can adjust the batch and
            // retry.
            if (package.Count == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), "操作失败，无选中股票！", true);
                this.btnOK.Enabled = true;
                this.btnCancel.Enabled = true;
                return;
            }

            PackageParamIntance.OrderMode = this.localOrderMode;
            // When the confirm dialog is unticked, NeedConfirm is turned off and saved, so later
            // batches are sent without this step.
            if (PackageParamIntance.Intance.NeedConfirm)
            {
                ConfirmDialog<PackageOrderParamInModel> dialog = new ConfirmDialog<PackageOrderParamInModel>(package, "打包下单-订单确认");
                // Replaces the price column's text in the confirm grid with the model's own price
                // string.
                dialog.DialogCustomColumnDisplayText +=new EventHandler<DialogCustomColumnDisplayTextArgs>(dialog_DialogCustomColumnDisplayText);
                // 当天交易是否激活
                dialog.Active = "0";
                // 打包下单
                dialog.Noun = "packageOrder";
                // 只
                dialog.Unit = "Qty";

                // Only OK sends the package; any other result enables the buttons again and leaves
                // this dialog open.
                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    localPres.EntrustOrder(package, bAll,this.localStratageTypeId);
                }
                else
                {
                    this.btnOK.Enabled = true;
                    this.btnCancel.Enabled = true;
                }
                // The confirm dialog's NeedConfrim state is read before Dispose, because the
                // dialog is not used afterwards.
                bool tempbool = dialog.NeedConfrim;
                dialog.Dispose();
                if (!tempbool && PackageParamIntance.Intance.NeedConfirm)
                {
                    PackageParamIntance.Intance.NeedConfirm = false;
                    PackageParamIntance.Intance.Save();
                }
            }
            else
            {
                // With confirmation turned off, the package goes straight to the presenter.
                localPres.EntrustOrder(package, bAll, this.localStratageTypeId);
            }
        }

        /// <summary>
        /// Shows the model's price text in the price column of the confirm grid.
        /// </summary>
        void dialog_DialogCustomColumnDisplayText(object sender, DialogCustomColumnDisplayTextArgs e)
        {
            if (e.EventArgs.Column.FieldName == AppConstants.OrderPrice)
            {
                // Rows that are not PackageOrderParamInModel keep their default text.
                PackageOrderParamInModel model = e.RowData as PackageOrderParamInModel;
                if (model != null)
                {
                    e.EventArgs.DisplayText = model.EtrustPriceStr;
                }
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only sets the result; the designer also gives this button DialogResult.Cancel and
            // makes it the form's CancelButton, so ESC ends the dialog the same way.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Price mode "0" shows the market-price combos and locks the price column; any other mode
        /// shows the price rule and allows price editing.
        /// </summary>
        private void cboPriceMode2_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            cboSH2.Visible = cboPriceMode2.Value == "0";
            cboSZ2.Visible = cboPriceMode2.Value == "0";
            cboKC2.Visible = cboPriceMode2.Value == "0";
            cboEntrustPrice.Visible = cboPriceMode2.Value != "0";
            // Refreshing makes grdvPreView_CustomDrawCell redraw the price cells, which show
            // market-price names in mode "0" and numbers otherwise.
            this.grdPreView.RefreshDataSource();

            // The lookup by AppConstants.OrderPrice needs that column to exist once data is bound.
            if (this.grdPreView.DataSource != null)
                this.grdvPreView.Columns[AppConstants.OrderPrice].OptionsColumn.AllowEdit = (cboPriceMode2.Value != "0");
        }

        /// <summary>
        /// Recomputes every preview price from the chosen rule, then applies the limit price.
        /// Directions 30 and 31 always take InsPrice. Rules c and y take InsPrice, or the last
        /// price when InsPrice is 0. Any other rule caps buys at InsPrice and floors sells at
        /// InsPrice.
        /// </summary>
        private void cboEntrustPrice_ValueChanged(object sender, EventArgs e)
        {
            // The rule value is the one-character SubDicNo set up in Load.
            char mode = Convert.ToChar(cboEntrustPrice.Value);
            foreach (PackageBatchOrderViewEntity item in localData)
            {
                if (item.MarketNo == 35 || item.MarketNo == 36)
                {
                    // Hong Kong Connect rows get their base price from
                    // HelperClass.GetHkInPriceDirection and the other rows from
                    // H5Extend.GetH5Price; the InsPrice rules below then adjust the result.
                    item.EntrustPrice = HelperClass.GetHkInPriceDirection(item.EntrustDirection, mode, item.QuotationCache, item.StockType,
                        item.MarketNo, item.ReportCode, 0d);
                }
                else
                    item.EntrustPrice = H5Extend.GetH5Price(item.QuotationCache, item.EntrustDirection, mode, true, 0, true);
                // Example: for a buy under a rule other than c or y, a computed 10.30 with
                // InsPrice 10.20 becomes 10.20, and a sell computed at 9.80 with InsPrice 10.00
                // becomes 10.00. Under rule c with InsPrice 0, the last price is used.
                if (item.EntrustDirection == 30 || item.EntrustDirection == 31)
                {
                    item.EntrustPrice = item.InsPrice;
                }
                else
                    if ((mode == 'c')
                    || (mode == 'y')
                    )
                    {
                        if (!NumberHelper.DoubleEqualZero(item.InsPrice))
                        {
                            item.EntrustPrice = item.InsPrice;
                        }
                        else
                            item.EntrustPrice = item.QuotationCache.LastPrice;
                    }
                    else
                        if (CommFunc.IsBuyDirection(item.EntrustDirection)
                        && (!NumberHelper.DoubleEqualZero(item.InsPrice))
                        && (item.EntrustPrice > item.InsPrice)
                        )
                        {
                            item.EntrustPrice = item.InsPrice;
                        }
                        else
                            if (CommFunc.IsSellDirection(item.EntrustDirection)
                            && (!NumberHelper.DoubleEqualZero(item.InsPrice))
                            && (item.EntrustPrice < item.InsPrice)
                            )
                            {
                                item.EntrustPrice = item.InsPrice;
                            }
            }
            this.grdPreView.RefreshDataSource();

            // The chosen rule is saved so the next opening starts with it.
            PackageParamIntance.Intance.EntrustPriceType = cboEntrustPrice.Value;
            // This also runs during Load's direct call, so opening the dialog saves the rule that
            // was restored.
            PackageParamIntance.Intance.Save();            
        }

        private void grdvPreView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e == null) return;
            if (e.Column.FieldName != AppConstants.OrderPrice) return; // 是否修改的价格单元格

            // The row under edit supplies the market, code, direction and limits used below.
            PackageBatchOrderViewEntity entity = this.grdvPreView.GetRow(e.RowHandle) as PackageBatchOrderViewEntity;
            if (entity == null) return;

            // An edited price is first clamped to the daily up and down limits (markets 1 and 2
            // only, and only with a valid quote and non-zero limits), then capped at InsPrice for
            // buys (1) or floored at InsPrice for sells (2). Example: a buy typed at 10.50 with a
            // limit of 10.20 and InsPrice 10.00 becomes 10.00.
            double value = (double)e.Value;

            if (entity.MarketNo == 1 || entity.MarketNo == 2)
            {
                if (entity.QuotationCache != null
                    && !entity.QuotationCache.IsNull() && entity.QuotationCache.Valid)
                {
                    if (value > entity.QuotationCache.UplimitedPrice
                        && !NumberHelper.DoubleEqualZero(entity.QuotationCache.UplimitedPrice))
                    {
                        value = entity.QuotationCache.UplimitedPrice;
                    }
                    else if (value < entity.QuotationCache.DownlimitedPrice
                        && !NumberHelper.DoubleEqualZero(entity.QuotationCache.DownlimitedPrice))
                    {
                        value = entity.QuotationCache.DownlimitedPrice;
                    }
                }
            }

            #region 与原实现不一致，影响业务
            // Directions are compared here as the literal values 1 and 2, while
            // cboEntrustPrice_ValueChanged uses CommFunc.IsBuyDirection and IsSellDirection; rows
            // with other direction codes keep the clamped value unchanged.
            if (entity.EntrustDirection == 1)
            {
                if (!NumberHelper.DoubleEqualZero(entity.InsPrice) && value > entity.InsPrice)
                {
                    value = entity.InsPrice;
                }
            }
            if (entity.EntrustDirection == 2)
            {
                if (!NumberHelper.DoubleEqualZero(entity.InsPrice) && value < entity.InsPrice)
                {
                    value = entity.InsPrice;
                }
            }
            #endregion

            // The final value is copied to every row with the same market and code, so duplicate
            // rows of one stock always share one price.
            foreach (PackageBatchOrderViewEntity item in localData)
            {
                if ((item.MarketNo == entity.MarketNo) &&
                    (item.ReportCode == entity.ReportCode))
                    item.EntrustPrice = value;
            }

            // The refresh redraws every row that received the copied price, not only the edited
            // cell.
            this.grdPreView.RefreshDataSource();
        }

        /// <summary>
        /// Skipped in price mode "0". It fails when a sell is priced below, or a buy above, a
        /// non-zero InsPrice, with a message that depends on which of the two occur.
        /// </summary>
        private void cboEntrustPrice_HSValidating(object sender, HSValidatingEventArgs e)
        {
            // Market-price mode sends a price of 0, so the InsPrice checks do not apply.
            if (this.cboPriceMode2.Value == "0") return;

            // 卖出价格低于漏单价
            bool back = (localData.Exists(temp => !NumberHelper.DoubleEqualZero(temp.InsPrice) && (temp.EntrustDirection == 2 && temp.EntrustPrice < temp.InsPrice)));
            // 买入价格高于漏单价
            bool stop = (localData.Exists(temp => !NumberHelper.DoubleEqualZero(temp.InsPrice) && (temp.EntrustDirection == 1 && temp.EntrustPrice > temp.InsPrice)));

            // A low sell and a high buy together give the first message, a low sell alone gives
            // the second, and a high buy alone gives the third; when neither occurs, e.Result is
            // left unchanged.
            if (back)
            {
                if (stop)
                {
                    e.ErrorMessage = "提醒：打包下单全部按照漏单价下单！";
                    e.Result = false;
                    return;
                }
            }

            if (back)
            {
                e.ErrorMessage = "提醒：打包下单按照漏单价下单";
                e.Result = false;
                return;
            }

            if(stop)
            {
                e.ErrorMessage = "提醒：只有港股通和设置了漏单价能下单";
                e.Result = false;
                return;
            }
        }

        private void cboSH2_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // In mode "0" the price cells show the names chosen in these combos, so any change
            // must redraw the grid.
            grdPreView.RefreshDataSource();
        }

        private void cboSZ2_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // The same redraw as for cboSH2, for rows that read the Shenzhen combo.
            grdPreView.RefreshDataSource();
        }

        private void cboKC2_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // The same redraw, for 科创板 rows.
            grdPreView.RefreshDataSource();
        }

        /// <summary>
        /// A zero InsPrice is displayed as 市价成交. In price mode "0" the price cell shows the name of
        /// the chosen market-price type instead of a number.
        /// </summary>
        private void grdvPreView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            // Rows that are not PackageBatchOrderViewEntity are drawn unchanged.
            PackageBatchOrderViewEntity p = grdvPreView.GetRow(e.RowHandle) as PackageBatchOrderViewEntity;
            if (p == null)
            {
                return;
            }
            string str;
            string fieldName = e.Column.FieldName;
            if (fieldName == null)
            {
                return;
            }
            // For InsPrice cells, a zero shows 市价成交; otherwise only the font changes.
            if (fieldName == "InsPrice")
            {
                if (NumberHelper.DoubleEqualZero(p.InsPrice))
                {
                    e.DisplayText = "市价成交";
                    return;
                }
                e.Appearance.Font = this.localSystemFont;
                return;
            }
            else
            {
                // Columns other than InsPrice and the price column are drawn as usual.
                if (fieldName != AppConstants.OrderPrice)
                {
                    return;
                }
            }
            if (this.cboPriceMode2.Value == "0")
            {
                str = string.Empty;
                // 科创板 rows read cboKC2, market 1 reads cboSH2 and every other market reads cboSZ2,
                // which is the same choice btnOK_Click makes for non-Hong-Kong rows.
                if (CommFunc.isKcbStock(p.ReportCode, p.MarketNo))
                {
                    str = this.cboKC2.Value;
                }
                else
                {
                    str = ((p.MarketNo == 1) ? this.cboSH2.Value : this.cboSZ2.Value);
                }
                // The chosen key is looked up in dictionary 610088, and its SubDicName becomes the
                // cell text.
                e.DisplayText = GContext.Get<IClientCacheReader>().Dictionary.GetPK(610088, str, false).SubDicName;
            }
            else
            {
                // Outside mode "0", the numeric price is drawn with localSystemFont.
                e.Appearance.Font = this.localSystemFont;
            }
        }

        /// <summary>
        /// Quantity = TargetAmount × ratio / 10; for example, 1000 × 3 / 10 = 300. A result at or
        /// above UnEntrustAmount is replaced by UnEntrustAmount.
        /// </summary>
        private void tBarEntrustRatio_ValueChanged(object sender, EventArgs e)
        {
            PackageParamIntance.OrderMode = this.localOrderMode;
            // The number mode comes from the saved settings for this order mode and is passed to
            // every quantity helper below.
            StockNumberMode numberMode = PackageParamIntance.Intance.NumberMode;
            
            // 比例
            int Value = tBarEntrustRatio.Value;

            // For each row, amount = TargetAmount × Value / 10, so a ratio of 10 takes the whole
            // TargetAmount.
            foreach (var item in localData)
            {
                #region 计算下单数量
                // 获取计算结果
                double amount = item.TargetAmount * Convert.ToDouble(Value) / 10;
                int iAmountPerHand = 0;

                // Only Hong Kong Connect rows read a lot size; for other markets it stays 0.
                if (item.MarketNo == 35 || item.MarketNo == 36)
                {
                    iAmountPerHand = item.QuotationCache.AmountPerHand;
                }

                // With AllEntrust off, the helpers get only the ratio amount; with it on, they
                // also get UnEntrustAmount, DownEntrustBalance and the last price, which is 0 when
                // there is no quote.
                if (!PackageParamIntance.Intance.AllEntrust)
                {
                    //港股通
                    if (item.MarketNo == 35 || item.MarketNo == 36)
                    {
                        // A Hong Kong amount not above one lot leaves the previous quantity in
                        // place.
                        if (Convert.ToInt64(amount) >= iAmountPerHand)//小于一手无法下单
                        {
                            // Example: TargetAmount 1000 at ratio 3 gives 300, so with a lot of
                            // 500 the row keeps its previous EntrustAmount; ratio 6 gives 600,
                            // which is formatted here with the lot size.
                            item.EntrustAmount = NumberHelper.StockNumberFormat(Convert.ToInt64(amount), numberMode, iAmountPerHand);
                        }
                    }
                    else
                    {
                        string stockBlockType = CommFunc.getBlockType(item.ReportCode, item.MarketNo);
                        item.EntrustAmount = HelperClass.GetEntrustNum(
                            item.MarketNo,
                            item.StockType,
                            item.EntrustDirection,
                            Convert.ToInt64(amount), numberMode, "");
                    }

                }
                else
                {
                    if (item.MarketNo == 35 || item.MarketNo == 36)
                    {
                        item.EntrustAmount = CommFunc.GetEntrustNum(iAmountPerHand, item.EntrustDirection, 
                            Convert.ToInt64(item.UnEntrustAmount), Convert.ToInt64(amount), PackageParamIntance.Intance.DownEntrustBalance,
                            item.QuotationCache == null ? 0 : item.QuotationCache.LastPrice, numberMode, true);
                    }
                    else
                    {
                        string stockBlockType = CommFunc.getBlockType(item.ReportCode, item.MarketNo);
                        item.EntrustAmount = HelperClass.GetEntrustNum(
                            item.MarketNo,
                            item.StockType,
                            item.EntrustDirection,
                            Convert.ToInt64(item.UnEntrustAmount), 
                            Convert.ToInt64(amount), PackageParamIntance.Intance.DownEntrustBalance,
                            item.QuotationCache == null ? 0 : item.QuotationCache.LastPrice,
                            stockBlockType, numberMode, true);
                    }

                }

                // This compares the raw ratio amount, not the formatted quantity: TargetAmount 800
                // at ratio 10 with UnEntrustAmount 500 gives 800 ≥ 500, so 500 is used.
                if (amount >= item.UnEntrustAmount)
                {
                    item.EntrustAmount = item.UnEntrustAmount;
                }

                #endregion
            }

            grdPreView.RefreshDataSource();

            // The ratio is saved on every change, including the calls made during Load.
            PackageParamIntance.Intance.barEntrustRatioValue = Value;
            PackageParamIntance.Intance.Save();
        }

        /// <summary>
        /// The price spinner step is the Hong Kong price interval at the current price, or the
        /// row's MinPriceSpread for other markets, with a range of 0 to 10000. Directions 30 and 31
        /// cannot be edited.
        /// </summary>
        private void grdvPreView_ShownEditor(object sender, EventArgs e)
        {
            //给数量，价格控件限制输入范围
            SpinEdit editor = grdvPreView.ActiveEditor as SpinEdit;
            // The focused row decides the spin step; editor is null when the active editor is not
            // a SpinEdit, and each use below checks for that.
            PackageBatchOrderViewEntity entity = this.grdvPreView.GetFocusedRow() as PackageBatchOrderViewEntity;
            if (entity == null) return;

            //市价下单价格不可输入
            if (entity.EntrustDirection == 30 || entity.EntrustDirection == 31)
            {
                // Directions 30 and 31 always take InsPrice in cboEntrustPrice_ValueChanged, so
                // their editor is disabled.
                if (editor != null) editor.Enabled = false;
                return;
            }

            //最小价格单位
            double minIncrement = 0.01; // 默认

            // 成交价加减、个股最小买卖价差
            double iHKEntrustPrice = 0;
            if (entity.MarketNo == 35 || entity.MarketNo == 36)//港股通
            {
                //必须根据成交价取得相应的调整幅度
                iHKEntrustPrice = entity.EntrustPrice;
                // The interval depends on the current EntrustPrice, so the step is worked out
                // again each time an editor opens; for example, an interval of 0.05 gives a spin
                // step of 0.05.
                iHKEntrustPrice = Convert.ToDouble(HKTIntervalsHelperService.GetHongKongPriceInterval(entity.EntrustPrice, entity.ReportCode, entity.MarketNo));
                minIncrement = iHKEntrustPrice;
            }
            else
            {
                minIncrement = entity.MinPriceSpread;
            }

            // Only the price column gets the step and the range; editors in other columns keep
            // their own settings.
            if (this.grdvPreView.FocusedColumn.FieldName == AppConstants.OrderPrice)
            {
                if (editor != null)
                {
                    editor.Properties.Increment = Convert.ToDecimal(minIncrement);
                    editor.Properties.MinValue = 0;
                    editor.Properties.MaxValue = 10000;
                }
            }
        }

        /// <summary>
        /// Mirrors the market setup done in Load. Going back to 全部 also clears Excludes, so the "0"
        /// mode removed in Load becomes available again.
        /// </summary>
        private void rblstAllOrderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 (港股) repeats Load's Hong Kong setup, and index 0 (全部) repeats the mainland
            // setup.
            if(rblstAllOrderType.SelectedIndex == 1)
            {
                 cboEntrustPrice.Excludes = "c";

                 if (this.cboPriceMode2.DictionaryNo != 610088)
                 {
                     this.cboPriceMode2.DictionaryNo = 610088;
                     cboPriceMode2.Includes = "买入,卖出";
                     this.cboPriceMode2.RefreshData();

                     cboPriceMode2.Value = "0";
                 }
            }
            else
            {
                cboEntrustPrice.Excludes = "";
                // 买入方向 - 恢复为原来的缓存，否则无法清除港股通需要的字典项
                if (this.cboPriceMode2.DictionaryNo != 470013)
                {
                    this.cboPriceMode2.DictionaryNo = 470013;
                }
                cboPriceMode2.Includes = "";
                // Unlike Load, only InsPrice decides here: Hong Kong rows are not sent at index 0,
                // so when every InsPrice is 0, mode "0" is offered even in a mixed batch.
                cboPriceMode2.Excludes = localData.Exists(temp => temp.InsPrice > 0) ? "0" : "";
                this.cboPriceMode2.RefreshData();

                // Resets to the first price mode of dictionary 470013, as Load does for mainland
                // batches.
                cboPriceMode2.ItemIndex = 0;
            }
        }

        #region Windows 窗体设计器生成的代码

        private OPanel pnlFill;
        private OPanel hsPanel1;
        /// <summary>
        /// Container for designer-created components, released in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, before the base form
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFill = new OPanel();
            this.grdPreView = new OGridControl();
            this.grdvPreView = new OGridView();
            this.oSeparateLabel2 = new OSeparateLabel();
            this.oPanel4 = new OPanel();
            this.oSeparateLabel1 = new OSeparateLabel();
            this.oPanel3 = new OPanel();
            this.sLine3 = new OLabelSeparatorLine();
            this.oPanel2 = new OPanel();
            this.oPanel1 = new OPanel();
            this.oFlowLayoutPanel1 = new OFlowLayoutPanel();
            this.sLine2 = new OLabelSeparatorLine();
            this.tBarEntrustRatio = new OFlatTrackBar();
            this.oFlowLayoutPanel2 = new OFlowLayoutPanel();
            this.sLine1 = new OLabelSeparatorLine();
            this.cboPriceMode2 = new BRITEREX.BizControlWF.ComboDictionary();
            this.cboEntrustPrice = new OLabelComboBox();
            this.cboSH2 = new BRITEREX.BizControlWF.ComboDictionary();
            this.cboSZ2 = new BRITEREX.BizControlWF.ComboDictionary();
            this.cboKC2 = new BRITEREX.BizControlWF.ComboDictionary();
            this.hsPanel1 = new OPanel();
            this.rblstAllOrderType = new ORadioButtonList();
            this.btnCancel = new OFlatButtonH30();
            this.btnOK = new OFlatButtonH30();
            this.pnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPreView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvPreView)).BeginInit();
            this.oPanel3.SuspendLayout();
            this.oPanel1.SuspendLayout();
            this.oFlowLayoutPanel1.SuspendLayout();
            this.oFlowLayoutPanel2.SuspendLayout();
            this.hsPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFill
            // 
            this.pnlFill.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.UnEditable;
            this.pnlFill.Controls.Add(this.grdPreView);
            this.pnlFill.Controls.Add(this.oSeparateLabel2);
            this.pnlFill.Controls.Add(this.oPanel4);
            this.pnlFill.Controls.Add(this.oSeparateLabel1);
            this.pnlFill.Controls.Add(this.oPanel3);
            this.pnlFill.Controls.Add(this.oPanel2);
            this.pnlFill.Controls.Add(this.oPanel1);
            this.pnlFill.Controls.Add(this.hsPanel1);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 33);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Padding = new System.Windows.Forms.Padding(15, 30, 15, 0);
            this.pnlFill.Size = new System.Drawing.Size(776, 351);
            this.pnlFill.TabIndex = 0;
            // 
            // grdPreView
            // 
            this.grdPreView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.grdPreView.EmbeddedNavigator.Appearance.BorderColor = System.Drawing.Color.LightGray;
            this.grdPreView.EmbeddedNavigator.Appearance.Options.UseBorderColor = true;
            this.grdPreView.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdPreView.HeaderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.grdPreView.HeaderLineColor2 = System.Drawing.Color.Black;
            this.grdPreView.IsDrawHeaderLine = true;
            this.grdPreView.IsDrawHeaderLine2 = true;
            this.grdPreView.Location = new System.Drawing.Point(305, 58);
            this.grdPreView.MainView = this.grdvPreView;
            this.grdPreView.Margin = new System.Windows.Forms.Padding(0);
            this.grdPreView.Name = "grdPreView";
            this.grdPreView.Size = new System.Drawing.Size(442, 241);
            this.grdPreView.TabIndex = 2;
            this.grdPreView.UseDisabledStatePainter = false;
            this.grdPreView.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvPreView});
            // 
            // grdvPreView
            // 
            this.grdvPreView.GridControl = this.grdPreView;
            this.grdvPreView.GridViewName = null;
            this.grdvPreView.IsCustomSort = false;
            this.grdvPreView.Name = "grdvPreView";
            this.grdvPreView.OFindControlView = null;
            this.grdvPreView.OptionsSelection.MultiSelect = false;
            this.grdvPreView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdvPreView.RefreshDataAction = null;
            this.grdvPreView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdvPreView_CustomDrawCell);
            this.grdvPreView.ShownEditor += new System.EventHandler(this.grdvPreView_ShownEditor);
            this.grdvPreView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdvPreView_CellValueChanged);
            // 
            // oSeparateLabel2
            // 
            this.oSeparateLabel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.oSeparateLabel2.Location = new System.Drawing.Point(747, 58);
            this.oSeparateLabel2.Name = "oSeparateLabel2";
            this.oSeparateLabel2.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.oSeparateLabel2.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.OBorderColor1;
            this.oSeparateLabel2.Size = new System.Drawing.Size(1, 241);
            this.oSeparateLabel2.TabIndex = 6;
            this.oSeparateLabel2.UseBorderColorStyle = true;
            // 
            // oPanel4
            // 
            this.oPanel4.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.UnEditable;
            this.oPanel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.oPanel4.Location = new System.Drawing.Point(748, 58);
            this.oPanel4.Name = "oPanel4";
            this.oPanel4.Size = new System.Drawing.Size(13, 241);
            this.oPanel4.TabIndex = 11;
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.oSeparateLabel1.Location = new System.Drawing.Point(304, 58);
            this.oSeparateLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.OBorderColor1;
            this.oSeparateLabel1.Size = new System.Drawing.Size(1, 241);
            this.oSeparateLabel1.TabIndex = 5;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // oPanel3
            // 
            this.oPanel3.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.UnEditable;
            this.oPanel3.Controls.Add(this.sLine3);
            this.oPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.oPanel3.Location = new System.Drawing.Point(304, 30);
            this.oPanel3.Name = "oPanel3";
            this.oPanel3.Size = new System.Drawing.Size(457, 28);
            this.oPanel3.TabIndex = 10;
            // 
            // sLine3
            // 
            this.sLine3.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.BackPanel;
            this.sLine3.Dock = System.Windows.Forms.DockStyle.Top;
            this.sLine3.Font = new System.Drawing.Font("宋体", 9F);
            this.sLine3.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Size_Small;
            this.sLine3.IsLineVisible = true;
            this.sLine3.LabelInterval = 0;
            this.sLine3.LabelText = "市场细分";
            this.sLine3.LineInterval = 0;
            this.sLine3.LineLabelInterval = 0;
            this.sLine3.LineSize = new System.Drawing.Size(1, 5);
            this.sLine3.LineStyle = BRITEREX.BaseControlWF.LineType.black;
            this.sLine3.Location = new System.Drawing.Point(0, 0);
            this.sLine3.Margin = new System.Windows.Forms.Padding(0);
            this.sLine3.MaximumSize = new System.Drawing.Size(1300, 16);
            this.sLine3.MinimumSize = new System.Drawing.Size(100, 16);
            this.sLine3.Name = "sLine3";
            this.sLine3.Size = new System.Drawing.Size(457, 16);
            this.sLine3.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.sLine3.TabIndex = 9;
            this.sLine3.TabStop = false;
            // 
            // oPanel2
            // 
            this.oPanel2.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.UnEditable;
            this.oPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.oPanel2.Location = new System.Drawing.Point(290, 30);
            this.oPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Size = new System.Drawing.Size(14, 269);
            this.oPanel2.TabIndex = 7;
            // 
            // oPanel1
            // 
            this.oPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.UnEditable;
            this.oPanel1.Controls.Add(this.oFlowLayoutPanel1);
            this.oPanel1.Controls.Add(this.oFlowLayoutPanel2);
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.oPanel1.Location = new System.Drawing.Point(15, 30);
            this.oPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(275, 269);
            this.oPanel1.TabIndex = 0;
            // 
            // oFlowLayoutPanel1
            // 
            this.oFlowLayoutPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.UnEditable;
            this.oFlowLayoutPanel1.Controls.Add(this.sLine2);
            this.oFlowLayoutPanel1.Controls.Add(this.tBarEntrustRatio);
            this.oFlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oFlowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.oFlowLayoutPanel1.Location = new System.Drawing.Point(0, 160);
            this.oFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.oFlowLayoutPanel1.Name = "oFlowLayoutPanel1";
            this.oFlowLayoutPanel1.Size = new System.Drawing.Size(275, 88);
            this.oFlowLayoutPanel1.TabIndex = 1;
            // 
            // sLine2
            // 
            this.sLine2.Font = new System.Drawing.Font("宋体", 9F);
            this.sLine2.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Size_Small;
            this.sLine2.IsLineVisible = true;
            this.sLine2.LabelInterval = 0;
            this.sLine2.LabelText = "下单比例";
            this.sLine2.LineInterval = 0;
            this.sLine2.LineLabelInterval = 0;
            this.sLine2.LineSize = new System.Drawing.Size(1, 5);
            this.sLine2.LineStyle = BRITEREX.BaseControlWF.LineType.black;
            this.sLine2.Location = new System.Drawing.Point(12, 9);
            this.sLine2.Margin = new System.Windows.Forms.Padding(12, 9, 0, 0);
            this.sLine2.MaximumSize = new System.Drawing.Size(1300, 16);
            this.sLine2.MinimumSize = new System.Drawing.Size(100, 16);
            this.sLine2.Name = "sLine2";
            this.sLine2.Size = new System.Drawing.Size(262, 16);
            this.sLine2.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.sLine2.TabIndex = 8;
            this.sLine2.TabStop = false;
            // 
            // tBarEntrustRatio
            // 
            this.tBarEntrustRatio.BackColor = System.Drawing.Color.Transparent;
            this.tBarEntrustRatio.LargeChange = 1;
            this.tBarEntrustRatio.Location = new System.Drawing.Point(10, 37);
            this.tBarEntrustRatio.Margin = new System.Windows.Forms.Padding(10, 12, 0, 0);
            this.tBarEntrustRatio.MinimumSelect = 1;
            this.tBarEntrustRatio.Name = "tBarEntrustRatio";
            this.tBarEntrustRatio.Size = new System.Drawing.Size(265, 35);
            this.tBarEntrustRatio.TabIndex = 1;
            this.tBarEntrustRatio.Value = 1;
            // 
            // oFlowLayoutPanel2
            // 
            this.oFlowLayoutPanel2.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.UnEditable;
            this.oFlowLayoutPanel2.Controls.Add(this.sLine1);
            this.oFlowLayoutPanel2.Controls.Add(this.cboPriceMode2);
            this.oFlowLayoutPanel2.Controls.Add(this.cboEntrustPrice);
            this.oFlowLayoutPanel2.Controls.Add(this.cboSH2);
            this.oFlowLayoutPanel2.Controls.Add(this.cboSZ2);
            this.oFlowLayoutPanel2.Controls.Add(this.cboKC2);
            this.oFlowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.oFlowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.oFlowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.oFlowLayoutPanel2.Name = "oFlowLayoutPanel2";
            this.oFlowLayoutPanel2.Size = new System.Drawing.Size(275, 160);
            this.oFlowLayoutPanel2.TabIndex = 0;
            // 
            // sLine1
            // 
            this.sLine1.Font = new System.Drawing.Font("宋体", 9F);
            this.sLine1.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Size_Small;
            this.sLine1.IsLineVisible = true;
            this.sLine1.LabelInterval = 0;
            this.sLine1.LabelText = "委托价格";
            this.sLine1.LineInterval = 0;
            this.sLine1.LineLabelInterval = 0;
            this.sLine1.LineSize = new System.Drawing.Size(1, 5);
            this.sLine1.LineStyle = BRITEREX.BaseControlWF.LineType.black;
            this.sLine1.Location = new System.Drawing.Point(12, 0);
            this.sLine1.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.sLine1.MaximumSize = new System.Drawing.Size(1300, 16);
            this.sLine1.MinimumSize = new System.Drawing.Size(100, 16);
            this.sLine1.Name = "sLine1";
            this.sLine1.Size = new System.Drawing.Size(262, 16);
            this.sLine1.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.sLine1.TabIndex = 7;
            this.sLine1.TabStop = false;
            // 
            // cboPriceMode2
            // 
            this.cboPriceMode2.AllowEmpty = false;
            this.cboPriceMode2.DictionaryNo = 470013;
            this.cboPriceMode2.Excludes = null;
            this.cboPriceMode2.Font = new System.Drawing.Font("宋体", 10F);
            this.cboPriceMode2.LabelText = "价格模式";
            this.cboPriceMode2.LabelWidth = 67;
            this.cboPriceMode2.Location = new System.Drawing.Point(10, 28);
            this.cboPriceMode2.Margin = new System.Windows.Forms.Padding(10, 12, 0, 0);
            this.cboPriceMode2.Name = "cboPriceMode2";
            this.cboPriceMode2.Size = new System.Drawing.Size(264, 28);
            this.cboPriceMode2.TabIndex = 0;
            this.cboPriceMode2.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cboPriceMode2_ValueChanged);
            // 
            // cboEntrustPrice
            // 
            this.cboEntrustPrice.AllowEmpty = false;
            this.cboEntrustPrice.ErrorMessage = "漏单价格不能为空";
            this.cboEntrustPrice.Font = new System.Drawing.Font("宋体", 10F);
            this.cboEntrustPrice.Items = new string[0];
            this.cboEntrustPrice.LabelText = "委托价格";
            this.cboEntrustPrice.LabelWidth = 67;
            this.cboEntrustPrice.Location = new System.Drawing.Point(10, 61);
            this.cboEntrustPrice.Margin = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.cboEntrustPrice.Name = "cboEntrustPrice";
            this.cboEntrustPrice.Size = new System.Drawing.Size(264, 28);
            this.cboEntrustPrice.TabIndex = 1;
            this.cboEntrustPrice.HSValidating += new System.EventHandler<HSUCF.Controls.HSValidatingEventArgs>(this.cboEntrustPrice_HSValidating);
            this.cboEntrustPrice.ValueChanged += new System.EventHandler(this.cboEntrustPrice_ValueChanged);
            // 
            // cboSH2
            // 
            this.cboSH2.AllowEmpty = false;
            this.cboSH2.DictionaryNo = 610088;
            this.cboSH2.Excludes = null;
            this.cboSH2.Font = new System.Drawing.Font("宋体", 10F);
            this.cboSH2.Includes = "X,8,V";
            this.cboSH2.LabelText = "上海市价价格";
            this.cboSH2.LabelWidth = 67;
            this.cboSH2.Location = new System.Drawing.Point(10, 94);
            this.cboSH2.Margin = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.cboSH2.Name = "cboSH2";
            this.cboSH2.Size = new System.Drawing.Size(264, 28);
            this.cboSH2.TabIndex = 2;
            this.cboSH2.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cboSH2_ValueChanged);
            // 
            // cboSZ2
            // 
            this.cboSZ2.AllowEmpty = false;
            this.cboSZ2.DictionaryNo = 610088;
            this.cboSZ2.Excludes = null;
            this.cboSZ2.Font = new System.Drawing.Font("宋体", 10F);
            this.cboSZ2.Includes = "1,B,5,C,D,U";
            this.cboSZ2.LabelText = "深圳市价价格";
            this.cboSZ2.LabelWidth = 67;
            this.cboSZ2.Location = new System.Drawing.Point(10, 127);
            this.cboSZ2.Margin = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.cboSZ2.Name = "cboSZ2";
            this.cboSZ2.Size = new System.Drawing.Size(264, 28);
            this.cboSZ2.TabIndex = 3;
            this.cboSZ2.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cboSZ2_ValueChanged);
            // 
            // cboKC2
            // 
            this.cboKC2.AllowEmpty = false;
            this.cboKC2.DictionaryNo = 610088;
            this.cboKC2.Excludes = null;
            this.cboKC2.Font = new System.Drawing.Font("宋体", 10F);
            this.cboKC2.Includes = "X,8,V";
            this.cboKC2.LabelText = "科创板市价价格";
            this.cboKC2.LabelWidth = 67;
            this.cboKC2.Location = new System.Drawing.Point(10, 160);
            this.cboKC2.Margin = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.cboKC2.Name = "cboKI2";
            this.cboKC2.Size = new System.Drawing.Size(264, 28);
            this.cboKC2.TabIndex = 4;
            this.cboKC2.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cboKC2_ValueChanged);
            // 
            // hsPanel1
            // 
            this.hsPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.UnEditable;
            this.hsPanel1.Controls.Add(this.rblstAllOrderType);
            this.hsPanel1.Controls.Add(this.btnCancel);
            this.hsPanel1.Controls.Add(this.btnOK);
            this.hsPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hsPanel1.Location = new System.Drawing.Point(15, 299);
            this.hsPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.hsPanel1.Name = "hsPanel1";
            this.hsPanel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.hsPanel1.Size = new System.Drawing.Size(746, 52);
            this.hsPanel1.TabIndex = 3;
            // 
            // rblstAllOrderType
            // 
            this.rblstAllOrderType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rblstAllOrderType.ColumnWidth = 165;
            this.rblstAllOrderType.Fillet = false;
            this.rblstAllOrderType.FlatPadding = new System.Windows.Forms.Padding(0);
            this.rblstAllOrderType.Font = new System.Drawing.Font("宋体", 9F);
            this.rblstAllOrderType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.rblstAllOrderType.FormattingEnabled = true;
            this.rblstAllOrderType.ItemHeight = 25;
            this.rblstAllOrderType.Items.AddRange(new object[] {
            "全部",
            "港股"});
            this.rblstAllOrderType.Location = new System.Drawing.Point(3, 16);
            this.rblstAllOrderType.Name = "rblstAllOrderType";
            this.rblstAllOrderType.Size = new System.Drawing.Size(356, 25);
            this.rblstAllOrderType.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogName = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Standard;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 10F);
            this.btnCancel.Location = new System.Drawing.Point(667, 11);
            this.btnCancel.MenuName2 = null;
            this.btnCancel.MenuName3 = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消(ESC)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogName = null;
            this.btnOK.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Cancel;
            this.btnOK.EnabledValidate = true;
            this.btnOK.Font = new System.Drawing.Font("宋体", 10F);
            this.btnOK.Location = new System.Drawing.Point(585, 11);
            this.btnOK.MenuName2 = null;
            this.btnOK.MenuName3 = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定(Alt+Y)";
            this.btnOK.ValidateGroup = "PutDialog";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // PackageBatchOrderDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(776, 384);
            this.Controls.Add(this.pnlFill);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(748, 258);
            this.Name = "PackageBatchOrderDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "打包下单-订单确认";
            this.Load += new System.EventHandler(this.MonitorBatchOrderForm_Load);
            this.pnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPreView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvPreView)).EndInit();
            this.oPanel3.ResumeLayout(false);
            this.oPanel1.ResumeLayout(false);
            this.oFlowLayoutPanel1.ResumeLayout(false);
            this.oFlowLayoutPanel2.ResumeLayout(false);
            this.hsPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The form's AcceptButton, so Enter runs btnOK_Click while the button is enabled.
        /// </summary>
        private OFlatButtonH30 btnOK;
        /// <summary>
        /// The form's CancelButton, with DialogResult.Cancel, so both ESC and a click cancel the
        /// dialog.
        /// </summary>
        private OFlatButtonH30 btnCancel;
        #endregion
        private OFlowLayoutPanel oFlowLayoutPanel2;
        /// <summary>
        /// Its value "0" selects market-price ordering, which the handlers check throughout.
        /// </summary>
        private ComboDictionary cboPriceMode2;
        /// <summary>
        /// Holds the 400006 price rules plus the 涨停价 and 对手价 entries added in Load.
        /// </summary>
        private OLabelComboBox cboEntrustPrice;
        /// <summary>
        /// Supplies PriceType and the cell text in mode "0" for market 1 rows that are not 科创板.
        /// </summary>
        private ComboDictionary cboSH2;
        /// <summary>
        /// Supplies PriceType and the cell text in mode "0" for non-Hong-Kong rows on markets other
        /// than 1 that are not 科创板.
        /// </summary>
        private ComboDictionary cboSZ2;
        /// <summary>
        /// Its value is read as tenths of TargetAmount.
        /// </summary>
        private OFlatTrackBar tBarEntrustRatio;
        private OGridControl grdPreView;
        /// <summary>
        /// View whose CustomDrawCell, ShownEditor and CellValueChanged handlers draw and edit the
        /// rows.
        /// </summary>
        private OGridView grdvPreView;
        private OPanel oPanel1;
        private OSeparateLabel oSeparateLabel1;
        private OSeparateLabel oSeparateLabel2;
        private OPanel oPanel2;
        private OLabelSeparatorLine sLine2;
        private OLabelSeparatorLine sLine1;
        private OLabelSeparatorLine sLine3;
        private OFlowLayoutPanel oFlowLayoutPanel1;
        private OPanel oPanel3;
        private OPanel oPanel4;
        /// <summary>
        /// Index 0 (全部) sends the non-Hong-Kong rows, and index 1 (港股) sends the Hong Kong Connect
        /// rows.
        /// </summary>
        private ORadioButtonList rblstAllOrderType;
        /// <summary>
        /// Supplies PriceType and the cell text in mode "0" for 科创板 rows.
        /// </summary>
        private ComboDictionary cboKC2;
        #endregion
    }
}
