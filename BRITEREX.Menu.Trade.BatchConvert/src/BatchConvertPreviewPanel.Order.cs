/*
 * Runs the order flow of the batch conversion preview panel, from the footer totals to the order
 * result. BottomCalc recomputes the buy and sell balance fields that OrderSure later reads, so it
 * must run on the current lists before an order is placed. OrderSure checks rows flagged IsKcb,
 * checks protect prices against H5 snapshot limits and checks available funds. It then shows the
 * confirm dialog, builds one InsBatchOrderInEntity and hands it to _pres.InsComboOrder. The
 * presenter answers through InsComboOrder, which stops on risk or shortfall errors or goes on to
 * OrderByStrategy; StrategyComboOrder reports the per-row results and re-enables the order button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Linq;
using BRITEREX.Common;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache.DataFile;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.GlobalContext;
using BRITEREX.EquityCommon;
using BRITEREX.Service.EQ;
using BRITEREX.Authority;
using BRITEREX.Menu.Trade.BatchConvert.Properties;
using Resources = BRITEREX.Menu.Trade.BatchConvert.Properties.Resources;
using BRITEREX.TaskWF;
using BRITEREX.QuotationService;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public partial class BatchConvertPreviewPanel : OUserControl, IBatchConvertPreView
    {
        #region 业务
        /// <summary>
        /// 底部合计
        /// </summary>
        private void BottomCalc()
        {
            // The counters are locals, but _buyBalance and _sellBalance are fields that OrderSure
            // reads later. They are reset to zero here so that repeated calls do not add to
            // earlier totals.
            int totalCount = 0;
            int selectedCount = 0;
            double totalBalance = 0;
            _buyBalance = 0;
            _sellBalance = 0;
            // Every buy row counts toward the total and the buy balance, selected or not; only
            // selectedCount looks at Selected. Example: a selected buy of 100,000 and an
            // unselected buy of 50,000 give totalCount 2, selectedCount 1 and _buyBalance 150,000.
            foreach (BatchConvertViewEntity vEntity in _BuyEntityList)
            {
                totalCount++;
                if (vEntity.Selected)
                {
                    selectedCount++;
                }
                totalBalance += vEntity.EntrustBalance;
                _buyBalance += vEntity.EntrustBalance;
            }
            // Sell rows are counted the same way into the shared counters, but their balances go
            // to _sellBalance. totalBalance therefore equals _buyBalance plus _sellBalance.
            foreach (BatchConvertViewEntity vEntity in _SellEntityList)
            {
                totalCount++;
                if (vEntity.Selected)
                {
                    selectedCount++;
                }
                totalBalance += vEntity.EntrustBalance;
                _sellBalance += vEntity.EntrustBalance;
            }
            string unit = _orderInEntity != null && _orderInEntity.BoundInType == ImportType.港股通 ? "" : "";
            // Group 1 shows the row count, group 2 the selected count and group 3 the combined
            // balance. Groups 6 and 7 show the buy and sell balances separately.
            totalPanel1.TotalGroupInfo1.LabelText1 = "";
            totalPanel1.TotalGroupInfo1.LabelText2 = totalCount.ToString();
            totalPanel1.TotalGroupInfo1.LabelText3 = StrInstruction;
            totalPanel1.TotalGroupInfo2.LabelText1 = "";
            totalPanel1.TotalGroupInfo2.LabelText2 = selectedCount.ToString();
            totalPanel1.TotalGroupInfo2.LabelText3 = StrInstruction;
            totalPanel1.TotalGroupInfo3.LabelText1 = "";
            totalPanel1.TotalGroupInfo3.LabelText2 = totalBalance.ToString("");
            totalPanel1.TotalGroupInfo3.LabelText3 = unit;
            totalPanel1.TotalGroupInfo6.LabelText1 = unit;
            totalPanel1.TotalGroupInfo6.LabelText2 = _buyBalance.ToString("");
            totalPanel1.TotalGroupInfo6.LabelText3 = "";
            totalPanel1.TotalGroupInfo7.LabelText1 = unit;
            totalPanel1.TotalGroupInfo7.LabelText2 = _sellBalance.ToString("");
            totalPanel1.TotalGroupInfo7.LabelText3 = "";
            totalPanel1.RefreshData();
        }

        /// <summary>
        /// 下单确认
        /// </summary>
        void OrderSure(List<BatchConvertViewEntity> SelectCheckList, bool needConfirm = true)
        {
            // Each selected row is wrapped in a BatchConvertViewConfirm. The same list drives the
            // checks below and becomes the confirm dialog's rows.
            List<BatchConvertViewConfirm> BatchConvertViewConfirms = new List<BatchConvertViewConfirm>();
            foreach (BatchConvertViewEntity vEntity in SelectCheckList)
            {
                BatchConvertViewConfirm BatchConvertViewConfirmEntity = new BatchConvertViewConfirm(vEntity);
                BatchConvertViewConfirms.Add(BatchConvertViewConfirmEntity);
            }

            //检测
            foreach (BatchConvertViewConfirm viewConfirm in BatchConvertViewConfirms)
            {
                // For IsKcb rows, an amount under 200 stops the whole order with a tip. A buy
                // (direction 1) is always blocked. A sell (direction 2) is blocked only while at
                // least 200 is still available to sell, so selling out a smaller holding is
                // allowed. Example: selling 150 of 180 available passes, but selling 150 of 500
                // available is blocked. Only the first offending row is reported.
                if (viewConfirm.IsKcb)
                {
                    if (viewConfirm.EntrustAmount < 200 && viewConfirm.EntrustDirect == 1)
                    {
                        OMsgBoxUtility.ShowTips(FindForm(),
                            Resources.TipKcbEntrustAmountAvailability1 + viewConfirm.StockName + Resources.TipKcbEntrustAmountAvailability2);
                        return;
                    }
                    else if (viewConfirm.EntrustAmount < 200 && viewConfirm.EntrustDirect == 2 && viewConfirm.SellAvailableAmount >= 200)
                    {
                        OMsgBoxUtility.ShowTips(FindForm(),
                            Resources.TipKcbEntrustAmountAvailability1 + viewConfirm.StockName + Resources.TipKcbEntrustAmountAvailability3);
                        return;
                    }
                }

            }
            // The second pass over IsKcb rows sets one of two flags. localIgnoreKcb1H5 is set
            // when, under market price type, a protect price lies outside the H5 limit. exceeds is
            // set when KcbProtectPriceOver rejects a row under any other price type. Each flag
            // stops the loop at the first hit.
            bool localIgnoreKcb1H5 = false;
            bool exceeds = false;
            string over_kcb_codes = "";
            foreach (BatchConvertViewConfirm viewConfirm in BatchConvertViewConfirms)
            {
                if (viewConfirm.IsKcb)
                {
                    char priType = _orderInEntity.EntrustPriceType;
                    // Under market price type, rows that KcbFirst5Days matches are skipped, and so
                    // are rows with no valid snapshot. A limit of 0 counts as absent. Example: a
                    // sell with protect price 9.50 against a down limit of 10.00 sets the flag.
                    if (priType.ToString() == StrPriceTypeMarket)
                    {
                        if (CommFunc.KcbFirst5Days(
                            viewConfirm.ReportCode,
                            viewConfirm.MarketNo))
                        {
                            continue;
                        }
                        var curh5 =
                            GContext.Get<IQuotationService>().GetSnapShot(
                                viewConfirm.ReportCode,
                                viewConfirm.MarketNo,
                                true,
                                ProxyQuotationType.H5,
                                true);
                        if (curh5 == null || !curh5.Valid)
                        {
                            continue;
                        }
                        if (viewConfirm.EntrustDirect ==
                            2
                            && curh5.DownlimitedPrice > 0
                            && viewConfirm.ProtectEntrustPriceD
                            < curh5.DownlimitedPrice)
                        {
                            localIgnoreKcb1H5 = true;
                            break;
                        }
                        else if (viewConfirm.EntrustDirect ==
                            1
                            && curh5.UplimitedPrice > 0
                            && viewConfirm.ProtectEntrustPriceD
                            > curh5.UplimitedPrice)
                        {
                            localIgnoreKcb1H5 = true;
                            break;
                        }
                        // This continue keeps market-price rows out of the non-market check below,
                        // even when they are inside the limits.
                        continue;
                    }
                    // Under non-market price types, a missing or invalid snapshot ends OrderSure
                    // without a message. The market branch only skips such a row.
                    var cur =
                        GContext.Get<IQuotationService>().GetSnapShot(
                            viewConfirm.ReportCode,
                            viewConfirm.MarketNo,
                            true,
                            ProxyQuotationType.H5,
                            true);
                    if (cur == null || !cur.Valid)
                    {
                        return;
                    }

                    // over_kcb_codes is passed by ref and later shown ahead of
                    // StrKcbProtectPriceOverLimit. It holds whatever the calls made up to the
                    // failing row have put there.
                    if (
                        !CommFunc.KcbProtectPriceOver(
                            viewConfirm.EntrustPriceReferenceD,
                            viewConfirm.ReportCode,
                            viewConfirm.MarketNo,
                            cur,
                            viewConfirm.EntrustDirect,
                            ref over_kcb_codes))
                    {
                        exceeds = true;
                        break;
                    }
                }
            }
            // If the user accepts, the protect prices are clamped to the snapshot limits;
            // declining cancels the order. The clamp changes ProtectEntrustPrice on the view
            // entities, not the ProtectEntrustPriceD values checked above. It covers every
            // selected IsKcb row with a nonzero amount, not just the one that set the flag.
            // Example: a buy protect price of 12.40 against an up limit of 12.00 becomes 12.00.
            if (localIgnoreKcb1H5)
            {
                if (OMsgBoxUtility.ShowConfirmYesNo(
                            FindForm(),
                            Resources.TipKcb1H5EntrustPriceDirectNo))
                {
                    foreach (BatchConvertViewEntity vEntity in _SellEntityList)
                    {
                        if (vEntity.IsKcb && vEntity.Selected && vEntity.EntrustAmount != 0)
                        {
                            char priType = _orderInEntity.EntrustPriceType;
                            if (priType.ToString() == StrPriceTypeMarket)
                            {
                                if (CommFunc.KcbFirst5Days(
                                vEntity.ReportCode,
                                vEntity.MarketNo))
                                {
                                    continue;
                                }
                                // The row's cached H5 snapshot is used first. A fresh one is
                                // fetched only when the cache is missing or invalid, and the row
                                // is skipped if that also fails.
                                var curh5 = vEntity.H5Cache;
                                if (curh5 == null || !curh5.Valid)
                                {
                                    curh5 =
                            GContext.Get<IQuotationService>().GetSnapShot(
                                vEntity.ReportCode,
                                vEntity.MarketNo,
                                true,
                                ProxyQuotationType.H5,
                                true);
                                    if (curh5 == null || !curh5.Valid)
                                    {
                                        continue;
                                    }
                                }
                                if (vEntity.EntrustDirect ==
                                    2
                                    && curh5.DownlimitedPrice > 0
                                    && vEntity.ProtectEntrustPrice
                                    < curh5.DownlimitedPrice)
                                {
                                    vEntity.ProtectEntrustPrice = curh5.DownlimitedPrice;
                                }
                                else if (vEntity.EntrustDirect ==
                                    1
                                    && curh5.UplimitedPrice > 0
                                    && vEntity.ProtectEntrustPrice
                                    > curh5.UplimitedPrice)
                                {
                                    vEntity.ProtectEntrustPrice = curh5.UplimitedPrice;
                                }
                            }

                        }
                    }
                    // Buy rows get the same clamping rules as the sell rows above.
                    foreach (BatchConvertViewEntity vEntity in _BuyEntityList)
                    {
                        if (vEntity.IsKcb && vEntity.Selected && vEntity.EntrustAmount != 0)
                        {
                            char priType = _orderInEntity.EntrustPriceType;
                            if (priType.ToString() == StrPriceTypeMarket)
                            {
                                if (CommFunc.KcbFirst5Days(
                                vEntity.ReportCode,
                                vEntity.MarketNo))
                                {
                                    continue;
                                }
                                var curh5 = vEntity.H5Cache;
                                if (curh5 == null || !curh5.Valid)
                                {
                                    curh5 =
                            GContext.Get<IQuotationService>().GetSnapShot(
                                vEntity.ReportCode,
                                vEntity.MarketNo,
                                true,
                                ProxyQuotationType.H5,
                                true);
                                    if (curh5 == null || !curh5.Valid)
                                    {
                                        continue;
                                    }
                                }
                                if (vEntity.EntrustDirect ==
                                    2
                                    && curh5.DownlimitedPrice > 0
                                    && vEntity.ProtectEntrustPrice
                                    < curh5.DownlimitedPrice)
                                {
                                    vEntity.ProtectEntrustPrice = curh5.DownlimitedPrice;
                                }
                                else if (vEntity.EntrustDirect ==
                                    1
                                    && curh5.UplimitedPrice > 0
                                    && vEntity.ProtectEntrustPrice
                                    > curh5.UplimitedPrice)
                                {
                                    vEntity.ProtectEntrustPrice = curh5.UplimitedPrice;
                                }
                            }

                        }
                    }
                    // Both grids are refreshed so the clamped prices become visible.
                    grdcSell.RefreshDataSource();
                    grdcBuy.RefreshDataSource();
                }
                else
                {
                    return;
                }
            }
            // When a protect price is over the limit, the order goes on only if the user confirms
            // the listed codes.
            if (exceeds
                && !OMsgBoxUtility.ShowConfirmYesNo(
                            FindForm(),
                            over_kcb_codes + StrKcbProtectPriceOverLimit))
            {
                return;
            }
            // SHSZAdvanced holds the available funds for the import type: T1 cash for
            // Shanghai-Shenzhen and T2 trade funds for 港股通. It stays 0 when the cache row is
            // missing or the type is neither, so the fund checks below compare against zero.
            double SHSZAdvanced = 0; // 沪深可用
            if (_orderInEntity.BoundInType == ImportType.沪深股票基金)
            {
                var shszCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszInsAvail.GetPK(
                    _orderInEntity.FundId,
                    _orderInEntity.AssetId, false);
                if (shszCache != null && !shszCache.IsNull())
                {
                    SHSZAdvanced = shszCache.T1CashAvailableValue; // 沪深T1可用资金
                }
            }
            else if (_orderInEntity.BoundInType == ImportType.港股通)
            {
                var hkCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().HkStockInsAvail.GetPK(
                   _orderInEntity.FundId,
                   _orderInEntity.AssetId, false);
                if (hkCache != null && !hkCache.IsNull())
                {
                    SHSZAdvanced = hkCache.T2TradeAvailable; // 港股通T2可用资金
                }
            }
            double frozenFunds = 0;
            // Fixed type: the frozen amount is the smaller of TriggerValue and the buy total. For
            // example, 500,000 against buys of 200,000 gives 200,000. Otherwise TriggerValue is a
            // percent of the buys (as the panel and the server keep it): 30 of 1,000,000 gives 300,000.
            if (_orderInEntity.TriggerType == StrCode1)
            {
                if (_orderInEntity.TriggerValue < _buyBalance)
                {
                    frozenFunds = _orderInEntity.TriggerValue;
                }
                else
                {
                    frozenFunds = _buyBalance;
                }
            }
            else
            {
                frozenFunds = _orderInEntity.TriggerValue / 100 * _buyBalance;
            }
            var confirmDialogArg = BatchConvertViewConfirms;

            // Only one fund prompt can appear. If sells plus available funds fall short of buys,
            // the user is asked to top up. Example: buys of 1,000,000, sells of 600,000 and
            // 300,000 available give 900,000, which prompts. Otherwise, for OrderArbitrage
            // StrCode1 or StrCode2, available funds below the frozen amount trigger a warning with
            // frozenFunds divided by 10,000.
            if (_sellBalance + SHSZAdvanced < _buyBalance)
            {
                if (!OMsgBoxUtility.ShowConfirmYesNo(FindForm(), string.Format(StrBalanceMaekUpMoney, new object[] { })))
                {
                    return;
                }
            }
            else if (_orderInEntity.OrderArbitrage == StrCode1
                || _orderInEntity.OrderArbitrage == StrCode2
                )
            {
                if (SHSZAdvanced < frozenFunds)
                {
                    if (!OMsgBoxUtility.ShowConfirmYesNo(FindForm(), string.Format(StrAdvisePreFreechConvertWarning, frozenFunds / 10000)))
                    {
                        return;
                    }
                }
            }
            // The dialog is built even when it will not be shown, because its NeedConfrim flag is
            // read afterwards. Every early return above happens before it exists, and it is
            // disposed at the end of the method.
            ConfirmDialog<BatchConvertViewConfirm> localOrderConfirmDialog =
                  new ConfirmDialog<BatchConvertViewConfirm>(
                       confirmDialogArg,
                       Resources.TipSureOrder);
            localOrderConfirmDialog.GridCustomDrawCellEvent +=
                new Action<object, RowCellCustomDrawEventArgs>(localOrderConfirmDialog_GridCustomDrawCellEvent);
            localOrderConfirmDialog.DialogCustomColumnDisplayText +=
                new EventHandler<DialogCustomColumnDisplayTextArgs>(localOrderConfirmDialog_DialogCustomColumnDisplayText);
            localOrderConfirmDialog.SaveColumnOrder = false;
            localOrderConfirmDialog.Noun = StrNounConvert;
            localOrderConfirmDialog.Active = StrActiveIssue;
            localOrderConfirmDialog.Unit = StrInstruction;
            // Short-circuiting means the dialog opens only when both needConfirm and
            // Option.ConfirmBeforeOrder ask for it. In that case only an OK result places the
            // order.
            bool add = !needConfirm || !Option.ConfirmBeforeOrder || localOrderConfirmDialog.ShowDialog(FindForm()) == DialogResult.OK;
            if (add)
            {
                // When the user clears the dialog's NeedConfrim option, ConfirmBeforeOrder is
                // switched off and saved, so later orders skip the dialog.
                if (
                    !localOrderConfirmDialog.NeedConfrim
                    && Option.ConfirmBeforeOrder)
                {
                    Option.ConfirmBeforeOrder = false;
                    Option.Save();
                }
                // The order button is disabled and both grids show loading. InsComboOrder restores
                // them on a forbidding risk, and StrategyComboOrder restores the button when the
                // strategy result arrives.
                if (_btnOrderEnableChangedEvent != null)
                {
                    _btnOrderEnableChangedEvent.Invoke(false);
                }
                grdvSell.ShowLoadingPanel();
                grdvBuy.ShowLoadingPanel();

                // One instruction carries all selected rows. Its begin and end dates are both the
                // current business date.
                InsBatchOrderInEntity BatchOrderEntity = new InsBatchOrderInEntity();
                BatchOrderEntity.FundId = _orderInEntity.FundId;
                BatchOrderEntity.AssetId = _orderInEntity.AssetId;
                BatchOrderEntity.CombiId = _orderInEntity.CombiId;
                BatchOrderEntity.InsType = '4'; // 下单指令类别
                BatchOrderEntity.BeginDate = CommonFunc.GetBusinessDate(); // 下单开始日期
                BatchOrderEntity.EndDate = CommonFunc.GetBusinessDate();  // 下单截止日期
                BatchOrderEntity.TargetType = '1'; // 组合标的类别

                BatchOrderEntity.OperatorNo = GContext.Get<IAppSession>().OperatorInfo.OperatorNo;
                BatchOrderEntity.OrderMode = localOrderMode; // 下单类型（1-自由下单、8-投资顾问录入建议、9-投资顾问录入决策）
                BatchOrderEntity.Remark = string.Format(StrInvestment, StrCode1, _orderInEntity.StratageId);//下单说明
                BatchOrderEntity.SchemeType = '4'; // 方案类型（0投资建议书 1调仓交易单 2投资否决单 3舆情风险单 4 买入转化）
                BatchOrderEntity.RiskWarning = '0'; // 下单风险警示标记
                // Each order mode maps to a matching pair of interface and display types. Any
                // other mode leaves both at their defaults.
                if (localOrderMode == BatchConvertOrderMode.Free)
                {
                    BatchOrderEntity.TradeInterfaceType = 161;// 交易接口类型（161 自由下单，163 建议下单，165 决策下单）
                    BatchOrderEntity.InsDisplayType = 59;// 指令表现形式（59 自由下单，60 建议下单，61 决策下单）
                }
                else if (localOrderMode == BatchConvertOrderMode.Advise)
                {
                    BatchOrderEntity.TradeInterfaceType = 163;
                    BatchOrderEntity.InsDisplayType = 60;
                }
                else if (localOrderMode == BatchConvertOrderMode.Decide)
                {
                    BatchOrderEntity.TradeInterfaceType = 165;
                    BatchOrderEntity.InsDisplayType = 61;
                }
                BatchOrderEntity.TriggerType = Convert.ToChar(_orderInEntity.TriggerType); // 预冻结资金（1固定数量 2比例 默认为比例）
                // Convert.ToInt32 rounds a fractional trigger value to the nearest integer, with
                // ties going to even, so 30.5 becomes 30.
                BatchOrderEntity.TriggerValue = Convert.ToInt32(_orderInEntity.TriggerValue); // 数量（触发类型为固定数量，那么该字段直接赋予数量；如果触发类型为比例，数量为预冻结资金顶数量的比例，再赋予）
                BatchOrderEntity.OrderArbitrage = Convert.ToChar(_orderInEntity.OrderArbitrage); // 有序下单、全部下单（有序下单和一直下单放入该字段中）
                BatchOrderEntity.EachFinishedPercent = _orderInEntity.EachFinishedPercent; // 一直下单最小成功比例
                BatchOrderEntity.SecondFlagTriggerPercent = _orderInEntity.SecondFlagTriggerPercent; // 一直下单完成百分比参数（下单类型为一直下单，字段=一直下单参数）
                BatchOrderEntity.StockPriceInterval = _orderInEntity.PriceIntervals; // 交易价格区间（2,4,6）
                // The panel's limit price codes are remapped for the server: 1→0, 2→3, 3→1, 4→2.
                // Any other value leaves LimitPriceType at its default.
                if ("1" == _orderInEntity.LimitPriceType.ToString())
                {
                    BatchOrderEntity.LimitPriceType = '0';
                }
                else if ("2" == _orderInEntity.LimitPriceType.ToString())
                {
                    BatchOrderEntity.LimitPriceType = '3';
                }
                else if ("3" == _orderInEntity.LimitPriceType.ToString())
                {
                    BatchOrderEntity.LimitPriceType = '1';
                }
                else if ("4" == _orderInEntity.LimitPriceType.ToString())
                {
                    BatchOrderEntity.LimitPriceType = '2';
                }
                BatchOrderEntity.ReentrustTimeEx = _orderInEntity.CancelIntervals; // 重委时间间隔(s)(撤单时间)
                BatchOrderEntity.EntrustIntervalEx = _orderInEntity.EntrustIntervalEx;
                BatchOrderEntity.EntrustTime = _orderInEntity.EntrustTime; // 委托执行时间(s)
                BatchOrderEntity.InsStockList = new List<InsOrderStockInEntity>();
                // Rows go into InsStockList in the order of SelectCheckList. OrderIndex records
                // each row's 1-based position, so the third row gets 3.
                for (int i = 0; i < SelectCheckList.Count; i++)
                {
                    InsOrderStockInEntity ins = new InsOrderStockInEntity();
                    ins.ReportCode = SelectCheckList[i].ReportCode;
                    ins.MarketNo = SelectCheckList[i].MarketNo;
                    ins.EntrustDirection = SelectCheckList[i].EntrustDirect;
                    ins.InvestType = '1'; // 投资性质
                    ins.InsBalance = SelectCheckList[i].EntrustBalance; // 操作金额（=买入/卖出金额，目前系统取消了购买份数字段取值为触发类型设置的预冻结份数，可固定值数值类型，右单位万元）
                    ins.EntrusValue = SelectCheckList[i].EntrustAmount; // 委托数量(股/手)
                    // The stockholder comes from the cached position that matches combi, asset,
                    // market, code and investment type '1'.
                    var pos = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition.Find(p =>
                    {
                        if (p.CombiId == _orderInEntity.CombiId && p.AssetId == _orderInEntity.AssetId
                            && p.MarketNo == ins.MarketNo && p.ReportCode == ins.ReportCode
                            && p.InvestType == ins.InvestType)
                        {
                            return true;
                        }
                        return false;
                    });
                    ins.StockholderId = pos.StockholderId;
                    ins.TradeSeat = "";// 委托席位
                    ins.EntrustPrice = SelectCheckList[i].EntrustPriceReference; // 委托价格
                    ins.AlgoEntrustPriceType = _orderInEntity.EntrustPriceType; // 委托价格类型
                    // Under market price type, each row gets the KC, SH or SZ price type from the
                    // settings. IsKcb is tested first, so it wins over market 1, and other markets
                    // keep the default. Under any other price type, '0' is sent.
                    if (_orderInEntity.EntrustPriceType.ToString() == StrPriceTypeMarket)
                    {
                        if (SelectCheckList[i].IsKcb)
                        {
                            ins.EntrustPriceType = _orderInEntity.KCPriceType;
                        }
                        else if (SelectCheckList[i].MarketNo == 1)
                        {
                            ins.EntrustPriceType = _orderInEntity.SHPriceType;
                        }
                        else if (SelectCheckList[i].MarketNo == 2)
                        {
                            ins.EntrustPriceType = _orderInEntity.SZPriceType;
                        }
                    }
                    else
                    {
                        ins.EntrustPriceType = '0';
                    }
                    ins.LimitPriceRatio = _orderInEntity.LimitPrice; // 限制价比例
                    ins.LimitPrice = SelectCheckList[i].LimitPrice; // 限制价格
                    BatchOrderEntity.InsStockList.Add(ins);
                    SelectCheckList[i].OrderIndex = i + 1;
                }
                // The presenter sends the instruction, and its result comes back through
                // InsComboOrder.
                _pres.InsComboOrder(BatchOrderEntity);
            }
            localOrderConfirmDialog.Dispose();
        }

        /// <summary>
        /// 指令下达回调
        /// </summary>
        public void InsComboOrder(InsBatchOrderInEntity entity, InsOrderOutEntity args)
        {
            if (IsDisposed || Disposing)
            {
                return;
            }
            // The instruction id is also kept in _insId for later use by the panel.
            int insId = args.InsId;
            _insId = args.InsId;
            List<AvailableShortError> availableShortList = args.AvailableShortList;
            List<RuleInfo> riskList = args.RiskList;
            // A forbidding risk entry stops the order here. The button and grids are restored,
            // because no strategy order follows.
            if (riskList.Count > 0 && riskList.Exists(isForbiddingRule))
            {
                DoRiskArgs(riskList);
                if (_btnOrderEnableChangedEvent != null)
                {
                    _btnOrderEnableChangedEvent.Invoke(true);
                }
                grdvBuy.HideLoadingPanel();
                grdvSell.HideLoadingPanel();
                return;
            }
            // Any failed shortfall entry hands off to DoErrorList. The button and loading
            // state are not reset here.
            if (availableShortList.Count(isFailedShortError) > 0)
            {
                // DoErrorList takes the whole shortfall list, not only the failed entries.
                DoErrorList(availableShortList);
                return;
            }
            // The id returned by the server is stamped on the same entity before the strategy
            // order uses it.
            entity.InsId = insId;
            OrderByStrategy(entity);
        }

        /// <summary>
        /// 按策略下单
        /// </summary>
        private void OrderByStrategy(InsBatchOrderInEntity entity)
        {
            // Only a non-empty stock list moves on to the batch conversion order. An empty one
            // ends with a failure tip, and the button is not re-enabled here.
            if (entity.InsStockList.Count > 0)
            {
                _pres.BatchConvertOrder(entity);
                return;
            }
            OMsgBoxUtility.ShowTips(FindForm(), Resources.TipStrategyNullFail);
        }

        /// <summary>
        /// 策略方案新建回调
        /// </summary>
        public void StrategyComboOrder(LSOUTPUT_组合调仓策略_方案新建 args)
        {
            // Results that arrive after the panel is disposing or disposed are ignored.
            if (Disposing || IsDisposed)
            {
                return;
            }
            // On a nonzero ErrorNo, a failure tip is shown and the loading panels are hidden. The
            // button is still re-enabled at the end of the method.
            if (args.ErrorNo != 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), Resources.TipInsStrategyOrderFail);
                grdvSell.HideLoadingPanel();
                grdvBuy.HideLoadingPanel();
            }
            else
            {
                // Each result detail is paired with _selectCheckList by index, which relies on the
                // server keeping the order of the submitted rows. Details past the end of that
                // list are dropped, but failCount still counts every failed entry.
                int failCount = args.QytcclSchemeNewretdetail.Count(isFailedScheme);
                List<ComboResultDetailViewModel> resultList = new List<ComboResultDetailViewModel>();
                for (int i = 0; i < args.QytcclSchemeNewretdetail.Count; i++)
                {
                    if (_selectCheckList != null && _selectCheckList.Count > i)
                    {
                        ComboResultDetailViewModel detail = new ComboResultDetailViewModel();
                        detail.ReportCode = _selectCheckList[i].ReportCode;
                        detail.MarketNo = _selectCheckList[i].MarketNo;
                        // Code, stock name and market name are replaced with the values from the
                        // stock and market caches.
                        BRITEREX.Cache.IStockCache stock = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(detail.ReportCode, detail.MarketNo, false);
                        detail.ReportCode = stock.ReportCode;
                        detail.StockName = stock.StockName;
                        detail.MarketNo = stock.MarketNo;
                        detail.MarketName = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Market.GetPK(detail.MarketNo, false).MarketName;
                        detail.EntrustDirect = _selectCheckList[i].EntrustDirect;
                        detail.EntrustValue = _selectCheckList[i].EntrustAmount;
                        detail.EntrustPrice = _selectCheckList[i].EntrustPriceReference;
                        detail.EntrustPriceType = _selectCheckList[i].EntrustPrice;
                        detail.ErrorNo = args.QytcclSchemeNewretdetail[i].ErrorNo;
                        detail.ErrorInfo = args.QytcclSchemeNewretdetail[i].ErrorInfo;
                        detail.ErrorPathInfo = args.QytcclSchemeNewretdetail[i].ErrorPathinfo;
                        resultList.Add(detail);
                    }
                }
                // Only risk entries with WarnOperation 2 are copied onto the result rows with the
                // same code and market. If several entries match one row, the last one wins.
                if (args.QyclpubRiskreturndetail.Count > 0)
                {
                    foreach (qyclpub_riskreturndetail risk in args.QyclpubRiskreturndetail)
                    {
                        if (risk.WarnOperation == 2)
                        {
                            foreach (ComboResultDetailViewModel detail in resultList)
                            {
                                if (risk.ReportCode == detail.ReportCode && risk.MarketNo == detail.MarketNo)
                                {
                                    detail.RemarkShort = risk.RemarkShort;
                                    detail.RiskSerialNo = risk.RiskSerialNo;
                                    detail.RuleId = risk.RuleId;
                                    detail.RuleSummary = risk.RuleSummary;
                                    detail.RuleType = risk.RuleType;
                                    detail.RuleTypeName = risk.RuleTypeName;
                                    detail.SetValue = risk.SetValue;
                                    detail.WarnLevel = risk.WarnLevel;
                                    detail.WarnOperation = risk.WarnOperation;
                                    detail.ErrorInfo = string.Format("", getRuleDitelInfo(risk), Environment.NewLine);
                                }
                            }
                        }
                    }
                }
                // The result dialog opens when any scheme failed, or whenever TipAfterOrder is
                // set.
                if (failCount > 0 || Option.TipAfterOrder)
                {
                    resultDetailDialog(resultList);
                }
                // Switching to the monitor tab happens only when the option is on and a handler is
                // attached.
                if (Option.GotoMonitorAfterOrder && localTabPageNeedChange != null)
                {
                    localTabPageNeedChange.Invoke();
                }
            }
            // The order button is re-enabled on both the error and the success path.
            if (_btnOrderEnableChangedEvent != null)
            {
                _btnOrderEnableChangedEvent.Invoke(true);
            }
        }
        #endregion
    }
}
