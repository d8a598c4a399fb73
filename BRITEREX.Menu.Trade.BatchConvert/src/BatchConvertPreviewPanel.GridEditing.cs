/*
 * Handles the editing events for the buy and sell grids of the batch-convert preview panel.
 * Hovering over a buy row's OrderStatus cell shows its remark in a tooltip. The select-all
 * checkboxes are kept over the grids, and OddType codes are shown as short labels. Disabled rows
 * cannot be edited, and each spin editor gets its step and range when it opens. After a sell cell
 * changes, the matching entities in _SellEntityList are recalculated under the rules in Option and
 * _orderInEntity.TemplateType, and then the grid, the bottom totals and the select-all state are
 * refreshed.
 */
using System;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using DevExpress.XtraGrid.Columns;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using BRITEREX.QuotationService;
using DevExpress.Utils;
using BRITEREX.Common;
using System.Drawing;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public partial class BatchConvertPreviewPanel : OUserControl, IBatchConvertPreView
    {
        /// <summary>
        /// Only OrderStatus cells with a non-empty Remark show a tip. While localTipIsShowBuy is
        /// true, further moves return early, so the tip is not shown again on every pixel of
        /// movement.
        /// </summary>
        private void grdcBuy_MouseMove(object sender, MouseEventArgs e)
        {
            // The mouse coordinates are relative to the grid control, which is the space
            // CalcHitInfo expects.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = this.grdvBuy.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            if ((hi == null) || (hi.Column == null) || (hi.Column.FieldName != "OrderStatus"))
            {
                return;
            }
            // For headers or empty space, the row handle does not resolve to a
            // BatchConvertViewEntity, so the cast yields null and the method returns.
            BatchConvertViewEntity entity = this.grdvBuy.GetRow(hi.RowHandle) as BatchConvertViewEntity;
            if (entity == null || localTipIsShowBuy)
            {
                return;
            }

            if (!string.IsNullOrEmpty(entity.Remark))
            {
                string strToolTip = entity.Remark;
                // The previous tip is hidden first so that the new one appears at the current
                // cursor position instead of staying where it was. It then stays up for 5000 ms.
                resultToolTipBuy.Hide(grdcBuy);
                resultToolTipBuy.AutoPopDelay = 5000;
                resultToolTipBuy.Show(strToolTip, grdcBuy, grdcBuy.PointToClient(Control.MousePosition));
                localTipIsShowBuy = true;
            }
            else
            {
                // A row without a remark hides any tip still showing, so one row's remark does not
                // linger over another row.
                resultToolTipBuy.Hide(grdcBuy);
            }
        }

        /// <summary>
        /// Keeps the sell select-all checkbox at a fixed offset from the grid's top-left corner, 12
        /// px right and 5 px down, so it stays over the grid when the grid moves.
        /// </summary>
        private void grdcSell_LocationChanged(object sender, EventArgs e)
        {
            this.ckbAllSell.Location = new System.Drawing.Point(this.grdcSell.Location.X + 12, this.grdcSell.Location.Y + 5);
        }

        /// <summary>
        /// This is the same placement for the buy grid's select-all checkbox.
        /// </summary>
        private void grdcBuy_LocationChanged(object sender, EventArgs e)
        {
            this.ckbAllBuy.Location = new System.Drawing.Point(this.grdcBuy.Location.X + 12, this.grdcBuy.Location.Y + 5);
        }

        /// <summary>
        /// Maps the stored OddType codes "1" and "2" to one-character labels. Any other value shows
        /// blank, and a null value keeps the grid's default text.
        /// </summary>
        private void grdv_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if(e.Column.FieldName=="OddType")
            {
                if (e.Value == null) return;
                if (e.Value.ToString() == "1") e.DisplayText = "碎";
                else if (e.Value.ToString() == "2") e.DisplayText = "零";
                else e.DisplayText = string.Empty;
            }
        } 

        /// <summary>
        /// Cancelling here stops the editor from opening, so every cell of a row whose Enabled is
        /// false stays read-only.
        /// </summary>
        private void grdvSell_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            BatchConvertViewEntity entity = this.grdvSell.GetFocusedRow() as BatchConvertViewEntity;
            if(!entity.Enabled)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// This is the buy-grid counterpart of the check above and uses the focused buy row.
        /// </summary>
        private void grdvBuy_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            BatchConvertViewEntity entity = this.grdvBuy.GetFocusedRow() as BatchConvertViewEntity;
            if(!entity.Enabled)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Sets the step and range of the spin editor that has just opened, based on the focused
        /// column and row. If the active editor is not a SpinEdit, edit is null and the quantity
        /// and price cases leave it unchanged.
        /// </summary>
        private void grdvSell_ShownEditor(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit edit = this.grdvSell.ActiveEditor as DevExpress.XtraEditors.SpinEdit;
            BatchConvertViewEntity item = this.grdvSell.GetFocusedRow() as BatchConvertViewEntity;
            if (item == null)
                return;
            string stockCode = item.ReportCode;
            // This is the default step for the price columns; LimitPrice may replace it for market
            // numbers 35 and 36.
            decimal spread = Convert.ToDecimal(item.MinPriceSpread);

          

            switch (this.grdvSell.FocusedColumn.FieldName)
            {

              case "EntrustAmount":
                    if( edit != null)
                    {
                        // For market numbers 35 and 36, the step is the lot size from a Level1
                        // snapshot. If the snapshot is null or reports IsNull, it falls back to 1.
                        if( item.MarketNo == 35 || item.MarketNo == 36)
                        {
                            var quotation = GlobalContext.GContext.Get<IQuotationService>().GetSnapShotOnly(item.ReportCode, item.MarketNo, ProxyQuotationType.Level1);
                            if (quotation != null && !quotation.IsNull())
                            {
                                edit.Properties.Increment = quotation.AmountPerHand;
                            }
                            else
                            {
                                edit.Properties.Increment = 1;
                            }
                            // Quantities are bounded to 0..100000000 whatever step was chosen.
                            edit.Properties.MinValue = 0;
                            edit.Properties.MaxValue = 100000000;

                        }
                        else
                        {
                            // Other markets step by the row's MinVolume.
                            edit.Properties.Increment =item.MinVolume;
                            edit.Properties.MinValue = 0;
                            edit.Properties.MaxValue = 100000000;
                        }
                    }
                    break;
              case "ProtectEntrustPrice":
                    if (item.EntrustDirect == 30 || item.EntrustDirect == 31)// 30买入可用 31 卖出可用
                    {
                        // This returns before edit is touched, so the editor keeps whatever
                        // settings it already had.
                        return;
                    }
                    if (edit != null)
                    {
                        // Prices step by the minimum spread and are bounded to 0..10000.
                        edit.Properties.Increment = spread;
                        edit.Properties.MinValue = 0;
                        edit.Properties.MaxValue = 10000;
                    }
                        
                    break;
              // TargetAmount uses exactly the same step and range rules as EntrustAmount.
              case "TargetAmount":
                    if( edit != null)
                    {
                        if( item.MarketNo == 35 || item.MarketNo == 36)
                        {
                            var quotation = GlobalContext.GContext.Get<IQuotationService>().GetSnapShotOnly(item.ReportCode, item.MarketNo, ProxyQuotationType.Level1);
                            if (quotation != null && !quotation.IsNull())
                            {
                                edit.Properties.Increment = quotation.AmountPerHand;
                            }
                            else
                            {
                                edit.Properties.Increment = 1;
                            }
                            edit.Properties.MinValue = 0;
                            edit.Properties.MaxValue = 100000000;

                        }
                        else
                        {
                            edit.Properties.Increment = item.MinVolume;
                            edit.Properties.MinValue = 0;
                            edit.Properties.MaxValue = 100000000;
                        }
                    }
                    break;
              case "LimitPrice":
                    if (item.EntrustDirect == 30 || item.EntrustDirect == 31)// 30买入可用 31 卖出可用
                    {
                        return;
                    }
                    if (edit != null)
                    {
                        // For market numbers 35 and 36, the price step depends on the row's
                        // current LimitPrice, which the interval helper is given along with the
                        // code and market. Other markets keep MinPriceSpread.
                        if (item.MarketNo == 35 || item.MarketNo == 36)
                        {
                            spread = Convert.ToDecimal(HKTIntervalsHelper.GetHongKongPriceInterval(item.LimitPrice, item.ReportCode, item.MarketNo));
                        }
                        edit.Properties.Increment = spread;
                        edit.Properties.MinValue = 0;
                        edit.Properties.MaxValue = 10000;
                    }
                    break;
                
            }
        }

        /// <summary>
        /// Mirrors grdvSell_ShownEditor for the buy grid. The column cases, lot-size fallback to 1,
        /// ranges and early returns for directions 30 and 31 are the same.
        /// </summary>
        private void grdvBuy_ShownEditor(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit edit = this.grdvBuy.ActiveEditor as DevExpress.XtraEditors.SpinEdit;
            BatchConvertViewEntity item = this.grdvBuy.GetFocusedRow() as BatchConvertViewEntity;
            if (item == null)
                return;
            string stockCode = item.ReportCode;
            decimal spread = Convert.ToDecimal(item.MinPriceSpread);
            switch (this.grdvBuy.FocusedColumn.FieldName)
            {

                case "EntrustAmount":
                    if( edit != null)
                    {
                        if( item.MarketNo == 35 || item.MarketNo == 36)
                        {
                            // The lot size comes from the quotation service's snapshot; a missing
                            // or null snapshot gives a step of 1.
                            var quotation = GlobalContext.GContext.Get<IQuotationService>().GetSnapShotOnly(item.ReportCode, item.MarketNo, ProxyQuotationType.Level1);
                            if (quotation != null && !quotation.IsNull())
                            {
                                edit.Properties.Increment = quotation.AmountPerHand;
                            }
                            else
                            {
                                edit.Properties.Increment = 1;
                            }
                            edit.Properties.MinValue = 0;
                            edit.Properties.MaxValue = 100000000;

                        }
                        else
                        {
                            edit.Properties.Increment = item.MinVolume;
                            edit.Properties.MinValue = 0;
                            edit.Properties.MaxValue = 100000000;
                        }
                    }
                    break;
                case "ProtectEntrustPrice":
                    if (item.EntrustDirect == 30 || item.EntrustDirect == 31)// 30买入可用 31 卖出可用
                    {
                        return;
                    }
                    if (edit != null)
                    {
                        // The step is MinPriceSpread, with the range 0..10000.
                        edit.Properties.Increment = spread;
                        edit.Properties.MinValue = 0;
                        edit.Properties.MaxValue = 10000;
                    }
                    
                    break;
                case "TargetAmount":
                    if( edit != null)
                    {
                        if( item.MarketNo == 35 || item.MarketNo == 36)
                        {
                            // This is the same lot-size lookup as for EntrustAmount, used here for
                            // the TargetAmount column.
                            var quotation = GlobalContext.GContext.Get<IQuotationService>().GetSnapShotOnly(item.ReportCode, item.MarketNo, ProxyQuotationType.Level1);
                            if (quotation != null && !quotation.IsNull())
                            {
                                edit.Properties.Increment = quotation.AmountPerHand;
                            }
                            else
                            {
                                edit.Properties.Increment = 1;
                            }
                            edit.Properties.MinValue = 0;
                            edit.Properties.MaxValue = 100000000;

                        }
                        else
                        {
                            edit.Properties.Increment = item.MinVolume;
                            edit.Properties.MinValue = 0;
                            edit.Properties.MaxValue = 100000000;
                        }
                    }
                    break;
                case "LimitPrice":
                    if (item.EntrustDirect == 30 || item.EntrustDirect == 31)// 30买入可用 31 卖出可用
                    {
                        return;
                    }
                    if (edit != null)
                    {
                        // Only market numbers 35 and 36 swap the spread for the price-dependent
                        // interval.
                        if (item.MarketNo == 35 || item.MarketNo == 36)
                        {
                            spread = Convert.ToDecimal(HKTIntervalsHelper.GetHongKongPriceInterval(item.LimitPrice, item.ReportCode, item.MarketNo));
                        }
                        edit.Properties.Increment = spread;
                        edit.Properties.MinValue = 0;
                        edit.Properties.MaxValue = 10000;
                    }
                    break;
            }
        }

        /// <summary>
        /// Recalculates sell entities after a cell edit. The edited row's ReportCode and MarketNo
        /// select the targets, so every entity in _SellEntityList with that pair is updated from
        /// the grid row's new value, not only one entity.
        /// </summary>
        private void grdvSell_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int rh = e.RowHandle;
            string stockCode = grdvSell.GetRowCellValue(rh, "ReportCode").ToString();
            int marketCode = Convert.ToInt32(grdvSell.GetRowCellValue(rh, "MarketNo"));
            string stockName = grdvSell.GetRowCellValue(rh, "StockName").ToString();
            // Columns outside these cases change nothing in the loop but still reach the refresh
            // steps at the end.
            switch (e.Column.FieldName)
            {
                case "EntrustAmount":
                    foreach (BatchConvertViewEntity item in _SellEntityList)
                    {
                        if (item.ReportCode == stockCode && item.MarketNo == marketCode)
                        {
                            // The typed quantity is formatted to the lot size by StockNumberFormat
                            // using Option.OddDefaultCal and MinVolume.
                            item.EntrustAmount = NumberHelper.StockNumberFormat(Convert.ToInt64(grdvSell.GetRowCellValue(rh, "EntrustAmount")), Option.OddDefaultCal, item.MinVolume);
                            // Under the 目标数量 template, the entrust quantity cannot exceed the
                            // target. For example, a target of 500 with 800 entered gives 500.
                            if (_orderInEntity.TemplateType == ImportModel.目标数量
                                && item.EntrustAmount > item.TargetAmount)
                            {
                                item.EntrustAmount = item.TargetAmount;
                            }
                            if (item.EntrustDirect == 2 && item.EntrustAmount > item.SellAvailableAmount) //对于卖出情况，如果委托数量超过可卖数量，默认相关处理
                            {
                                // Fill caps the quantity at what is sellable; NoFill keeps the
                                // quantity and only clears Selected.
                                if (Option.AvailableShortageDefaultCal == BRITEREX.EquityCommon.AvailableShortageOrderParam.Fill)
                                {
                                    item.EntrustAmount = item.SellAvailableAmount;
                                }
                                else if (Option.AvailableShortageDefaultCal == BRITEREX.EquityCommon.AvailableShortageOrderParam.NoFill)//无需补足时，把股票设置为不可操作（不勾选，但不可清除）
                                {
                                    item.Selected = false;
                                }
                            }
                            // The two IsKcb rules for direction 2 run after the shortage handling,
                            // so they win. With 150 sellable, the quantity becomes 150 whatever
                            // was entered. With 500 sellable and 100 entered, it is raised to 200.
                            if (item.IsKcb && item.EntrustDirect == 2 && item.SellAvailableAmount < 200)
                            {
                                item.EntrustAmount = item.SellAvailableAmount;
                            }
                            if (item.IsKcb && item.EntrustDirect == 2 && item.SellAvailableAmount >= 200 && item.EntrustAmount < 200)
                            {
                                item.EntrustAmount = 200;
                            }

                            // The balance follows the final quantity. For example, 300 at a
                            // reference price of 10.2 gives 3060. SetCheckResult then re-evaluates
                            // the row after the change.
                            item.EntrustBalance = item.EntrustAmount * item.EntrustPriceReference;
                            item.SetCheckResult();
                        }
                    }
                    break;
                case "TargetAmount":
                    foreach (BatchConvertViewEntity item in _SellEntityList)
                    {
                        if (item.ReportCode == stockCode && item.MarketNo == marketCode)
                        {
                            // isCYBStock rows recompute TargetAmount through GetEntrustNum in
                            // integer mode. They pass the item's current TargetAmount and
                            // SellAvailableAmount, with bBaseBused true only for direction 2.
                            // Other rows format the grid value to the lot size.
                            var isCYB = CommFunc.isCYBStock(item.ReportCode, item.MarketNo);
                            if (isCYB)
                            {
                                var bBaseBused = (item.EntrustDirect == 2);
                                item.TargetAmount = CommonFunc.GetEntrustNum(item.MarketNo, item.StockType, item.EntrustDirect, Convert.ToInt64(item.SellAvailableAmount), Convert.ToInt64(item.TargetAmount), "TargetAmount", StockNumberMode.Integer, bBaseBused);
                            }
                            else
                            {
                                item.TargetAmount = NumberHelper.StockNumberFormat(Convert.ToInt64(grdvSell.GetRowCellValue(rh, "TargetAmount")), Option.OddDefaultCal, item.MinVolume);
                            }
                            // A positive target hides the sell tooltip. A target of 0 leaves it as
                            // it was.
                            if (item.TargetAmount > 0)
                            {
                                resultToolTipSell.Hide(grdcSell);
                            }
                            // The entrust quantity starts as the target and is then limited by the
                            // sellable amount under the same Fill and NoFill rules as above.
                            item.EntrustAmount = item.TargetAmount;
                            if (item.EntrustDirect == 2 && item.EntrustAmount > item.SellAvailableAmount) //对于卖出情况，如果委托数量超过可卖数量，默认相关处理
                            {
                                if (Option.AvailableShortageDefaultCal == BRITEREX.EquityCommon.AvailableShortageOrderParam.Fill)
                                {
                                    item.EntrustAmount = item.SellAvailableAmount;
                                }
                                else if (Option.AvailableShortageDefaultCal == BRITEREX.EquityCommon.AvailableShortageOrderParam.NoFill)//无需补足时，把股票设置为不可操作（不勾选，但不可清除）
                                {
                                    item.Selected = false;
                                }
                            }
                            item.EntrustBalance = item.EntrustAmount * item.EntrustPriceReference;
                            item.SetCheckResult();
                        }
                    }
                    break;
                case "LimitPrice":
                    foreach (BatchConvertViewEntity item in _SellEntityList)
                    {
                        if (item.ReportCode == stockCode && item.MarketNo == marketCode)
                        {
                            // The price is cut to a valid step. For market numbers 35 and 36, the
                            // step comes from the interval service for the entered price and
                            // StockType; other markets use MinPriceSpread.
                            if (item.MarketNo == 35 || item.MarketNo == 36)
                            {
                                var targetPriceReference = Convert.ToDouble(grdvSell.GetRowCellValue(rh, "LimitPrice"));
                                var unitPrice = HKTIntervalsHelperService.GetHongKongPriceInterval(item.MarketNo, targetPriceReference, item.StockType);
                                item.LimitPrice = NumberHelper.MinPriceCut(targetPriceReference, unitPrice);
                            }
                            else
                            {
                                item.LimitPrice = NumberHelper.MinPriceCut(Convert.ToDouble(grdvSell.GetRowCellValue(rh, "LimitPrice")), item.MinPriceSpread);
                            }

                            // A zero limit price falls back to LastPrice for the target balance
                            // under the 目标金额 template. Other templates leave TargetBalance
                            // unchanged.
                            if (NumberHelper.DoubleEqualZero(item.LimitPrice))
                            {
                                if (_orderInEntity.TemplateType == ImportModel.目标金额)
                                    item.TargetBalance = item.LastPrice * item.TargetAmount;
                            }
                            else
                            {
                                if (_orderInEntity.TemplateType == ImportModel.目标金额)
                                    item.TargetBalance = item.LimitPrice * item.TargetAmount;
                                // The reference price is pulled to the limit when it is on the
                                // wrong side. For directions 1 and 3, a reference of 10.5 with a
                                // limit of 10.2 becomes 10.2. For directions 2 and 4, a reference
                                // below the limit is raised to it.
                                if (((item.EntrustDirect == 1 || item.EntrustDirect == 3) && item.EntrustPriceReference > item.LimitPrice)
                                    || ((item.EntrustDirect == 2 || item.EntrustDirect == 4) && item.EntrustPriceReference < item.LimitPrice))
                                {
                                    item.EntrustPriceReference = item.LimitPrice; //委托价取上限
                                }
                            }
                            // The balance is recomputed even when the reference price did not
                            // move, so a changed EntrustAmount stays consistent.
                            item.EntrustBalance = item.EntrustAmount * item.EntrustPriceReference;
                            item.SetCheckResult();
                        }
                    }
                    break;
                case "ProtectEntrustPrice":
                    foreach (BatchConvertViewEntity item in _SellEntityList)
                    {
                        if (item.ReportCode == stockCode && item.MarketNo == marketCode)
                        {
                            // Only IsKcb rows keep a protection price, cut to MinPriceSpread.
                            // Matching rows that are not IsKcb are reset to 0, and continue skips
                            // SetCheckResult for them. SetCheckResult runs for every other item in
                            // the list, matching or not.
                            if (item.IsKcb)
                            {
                                item.ProtectEntrustPrice = NumberHelper.MinPriceCut(Convert.ToDouble(grdvSell.GetRowCellValue(rh, "ProtectEntrustPrice")), item.MinPriceSpread);
                            }
                            else
                            {
                                item.ProtectEntrustPrice = 0;
                                continue;
                            }
                        }
                        item.SetCheckResult();
                    }
                    break;
                case "TargetBalance":
                    foreach (BatchConvertViewEntity item in _SellEntityList)
                    {
                        if (item.ReportCode == stockCode && item.MarketNo == marketCode)
                        {
                            // The entered balance is cut with MinPriceSpread before the quantity
                            // is derived from it.
                            item.TargetBalance = NumberHelper.MinPriceCut(Convert.ToDouble(grdvSell.GetRowCellValue(rh, "TargetBalance")), item.MinPriceSpread);
                            // The amount is the target balance divided by the reference price,
                            // then formatted to the lot size. Example: a balance of 10000 at 12.5
                            // gives 800 before formatting. A reference price of 0 gives an
                            // amount of 0.
                            item.EntrustAmount = NumberHelper.DoubleEqualZero(item.EntrustPriceReference) ? 0 : NumberHelper.StockNumberFormat(Convert.ToInt64(item.TargetBalance / item.EntrustPriceReference), Option.OddDefaultCal, item.MinVolume);
                            // The derived quantity goes through the same Fill and NoFill shortage
                            // rules as a typed quantity.
                            if (item.EntrustDirect == 2 && item.EntrustAmount > item.SellAvailableAmount) //对于卖出情况，如果委托数量超过可卖数量，默认相关处理
                            {
                                if (Option.AvailableShortageDefaultCal == BRITEREX.EquityCommon.AvailableShortageOrderParam.Fill)
                                {
                                    item.EntrustAmount = item.SellAvailableAmount;
                                }
                                else if (Option.AvailableShortageDefaultCal == BRITEREX.EquityCommon.AvailableShortageOrderParam.NoFill)//无需补足时，把股票设置为不可操作（不勾选，但不可清除）
                                {
                                    item.Selected = false;
                                }
                            }
                            item.EntrustBalance = item.EntrustAmount * item.EntrustPriceReference;
                            item.SetCheckResult();
                        }
                    }
                    break;
            }
            // These run after any column change. The grid shows the recalculated entities,
            // BottomCalc refreshes the totals, and the select-all box reflects Selected flags that
            // NoFill may have cleared.
            grdcSell.RefreshDataSource();
            BottomCalc();
            ckbAllSell.CheckState = getAllCheckState(_SellEntityList);
        }
    }
}
