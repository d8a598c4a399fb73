/*
 * Shows and acts on the outcomes of a batch-convert order on the buy and sell preview grids.
 * AdviceStrategyComboOrder turns the service reply into one row per selected stock, adds any
 * risk-rule warnings and opens a result dialog. DoErrorList does the same for per-stock error
 * lists. The failure and error callbacks report the exception. The success, error-list and failure
 * paths all end by raising _btnOrderEnableChangedEvent(true) so another order can be sent. The
 * checkbox, button and mouse handlers edit the Selected flags on _BuyEntityList and
 * _SellEntityList, add stocks, and refresh the grids.
 */
namespace BRITEREX.Menu.Trade.BatchConvert
{
    using BRITEREX.BaseControlWF;
    using BRITEREX.BizControlWF.GridControls;
    using BRITEREX.Cache;
    using BRITEREX.Common;
    using BRITEREX.Cache.EquityCache;
    using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;
    using BRITEREX.EquityCommon;
    using BRITEREX.GlobalContext;
    using BRITEREX.Menu.Trade.BatchConvert.Properties;
    using Resources = BRITEREX.Menu.Trade.BatchConvert.Properties.Resources;
    using BRITEREX.Service.EQ;
    using BRITEREX.TaskWF;
    using DevExpress.XtraGrid.Views.Base.ViewInfo;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTreeList.Nodes;

