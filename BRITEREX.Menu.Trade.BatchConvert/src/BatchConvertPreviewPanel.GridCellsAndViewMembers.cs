/*
 * Recalculates batch-conversion rows when a user edits a cell in the buy grid, draws status icons
 * in both grids, and places orders for the selected rows. An edit is matched to entries in
 * _BuyEntityList by ReportCode and MarketNo. The matching entries get their amounts, prices and
 * balances rebuilt, and each recalculation ends with SetCheckResult, a grid refresh, BottomCalc
 * and a new check-all state. OrderClick merges the sell and buy lists, clears earlier failures and
 * applies the target and count checks before it hands the selection to OrderSure. Failures
 * reported from other threads are marshalled back to the control's thread, and Close detaches the
 * two handlers the panel holds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.BizControlWF.QuotationManage.Authority;
using BRITEREX.EquityCommon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using BRITEREX.BizControl.Spot;
using BRITEREX.ThemeWF.Skin;
using DevExpress.XtraGrid.Views.Base;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public partial class BatchConvertPreviewPanel :OUserControl ,IBatchConvertPreView
    {
        #region 显示结果提示
        /// <summary>
        /// Runs after a buy-grid cell is committed. The edited row is identified by its code and
        /// market, not by its handle, so every entity in _BuyEntityList sharing both values
        /// receives the same update. A column not handled below still triggers the refresh at the
        /// end.
        /// </summary>
        private void grdvBuy_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            int handle = e.RowHandle;
            string sellStockCode = grdvBuy.GetRowCellValue(handle, "ReportCode").ToString();
            int sellmarket = Convert.ToInt32(grdvBuy.GetRowCellValue(handle, "MarketNo"));

            string sellStockType = grdvBuy.GetRowCellValue(handle, "StockType").ToString();
            //委托金额
            if (e.Column.FieldName == "EntrustAmount")
            {
                foreach (BatchConvertViewEntity entity in _BuyEntityList)
                {
                    if (entity.ReportCode == sellStockCode && entity.MarketNo == sellmarket)
                    {
                        // The typed amount is rounded to the lot size with the odd-lot option and
                        // MinVolume. In target-quantity templates it is then capped at
                        // TargetAmount.
                        entity.EntrustAmount = BRITEREX.Common.NumberHelper.StockNumberFormat(Convert.ToInt64(grdvBuy.GetRowCellValue(handle, "EntrustAmount")), Option.OddDefaultCal, entity.MinVolume);
                        if (_orderInEntity.TemplateType == ImportModel.目标数量 && entity.EntrustAmount > entity.TargetAmount)
                        {
                            entity.EntrustAmount = entity.TargetAmount;
                        }
                        // For direction 2, an amount above the available quantity is either cut
                        // down to the available quantity or has its row deselected, depending on
                        // the option. Any other option value leaves the amount as entered.
                        if (entity.EntrustDirect == 2 && entity.EntrustAmount > entity.SellAvailableAmount)
                        {
                            if (this.Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.委托可用 )
                            {
                                entity.EntrustAmount = entity.SellAvailableAmount;
                            }
                            else if (this.Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.不委托)
                            {
                                entity.Selected = false;
                            }
                        }
                        // These two rules run after the shortage rule and override it for IsKcb
                        // sells. With 150 available, any amount becomes 150. With 500 available,
                        // an amount of 100 is raised to 200.
                        if (entity.IsKcb && entity.EntrustDirect == 2 && entity.SellAvailableAmount < 200)
                        {
                            entity.EntrustAmount = entity.SellAvailableAmount;
                        }
                        if (entity.IsKcb && entity.EntrustDirect == 2 && entity.SellAvailableAmount >= 200 && entity.EntrustAmount < 200)
                        {
                            entity.EntrustAmount = 200;
                        }
                        // Example: 300 shares at a reference price of 10.5 give an EntrustBalance
                        // of 3150.
                        entity.EntrustBalance = entity.EntrustAmount * entity.EntrustPriceReference;
                        entity.SetCheckResult();
                    }
                }
            }
            else if (e.Column.FieldName == "TargetAmount")//目标数量
            {
                foreach (BatchConvertViewEntity entity in _BuyEntityList)
                {
                    if (entity.ReportCode == sellStockCode && entity.MarketNo == sellmarket)
                    {
                        // When isCYBStock is true, GetEntrustNum recomputes the target from the
                        // entity's own TargetAmount and SellAvailableAmount. The other branch
                        // reads the edited cell value and rounds it to the lot size.
                        bool bol = CommFunc.isCYBStock(entity.ReportCode, entity.MarketNo);
                        if (bol)
                        {
                            bool isSell = entity.EntrustDirect == 2 ? true : false;//2是卖
                            entity.TargetAmount = CommonFunc.GetEntrustNum(entity.MarketNo, entity.StockType, entity.EntrustDirect, Convert.ToInt64(entity.SellAvailableAmount), Convert.ToInt64(entity.TargetAmount), "PLACEHOLDER_TEXT", BRITEREX.Common.StockNumberMode.StockNumber, isSell);
                        }
                        else
                        {
                            entity.TargetAmount = BRITEREX.Common.NumberHelper.StockNumberFormat(Convert.ToInt64(grdvBuy.GetRowCellValue(handle, "TargetAmount")), Option.OddDefaultCal, entity.MinVolume);
                        }
                        
                        // A positive target hides the buy result tooltip. A zero target leaves the
                        // tooltip as it is.
                        if (entity.TargetAmount > 0)
                        {
                            this.resultToolTipBuy.Hide(this.grdcBuy);
                        }
                        //委托均价=委托价格*委托数量
                        if (entity.EntrustDirect == 30 || entity.EntrustDirect == 31)
                        {
                            entity.TargetBalance = 0;
                        }
                        else
                        {
                            // When no limit price is set, the last price is used. For example, a
                            // LastPrice of 8 with a target of 1000 gives a TargetBalance of 8000.
                            if (BRITEREX.Common.NumberHelper.DoubleEqualZero(entity.LimitPrice))
                            {
                                entity.TargetBalance = entity.LastPrice * entity.TargetAmount;
                            }
                            else
                            {
                                entity.TargetBalance = entity.LimitPrice * entity.TargetAmount;
                            }
                        }
                        // Editing the target resets the entrust amount to it. The shortage rule
                        // then applies as it does for a direct amount edit.
                        entity.EntrustAmount = entity.TargetAmount;
                        if (entity.EntrustDirect == 2 && entity.EntrustAmount > entity.SellAvailableAmount)
                        {
                            
                            if (this.Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.委托可用)
                            {
                                entity.EntrustAmount = entity.SellAvailableAmount;
                            }
                            else if (this.Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.不委托)
                            {
                                entity.Selected = false;
                            }
                        }
                        entity.EntrustBalance = entity.EntrustAmount * entity.EntrustPriceReference;
                        entity.SetCheckResult();
                    }
                }
            }
            else if (e.Column.FieldName == "LimitPrice")//现价
            {
                foreach (BatchConvertViewEntity entity in _BuyEntityList)
                {
                    if (entity.ReportCode == sellStockCode && entity.MarketNo == sellmarket)
                    {
                        // Markets 35 and 36 take their tick size from HKTIntervalsHelperService,
                        // based on the entered price and stock type. All other markets use the
                        // entity's MinPriceSpread. In both cases the price is passed through
                        // MinPriceCut with that spread.
                        if (entity.MarketNo == 35 || entity.MarketNo == 36)
                        {
                            double lastpric = Convert.ToDouble(grdvBuy.GetRowCellValue(handle, "LimitPrice"));
                            double spread = HKTIntervalsHelperService.GetHongKongPriceInterval(entity.MarketNo, lastpric, entity.StockType);
                            entity.LimitPrice = BRITEREX.Common.NumberHelper.MinPriceCut(lastpric, spread);
                        }
                        else
                        {
                            entity.LimitPrice = BRITEREX.Common.NumberHelper.MinPriceCut(Convert.ToDouble(grdvBuy.GetRowCellValue(handle, "LimitPrice")), entity.MinPriceSpread);
                        }
                        //委托均价=委托价格*委托数量
                        if (entity.EntrustDirect == 30 || entity.EntrustDirect == 31)
                        {
                            // For directions 30 and 31, the snapped price is overwritten: market 1
                            // gets 1, market 2 gets 0, and other markets keep it.
                            if (entity.MarketNo == 1)
                            {
                                entity.LimitPrice = 1;
                            }
                            else if(entity.MarketNo==2)
                            {
                                entity.LimitPrice = 0;
                            }
                            entity.TargetBalance = 0;
                        }
                        else
                        {
                            if (BRITEREX.Common.NumberHelper.DoubleEqualZero(entity.LimitPrice))
                            {
                                
                                entity.TargetBalance = entity.LastPrice * entity.TargetAmount;
                            }
                            else
                            {
                                entity.TargetBalance = entity.LimitPrice * entity.TargetAmount;
                                //预置下买卖方向为买进且预置价格大于限价价格或预置买卖方向是卖出且预置价格小于等于限价价格，则将预置价格根据预置买卖方向调整到限价价格；
                                if ((entity.EntrustDirect == 1 || entity.EntrustDirect == 3) && entity.EntrustPriceReference > entity.LimitPrice || (entity.EntrustDirect == 2 || entity.EntrustDirect == 4) && entity.EntrustPriceReference < entity.LimitPrice)
                                {
                                    entity.EntrustPriceReference = entity.LimitPrice;
                                }
                            }
                        }
                        // The balance is recomputed after the reference price may have been
                        // clamped to the limit.
                        entity.EntrustBalance = entity.EntrustAmount * entity.EntrustPriceReference;
                        entity.SetCheckResult();
                    }
                }
            }
            else if (e.Column.FieldName == "ProtectEntrustPrice")//保留价格描述
            {
                foreach (BatchConvertViewEntity entity in _BuyEntityList)
                {
                    if (entity.ReportCode == sellStockCode && entity.MarketNo == sellmarket)
                    {
                        // Only IsKcb rows keep a protect price. Other matching rows are set to 0
                        // and leave through continue, so they skip SetCheckResult.
                        if (entity.IsKcb)
                        {
                            entity.ProtectEntrustPrice = BRITEREX.Common.NumberHelper.MinPriceCut(Convert.ToDouble(grdvBuy.GetRowCellValue(handle, "ProtectEntrustPrice")), entity.MinPriceSpread);
                        }
                        else
                        {
                            entity.ProtectEntrustPrice = 0;
                            continue;
                        }
                    }
                    // This call sits outside the match test. It therefore runs for every entity in
                    // the list except a matching entity that is not IsKcb.
                    entity.SetCheckResult();
                }
            }
            else if (e.Column.FieldName == "TargetBalance")
            {
                foreach (BatchConvertViewEntity entity in _BuyEntityList)
                {
                    if (entity.ReportCode == sellStockCode && entity.MarketNo == sellmarket)
                    {
                        // The entered balance is passed through MinPriceCut with the entity's
                        // MinPriceSpread. It then drives the amount below instead of being derived
                        // from it.
                        entity.TargetBalance = BRITEREX.Common.NumberHelper.MinPriceCut(Convert.ToDouble(grdvBuy.GetRowCellValue(handle, "TargetBalance")), entity.MinPriceSpread);

                        // Amount is derived from the balance at the reference price, then rounded
                        // to the lot size. For example, a balance of 10000 at a reference price of
                        // 12.5 gives 800 before rounding. A reference price of zero gives an
                        // amount of 0.
                        entity.EntrustAmount = BRITEREX.Common.NumberHelper.DoubleEqualZero(entity.EntrustPriceReference) ? 0 : BRITEREX.Common.NumberHelper.StockNumberFormat(Convert.ToInt64(entity.TargetBalance / entity.EntrustPriceReference), Option.OddDefaultCal, entity.MinVolume);
                        // The same shortage rule as the other branches applies to the amount
                        // derived from the balance.
                        if (entity.EntrustDirect == 2 && entity.EntrustAmount > entity.SellAvailableAmount)
                        {
                            if (this.Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.委托可用 )
                            {
                                entity.EntrustAmount = entity.SellAvailableAmount;
                            }
                            else if (this.Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.不委托)
                            {
                                entity.Selected = false;
                            }
                        }
                        entity.EntrustBalance = entity.EntrustAmount * entity.EntrustPriceReference;
                        entity.SetCheckResult();
                    }
                }
            }
            // Runs for every column, handled or not. It redraws the grid, recomputes the bottom
            // totals, and sets the check-all box from the buy list.
            grdcBuy.RefreshDataSource();
            BottomCalc();
            ckbAllBuy.CheckState = getAllCheckState(_BuyEntityList);
        }


        /// <summary>
        /// For the Selected column, the value being edited is written to the row straight away.
        /// Other code that reads Selected then sees the change before the editor closes.
        /// </summary>
        private void grdvSell_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "Selected")
            {
                grdvSell.SetRowCellValue(e.RowHandle, e.Column, e.Value);
            }
            grdcSell.Refresh();
        }

        /// <summary>
        /// Mirror of the sell-grid handler for the buy grid.
        /// </summary>
        private void grdvBuy_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "Selected")
            {
                grdvBuy.SetRowCellValue(e.RowHandle, e.Column, e.Value);
            }
            grdcBuy.Refresh();
        }

        #endregion 显示结果提示

        #region 显示现货交易图标
        /// <summary>
        /// Only the OrderStatus column is drawn. Status "1" shows the success icon and text, "2"
        /// shows the failure icon and text, and any other value clears the icon. A null row or null
        /// status leaves the arguments untouched.
        /// </summary>
        private void grdvSell_ImageCellCustomImage(object sender, ImageCellCustomImageArgs e)
        {
            BatchConvertViewEntity entity = grdvSell.GetRow(e.RowHandle) as BatchConvertViewEntity;
            if (entity == null) return;
            if (e.Column.FieldName == "OrderStatus")
            {
                if (entity.OrderStatus == null) return;
                switch (entity.OrderStatus)
                {
                    case "1":
                        e.ImageEnum = OSkinManager.ImageSetEnum.成功_16;
                        e.DisplayText = "PLACEHOLDER_SUCCESS_TEXT";
                        break;
                    case "2":
                        e.ImageEnum = OSkinManager.ImageSetEnum.失败_16;
                        e.DisplayText = "PLACEHOLDER_FAIL_TEXT";
                        break;
                    default:
                        e.ImageEnum = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Same status icon mapping as the sell grid, applied to buy-grid rows.
        /// </summary>
        private void grdvBuy_ImageCellCustomImage(object sender, ImageCellCustomImageArgs e)
        {
            BatchConvertViewEntity entity = grdvBuy.GetRow(e.RowHandle) as BatchConvertViewEntity;
            if (entity == null) return;
            if (e.Column.FieldName == "OrderStatus")
            {
                if (entity.OrderStatus == null) return;
                switch (entity.OrderStatus)
                {
                    case "1":
                        e.ImageEnum = OSkinManager.ImageSetEnum.成功_16;
                        e.DisplayText = "PLACEHOLDER_SUCCESS_TEXT";
                        break;
                    case "2":
                        e.ImageEnum = OSkinManager.ImageSetEnum.失败_16;
                        e.DisplayText = "PLACEHOLDER_FAIL_TEXT";
                        break;
                    default:
                        e.ImageEnum = 0;
                        break;
                }
            }
        }
        #endregion 显示现货交易图标

        #region Tip
        /// <summary>
        /// Hides the sell result tooltip when the pointer leaves a row. It also resets the flag
        /// that records whether the tooltip is showing.
        /// </summary>
        private void grdvSell_RowMouseLeave(object sender, BRITEREX.BizControlWF.GridControls.OGridViewRowMouseArgs e)
        {
            this.resultToolTipSell.Hide(this.grdcSell);
            this.localTipIsShowSell = false;
        }

        /// <summary>
        /// Buy-grid counterpart of the handler above.
        /// </summary>
        private void grdvBuy_RowMouseLeave(object sender, BRITEREX.BizControlWF.GridControls.OGridViewRowMouseArgs e)
        {
            this.resultToolTipBuy.Hide(this.grdcBuy);
            this.localTipIsShowBuy = false;
        }


        #endregion

        #region IBatchConvertPreView 成员

        /// <summary>
        /// Stores the order settings, because later buy-grid edits read TemplateType from
        /// _orderInEntity. Sell rows go into the list before buy rows.
        /// </summary>
        public void OrderClick(BatchConvertOrderInEntity orderIn)
        {
            _orderInEntity = orderIn;
            List<BatchConvertViewEntity> list = new List<BatchConvertViewEntity>();
            
            list.AddRange(_SellEntityList);
            list.AddRange(_BuyEntityList);
            if (list.Exists(p => p.Selected == true))
            {
                foreach (BatchConvertViewEntity item in list)
                {
                    // Selected rows that failed earlier lose their failure status and remark, so
                    // they can be submitted again.
                    if (item.Selected && item.OrderStatus == "2")
                    {
                        item.Remark = string.Empty;
                        item.OrderStatus = string.Empty;
                    }
                }
                grdcSell.RefreshDataSource();
                grdcBuy.RefreshDataSource();

                // In target-quantity templates, a selected row with a zero target is marked as
                // failed with a remark and deselected.
                if (_orderInEntity.TemplateType == ImportModel.目标数量 )
                {
                    foreach (BatchConvertViewEntity item in list)
                    {
                        if (item.Selected && BRITEREX.Common.NumberHelper.DoubleEqualZero(item.TargetAmount))
                        {
                            item.Remark = "PLACEHOLDER_TARGET_AMOUNT_ZERO_TEXT";
                            item.OrderStatus = "2";
                            item.Selected = false;
                        }
                    }
                }
                grdcSell.RefreshDataSource();
                grdcBuy.RefreshDataSource();
                // The selection is kept in a field rather than a local. If no row was selected to
                // begin with, the else branch below shows a tip instead.
                _selectCheckList = list.FindAll(p => p.Selected == true);
                if (_selectCheckList.Count > 1000)
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), Properties.Resources.TipOrder1000More, true);
                    return;
                }
                // Since at least one row was selected on entry, an empty selection here means the
                // zero-target rule deselected every selected row.
                if (_selectCheckList.Count == 0)
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), Properties.Resources.TipTargetValueZero, true);
                    return;
                }
                // Only runs when between 1 and 1000 rows are selected.
                OrderSure(_selectCheckList, true);
            }
            else
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Properties.Resources.NoneCheckedStock, true);
            }
        }

        /// <summary>
        /// 设置委托窗中的字体
        /// </summary>
        private void localOrderConfirmDialog_GridCustomDrawCellEvent(object arg1, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs arg2)
        {
            // Only the StockName column gets the default skin font. Other columns keep their
            // existing font.
            if (arg2.Column.FieldName == "StockName")
            {
                arg2.Appearance.Font = OSkinManager.FontPools.字体_默认;
            }
        }

        /// <summary>
        /// 设置委托窗中委托价格格式
        /// </summary>
        private void localOrderConfirmDialog_DialogCustomColumnDisplayText(object sender, DialogCustomColumnDisplayTextArgs e)
        {
            // For the price column, the confirm row's own EntrustPriceReference is shown in place
            // of the grid's formatted value. Rows that are not BatchConvertViewConfirm keep the
            // default text.
            if (e.EventArgs.Column.FieldName == "EntrustPriceReference")
            {
                var entity = e.RowData as BatchConvertViewConfirm;
                if (entity != null)
                {
                    e.EventArgs.DisplayText = entity.EntrustPriceReference;
                }
            }
        }
        /// <summary>
        /// Detaches the RefreshPreview handler and unsubscribes the order-button callback. The same
        /// delegate instances must be passed, or nothing is removed.
        /// </summary>
        public void Close()
        {
            base.RemoveHandler(new Action(RefreshPreview));
            BtnOrderEnableChangedEvent -= _btnOrderEnableChangedEvent;
        }

        /// <summary>
        /// Queues InnerFailHandle on the control's thread with BeginInvoke and returns without
        /// waiting. This lets the method be called from a worker thread.
        /// </summary>
        void IBatchConvertPreView.FailHandle(Exception ex)
        {
            this.BeginInvoke(new Action<Exception>(InnerFailHandle), ex);
        }

        /// <summary>
        /// The order-button callback is called with false and then with true, each behind its own
        /// null check. Only after that is the exception dialog shown.
        /// </summary>
        private void InnerFailHandle(Exception ex)
        {
            if (this._btnOrderEnableChangedEvent != null)
            {
                this._btnOrderEnableChangedEvent(false);
            }
            if (this._btnOrderEnableChangedEvent != null)
            {
                this._btnOrderEnableChangedEvent(true);
            }
            OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
        }

        #endregion

        /// <summary>
        /// The components container is disposed only on an explicit dispose. The base control is
        /// disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
