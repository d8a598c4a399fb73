/*
 * Applies risk-check and volume-check feedback to the buy and sell preview rows of a batch convert
 * panel, and keeps the two select-all boxes in step with row selection. Each feedback handler
 * finds a row in _BuyEntityList or _SellEntityList by report code plus market number, using
 * entrust direction 1 for buy and 2 for sell, then writes a Remark and an OrderStatus text onto
 * that row. Successful advice details become InsOrderStockInEntity orders built from the product
 * currently focused in gvRightProduct, with _orderInEntity supplying the fund, asset and combi ids
 * for the position cache lookup. In simulation mode each order is also passed to OrderNewImp;
 * otherwise the order is built and only the preview row is updated. Feedback that matches no row
 * is passed over without error.
 */
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.Grid;
using BRITEREX.Cache.DataFile;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.ModuleUI;
using BRITEREX.Service.EQ;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public partial class BatchConvertPreviewPanel : OUserControl, IBatchConvertPreView
    {
        #region 校验
        /// <summary>
        /// Only clears the select-all boxes when no enabled row in rightData is selected; it never
        /// checks them. The returned count stays 0 on every path, including a null or empty list.
        /// </summary>
        int IBatchConvertPreView.InitOrderSelect(List<BatchConvertViewEntity> rightData)
        {
            int result = 0;
            if (null == rightData || rightData.Count == 0)
            {
                return result;
            }

            // Disabled rows do not count, so a list whose only selected rows are disabled still
            // clears the box.
            var selectSellOrder = rightData.Exists(assetTemp => assetTemp.Enabled && assetTemp.Selected);
            // True when at least one enabled row is selected.
            var selectBuyOrder = rightData.Exists(assetTemp => assetTemp.Enabled && assetTemp.Selected);

            // A box that is already checked is left as it is when a selection exists; nothing here
            // sets Checked to true.
            if (false == selectSellOrder)
            {
                this.ckbAllSell.Checked = false;
            }

            // When no enabled row is selected, the buy select-all box is cleared.
            if (false == selectBuyOrder)
            {
                this.ckbAllBuy.Checked = false;
            }

            // No path changes result, so callers receive 0 whether or not a box was cleared.
            return result;

        }
        #endregion

        /// <summary>
        /// 委托前风险预警质押库存子规则检查结果
        /// </summary>
        /// <param name="ruleResultList"></param>
        void IBatchConvertPreView.LoadClientStockRiskForceChkOut(List<RuleInfo> ruleResultList)
        {
            #region 规则检查
            // A null or empty rule list leaves every row untouched.
            if (ruleResultList != null && ruleResultList.Count > 0)
            {
                // Only rules whose WarnOperation is 2 mark rows; rules with any other value are
                // not acted on here.
                List<RuleInfo> rules = ruleResultList.FindAll(b => b.WarnOperation == 2); //强制拦截 （不可忽略）
                foreach (RuleInfo item0 in rules)
                {
                    // Direction 1 searches the buy list and 2 the sell list; a rule with any other
                    // direction is skipped.
                    if (item0.EntrustDirection == 1)
                    {
                        // Find returns the first row with the same report code and market number,
                        // so a second row with the same pair keeps its old remark and status.
                        BatchConvertViewEntity buyEntity = this._BuyEntityList.Find(temp => temp.ReportCode == item0.ReportCode && temp.MarketNo == item0.MarketNo);
                        if (buyEntity != null)
                        {
                            // The remark is replaced, not appended, so when several rules hit one
                            // row only the last rule's text remains. For market 1 and code 600000
                            // the remark reads "校验信息：1-600000；" followed by a newline.
                            buyEntity.Remark = "校验信息：" + getRuleDitelInfo(item0) + "；" + Environment.NewLine;
                            buyEntity.OrderStatus = "预警失败";
                        }
                    }
                    else if (item0.EntrustDirection == 2)
                    {
                        BatchConvertViewEntity sellEntity = this._SellEntityList.Find(temp => temp.ReportCode == item0.ReportCode && temp.MarketNo == item0.MarketNo);
                        if (sellEntity != null)
                        {
                            sellEntity.Remark = "校验信息：" + getRuleDitelInfo(item0) + "；" + Environment.NewLine;
                            sellEntity.OrderStatus = "预警失败";
                        }
                    }
                }
            }

            #endregion
        }


        /// <summary>
        /// Formats a rule as its market number, a hyphen, then its report code, e.g. market 2 and
        /// code 000001 give "2-000001"; used as the remark body for blocked rows.
        /// </summary>
        private string getRuleDitelInfo(RuleInfo temp)
        {
            return string.Format("{0}-{1}", temp.MarketNo, temp.ReportCode);
        }

        /// <summary>
        /// 可用量检查填值
        /// </summary>
        /// <param name="availableList"></param>
        void IBatchConvertPreView.LoadClientStockRiskAvailableCheck(List<AvailableShortError> availableList)
        {
            #region 可用量检查

            // availableList must not be null, since its Count is read directly; an empty list
            // yields no matches and no row changes.
            IEnumerable<int> availableShortErrorIndex = Enumerable.Range(0, availableList.Count);

            // Every feedback index is paired with every index of _selectCheckList, so the work
            // grows as feedback count times selection count. A pair is kept when the selected
            // item's OrderIndex equals the feedback's InterCode; e.g. feedback with InterCode 17
            // and ErrorNo 5 joined to the selection whose OrderIndex is 17 gives one entity
            // carrying that selection's code, market and direction with error 5.
            var selectedItem = availableShortErrorIndex.
                      SelectMany(i => Enumerable.Range(0, _selectCheckList.Count), (i, j) => new { i, j })
                      .Where(b => _selectCheckList[b.j].OrderIndex == availableList[b.i].InterCode)
                      .Select(b =>
                      {
                          // Row identity fields come from the selection and the error fields from
                          // the feedback, so the result can be matched back to a preview row
                          // below.
                          AvailableViewEntity availableEntity = new AvailableViewEntity();
                          availableEntity.ReportCode = _selectCheckList[b.j].ReportCode;
                          availableEntity.StockName = _selectCheckList[b.j].StockName;
                          availableEntity.MarketNo = _selectCheckList[b.j].MarketNo;
                          availableEntity.EntrustDirect = _selectCheckList[b.j].EntrustDirect;
                          availableEntity.LimitPrice = _selectCheckList[b.j].LimitPrice;
                          availableEntity.ErrorNo = availableList[b.i].ErrorNo;
                          availableEntity.ErrorInfo = availableList[b.i].ErrorInfo;
                          // ErrorPathInfo is set to an empty string for every entity built here.
                          availableEntity.ErrorPathInfo = "";
                          return availableEntity;
                      }).ToList();

            // Only nonzero error numbers mark rows; an ErrorNo of 0 means the check passed and the
            // row keeps its current status.
            var failList = selectedItem.Where(temp => temp.ErrorNo != 0).ToList();

            foreach (AvailableViewEntity item in failList)
            {
                // Direction 1 maps to the buy list and 2 to the sell list; other directions are
                // ignored.
                if (item.EntrustDirect == 1)
                {
                    BatchConvertViewEntity _BuyEntity = this._BuyEntityList.Find(temp => temp.ReportCode == item.ReportCode && temp.MarketNo == item.MarketNo);
                    if (_BuyEntity != null)
                    {
                        // A failing entry must carry a non-null ErrorInfo, because it is trimmed;
                        // the remark replaces any earlier text and, unlike the rule-check remark,
                        // has no trailing separator or newline.
                        _BuyEntity.Remark = "校验信息：" + item.ErrorInfo.Trim();
                        _BuyEntity.OrderStatus = "预警失败";
                    }
                }
                else if (item.EntrustDirect == 2)
                {
                    // Matching again uses only report code and market number, so the first sell
                    // row with that pair takes the error.
                    BatchConvertViewEntity _SellEntity = this._SellEntityList.Find(temp => temp.ReportCode == item.ReportCode && temp.MarketNo == item.MarketNo);
                    if (_SellEntity != null)
                    {
                        _SellEntity.Remark = "校验信息：" + item.ErrorInfo.Trim();
                        _SellEntity.OrderStatus = "预警失败";
                    }
                }
            }
            #endregion
        }

        #region 操作事件
        /// <summary>
        /// Copies the sell select-all state onto every enabled sell row; disabled rows keep their
        /// own Selected value whichever way the box is set.
        /// </summary>
        private void ckbAllSell_CheckedChanged(object sender, EventArgs e)
        {
            this._SellEntityList.ForEach(o =>
            {
                if (o.Enabled)
                {
                    o.Selected = this.ckbAllSell.Checked;
                }

            });
        }

        /// <summary>
        /// Same as the sell handler but for buy rows, so the two boxes act on separate lists and
        /// never affect each other.
        /// </summary>
        private void ckbAllBuy_CheckedChanged(object sender, EventArgs e)
        {
            this._BuyEntityList.ForEach(o =>
            {
                if (o.Enabled)
                {
                    o.Selected = this.ckbAllBuy.Checked;
                }
            });
        }

        #endregion

        /// <summary>
        /// 质押库存产生预申购反馈
        /// </summary>
        /// <param name="adviseOutEntity">质押库存建议反馈</param>
        /// <param name="detailList">明细反馈</param>
        public bool LoadClientStockRiskOutEntityCreate(qytccl_scheme_adviseret adviseOutEntity, List<qytccl_scheme_adviseretdet> detailList)
        {
            // detailList must not be null. Details with a nonzero ErrorNo are failures, those of
            // them whose RiskWarningFlag is not '1' also form needConfirmList, and details with
            // ErrorNo 0 become orders; e.g. a detail with ErrorNo 3 and flag '0' is in failList
            // and needConfirmList, while one with ErrorNo 0 is only in successList.
            List<qytccl_scheme_adviseretdet> failList = detailList.FindAll(b => b.ErrorNo != 0);
            List<qytccl_scheme_adviseretdet> warnList = detailList.FindAll(b => b.RiskWarningFlag == '1' && b.ErrorNo != 0);
            List<qytccl_scheme_adviseretdet> needConfirmList = detailList.FindAll(b => b.RiskWarningFlag != '1' && b.ErrorNo != 0);
            List<qytccl_scheme_adviseretdet> successList = detailList.FindAll(b => b.ErrorNo == 0);

            /**
             * 风险预警产生结果
             */
            try
            {
                // Each failed detail marks its buy or sell row as failed with the service's error
                // text.
                if (failList != null && failList.Count > 0)
                {
                    foreach (qytccl_scheme_adviseretdet item in failList)
                    {
                        if (item.EntrustDirection == 1)
                        {
                            // Advice details name the security by StockCode and TradeMarketNo;
                            // these are compared with the row's ReportCode and MarketNo.
                            BatchConvertViewEntity buyEntity = this._BuyEntityList.Find(temp => temp.ReportCode == item.StockCode && temp.MarketNo == item.TradeMarketNo);
                            if (buyEntity != null)
                            {
                                // The newline after the header puts the error text on its own
                                // line, and the remark replaces whatever was there before.
                                buyEntity.Remark = "校验信息：" + Environment.NewLine + item.ErrorInfo;
                                buyEntity.OrderStatus = "预警失败";
                            }
                        }
                        else if (item.EntrustDirection == 2)
                        {
                            BatchConvertViewEntity sellEntity = this._SellEntityList.Find(temp => temp.ReportCode == item.StockCode && temp.MarketNo == item.TradeMarketNo);
                            if (sellEntity != null)
                            {
                                sellEntity.Remark = "校验信息：" + Environment.NewLine + item.ErrorInfo;
                                sellEntity.OrderStatus = "预警失败";
                            }
                        }
                    }
                }
                // Rows reached through this list receive the same remark and status text as in the
                // loop above.
                if (needConfirmList != null && needConfirmList.Count > 0)
                {
                    foreach (qytccl_scheme_adviseretdet item in needConfirmList)
                    {
                        if (item.EntrustDirection == 1)
                        {
                            BatchConvertViewEntity buyEntity = this._BuyEntityList.Find(temp => temp.ReportCode == item.StockCode && temp.MarketNo == item.TradeMarketNo);
                            if (buyEntity != null)
                            {
                                buyEntity.Remark = "校验信息：" + Environment.NewLine + item.ErrorInfo;
                                buyEntity.OrderStatus = "预警失败";
                            }
                        }
                        else if (item.EntrustDirection == 2)
                        {
                            BatchConvertViewEntity sellEntity = this._SellEntityList.Find(temp => temp.ReportCode == item.StockCode && temp.MarketNo == item.TradeMarketNo);
                            if (sellEntity != null)
                            {
                                sellEntity.Remark = "校验信息：" + Environment.NewLine + item.ErrorInfo;
                                sellEntity.OrderStatus = "预警失败";
                            }
                        }
                    }
                }

                // The focused row of gvRightProduct is the template for every order built below,
                // so its common properties are copied into each one; the cast assumes that grid
                // holds CoreAssetPositionEntity rows.
                CoreAssetPositionEntity rightEntity = ((OGridView<CoreAssetPositionEntity>)gvRightProduct).CurrentEntity;

                // In simulation mode orders are built through createOrderInEntity and passed to
                // OrderNewImp; in the other mode the order is assembled inline and only the
                // preview row records it.
                if (GlobalConstants.IsSimuApp)
                {
                    // The position list is fetched once for the whole loop, and each detail then
                    // picks its own holding from it.
                    IEnumerable<ISpotPositionCache> coreAssetPositionList = AssetCache.GetSecuPositionList("SP01", _orderInEntity.FundId, _orderInEntity.AssetId, _orderInEntity.CombiId);

                    foreach (qytccl_scheme_adviseretdet item in successList)
                    {
                        // FirstOrDefault gives null when no holding matches fund, asset, combi,
                        // code and market; createOrderInEntity then keeps the values copied from
                        // the grid row for the holding fields.
                        ISpotPositionCache entity = coreAssetPositionList.FirstOrDefault(
                                    p => p.FundId == _orderInEntity.FundId
                                          && p.AssetId == _orderInEntity.AssetId
                                          && p.CombiId == _orderInEntity.CombiId
                                          && p.ReportCode == item.StockCode
                                          && p.MarketNo == item.TradeMarketNo);

                        // The detail's UsableVol becomes the entrust amount, and searchOrderBatch
                        // is called afresh for each detail.
                        InsOrderStockInEntity entityIn = createOrderInEntity(rightEntity, entity, item.StockCode, item.TradeMarketNo, (char)item.EntrustDirection, searchOrderBatch(), item.UsableVol);

                        // The advise header's DataTimeStamp is written as text onto every order
                        // built from this feedback.
                        entityIn.AdviseListNoCredit = adviseOutEntity.DataTimeStamp.ToString();

                        // The row is marked successful and linked to the order's index and batch
                        // before OrderNewImp runs, and the call's return value does not alter the
                        // row.
                        if (item.EntrustDirection == 1)
                        {
                            BatchConvertViewEntity buyEntity = this._BuyEntityList.Find(temp => temp.ReportCode == entityIn.ReportCode && temp.MarketNo == entityIn.MarketNo);
                            if (buyEntity != null)
                            {
                                buyEntity.OrderStatus = "预警成功";
                                buyEntity.OrderIndex = entityIn.OrderIndex;
                                buyEntity.OrderBatch = entityIn.OrderBatch;
                            }
                        }
                        else if (item.EntrustDirection == 2)
                        {
                            BatchConvertViewEntity sellEntity = this._SellEntityList.Find(temp => temp.ReportCode == entityIn.ReportCode && temp.MarketNo == entityIn.MarketNo);
                            if (sellEntity != null)
                            {
                                sellEntity.OrderStatus = "预警成功";
                                sellEntity.OrderIndex = entityIn.OrderIndex;
                                sellEntity.OrderBatch = entityIn.OrderBatch;
                            }
                        }

                        qytccl_scheme_adviseretdet detail = item;
                        // detail is passed by ref, so OrderNewImp can replace the local reference;
                        // the loop variable item is not affected by that.
                        bool result = OrderNewImp(entityIn, ref detail);
                    }
                }
                else
                {
                    foreach (qytccl_scheme_adviseretdet item in successList)
                    {
                        // The new entity starts with code, market and direction from the detail
                        // and is then filled with the grid row's common properties through
                        // ObjCopyUtil.Copy.
                        InsOrderStockInEntity ins = new InsOrderStockInEntity();
                        ins.ReportCode = item.StockCode;
                        ins.MarketNo = item.TradeMarketNo;
                        ins.EntrustDirection = (char)item.EntrustDirection;

                        // The cast relies on Copy returning an InsOrderStockInEntity.
                        InsOrderStockInEntity entity = (InsOrderStockInEntity)ObjCopyUtil.Copy(rightEntity, ins);

                        // Here the position cache is queried again for every detail, and only the
                        // holding's StockName is taken; with no holding the name copied from the
                        // grid row stays.
                        var coreAssetPosition = AssetCache.GetSecuPositionList("SP01", _orderInEntity.FundId, _orderInEntity.AssetId, _orderInEntity.CombiId).FirstOrDefault(
                                p => p.FundId == _orderInEntity.FundId
                                      && p.AssetId == _orderInEntity.AssetId
                                      && p.CombiId == _orderInEntity.CombiId
                                      && p.ReportCode == ins.ReportCode
                                      && p.MarketNo == ins.MarketNo);

                        if (coreAssetPosition != null)
                        {
                            entity.StockName = coreAssetPosition.StockName;
                        }
                        // A fresh GUID serves as the composite key on this path, whereas the
                        // simulation path takes the holding's key.
                        entity.CompositeKey = Guid.NewGuid().ToString();
                        entity.ExchangeType = item.ExchangeType;
                        entity.CurrenyType = item.CurrencyType;
                        entity.StockHolder = item.StockAcct;
                        // searchOrderIndex supplies the index that links the preview row to this
                        // order.
                        entity.OrderIndex = this.searchOrderIndex();
                        // The date is today's local date written as yyyyMMdd and parsed to an
                        // integer, so month and day fill the last four digits.
                        entity.OrderDate = Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));

                        // Batch and position string are fixed values on this path, and the fixed
                        // batch is what the preview row records below.
                        entity.OrderBatch = 9999;
                        entity.PositionStr = "234";


                        // Row lookup uses the code and market held on the built entity.
                        if (item.EntrustDirection == 1)
                        {
                            BatchConvertViewEntity buyEntity = this._BuyEntityList.Find(temp => temp.ReportCode == entity.ReportCode && temp.MarketNo == entity.MarketNo);
                            if (buyEntity != null)
                            {
                                buyEntity.OrderStatus = "预警成功";
                                buyEntity.OrderIndex = entity.OrderIndex;
                                buyEntity.OrderBatch = entity.OrderBatch;
                            }
                        }
                        else if (item.EntrustDirection == 2)
                        {
                            BatchConvertViewEntity sellEntity = this._SellEntityList.Find(temp => temp.ReportCode == entity.ReportCode && temp.MarketNo == entity.MarketNo);
                            if (sellEntity != null)
                            {
                                sellEntity.OrderStatus = "预警成功";
                                sellEntity.OrderIndex = entity.OrderIndex;
                                sellEntity.OrderBatch = entity.OrderBatch;
                            }
                        }
                    }
                }

                // True means every detail was processed without an exception.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from a lookup, copy or order call shows its message and returns
                // false; rows already updated before the failure keep their new status.
                ShowError(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// 质押库存产生预申购反馈 
        /// </summary>
        /// <param name="adviseOutEntity">质押库存建议反馈</param>
        /// <param name="detailList">明细反馈</param>
        public bool LoadClientStockRiskOutEntityCreate(qytccl_scheme_newretdetail adviseOutEntity, List<qytccl_scheme_newretdetail> detailList)
        {
            // Uses the same split by ErrorNo and RiskWarningFlag as the advise overload;
            // detailList must not be null here either.
            List<qytccl_scheme_newretdetail> failList = detailList.FindAll(b => b.ErrorNo != 0);
            List<qytccl_scheme_newretdetail> warnList = detailList.FindAll(b => b.RiskWarningFlag == '1' && b.ErrorNo != 0);
            List<qytccl_scheme_newretdetail> needConfirmList = detailList.FindAll(b => b.RiskWarningFlag != '1' && b.ErrorNo != 0);
            List<qytccl_scheme_newretdetail> successList = detailList.FindAll(b => b.ErrorNo == 0);

            /**
             * 风险预警产生结果
             */
            try
            {
                // Failed details mark rows exactly as in the advise overload.
                if (failList != null && failList.Count > 0)
                {
                    foreach (qytccl_scheme_newretdetail item in failList)
                    {
                        if (item.EntrustDirection == 1)
                        {
                            BatchConvertViewEntity buyEntity = this._BuyEntityList.Find(temp => temp.ReportCode == item.StockCode && temp.MarketNo == item.TradeMarketNo);
                            if (buyEntity != null)
                            {
                                buyEntity.Remark = "校验信息：" + Environment.NewLine + item.ErrorInfo;
                                buyEntity.OrderStatus = "预警失败";
                            }
                        }
                        else if (item.EntrustDirection == 2)
                        {
                            BatchConvertViewEntity sellEntity = this._SellEntityList.Find(temp => temp.ReportCode == item.StockCode && temp.MarketNo == item.TradeMarketNo);
                            if (sellEntity != null)
                            {
                                sellEntity.Remark = "校验信息：" + Environment.NewLine + item.ErrorInfo;
                                sellEntity.OrderStatus = "预警失败";
                            }
                        }
                    }
                }
                // Rows reached through this list receive the same remark and status text as in the
                // loop above.
                if (needConfirmList != null && needConfirmList.Count > 0)
                {
                    foreach (qytccl_scheme_newretdetail item in needConfirmList)
                    {
                        if (item.EntrustDirection == 1)
                        {
                            BatchConvertViewEntity buyEntity = this._BuyEntityList.Find(temp => temp.ReportCode == item.StockCode && temp.MarketNo == item.TradeMarketNo);
                            if (buyEntity != null)
                            {
                                buyEntity.Remark = "校验信息：" + Environment.NewLine + item.ErrorInfo;
                                buyEntity.OrderStatus = "预警失败";
                            }
                        }
                        else if (item.EntrustDirection == 2)
                        {
                            BatchConvertViewEntity sellEntity = this._SellEntityList.Find(temp => temp.ReportCode == item.StockCode && temp.MarketNo == item.TradeMarketNo);
                            if (sellEntity != null)
                            {
                                sellEntity.Remark = "校验信息：" + Environment.NewLine + item.ErrorInfo;
                                sellEntity.OrderStatus = "预警失败";
                            }
                        }
                    }
                }

                // As in the other overload, the focused grid row is the template for every order
                // built below.
                CoreAssetPositionEntity rightEntity = ((OGridView<CoreAssetPositionEntity>)gvRightProduct).CurrentEntity;

                if (GlobalConstants.IsSimuApp)
                {
                    //获取仓位数据
                    IEnumerable<ISpotPositionCache> coreAssetPositionList = AssetCache.GetSecuPositionList("SP01", _orderInEntity.FundId, _orderInEntity.AssetId, _orderInEntity.CombiId);

                    foreach (qytccl_scheme_newretdetail item in successList)
                    {
                        // A null match leaves the holding fields as copied from the grid row when
                        // the order is built.
                        ISpotPositionCache entity = coreAssetPositionList.FirstOrDefault(
                                    p => p.FundId == _orderInEntity.FundId
                                          && p.AssetId == _orderInEntity.AssetId
                                          && p.CombiId == _orderInEntity.CombiId
                                          && p.ReportCode == item.StockCode
                                          && p.MarketNo == item.TradeMarketNo);

                        // Unlike the advise overload, no advise list number is written onto orders
                        // built here.
                        InsOrderStockInEntity entityIn = createOrderInEntity(rightEntity, entity, item.StockCode, item.TradeMarketNo, (char)item.EntrustDirection, searchOrderBatch(), item.UsableVol);

                        // The row is marked successful before the order call, and the call's
                        // result does not change it.
                        if (item.EntrustDirection == 1)
                        {
                            BatchConvertViewEntity buyEntity = this._BuyEntityList.Find(temp => temp.ReportCode == entityIn.ReportCode && temp.MarketNo == entityIn.MarketNo);
                            if (buyEntity != null)
                            {
                                buyEntity.OrderStatus = "预警成功";
                                buyEntity.OrderIndex = entityIn.OrderIndex;
                                buyEntity.OrderBatch = entityIn.OrderBatch;
                            }
                        }
                        else if (item.EntrustDirection == 2)
                        {
                            BatchConvertViewEntity sellEntity = this._SellEntityList.Find(temp => temp.ReportCode == entityIn.ReportCode && temp.MarketNo == entityIn.MarketNo);
                            if (sellEntity != null)
                            {
                                sellEntity.OrderStatus = "预警成功";
                                sellEntity.OrderIndex = entityIn.OrderIndex;
                                sellEntity.OrderBatch = entityIn.OrderBatch;
                            }
                        }

                        //创建一个新的订单
                        qytccl_scheme_newretdetail detail = item;
                        // This OrderNewImp overload takes the detail first and the order second,
                        // without ref.
                        bool result = OrderNewImp(detail, entityIn);
                    }
                }
                else
                {
                    foreach (qytccl_scheme_newretdetail item in successList)
                    {
                        // The inline order is built as in the advise overload, from the detail's
                        // code, market and direction plus the grid row's properties.
                        InsOrderStockInEntity ins = new InsOrderStockInEntity();
                        ins.ReportCode = item.StockCode;
                        ins.MarketNo = item.TradeMarketNo;
                        ins.EntrustDirection = (char)item.EntrustDirection;

                        InsOrderStockInEntity entity = (InsOrderStockInEntity)ObjCopyUtil.Copy(rightEntity, ins);

                        // The cache is queried again for each detail and only StockName is taken
                        // from the match.
                        var coreAssetPosition = AssetCache.GetSecuPositionList("SP01", _orderInEntity.FundId, _orderInEntity.AssetId, _orderInEntity.CombiId).FirstOrDefault(
                                p => p.FundId == _orderInEntity.FundId
                                      && p.AssetId == _orderInEntity.AssetId
                                      && p.CombiId == _orderInEntity.CombiId
                                      && p.ReportCode == ins.ReportCode
                                      && p.MarketNo == ins.MarketNo);

                        if (coreAssetPosition != null)
                        {
                            entity.StockName = coreAssetPosition.StockName;
                        }
                        // As in the other overload, a new GUID is the composite key, and exchange,
                        // currency and holder come from the detail.
                        entity.CompositeKey = Guid.NewGuid().ToString();
                        entity.ExchangeType = item.ExchangeType;
                        entity.CurrenyType = item.CurrencyType;
                        entity.StockHolder = item.StockAcct;
                        // searchOrderIndex gives the index stored on both the order and its
                        // preview row.
                        entity.OrderIndex = this.searchOrderIndex();
                        entity.OrderDate = Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));

                        entity.OrderBatch = 9999;
                        // The position string is empty here, where the advise overload sets a
                        // fixed text.
                        entity.PositionStr = "";

                        // Direction 1 updates the buy list and 2 the sell list; other directions
                        // leave both lists unchanged.
                        if (item.EntrustDirection == 1)
                        {
                            BatchConvertViewEntity buyEntity = this._BuyEntityList.Find(temp => temp.ReportCode == entity.ReportCode && temp.MarketNo == entity.MarketNo);
                            if (buyEntity != null)
                            {
                                buyEntity.OrderStatus = "预警成功";
                                buyEntity.OrderIndex = entity.OrderIndex;
                                buyEntity.OrderBatch = entity.OrderBatch;
                            }
                        }
                        else if (item.EntrustDirection == 2)
                        {
                            BatchConvertViewEntity sellEntity = this._SellEntityList.Find(temp => temp.ReportCode == entity.ReportCode && temp.MarketNo == entity.MarketNo);
                            if (sellEntity != null)
                            {
                                sellEntity.OrderStatus = "预警成功";
                                sellEntity.OrderIndex = entity.OrderIndex;
                                sellEntity.OrderBatch = entity.OrderBatch;
                            }
                        }
                    }
                }

                // True means every detail was processed without an exception.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception shows its message and returns false; rows updated before it keep
                // their new status.
                ShowError(ex.Message, ex);
                return false;
            }
        }



        #region 新建订单
        /// <summary>
        /// Builds an order from the grid row, overlays holding fields when a holding is given, then
        /// sets fund and combi from _orderInEntity and the passed code, market, direction, amount
        /// and batch. Because these assignments come after the copy, they win over same-named
        /// values taken from the grid row; e.g. reportCode 600000 replaces any code copied from the
        /// template.
        /// </summary>
        InsOrderStockInEntity createOrderInEntity(CoreAssetPositionEntity entity, ISpotPositionCache coreAssetPosition, string reportCode, int marketNo, char entrustDirection, int orderBatch,double entrustAmount)
        {
            InsOrderStockInEntity orderInEntity = new InsOrderStockInEntity();

            // The new instance made just above is passed to Copy and replaced by the object Copy
            // returns.
            orderInEntity = (InsOrderStockInEntity)ObjCopyUtil.Copy(entity, orderInEntity);    //拷贝公共属性值

            if (coreAssetPosition != null)
            {
                orderInEntity.CompositeKey = coreAssetPosition.CompositeKey;             //内码
                // Null strings from the holding are turned into empty strings, so the order never
                // takes a null name, holder or position string from a holding.
                orderInEntity.StockName = coreAssetPosition.StockName == null ? "" : coreAssetPosition.StockName;    //证券名称
                orderInEntity.StockHolder = coreAssetPosition.StockHolder == null ? "" : coreAssetPosition.StockHolder;  //股东代码
                // AssetId comes from the holding when one exists and otherwise stays as copied,
                // while FundId and CombiId below always come from _orderInEntity.
                orderInEntity.AssetId = coreAssetPosition.AssetId;                   //AssetId
                orderInEntity.CurrenyType = coreAssetPosition.CurrencyType;
                orderInEntity.ExchangeType = coreAssetPosition.ExchangeType;
                orderInEntity.PositionStr = coreAssetPosition.PositionStr == null ? "" : coreAssetPosition.PositionStr;  //持仓编码
            }

            orderInEntity.FundId = _orderInEntity.FundId;
            orderInEntity.CombiId = _orderInEntity.CombiId;                       //组合ID
            orderInEntity.ReportCode = reportCode;

            orderInEntity.MarketNo = marketNo;            //交易市场
            orderInEntity.EntrustDirection = entrustDirection;   //委托方向
            orderInEntity.EntrustAmount = entrustAmount;             //委托数量
            // The five order remarks are always cleared, whatever the grid row held.
            orderInEntity.OrderRemark1 = "";   //原因1
            orderInEntity.OrderRemark2 = "";   //原因2
            orderInEntity.OrderRemark3 = "";   //原因3
            orderInEntity.OrderRemark4 = "";   //原因4
            orderInEntity.OrderRemark5 = "";   //原因5
            // Today's local date as a yyyyMMdd integer, the same format the inline order paths
            // use.
            orderInEntity.OrderDate = Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));   //赋值代码
            orderInEntity.OrderBatch = orderBatch;

            return orderInEntity;
        }
        #endregion

    }
}
