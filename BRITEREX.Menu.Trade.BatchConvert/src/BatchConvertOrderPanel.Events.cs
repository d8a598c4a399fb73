/*
 * Event handlers of the batch convert order panel. They copy each control's value into the shared
 * _orderInEntity, adjust layout and enablement, and notify listeners through the matching
 * _...Event delegate when one is set. Importing, resetting and switching fund all clear ModelList
 * and then raise _importFileChangedEvent. Strategy templates are read from and saved to
 * StratageTemplateRecord.Instance, and whenever the template list may change, the template combo
 * is refilled with the templates whose TemplateType matches the current BoundInType. Several
 * handlers are called directly with null arguments, so those handlers must not use sender or e.
 */
using System;
using System.Windows.Forms;
using BRITEREX.Cache;
using BRITEREX.EquityCommon;
using System.IO;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public partial class BatchConvertOrderPanel : BRITEREX.BaseControlWF.OUserControl, IBatchConvertOrderView
    {
        #region .....方法...........
        /// <summary>
        /// Sets the price type choices for an import type. "1" selects price type "1" with no
        /// include filter, and "3" selects "1" but offers only "1,2". Any other value leaves the
        /// price type combo unchanged. The templates are still reloaded in every case. They are
        /// filtered by _orderInEntity.BoundInType, so the caller must set BoundInType first, as
        /// cboBoundInType_ValueChanged does.
        /// </summary>
        void setManualPriceMode2DataSource(string typeStr)
        {
            if (typeStr == "1")
            {
                cmbPriceType.Value = "1";
                cmbPriceType.Includes = String.Empty;
            }
            else if (typeStr == "3")
            {
                cmbPriceType.Value = "1";
                cmbPriceType.Includes = "1,2";
            }


            // The selected id is read before Clear so that the same template can be reselected
            // after the data source is replaced.
            string id = cmbStratageTemplate.Value;
            cmbStratageTemplate.Clear();
            cmbStratageTemplate.DataSource =
                    StratageTemplateRecord.Instance.BatchConvertTemplates.FindAll(
                        x => x.TemplateType == _orderInEntity.BoundInType);
            cmbStratageTemplate.Value = id;
        }

        /// <summary>
        /// Returns true only when ComboComm.GetBusiness finds a business for the stock's market,
        /// stock type, the given direction and the block type derived from its report code. A null
        /// stock gives false.
        /// </summary>
        private bool supportValidate(IStockCache stock, int direction)
        {
            if (stock == null) return false;
            var blockType = CommFunc.getBlockType(stock.ReportCode, stock.MarketNo);
            var business = ComboComm.GetBusiness(stock.MarketNo, stock.StockType, direction, blockType);
            if (business != null) return true;
            return false;
        }
        #endregion

        #region .....监听方法......

        /// <summary>
        /// 导入
        /// </summary>
        private void btnImportFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog jOpenFileDialog = new OpenFileDialog();
            jOpenFileDialog.Filter = @"OEC文件|*.csv;*.txt|文本文档(*.txt)|*.txt|Excel文档(*.xls)|*.xls;*.csv;*.txt";

            // The dialog opens in the folder used for the previous import.
            jOpenFileDialog.InitialDirectory = _browseInPath;

            if (jOpenFileDialog.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                try
                {
                    // The folder is stored in the field and in LastFilePath before the file is
                    // parsed, so a file that then fails to import still updates the remembered
                    // folder.
                    _browseInPath = Path.GetDirectoryName(jOpenFileDialog.FileName);
                    BatchConvertOrderLastRecord.Instance.LastFilePath = _browseInPath;

                    ltbImportFile.Value = jOpenFileDialog.FileName;
                    // Old rows are cleared before GetImportInfo reads the new file, so rows from
                    // the two files never mix. If an exception is thrown, its message is shown and
                    // the early return skips the listener notification.
                    _orderInEntity.ModelList.Clear();
                    GetImportInfo();
                }
                catch (Exception ex)
                {
                    OMsgBoxUtility.ShowTips(FindForm(), ex.Message, true);
                    return;
                }
                // Listeners are told about the new ModelList only after the import has succeeded.
                if (_importFileChangedEvent != null)
                    _importFileChangedEvent(_orderInEntity);
            }
            jOpenFileDialog.Dispose();
        }

        private void cmbFund_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            // Confirmation is asked only when rows have been imported and the chosen fund differs
            // from the entity's fund. Yes runs the reset, which empties the rows. No puts the
            // combo back to the previous FundId.
            if (_orderInEntity.ModelList != null && _orderInEntity.ModelList.Count != 0 && cmbFund.FundID != _orderInEntity.FundId)
            {
                if (OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), "切换账户会清空导入的数据，确定切换吗?", FocusedMessageBoxButton.Right))
                {
                    btnReset_Click(null, null);
                }
                else
                {
                    cmbFund.Value = _orderInEntity.FundId.ToString();
                }
            }
            // FundID is read after the branch, so it reflects whatever the combo holds once the
            // confirmation is settled.
            _orderInEntity.FundId = cmbFund.FundID;
            // The asset combo is rescoped to the fund, reloaded and set to its first item, so an
            // asset from the old fund is not kept.
            cmbAsset.FundID = cmbFund.FundID.ToString();
            cmbAsset.RefreshData();
            cmbAsset.ItemIndex = 0;
            // The fund is persisted as the last fund used, for the next session.
            BatchConvertOrderLastRecord.Instance.LastFund = cmbFund.FundID.ToString();

            _orderInEntity.FundId = cmbFund.FundID;

        }

        /// <summary>
        /// Copies the asset and combination ids from the asset combo, records the combo value as
        /// the last asset combination, and notifies listeners.
        /// </summary>
        public void cmbAsset_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            _orderInEntity.AssetId = cmbAsset.AssetId;
            _orderInEntity.CombiId = cmbAsset.ComboId;
            BatchConvertOrderLastRecord.Instance.LastAssetCombi = cmbAsset.Value;
            if (_assetChangedEvent != null)
                _assetChangedEvent(_orderInEntity);
        }

        /// <summary>
        /// 切换交易类型 (如港股通、沪深交易)
        /// </summary>
        private void cboBoundInType_ValueChanged(object sender, EventArgs e)
        {
            // Switching trade type clears the shown file path. ModelList itself is not cleared
            // here.
            ltbImportFile.Clear();
            var val = cmbBoundInType.Value;
            // "3" maps to 港股通, which allows price types "1,2". Any other value maps to 沪深股票基金 with
            // no filter. BoundInType is set before the data source call because the template
            // filter reads it.
            if (val == "3")
            {
                _orderInEntity.BoundInType = ImportType.港股通;
                setManualPriceMode2DataSource("3");
            }
            else
            {
                _orderInEntity.BoundInType = ImportType.沪深股票基金;
                setManualPriceMode2DataSource("1");
            }
        }

        /// <summary>
        /// 模板导出
        /// </summary>
        private void btnModel_Click(object sender, EventArgs e)
        {
            // The template dialog is modal and is disposed when the using block ends.
            using (OrderImportForm importForm = new OrderImportForm())
            {
                importForm.ShowDialog(this.FindForm());
            }
        }

        private void nudEntrustRatio_ValueChanged(object sender, EventArgs e)
        {
            // The decimal control value is stored as a double. btnReset_Click puts it back to 100.
            _orderInEntity.EntrustRatio = Convert.ToDouble(nudEntrustRatio.Value);
            if (_entrustRatioChangedEvent != null)
                _entrustRatioChangedEvent(_orderInEntity);
        }

        /// <summary>
        /// 策略模板设置
        /// </summary>
        private void cmbStratageTemplate_ValueChanged(object sender, EventArgs e)
        {
            // An empty selection is ignored. Otherwise the template whose StratageId equals the
            // parsed id is applied through SetValue. Find gives null when no template has that id,
            // and Convert.ToInt32 throws on a non-numeric id.
            string id = cmbStratageTemplate.Value;
            if (string.IsNullOrEmpty(id)) return;
            StratageTemplateEntity entity = StratageTemplateRecord.Instance.BatchConvertTemplates.Find(
                x => x.StratageId == Convert.ToInt32(id));
            SetValue(entity);
        }

        /// <summary>
        /// Rebuilds the trigger area for the arbitrage mode and the trigger type. 不套利 shows panel 1
        /// with pnlBottom at y 150. 主次套利 and 顺序套利 show panel 2 with pnlBottom at y 188. Ratio mode
        /// shows the suffix "%". Amount mode shows "万", "张" or "手", depending on the mode.
        /// </summary>
        private void rblstOrderArbitrage_SelectedValueChanged(object sender, EventArgs e)
        {
            bool radioCheck = false;
            if (rbTriggerTypeRatio.Checked)
            {
                radioCheck = true;
            }
            if (rblstOrderArbitrage.SelectedItem.ToString() == "不套利")
            {
                this.pnlTriggerType1.Visible = true;
                this.pnlTriggerType2.Visible = false;
                this.pnlBottom.Location = new System.Drawing.Point(this.pnlBottom.Location.X, 150);
                if (radioCheck)
                {
                    lbTriggerValueSuf1.Text = "%";
                }
                else
                {
                    lbTriggerValueSuf1.Text = "万";
                }
            }
            else if (rblstOrderArbitrage.SelectedItem.ToString() == "主次套利"
                    || rblstOrderArbitrage.SelectedItem.ToString() == "顺序套利")
            {
                this.pnlTriggerType1.Visible = false;
                this.pnlTriggerType2.Visible = true;
                this.pnlBottom.Location = new System.Drawing.Point(this.pnlBottom.Location.X, 188);
                if (rblstOrderArbitrage.SelectedItem.ToString() == "主次套利")
                {
                    lbTriggerValuePre2.Text = "前";
                    lbTriggerValueSuf2.Text = radioCheck ? "%" : "张";
                }
                else
                {
                    lbTriggerValuePre2.Text = "标的";
                    lbTriggerValueSuf2.Text = radioCheck ? "%" : "手";
                }

            }

            // Every switch of mode or trigger type resets both trigger values to 1 and the second
            // flag percent to 100, so earlier input is discarded.
            nudTriggerValue1.Value = 1;
            nudTriggerValue2.Value = 1;
            nudSecondFlagTriggerPercent.Value = 100;
            // Checks the scroll threshold again because pnlBottom has moved.
            BatchConvertOrderPanel_SizeChanged(null, null);
        }

        /// <summary>
        /// 触发方式 切换
        /// </summary>
        private void rbTriggerTypeAmount_CheckedChanged(object sender, EventArgs e)
        {
            // Reuses the arbitrage refresh so the suffixes follow the trigger type. This also
            // resets the trigger values.
            rblstOrderArbitrage_SelectedValueChanged(null, null);
        }

        /// <summary>
        /// 触发方式 切换
        /// </summary>
        private void rbTriggerTypeRatio_CheckedChanged(object sender, EventArgs e)
        {
            // Same refresh as for the amount radio button.
            rblstOrderArbitrage_SelectedValueChanged(null, null);
        }

        //员价类型切换
        private void cmbPriceType_ValueChanged(object sender, EventArgs e)
        {
            // Market price "1" shows the market price panel, moves pnlPrice to y 197, and unchecks
            // and disables the price offset. Any other type hides the panel, moves pnlPrice to y
            // 96 and enables the offset.
            if (cmbPriceType.Value == "1")
            {
                this.pnlMarketPriceType.Visible = true;
                this.pnlPrice.Location = new System.Drawing.Point(this.pnlPrice.Location.X, 197);
                //防止从非市价切换到市价后bug
                this.chkPriceOffset.Checked = false;
                this.chkPriceOffset.Enabled = false;
            }
            else
            {
                this.pnlMarketPriceType.Visible = false;
                this.pnlPrice.Location = new System.Drawing.Point(this.pnlPrice.Location.X, 96);
                this.chkPriceOffset.Enabled = true;
            }

            //非市价类型只赋值最外层的价格类型，市价类型赋值市价类型
            _orderInEntity.EntrustPriceType = Convert.ToChar(cmbPriceType.Value);
            // The per-market price types (SH, SZ, KC) are copied only for market price "1". For
            // other types they keep their last values.
            if (cmbPriceType.Value == "1")
            {
                _orderInEntity.SHPriceType = Convert.ToChar(cmbSH.Value);
                _orderInEntity.SZPriceType = Convert.ToChar(cmbSZ.Value);
                _orderInEntity.KCPriceType = Convert.ToChar(cmbKC.Value);
            }
           
            if (_priceTypeChangedEvent != null)
                _priceTypeChangedEvent(_orderInEntity);
            BatchConvertOrderPanel_SizeChanged(null, null);
        }

        /// <summary>
        /// Each per-market handler copies its own value even when the price type is not "1".
        /// Convert.ToChar on a string needs exactly one character.
        /// </summary>
        private void cmbSH_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            _orderInEntity.SHPriceType = Convert.ToChar(cmbSH.Value);
            if (_priceTypeChangedEvent != null)
                _priceTypeChangedEvent(_orderInEntity);
        }

        private void cmbSZ_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            _orderInEntity.SZPriceType = Convert.ToChar(cmbSZ.Value);
            if (_priceTypeChangedEvent != null)
                _priceTypeChangedEvent(_orderInEntity);
        }

        private void cmbKC_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            _orderInEntity.KCPriceType = Convert.ToChar(cmbKC.Value);
            if (_priceTypeChangedEvent != null)
                _priceTypeChangedEvent(_orderInEntity);
        }

        private void nudPriceOffset_ValueChanged(object sender, EventArgs e)
        {
            // The offset is stored as a whole number through Convert.ToInt32.
            _orderInEntity.PriceIntervals = Convert.ToInt32(nudPriceOffset.Value);
            if (_priceIntervalsChangedEvent != null)
                _priceIntervalsChangedEvent(_orderInEntity);
        }

        private void chkPriceOffset_CheckedChanged(object sender, EventArgs e)
        {
            // The offset is reset to 0 on both check and uncheck, so the box holds 0 while
            // disabled and starts from 0 when enabled.
            nudPriceOffset.Value = 0;
            if (chkPriceOffset.Checked)
                nudPriceOffset.Enabled = true;
            else
                nudPriceOffset.Enabled = false;
        }

        //限价类型切换
        private void cmbLimitPriceType_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            // Limit types "1" and "2" hide the ratio box and zero it first. Any other type shows
            // it.
            if (cmbLimitPriceType.Value == 1.ToString() || cmbLimitPriceType.Value == 2.ToString())
            {
                nudLimitPrice.Value = 0;
                nudLimitPrice.Visible = false;
            }
            else
                nudLimitPrice.Visible = true;

            _orderInEntity.LimitPriceType = Convert.ToChar(cmbLimitPriceType.Value);
            if (_limitPriceTypeChangedEvent != null)
                _limitPriceTypeChangedEvent(_orderInEntity);
        }

        //限价比例变动
        private void nudLimitPrice_ValueChanged(object sender, EventArgs e)
        {
            // The control holds a percentage, and the entity holds a fraction. For example, 5 is
            // stored as 0.05.
            _orderInEntity.LimitPrice = Convert.ToDouble(nudLimitPrice.Value / 100);
            if (_limitPriceRatioChangedEvent != null)
                _limitPriceRatioChangedEvent(_orderInEntity);
        }

        //申报间隔 细节
        private void chkCancelIntervals_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the price offset: the cancel interval is zeroed and enabled only
            // while checked.
            nudCancelIntervals.Value = 0;
            if (chkCancelIntervals.Checked)
                nudCancelIntervals.Enabled = true;
            else
                nudCancelIntervals.Enabled = false;
        }


        /// <summary>
        /// 设置
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // The option dialog gets this.Option. The presenter saves Option only when the dialog
            // returns OK.
            using (BatchConvertOrderOptionForm dlg = new BatchConvertOrderOptionForm())
            {
                dlg.Option = this.Option;
                if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    _pres.OptionSave(this.Option);
                }
            }
        }

        /// <summary>
        /// 模板添加
        /// </summary>
        private void btnAddTemplate_Click(object sender, EventArgs e)
        {
            // A new id is MaxId + 1. For example, MaxId 7 gives id 8 and the default name 策略模板8.
            // MaxId is written back only after OK, so cancelling does not use up an id.
            int maxId = StratageTemplateRecord.Instance.MaxId + 1;
            string defaultName = String.Format("策略模板{0}", maxId);
            using (SaveStratageTemplateForm frm = new SaveStratageTemplateForm(StratageTemplateType.BatchConvert))
            {
                frm.StratageName = defaultName;
                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    StratageTemplateEntity entity = new StratageTemplateEntity();
                    entity.StratageName = frm.StratageName;
                    entity.StratageId = maxId;
                    entity.TemplateType = this._orderInEntity.BoundInType;
                    double triggerValue = 0;
                    // The arbitrage mode is stored as "1", "2" or "3". Modes "2" and "3" read
                    // nudTriggerValue2 and store the second flag percent as a fraction, so 80
                    // becomes 0.8.
                    switch (rblstOrderArbitrage.SelectedItem.ToString())
                    {
                        case "不套利":
                            entity.OrderArbitrage = "1";
                            // In amount mode the value is multiplied by 10000 below, so 1.5 is
                            // stored as 15000. In ratio mode it is divided by 100, so 1.5 is stored
                            // as 0.015.
                            triggerValue = Convert.ToDouble(nudTriggerValue1.Value);
                            break;
                        case "主次套利":
                            entity.OrderArbitrage = "2";
                            triggerValue = Convert.ToDouble(nudTriggerValue2.Value);

                            entity.SecondFlagTriggerPercent = Convert.ToDouble(nudSecondFlagTriggerPercent.Value) / 100;
                            break;
                        case "顺序套利":
                            entity.OrderArbitrage = "3";
                            triggerValue = Convert.ToDouble(nudTriggerValue2.Value);
                            entity.SecondFlagTriggerPercent =
                                Convert.ToDouble(nudSecondFlagTriggerPercent.Value / 100);
                            break;
                    }

                    if (rbTriggerTypeAmount.Checked)
                    {
                        entity.TriggerType = "1";
                        // In amount mode, 2 is stored as 20000. In ratio mode, 2 is stored as
                        // 0.02.
                        entity.TriggerValue = triggerValue * 10000;
                    }
                    else if (rbTriggerTypeRatio.Checked)
                    {
                        entity.TriggerType = "2";
                        entity.TriggerValue = triggerValue / 100d;
                    }

                    // The percentage becomes a fraction, so 50 is stored as 0.5.
                    entity.EachFinishedPercent = Convert.ToDouble(nudEachFinishedPercent.Value / 100);
                    entity.EntrustIntervalEx = Convert.ToInt32(nudEntrustIntervalEx.Value);
                    // All three per-market price types are saved whatever the main price type is.
                    entity.EntrustPriceType = Convert.ToChar(cmbPriceType.Value);
                    entity.SHPriceType = Convert.ToChar(cmbSH.Value);
                    entity.SZPriceType = Convert.ToChar(cmbSZ.Value);
                    entity.KCPriceType = Convert.ToChar(cmbKC.Value);



                    entity.PriceIntervals = Convert.ToInt32(nudPriceOffset.Value);
                    entity.LimitPriceType = Convert.ToChar(cmbLimitPriceType.Value);
                    // LimitPrice is stored only when the limit type is not "1". For "2" the box
                    // was zeroed by the limit type handler, so 0 is stored.
                    if (cmbLimitPriceType.Value != 1.ToString())
                        entity.LimitPrice = Convert.ToDouble(nudLimitPrice.Value / 100);
                    entity.CancelIntervals = Convert.ToInt32(nudCancelIntervals.Value);

                    // 当日有效 gives 1 and 本周有效 gives 2. Any other item leaves EntrustTime unset.
                    switch (rbtlstEntrustTime.SelectedItem.ToString())
                    {
                        case "当日有效":
                            entity.EntrustTime = 1;
                            break;
                        case "本周有效":
                            entity.EntrustTime = 2;
                            break;
                    }

                    // MaxId, the new entity and the file are all saved before the combo is
                    // refilled, so the new template is in the list before it is selected.
                    StratageTemplateRecord.Instance.MaxId = maxId;
                    StratageTemplateRecord.Instance.BatchConvertTemplates.Add(entity);
                    StratageTemplateRecord.Instance.Save();

                    cmbStratageTemplate.Clear();
                    cmbStratageTemplate.DataSource =
                        StratageTemplateRecord.Instance.BatchConvertTemplates.FindAll(
                            x => x.TemplateType == _orderInEntity.BoundInType);
                    // The new template is selected by its id.
                    cmbStratageTemplate.Value = entity.StratageId.ToString();
                }
            }
        }

        /// <summary>
        /// The combo is reloaded after the update form closes, whatever its result, because
        /// templates may have been edited or removed there. The previous id is then reselected.
        /// </summary>
        private void lkTemplate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (StratageTemplateUpdateForm frm = new StratageTemplateUpdateForm(StratageTemplateType.BatchConvert))
            {
                frm.ShowDialog(this.FindForm());
                string id = cmbStratageTemplate.Value;
                cmbStratageTemplate.Clear();
                cmbStratageTemplate.DataSource =
                    StratageTemplateRecord.Instance.BatchConvertTemplates.FindAll(
                        x => x.TemplateType == _orderInEntity.BoundInType);
                cmbStratageTemplate.Value = id;
            }
        }

        /// <summary>
        /// 清空操作
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {

            // Clears the imported rows and file path, sets the ratio back to 100, and passes null
            // to SetValue, the same method used to apply a template.
            _orderInEntity.ModelList.Clear();
            ltbImportFile.Value = string.Empty;
            nudEntrustRatio.Value = 100;
            SetValue(null);

            // Listeners are notified so they see the empty list.
            if (_importFileChangedEvent != null)
                _importFileChangedEvent(_orderInEntity);


        }

        /// <summary>
        /// Also called directly after the layout panels move. A height under 800 turns on scrolling
        /// for oPanel2.
        /// </summary>
        private void BatchConvertOrderPanel_SizeChanged(object sender, EventArgs e)
        {
            #region 当分辨率较低时，加上滚动条
            if (this.Size.Height < 800)
                oPanel2.AutoScroll = true;
            else
                oPanel2.AutoScroll = false;
            #endregion
        }

        #endregion

    }
}