    /// 批量转换预览组件
    public partial class BatchConvertPreviewPanel : OUserControl, IBatchConvertPreView
    {
        /// <summary>
        /// Handles the reply to a strategy order. On success it pairs each per-stock result with
        /// the row at the same position in _selectCheckList, fills names from the client cache,
        /// overlays warning-level risk details, and then may show the result dialog and switch
        /// tabs. Both branches fall through to re-enable the order button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AdviceStrategyComboOrder(LSOUTPUT_组合调仓策略_投资建议_方案新建 args)
        {
            // Returns when the control is being torn down, so nothing touches disposed grids. In
            // that case the order button is not re-enabled either.
            if (this.Disposing || this.IsDisposed)
                return;
            // A non-zero ErrorNo on the whole reply means the request failed as a whole. Only a
            // tip is shown and no per-stock rows are built.
            if (args.ErrorNo != 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.TipInsStrategyOrderFail, true);
                grdvSell.HideLoadingPanel();
                grdvBuy.HideLoadingPanel();
            }
            else
            {
                #region Init
                // Success and risk counts come from the per-stock result list; only succCount is
                // used below, where any failure forces the result dialog to open.
                int succCount = args.QytcclSchemeAdviseretdet.Count(x => x.ErrorNo == 0);
                int riskSCount = args.QytcclSchemeAdviseretdet.Count(x => x.ErrorNo == 0 && string.IsNullOrEmpty(x.ErrorInfo));
                int riskWCount = args.QytcclSchemeAdviseretdet.Count(x => x.ErrorNo == 0 && !string.IsNullOrEmpty(x.ErrorInfo));
                int riskFCount = args.QytcclSchemeAdviseretdet.Count(x => x.ErrorNo == 2);
                List<ComboResultDetailViewModel> showList = new List<ComboResultDetailViewModel>();

                //转换成windows端数据
                for (int i = 0; i < args.QytcclSchemeAdviseretdet.Count; i++)
                {
                    // Results and selections are matched by index. A result with no selection at
                    // the same position (the result list is longer) is dropped, so showList can
                    // hold fewer rows than the reply.
                    if (this._selectCheckList != null && this._selectCheckList.Count > i)
                    {
                        // Each row starts from the user's selection, whose code and market are
                        // used as the cache key.
                        ComboResultDetailViewModel item = new ComboResultDetailViewModel();
                        item.ReportCode = this._selectCheckList[i].ReportCode;
                        item.MarketNo = this._selectCheckList[i].MarketNo;
                        //stockName marketName 从缓存读
                        IStockCache nackcache = GContext.Get<IClientCacheReader>().Stock.GetPK(item.ReportCode, item.MarketNo, false);
                        // Code and market are overwritten with the cached stock's values, so the
                        // row shows what the cache holds rather than the raw selection.
                        item.ReportCode = nackcache.ReportCode;
                        item.StockName = nackcache.StockName;//stockName 从缓存读
                        item.MarketNo = nackcache.MarketNo;
                        item.MarketName = GContext.Get<IClientCacheReader>().Market.GetPK(item.MarketNo, false).MarketName; //marketName 从缓存读

                        //另存窗口中的数据用于风控规则
                        item.EntrustDirect = this._selectCheckList[i].EntrustDirect;
                        // Property names differ between the two models: EntrustAmount feeds
                        // EntrustValue, EntrustPriceReference feeds EntrustPrice, and EntrustPrice
                        // feeds EntrustPriceType.
                        item.EntrustValue = this._selectCheckList[i].EntrustAmount;
                        item.EntrustPrice = this._selectCheckList[i].EntrustPriceReference;
                        item.EntrustPriceType = this._selectCheckList[i].EntrustPrice;
                        // The outcome fields come from the service result at the same index i.
                        item.ErrorNo = args.QytcclSchemeAdviseretdet[i].ErrorNo;
                        item.ErrorInfo = args.QytcclSchemeAdviseretdet[i].ErrorInfo;
                        item.ErrorPathInfo = args.QytcclSchemeAdviseretdet[i].ErrorPathinfo;
                        showList.Add(item);
                    }
                }
                #endregion

                #region 风控Do
                //风控提示
                if (args.QyclpubRiskreturndetail.Count > 0)
                {
                    // Only risk entries with WarnOperation 2 change the rows. Entries with other
                    // values are ignored here.
                    foreach (qyclpub_riskreturndetail item in args.QyclpubRiskreturndetail)
                    {
                        //风控操作设置 0-禁止,2-警告
                        if (item.WarnOperation == 2)
                        {
                            foreach (ComboResultDetailViewModel vm in showList)
                            {
                                // Rows are matched on both ReportCode and MarketNo, and every
                                // matching row is updated. If several warnings hit one stock, the
                                // last one processed decides the stored fields.
                                if (item.ReportCode == vm.ReportCode && item.MarketNo == vm.MarketNo)
                                {
                                    vm.RemarkShort = item.RemarkShort;
                                    vm.RiskSerialNo = item.RiskSerialNo;
                                    vm.RuleId = item.RuleId;
                                    vm.RuleSummary = item.RuleSummary;
                                    vm.RuleType = item.RuleType;
                                    vm.RuleTypeName = item.RuleTypeName;
                                    vm.SetValue = item.SetValue;
                                    vm.WarnLevel = item.WarnLevel;
                                    vm.WarnOperation = item.WarnOperation;
                                    // The server's ErrorInfo is replaced by the formatted rule
                                    // text from getRuleDitelInfo, joined through the TipRuleStr
                                    // resource with a line break.
                                    vm.ErrorInfo = string.Format(Resources.TipRuleStr, this.getRuleDitelInfo(item), Environment.NewLine);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region TipsAfterOrder GotoOrderHistoryAfterOrder
                // The dialog always opens when any stock failed; on full success only if
                // TipAfterOrder is set.
                if (succCount < args.QytcclSchemeAdviseretdet.Count || this.Option.TipAfterOrder)
                {
                    // resultDetailDialog also hides both loading panels and may turn TipAfterOrder
                    // off. When the dialog is skipped, the panels stay as they were on this path.
                    this.resultDetailDialog(showList);
                }

                //gotoorderhis
                if (this.Option.GotoMonitorAfterOrder)
                {
                    //changepagetoO
                    if (localTabPageNeedChange != null)
                        localTabPageNeedChange();
                }
                #endregion
            }

            //恢复到允许报单状态
            if (_btnOrderEnableChangedEvent != null)
            {
                // Runs on the success and the whole-failure branches alike, giving control back to
                // the user after the reply.
                _btnOrderEnableChangedEvent(true);
            }
        }

        #region 规则判断

        /// <summary>
        /// bool Do RiskJudge <see cref="BRITEREX.EquityCommon.RuleJudge"/> 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool DoRiskArgs(List<RuleInfo> riskList)
        {
            //从缓存里把对应的风控项数据清理掉
            List<RuleInfo> ruleCacheList = riskList.FindAll(delegate(RuleInfo rule) { return rule.RuleID != "4.8" && rule.RuleID != "4.8.1" && rule.RuleID != "4.8.2" && rule.RuleID != "4.9"; }).ToList();

            // The input list is pre-filtered first: rules with the four excluded IDs are dropped
            // before judging, and FindAll already returns a new list, so riskList itself is not
            // changed.
            grdcBuy.RefreshDataSource();
            grdcSell.RefreshDataSource();

            // The next two statements count distinct rule IDs and rewrite CompareDirection. Only
            // the rule whose lower-cased ID equals GlobalDesktop.DefaultNoticeStockPriceRule keeps
            // its value, normalized through int, so "02" becomes "2". Every other rule is forced
            // to "1".
            int validatecode = ruleCacheList.GroupBy(r => r.RuleID).Count();
            ruleCacheList.ForEach(r => r.CompareDirection = (r.RuleID.ToLower() == GlobalDesktop.DefaultNoticeStockPriceRule ? Convert.ToInt32(r.CompareDirection) : 1).ToString());

            //刷新数据
            grdcBuy.RefreshDataSource();
            grdcSell.RefreshDataSource();

            // RuleJudge.Judge receives the filtered rules and the summary text from converToTipStr
            // for the current selection count. Its boolean result is returned unchanged to the
            // caller.
            bool ret = RuleJudge.Judge(ruleCacheList, this.converToTipStr(ruleCacheList, this._selectCheckList.Count), 1, false, TriggerRuleSource.StockPool, this.FindForm(), false, "确认", Resources.LabelRuleTradeCaptionTip, "srvsource_convert");
            return ret;
        }

        /// <summary>查询符合规则的详细内容</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getRuleDitelInfo(RuleInfo rule)
        {
            // CompareDirection values 1 to 4 pick a comparison label. Any other number leaves
            // conResult empty, so the formatted text has a blank in that slot. The ID, summary,
            // calculated text and set text fill the RuleStringResume format.
            int seconddir = System.Convert.ToInt32(rule.CompareDirection);
            string conResult = string.Empty;
            switch (seconddir)
            {
                case 1: conResult = Resources.LabelRuleVolumeStatusSmall; break;
                case 2: conResult = Resources.LabelRuleVolumeStatusBig; break;
                case 3: conResult = Resources.LabelRuleVolumeStatusSame; break;
                case 4: conResult = Resources.LabelRuleVolumeStatusOut; break;
            }
            return string.Format(Resources.RuleStringResume, rule.RuleID, rule.RuleSummary, rule.CalcValueText, conResult, rule.SetValueText);
        }

        /// <summary>
        /// Same mapping for a server risk entry. It uses the raw CalcValue and SetValue fields
        /// instead of the *Text fields that RuleInfo provides.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getRuleDitelInfo(qyclpub_riskreturndetail rule)
        {
            int seconddir = System.Convert.ToInt32(rule.CompareDirection);
            string conResult = string.Empty;
            switch (seconddir)
            {
                case 1: conResult = Resources.LabelRuleVolumeStatusSmall; break;
                case 2: conResult = Resources.LabelRuleVolumeStatusBig; break;
                case 3: conResult = Resources.LabelRuleVolumeStatusSame; break;
                case 4: conResult = Resources.LabelRuleVolumeStatusOut; break;
            }
            return string.Format(Resources.RuleStringResume, rule.RuleId, rule.RuleSummary, rule.CalcValue, conResult, rule.SetValue);
        }

        /// <summary>
        /// Builds the risk prompt: a header with the stock count, then the number of distinct rule
        /// IDs and a text that depends on whether the operator has combinations enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string converToTipStr(List<RuleInfo> ruleList, int stockCount)
        {
            StringBuilder bulid = new StringBuilder(string.Format(Resources.TipKeyRiskMsg, stockCount));
            //兼顾两个种情况，找出规则编号的记录。
            int ruleListCount = ruleList.GroupBy(r => r.RuleID).Count();
            // Duplicate IDs count once: rules with IDs A, A and B give a count of 2.
            bulid.AppendFormat(Resources.TipKeyRiskMsgAddition, ruleListCount,
                GContext.Get<IAppSession>().OperatorInfo.CombiEnable ? Resources.TipKeyRiskMsgAdditionCombiEnable : Resources.TipKeyRiskMsgAdditionCombiDisable);
            return bulid.ToString();
        }
        #endregion

        #region 报错报单处理

        /// <summary>
        /// Shows per-stock error lists after a rejected order. Each entry in availableList is
        /// paired with the _selectCheckList row at the same index, so both lists must be aligned
        /// and _selectCheckList at least as long.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoErrorList(List<AvailableShortError> availableList)
        {
            var lstView = new List<AvailableViewEntity>();
            // Builds every pair (i, t) with t from 0 to 9 and keeps the pairs CheckIndexIsAdd
            // accepts. Each kept pair becomes one row, so a stock can give up to ten rows and at
            // most ten error slots per stock are read. EntrustDirect is fixed at 2 for every row.
            lstView = Enumerable.Range(0, availableList.Count).SelectMany(i => Enumerable.Range(0, 10).Select(t => new { i, t })).Where(x => CheckIndexIsAdd(x.i, x.t, availableList)).Select(x => new AvailableViewEntity
                {
                    MarketNo = availableList[x.i].MarketNo,
                    ReportCode = availableList[x.i].ReportCode,
                    EntrustPrice = availableList[x.i].EntrustPrice,
                    MktEntrustAmount = availableList[x.i].MktEntrustAmount,
                    EntrustMarket = _selectCheckList[x.i].EntrustMarket,
                    FundAccount = _selectCheckList[x.i].FundAccount,
                    FundAccountInfo = _selectCheckList[x.i].FundAccountInfo,
                    EntrustDirect = 2,  
                    StockName = BizWFHelper.GetStockName(availableList[x.i].MarketNo, availableList[x.i].ReportCode),
                    EntrustDirectText = _selectCheckList[x.i].EntrustDirectText,
                    EntrustAmountText = _selectCheckList[x.i].EntrustAmountText,
                    ErrorNo = availableList[x.i].ErrorInfoList[x.t].ErrorNo,
                    ErrorInfo = availableList[x.i].ErrorInfoList[x.t].ErrorInfo,
                    ErrorPathInfo = availableList[x.i].ErrorInfoList[x.t].ErrorPathInfo
                }).ToList();

            // Rows with a non-zero ErrorNo get StockStatus 4 and are unselected. Rows with ErrorNo
            // 0 keep their defaults.
            lstView.FindAll(x => x.ErrorNo != 0).ForEach(delegate(AvailableViewEntity av)
            {
                av.StockStatus = 4;
                av.Selected = false;
            });

            grdcBuy.RefreshDataSource();
            grdcSell.RefreshDataSource();

            // The dialog is modal: the loading panels are hidden and the order button is
            // re-enabled only after the user closes it.
            EntrustOrInsResult<AvailableViewEntity> resultDialog = new EntrustOrInsResult<AvailableViewEntity>(lstView, Resources.TipInsOrderFail, false);
            resultDialog.Active = "确认";
            resultDialog.Noun = "报单";
            resultDialog.Unit = "只";
            // Unlike resultDetailDialog, this one sets IsCustomText and never reads the
            // no-tips-again checkbox.
            resultDialog.IsCustomText = true;
            resultDialog.ShowDialog(this.FindForm());
            resultDialog.Dispose();

            grdvSell.HideLoadingPanel();
            grdvBuy.HideLoadingPanel();
            //恢复到允许报单状态
            if (_btnOrderEnableChangedEvent != null)
            {
                _btnOrderEnableChangedEvent(true);
            }
        }
        #endregion

        #region 错误处理

        /// <summary>
        /// OnError
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnError(Exception ex)
        {
            // Service callbacks may arrive off the UI thread, so the handler is posted to the
            // control's thread with BeginInvoke and OnError returns without waiting.
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new Action<Exception>(this.innerErrorHandle), new object[] { ex });
                return;
            }
            this.innerErrorHandle(ex);
        }

        /// <summary>
        /// Shows the exception and re-enables the order button. It does not hide the grid loading
        /// panels, unlike FailIns and FailEntustStrategy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void innerErrorHandle(Exception ex)
        {
            OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
            //恢复到允许报单状态
            if (_btnOrderEnableChangedEvent != null)
            {
                _btnOrderEnableChangedEvent(true);
            }
        }
        #endregion

        #region 失败方法

        /// <summary>
        /// FailIns
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FailIns(Exception ex)
        {
            // The disposal check runs before marshalling, and again when the posted call runs on
            // the UI thread.
            if (this.Disposing || this.IsDisposed)
                return;
            if (this.InvokeRequired)
            {
                // Re-posts itself to the UI thread. The second pass finds InvokeRequired false and
                // goes on to the UI work.
                this.BeginInvoke((Action<Exception>)FailIns, ex);
                return;
            }
            // The modal exception box comes first. The loading panels stay up and the button stays
            // disabled until the user dismisses it.
            OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
            grdvSell.HideLoadingPanel();
            grdvBuy.HideLoadingPanel();
            //恢复到允许报单状态
            if (_btnOrderEnableChangedEvent != null)
            {
                _btnOrderEnableChangedEvent(true);
            }
        }

        /// <summary>
        ///  FailEntustStrategy
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FailEntustStrategy(Exception ex)
        {
            // Same guard and marshalling as FailIns, but the cleanup order differs.
            if (this.Disposing || this.IsDisposed)
                return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke((Action<Exception>)FailEntustStrategy, ex);
                return;
            }
            // Panels are hidden and the order button re-enabled before the modal exception box
            // opens, so the grids are already usable while the message shows.
            grdvSell.HideLoadingPanel();
            grdvBuy.HideLoadingPanel();
            //恢复到允许报单状态
            if (_btnOrderEnableChangedEvent != null)
            {
                _btnOrderEnableChangedEvent(true);
            }
            OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
        }
        #endregion

        #region 另存内容窗口
        /// <summary>
        /// Shows the per-stock order results modally, then hides both loading panels. If the user
        /// ticked the no-tips-again box, it turns TipAfterOrder off and saves the option.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void resultDetailDialog(List<ComboResultDetailViewModel> showList)
        {
            EntrustOrInsResult<ComboResultDetailViewModel> resultDialog = new EntrustOrInsResult<ComboResultDetailViewModel>(showList, Resources.TipStrategyOrderFail, false);
            resultDialog.Active = "确认";
            resultDialog.Noun = "报单";
            resultDialog.Unit = "只";
            resultDialog.ShowDialog(this.FindForm());
            // The checkbox state must be read before Dispose. isNoTipsAgain holds the inverse of
            // the checkbox, so the test below fires when the box was ticked.
            bool isNoTipsAgain = !resultDialog.IsNoTipsAgainChecked;
            resultDialog.Dispose();
            grdvBuy.HideLoadingPanel();
            grdvSell.HideLoadingPanel();
            // Saves only when the option is still on, so repeated ticks do not save again.
            if (!isNoTipsAgain && this.Option.TipAfterOrder)
            {
                this.Option.TipAfterOrder = false;
                this.Option.Save();
            }
        }
        #endregion

        #region Events

        #region Checkbox change

        /// <summary>
        /// Ticking sets Selected to false on matching rows in both lists, and unticking sets it to
        /// true. Unticking therefore reselects those rows even if the user had cleared them by
        /// hand.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ckbExcludeStopLimit_CheckedChanged(object sender, EventArgs e)
        {
            foreach (BatchConvertViewEntity item in this._SellEntityList)
            {
                // Suspended rows carry the status text 临; checking the box unticks them.
                if (item.TradeStatus == "临")
                {
                    // Selection follows the checkbox inversely, so the same handler serves both
                    // check and uncheck.
                    item.Selected = !this.ckbExcludeStopLimit.Checked;
                }
            }
            foreach (BatchConvertViewEntity item in this._BuyEntityList)
            {
                if (item.TradeStatus == "临")
                {
                    item.Selected = !this.ckbExcludeStopLimit.Checked;
                }
            }
            this.RefreshDataSource();
        }

        /// <summary>
        /// Targets rows whose last price equals the upper limit price, within DoubleEqualZero's
        /// tolerance. Both lists are scanned with the same test before one refresh.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ckbExcludeUpLimit_CheckedChanged(object sender, EventArgs e)
        {
            foreach (BatchConvertViewEntity item in this._SellEntityList)
            {
                // Rows in the 基金市场 or 创业板市场 markets, and rows with any of the listed sell-type
                // directions, are never touched. Only the remaining rows at the upper limit
                // change.
                if (item.MarketNo != (int)MarketNo.基金市场
                    && item.MarketNo != (int)MarketNo.创业板市场
                    && item.EntrustDirect != (int)OpAction.Sell
                    && item.EntrustDirect != (int)OpAction.ETFSellContrastPublish
                    && item.EntrustDirect != (int)OpAction.FuturesSell
                    && item.EntrustDirect != (int)OpAction.OptionSell
                    && Common.NumberHelper.DoubleEqualZero(item.H5Cache.LastPrice - item.H5Cache.UplimitedPrice))
                {
                    item.Selected = !this.ckbExcludeUpLimit.Checked;
                }
            }
            foreach (BatchConvertViewEntity item in this._BuyEntityList)
            {
                if (item.MarketNo != (int)MarketNo.基金市场
                    && item.MarketNo != (int)MarketNo.创业板市场
                    && item.EntrustDirect != (int)OpAction.Sell
                    && item.EntrustDirect != (int)OpAction.ETFSellContrastPublish
                    && item.EntrustDirect != (int)OpAction.FuturesSell
                    && item.EntrustDirect != (int)OpAction.OptionSell
                    && Common.NumberHelper.DoubleEqualZero(item.H5Cache.LastPrice - item.H5Cache.UplimitedPrice))
                {
                    item.Selected = !this.ckbExcludeUpLimit.Checked;
                }
            }
            this.RefreshDataSource();
        }

        /// <summary>
        /// Mirror of the upper-limit handler for rows whose last price equals the lower limit
        /// price.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ckbExcludeDownLimit_CheckedChanged(object sender, EventArgs e)
        {
            foreach (BatchConvertViewEntity item in this._SellEntityList)
            {
                // Here Direct.Buy is excluded instead of OpAction.Sell, so buy rows are skipped
                // while plain sell rows can be affected. The other exclusions match the
                // upper-limit handler.
                if (item.MarketNo != (int)MarketNo.基金市场
                    && item.MarketNo != (int)MarketNo.创业板市场
                    && item.EntrustDirect != Direct.Buy
                    && item.EntrustDirect != (int)OpAction.ETFSellContrastPublish
                    && item.EntrustDirect != (int)OpAction.FuturesSell
                    && item.EntrustDirect != (int)OpAction.OptionSell
                    && NumberHelper.DoubleEqualZero(item.H5Cache.LastPrice - item.H5Cache.DownlimitedPrice))
                {
                    item.Selected = !this.ckbExcludeDownLimit.Checked;
                }
            }
            foreach (BatchConvertViewEntity item in this._BuyEntityList)
            {
                if (item.MarketNo != (int)MarketNo.基金市场
                    && item.MarketNo != (int)MarketNo.创业板市场
                    && item.EntrustDirect != Direct.Buy
                    && item.EntrustDirect != (int)OpAction.ETFSellContrastPublish
                    && item.EntrustDirect != (int)OpAction.FuturesSell
                    && item.EntrustDirect != (int)OpAction.OptionSell
                    && NumberHelper.DoubleEqualZero(item.H5Cache.LastPrice - item.H5Cache.DownlimitedPrice))
                {
                    item.Selected = !this.ckbExcludeDownLimit.Checked;
                }
            }
            this.RefreshDataSource();
        }

        /// <summary>
        /// Affects rows whose upper-cased stock name contains the given text. This is a substring
        /// test, so the match can fall anywhere in the name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ckbExcludeSTLimit_CheckedChanged(object sender, EventArgs e)
        {
            foreach (BatchConvertViewEntity item in this._SellEntityList)
            {
                // A name containing "*ST" also contains "ST", so the first test already decides
                // the result.
                if (item.StockName.ToUpper().Contains("ST") || item.StockName.ToUpper().Contains("*ST"))
                {
                    item.Selected = !this.ckbExcludeSTLimit.Checked;
                }
            }
            foreach (BatchConvertViewEntity item in this._BuyEntityList)
            {
                if (item.StockName.ToUpper().Contains("ST") || item.StockName.ToUpper().Contains("*ST"))
                {
                    item.Selected = !this.ckbExcludeSTLimit.Checked;
                }
            }
            this.RefreshDataSource();
        }
        #endregion

        #region  Button Click

        //重新预览，触发计算
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnReCalculate_Click(object sender, EventArgs e)
        {
            // Setting every change flag makes RefreshPreview treat all inputs as changed, so the
            // preview is rebuilt in full rather than in part.
            this.IsAssetChanged = true;
            this.IsImportFileChanged = true;
            this.IsEntrustRatioChanged = true;
            this.IsLimitPriceTypeChanged = true;
            this.IsLimitPriceRatioChanged = true;
            this.IsPriceTypeChanged = true;
            this.IsPriceIntervalsChanged = true;

            base.RunHandlerNow(new Action(RefreshPreview));
        }

        //添加股票
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAddStock_Click(object sender, EventArgs e)
        {
            // Direction is 1 while the buy tab is selected and 2 for any other tab. It tells the
            // add dialog which side the stock is for.
            int intTradeDir = 1;
            if (this.tcStock.SelectedTab == tabBuy)
            {
                intTradeDir = 1;
            }
            else
            {
                intTradeDir = 2;
            }

            // Adding needs imported data: the import type below comes from _orderInEntity, and
            // with an empty ModelList only a tip is shown.
            if (this._orderInEntity.ModelList.Count <= 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Properties.Resources.CellTipAvaiNoData, true);
                return;
            }
            ImportType excelStockType = this._orderInEntity.BoundInType;

            // The dialog's result is read after ShowDialog returns. Only OK leads to a row being
            // added.
            AddStockForm addDialog = new AddStockForm(excelStockType, intTradeDir);
            addDialog.ShowDialog(this.FindForm());
            if (addDialog.DialogResult == DialogResult.OK)
            {
                BatchConvertViewEntity entity = this.ConvertStockToPreview(addDialog.AddStock);

                // A stock already on either tab, with the same market and code, is rejected. This
                // prevents the same stock from being both bought and sold in one batch.
                if (this._BuyEntityList.Exists((x) => { return x.MarketNo == entity.MarketNo && x.ReportCode == entity.ReportCode; })
                    || this._SellEntityList.Exists((x) => { return x.MarketNo == entity.MarketNo && x.ReportCode == entity.ReportCode; }))
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), Resources.CellErrorRepeat, true);
                    return;
                }

                // The row joins the imported ones, which 重算 rebuilds the grids from.
                this._orderInEntity.ModelList.Add(entity);
                // The row joins only the list of the selected tab. Any tab other than buy or sell
                // adds it to ModelList alone.
                if (this.tcStock.SelectedTab == tabBuy)
                {
                    this._BuyEntityList.Add(entity);
                    this.grdcBuy.RefreshDataSource();
                }
                else if (this.tcStock.SelectedTab == tabSell)
                {
                    this._SellEntityList.Add(entity);
                    this.grdcSell.RefreshDataSource();
                }
                // Runs after the list change, so it sees the new row.
                BottomCalc();
            }
            // Reached only after the dialog closes without the duplicate early return.
            if (addDialog != null) { addDialog.Dispose(); }
        }
        #endregion

        #region All sell select or buy select
        /// <summary>
        /// Applies the select-all checkbox to every sell row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ckbAllSell_CheckedChanged(object sender, EventArgs e)
        {
            // The Indeterminate state stands for a mixed selection, so it must not overwrite
            // individual rows. A hidden grid is also skipped.
            if (this.grdcSell.Visible && this.ckbAllSell.CheckState != CheckState.Indeterminate)    //最基本判断
            {
                this._SellEntityList.ForEach((x) => { x.Selected = this.ckbAllSell.Checked; });
                this.grdcSell.RefreshDataSource();
                this.BottomCalc();
            }

        }
        /// <summary>
        /// Buy-side twin of ckbAllSell_CheckedChanged with the same guards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ckbAllBuy_CheckedChanged(object sender, EventArgs e)
        {
            if (this.grdcBuy.Visible && this.ckbAllBuy.CheckState != CheckState.Indeterminate)
            {
                this._BuyEntityList.ForEach((x) => { x.Selected = this.ckbAllBuy.Checked; });
                this.grdcBuy.RefreshDataSource();
                this.BottomCalc();
            }
        }
        #endregion

        #region Tooltip
        #region Mouse Move
        /// <summary>
        /// Shows a row's Remark as a tooltip when the pointer is over the OrderStatus column of the
        /// sell grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void grdcSell_MouseMove(object sender, MouseEventArgs e)
        {
            // Screen hit-testing gives the column and row under the pointer. Anything outside the
            // OrderStatus column exits early.
            GridHitInfo hi = this.grdvSell.CalcHitInfo(new Point(e.X, e.Y));
            if (hi == null || hi.Column == null || hi.Column.FieldName != "OrderStatus")
            {
                return;
            }

            // The row is cast to the grid's entity type. Group rows or empty space give null and
            // are ignored.
            BatchConvertViewEntity entityDetail = this.grdvSell.GetRow(hi.RowHandle) as BatchConvertViewEntity;

            if (entityDetail == null)
            {
                return;
            }

            // Once a tip is shown the flag blocks re-showing it on every mouse move, which would
            // make the tooltip flicker. This handler never clears the flag.
            if (this.localTipIsShowSell)  //报错提示框是否弹出
            {
                return;
            }

            if (!string.IsNullOrEmpty(entityDetail.Remark))
            {
                string tips = entityDetail.Remark;
                resultToolTipSell.Hide(grdcSell);
                // The tooltip auto-hides after 5000 ms and opens at the current cursor position,
                // converted to grid coordinates.
                resultToolTipSell.AutoPopDelay = 5000;
                resultToolTipSell.Show(tips, grdcSell, grdcSell.PointToClient(System.Windows.Forms.Control.MousePosition));
                this.localTipIsShowSell = true;
            }
            else
            {
                // A row without a Remark hides any tip still showing from an earlier row, without
                // setting the flag.
                resultToolTipSell.Hide(grdcSell);
                return;
            }
        }
        #endregion
        #endregion

        #endregion
    }
}
