/*
 * Builds and prices the rows of a batch-conversion preview and shows them in a buy grid and a sell
 * grid. ConvertStockToPreview turns one added stock into a row, using cached stock, position and
 * sell-enable data and a fresh quote snapshot to size the amount, set target amount and balance,
 * limit price and a reference entrust price. CalcListByPriceType reprices existing rows from each
 * row's own H5Cache with the same price-type switch. DistincDirectionList stores new buy and sell
 * lists in _BuyEntityList and _SellEntityList, and RefreshDataSource binds whatever was last
 * stored there. Every pricing step reads the shared order settings in _orderInEntity.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.QuotationService;
using BRITEREX.BaseControlWF;
using System.Windows.Forms;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 预览面板
    /// </summary>
    public partial class BatchConvertPreviewPanel : OUserControl, IBatchConvertPreView
    {
        /// <summary>
        /// 重新计算各字段的方法
        /// </summary>
        /// <param name="detailList"></param>
        private void CalcListByPriceType(List<BatchConvertViewEntity> detailList)
        {
            // Rows are updated in place, so the caller's list carries the new prices afterwards.
            // An empty list changes nothing.
            foreach (BatchConvertViewEntity entity in detailList)
            {
                // Stays 0 when the price type matches no case, so the reference price is then only
                // the tick offset added below.
                double entrustPriceReference = 0;
                // The list's 盘口 codes (A a B b C c D d E e) go to their own case: that level of
                // the book, whichever side the row is on.
                int bookLevel = "AaBbCcDdEe".IndexOf(_orderInEntity.EntrustPriceType);
                //委托价格类型加价量
                switch (bookLevel >= 0 ? "盘口" : _orderInEntity.EntrustPriceType.ToString())
                {
                    // Worked example: 'B' is at index 2, so the buy side at level 2 % 5 + 1 = 3 is
                    // used and the label is 盘口买三. 'c' is at index 5, so the sell side at level 1
                    // is used and the label is 盘口卖一.
                    case "盘口":
                        entrustPriceReference = CommFunc.GetH5Price(entity.H5Cache, bookLevel < 5 ? Direct.Buy : Direct.Sell, bookLevel % 5 + 1, true, 0);
                        entity.EntrustPrice = (bookLevel < 5 ? "盘口买" : "盘口卖") + "一二三四五"[bookLevel % 5]; break;
                    // Unlike the 盘口 case, this uses the row's own direction, with level argument
                    // 0.
                    case OrderParam.最新价:
                        entrustPriceReference = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 0, true, 0);
                        entity.EntrustPrice = OrderParam.最新价; break;
                    // The five opposite-plate types pass selectors 1 to 5 in this order, together
                    // with the row's direction. Keep these numbers matched to the case labels when
                    // editing.
                    case OrderParam.买一价:
                        entrustPriceReference = CommFunc.GetH5OppPlate(entity.H5Cache, entity.EntrustDirect, 1, true, 0);
                        entity.EntrustPrice = OrderParam.买一价; break;
                    case OrderParam.最优一档买入:
                        entrustPriceReference = CommFunc.GetH5OppPlate(entity.H5Cache, entity.EntrustDirect, 2, true, 0);
                        entity.EntrustPrice = OrderParam.最优一档买入; break;
                    case OrderParam.最优一档卖出:
                        entrustPriceReference = CommFunc.GetH5OppPlate(entity.H5Cache, entity.EntrustDirect, 3, true, 0);
                        entity.EntrustPrice = OrderParam.最优一档卖出; break;
                    case OrderParam.最优五档买入:
                        entrustPriceReference = CommFunc.GetH5OppPlate(entity.H5Cache, entity.EntrustDirect, 4, true, 0);
                        entity.EntrustPrice = OrderParam.最优五档买入; break;
                    case OrderParam.最优五档卖出:
                        entrustPriceReference = CommFunc.GetH5OppPlate(entity.H5Cache, entity.EntrustDirect, 5, true, 0);
                        entity.EntrustPrice = OrderParam.最优五档卖出; break;
                    // 买一, 卖一, 买二, 卖二 and 买三 pass selectors 1 to 5 to GetH5Price in that order,
                    // together with the row's own direction.
                    case OrderParam.买一:
                        entrustPriceReference = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 1, true, 0);
                        entity.EntrustPrice = OrderParam.买一; break;
                    case OrderParam.卖一:
                        entrustPriceReference = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 2, true, 0);
                        entity.EntrustPrice = OrderParam.卖一; break;
                    case OrderParam.买二:
                        entrustPriceReference = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 3, true, 0);
                        entity.EntrustPrice = OrderParam.买二; break;
                    case OrderParam.卖二:
                        entrustPriceReference = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 4, true, 0);
                        entity.EntrustPrice = OrderParam.卖二; break;
                    case OrderParam.买三:
                        entrustPriceReference = CommFunc.GetH5Price(entity.H5Cache, entity.EntrustDirect, 5, true, 0);
                        entity.EntrustPrice = OrderParam.买三; break;
                    case OrderParam.保护限价:
                        string entrustPriceType = string.Empty;
                        // STAR Market stocks take their display price type from KCPriceType
                        // whatever the direction. Other stocks choose by market (1 or 2), and a
                        // stock on any other market keeps the empty type.
                        if (entity.IsKcb)
                        {
                            entrustPriceType = _orderInEntity.KCPriceType.ToString();
                        }
                        else if (entity.MarketNo == 1)
                        {
                            entrustPriceType = _orderInEntity.SHPriceType.ToString();
                        }
                        else if (entity.MarketNo == 2)
                        {
                            entrustPriceType = _orderInEntity.SZPriceType.ToString();
                        }

                        // The display text here is the dictionary entry's SubDicName, not the
                        // OrderParam constant the other cases store.
                        entity.EntrustPrice = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK((int)DictionarySys.委托价格类型, entrustPriceType, false)
                            .SubDicName;

                        // Without a usable quote the base price is 0. A direction that is neither
                        // buy nor sell falls back to the last price.
                        if (entity.H5Cache == null || entity.H5Cache.IsNull())
                            entrustPriceReference = 0;
                        else if (entity.EntrustDirect == Direct.Buy)
                            entrustPriceReference = entity.H5Cache.UplimitedPrice; // 买价为涨停价
                        else if (entity.EntrustDirect == Direct.Sell)
                            entrustPriceReference = entity.H5Cache.DownlimitedPrice; // 卖价为跌停价
                        else
                            entrustPriceReference = entity.H5Cache.LastPrice;
                        break;
                    default:
                        break;
                }
                // Worked example: base price 10.00, PriceIntervals 2 and tick 0.01 give 10.02. A
                // negative interval count moves the price down. The balance is then 500 × 10.02 =
                // 5010 for 500 shares.
                entity.EntrustPriceReference = entrustPriceReference + Convert.ToDouble(_orderInEntity.PriceIntervals) * entity.MinPriceSpread;
                entity.EntrustBalance = entity.EntrustAmount * entity.EntrustPriceReference;
                // The protect price is set only for STAR stocks under 保护限价. Otherwise
                // ProtectEntrustPrice keeps its earlier value.
                if ((_orderInEntity.EntrustPriceType.ToString() == OrderParam.保护限价) && entity.IsKcb)
                {
                    entity.ProtectEntrustPrice = CommFunc.GetKcbProtectPrice(entity.ReportCode, entity.MarketNo, entity.H5Cache, entity.EntrustDirect);
                }
                // Called only after price, reference and balance have been reassigned for this
                // row.
                entity.SetCheckResult();
            }
        }



        /// <summary>
        /// 基于方向分离原始数据
        /// </summary>
        /// <param name="allList"></param>
        private void DistincDirectionList(List<BatchConvertViewEntity> allList)
        {
            // Fresh lists keep allList's order. Rows whose direction is neither buy nor sell land
            // in neither list and so vanish from both grids.
            List<BatchConvertViewEntity> BuyEntityList = new List<BatchConvertViewEntity>();
            List<BatchConvertViewEntity> SellEntityList = new List<BatchConvertViewEntity>();
            foreach (BatchConvertViewEntity entity in allList)
            {
                if (entity.EntrustDirect == Direct.Buy)
                {
                    BuyEntityList.Add(entity);
                }
                else if (entity.EntrustDirect == Direct.Sell)
                {
                    SellEntityList.Add(entity);
                }
            }
            // This only swaps the field references. The grids stay bound to the old lists until
            // RefreshDataSource rebinds them.
            _BuyEntityList = BuyEntityList;
            _SellEntityList = SellEntityList;
        }


        /// <summary>
        /// limitPriceType is compared as text against "1" to "7". The checks are separate ifs, so
        /// at most one matches, and an unknown type leaves the result at 0 before rounding.
        /// limitRatio feeds only types 3 to 6.
        /// </summary>
        public double getLimitPrice(string limitPriceType, int direct, IQuotationCache CurSpotData, double minPriceSpread, double limitRatio, int marketNo, string reportCode)
        {
            double result = 0;
            // Convertible-bond directions return 1 on Shanghai and 0 on Shenzhen at once, without
            // tick rounding. On other markets they go on to the type checks.
            if (direct == Direct.ConvertibleGeneralBonds || direct == Direct.ConvertibleRepurchaseBonds)
            {
                if (marketNo == MarketDefine.上海A股)
                {
                    return 1;
                }
                if (marketNo == MarketDefine.深圳A股)
                {
                    return 0;
                }
            }
            // Type 1 takes the STAR protect price for STAR stocks and 0 for any other stock.
            if (limitPriceType == 1.ToString())
            {
                if (CommFunc.isKcbStock(reportCode, marketNo))
                {
                    result = CommFunc.GetKcbProtectPrice(reportCode, marketNo, CurSpotData, direct);
                }
                else
                {
                    result = 0;
                }
            }
            // For non-STAR stocks, type 2 takes the snapshot's last price, or its previous close
            // when the last price is zero, and 0 without a snapshot.
            if (limitPriceType == 2.ToString())
            {
                if (CommFunc.isKcbStock(reportCode, marketNo))
                {
                    result = CommFunc.GetKcbProtectPrice(reportCode, marketNo, CurSpotData, direct);
                }
                else {
                    if (CurSpotData == null)
                    {
                        result = 0;
                    }
                    else
                    {
                        result = NumberHelper.DoubleEqualZero(CurSpotData.LastPrice) ? CurSpotData.PreClosePrice : CurSpotData.LastPrice;
                    }
                    ///b.修改预览界面以及个股计算功能的逻辑，处理方式为：优先将新闻价替换为最新价，若最新价与昨收价均未取到，则从基础行情中取最新价替换新闻价。
                    if (NumberHelper.DoubleEqualZero(result))
                    {
                        // The StockQuery entry is read first with false and then with true when it
                        // is missing or holds zero for both last price and yesterday's close. The
                        // last price is taken unless it is zero.
                        var data = GContext.Get<BRITEREX.Cache.IClientCacheReader>().StockQuery.GetPK(marketNo, reportCode, false);
                        if (data == null || data.IsNull() || (InsComm.DoubleEqualZero(data.LastPrice) && InsComm.DoubleEqualZero(data.YesterdayClosePrice)))
                        {
                            data = GContext.Get<BRITEREX.Cache.IClientCacheReader>().StockQuery.GetPK(marketNo, reportCode, true);
                        }
                        result = InsComm.DoubleEqualZero(data.LastPrice) ? data.YesterdayClosePrice : data.LastPrice;
                    }
                }
            }
            // Types 3 and 4 differ only by IncPriceType (Price or Range) and use the row's
            // direction. Types 5 and 6 repeat them with the direction forced to buy.
            if (limitPriceType == 3.ToString())
            {
                result = CommFunc.GetIncreasedPrice(CurSpotData, IncPriceType.Price, limitRatio, direct, marketNo, reportCode);
            }
            if (limitPriceType == 4.ToString())
            {
                result = CommFunc.GetIncreasedPrice(CurSpotData, IncPriceType.Range, limitRatio, direct, marketNo, reportCode);
            }
            if (limitPriceType == 5.ToString())
            {
                result = CommFunc.GetIncreasedPrice(CurSpotData, IncPriceType.Price, limitRatio, Direct.Buy, marketNo, reportCode);
            }
            if (limitPriceType == 6.ToString())
            {
                result = CommFunc.GetIncreasedPrice(CurSpotData, IncPriceType.Range, limitRatio, Direct.Buy, marketNo, reportCode);
            }
            // Type 7 depends only on the snapshot and the direction. It ignores limitRatio.
            if (limitPriceType == 7.ToString())
            {
                result = CommFunc.GetTopDownPrice(CurSpotData, direct);
            }
            // Every path except the convertible-bond early returns ends here, so the result is cut
            // to the tick size, for example with tick 0.01.
            return NumberHelper.MinPriceCut(result, minPriceSpread);
        }

        /// <summary>
        /// Returns the first matching price-interval entry, or 0.01 when the cache has none.
        /// ConvertStockToPreview passes only the currency and keeps the futureKindId and optionType
        /// defaults.
        /// </summary>
        private double GetPriceInterval(int marketNo, int stockType, int futureKindId = -1, int optionType = -1, string currencyNo = "CNY")
        {
            List<IPriceIntervalCache> data = GContext.Get<BRITEREX.Cache.IClientCacheReader>().PriceInterval.Get1(marketNo, stockType, currencyNo, futureKindId, optionType);
            if (data.Count > 0)
            {
                return data[0].PriceInterval;
            }
            return 0.01;
        }

        /// <summary>
        /// 刷新数据源
        /// </summary>
        private void RefreshDataSource()
        {
            // 目标金额 shows the two target-balance columns, 目标数量 shows the two target-amount columns,
            // and any other template hides all four.
            if (_orderInEntity.TemplateType == ImportModel.目标金额)
            {
                _colTargetBalanceBuy.Visible = true;
                _colTargetBalanceSell.Visible = true;
                _colTargetAmountBuy.Visible = false;
                _colTargetAmountSell.Visible = false;
            }
            else if (_orderInEntity.TemplateType == ImportModel.目标数量)
            {
                _colTargetBalanceBuy.Visible = false;
                _colTargetBalanceSell.Visible = false;
                _colTargetAmountBuy.Visible = true;
                _colTargetAmountSell.Visible = true;
            }
            else
            {
                _colTargetBalanceBuy.Visible = false;
                _colTargetBalanceSell.Visible = false;
                _colTargetAmountBuy.Visible = false;
                _colTargetAmountSell.Visible = false;
            }
            // Only the sell grid's protect-price column is toggled here.
            if (_orderInEntity.EntrustPriceType.ToString() == OrderParam.保护限价)
            {
                _colProtectEntrustPriceSell.Visible = true;
            }
            else
            {
                _colProtectEntrustPriceSell.Visible = false;
            }
            // The lists are rebound before the refresh so the grids show the latest lists.
            // BottomCalc and the select-all boxes then run on those same lists.
            grdcBuy.DataSource = _BuyEntityList;
            grdcSell.DataSource = _SellEntityList;
            grdcBuy.RefreshDataSource();
            grdcSell.RefreshDataSource();
            BottomCalc();
            ckbAllSell.CheckState = getAllCheckState(_SellEntityList);
            ckbAllBuy.CheckState = getAllCheckState(_BuyEntityList);
        }

        /// <summary>
        /// Maps the rows' Selected flags to a tri-state box: empty gives Unchecked, a mix gives
        /// Indeterminate, none selected gives Unchecked, and all selected gives Checked. Worked
        /// example: flags true and false give Indeterminate.
        /// </summary>
        private CheckState getAllCheckState(List<BatchConvertViewEntity> detailList)
        {
            if (detailList.Count == 0)
            {
                return CheckState.Unchecked;
            }
            bool haveChecked = detailList.Exists(delegate(BatchConvertViewEntity entity)
            {
                return entity.Selected;
            });
            bool haveNotChecked = detailList.Exists(delegate(BatchConvertViewEntity entity)
            {
                return !entity.Selected;
            });
            if (haveChecked)
            {

                if (haveNotChecked)
                    return CheckState.Indeterminate;
            }
            else
            {
                if (haveNotChecked)
                    return CheckState.Unchecked;

            }
            // Reached only when every row is selected, since the empty list returned earlier.
            return CheckState.Checked;
        }

        /// <summary>
        /// Builds one preview row from an added stock. It looks up names, position and sellable
        /// amount, rounds the amount to a lot, applies the shortfall option, sets the target amount
        /// and balance, then prices the row as CalcListByPriceType does, using a fresh snapshot.
        /// </summary>
        private BatchConvertViewEntity ConvertStockToPreview(AddStock addStock)
        {
            BatchConvertViewEntity entity = new BatchConvertViewEntity();

            // Starts selected. The sell-shortfall option below can clear it.
            entity.Selected = true;
            entity.ReportCode = addStock.ReportCode;

            entity.MarketNo = addStock.MarketNo;
            entity.EntrustDirect = addStock.EntrustDirection;
            entity.EntrustDirectName = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EntrustDirectionDefine.GetPK(entity.EntrustDirect, false).EntrustDirectionName;
            // Only the Shanghai and Shenzhen A-share markets and the two Hong Kong markets set a
            // currency. Other markets keep the entity's defaults, and CurrencyTypeID is later
            // passed to GetPriceInterval.
            if (addStock.MarketNo == MarketDefine.上海A股 || addStock.MarketNo == MarketDefine.深圳A股)
            {
                entity.CurrencyType = "人民币";
                entity.CurrencyTypeID = ImportParameterConstant.CURRENCY;
            }
            else if (addStock.MarketNo == MarketDefine.香港A股|| addStock.MarketNo == MarketDefine.香港创业板)
            {
                entity.CurrencyType = "港币";
                entity.CurrencyTypeID = ImportParameterConstant.HKCURRENCY;
            }
           
            entity.MarketName = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Market.GetPK(addStock.MarketNo, false).MarketName;

            var stock = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(entity.ReportCode, entity.MarketNo, false);
            entity.StockName = stock.StockName;
            entity.StockType = stock.StockType;
            // Matches on asset, fund, combination, report code and market, so a position from
            // another combination of the same stock is not counted.
            ISpotPositionCache position = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().
                SpotPosition.Find(delegate(ISpotPositionCache pos)
                {

                    return pos.AssetId == _orderInEntity.AssetId
                                            && pos.FundId == _orderInEntity.FundId
                                            && pos.CombiId == _orderInEntity.CombiId
                                            && pos.ReportCode == entity.ReportCode
                                            && pos.MarketNo == entity.MarketNo;
                });

            entity.CurrentPositionAmount = position.CurrentAmount;

            // Lot size defaults to 100. On Hong Kong markets it comes from the row's H5Cache only
            // when that is present and valid. Other markets ask GetMinVolume with the row's
            // direction.
            int hand = 100;

            if (entity.MarketNo == MarketDefine.香港A股 || entity.MarketNo == MarketDefine.香港创业板)
            {
                if (entity.H5Cache != null && !entity.H5Cache.IsNull()&&entity.H5Cache.Valid)
                { 
                    hand = entity.H5Cache.AmountPerHand;
                }
            }
            else
                hand = CommonFunc.GetMinVolume(entity.ReportCode, entity.MarketNo, entity.StockType, entity.EntrustDirect, ImportType.沪深股票基金);
                
             entity.MinVolume = hand;
            // This one snapshot feeds the target balance, the limit price and the preview price
            // below.
            IQuotationCache cache = GContext.Get<IQuotationService>().GetSnapShot(entity.ReportCode, entity.MarketNo, true, ProxyQuotationType.Level1, true);
            if (entity.MarketNo == MarketDefine.香港A股 || entity.MarketNo == MarketDefine.香港创业板)

            {
                // Hong Kong rows read the Hong Kong sell-enable cache and other rows the spot
                // cache, each with its own key order.
                IHkStockInsSellEnableCache stockCache= GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().HkStockInsSellEnable.GetPK(_orderInEntity.AssetId,
                    _orderInEntity.FundId, _orderInEntity.CombiId, entity.MarketNo, entity.ReportCode,
                     '\0', 2, true);
                entity.SellAvailableAmount = stockCache.AvailableAmount;
            }
            else { 
            ISpotStockInsSellEnableCache stockCache= GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotStockInsSellEnable.GetPK(_orderInEntity.CombiId, entity.MarketNo,
                entity.ReportCode,
                '1', 2,
                _orderInEntity.FundId, _orderInEntity.AssetId, '0', true); 
            
            entity.SellAvailableAmount = stockCache.AvailableAmount;

            }
            // OldAmount keeps the requested amount before StockNumberFormat applies the odd-lot
            // option and the lot size.
            entity.OldAmount = addStock.EntrustAmount;
            entity.EntrustAmount = NumberHelper.StockNumberFormat(addStock.EntrustAmount, Option.OddDefaultCal, hand);
            // Worked example: selling 1000 with 600 available caps the amount to 600 under 可卖实买.
            // Under 此条不下单 the row is deselected with its amount kept. Any other option leaves both
            // unchanged.
            if (entity.EntrustDirect == Direct.Sell)
            {
                if (entity.EntrustAmount > entity.SellAvailableAmount)
                {
                    if (Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.可卖实买)
                    {
                        entity.EntrustAmount = entity.SellAvailableAmount;
                    }
                    else if (Option.AvailableShortageDefaultCal == AvailableShortageOrderParam.此条不下单)
                    {
                        entity.Selected = false;
                    }
                }
            }
            entity.IsImportStock = false;

            // Worked example: holding 2000 and selling 600 gives a target of 1400. A direction
            // that is neither buy nor sell leaves TargetAmount unset.
            if (entity.EntrustDirect == Direct.Buy)
            {
                entity.TargetAmount = entity.CurrentPositionAmount + entity.EntrustAmount;
            }
            else if (entity.EntrustDirect == Direct.Sell)
            {
                entity.TargetAmount = entity.CurrentPositionAmount - entity.EntrustAmount;
            }

            // The target amount uses the last price when it is positive and the previous close
            // otherwise, and 0 without a quote. It ignores the selected order price type.
            double price = cache == null ? 0 : (cache.LastPrice > 0 ? cache.LastPrice : cache.PreClosePrice);

            // Worked example: 1400 × 10.5 = 14700.
            entity.TargetBalance = entity.TargetAmount * price;

            // Set before the limit and preview prices because getLimitPrice rounds with it and the
            // reference price adds multiples of it.
            entity.MinPriceSpread = GetPriceInterval(entity.MarketNo, entity.StockType, currencyNo: entity.CurrencyTypeID);
            //价格
            var limitPrice = getLimitPrice(_orderInEntity.LimitPriceType.ToString(), entity.EntrustDirect, cache, entity.MinPriceSpread, _orderInEntity.LimitPrice, entity.MarketNo, entity.ReportCode);
            // The order's LimitPrice setting is what getLimitPrice receives as its ratio.
            entity.LimitPrice = limitPrice;
            double PreviewPrice = 0;
            // Set before the switch because the 保护限价 case and the protect-price check below read
            // it.
            entity.IsKcb = CommFunc.isKcbStock(entity.ReportCode, entity.MarketNo);
            // The list's 盘口 codes go to their own case, as in CalcListByPriceType.
            int bookLevel = "AaBbCcDdEe".IndexOf(_orderInEntity.EntrustPriceType);
            // Same mapping as in CalcListByPriceType, but it reads the fresh snapshot instead of
            // the row's H5Cache. Keep both switches in step when adding a price type.
            switch (bookLevel >= 0 ? "盘口" : _orderInEntity.EntrustPriceType.ToString())
            {
                case "盘口":
                    PreviewPrice = CommFunc.GetH5Price(cache, bookLevel < 5 ? Direct.Buy : Direct.Sell, bookLevel % 5 + 1, true, 0);
                    entity.EntrustPrice = (bookLevel < 5 ? "盘口买" : "盘口卖") + "一二三四五"[bookLevel % 5]; break;
                case OrderParam.最新价:
                    PreviewPrice = CommFunc.GetH5Price(cache, entity.EntrustDirect, 0, true, 0); entity.EntrustPrice = OrderParam.最新价; break;
                case OrderParam.买一价:
                    PreviewPrice = CommFunc.GetH5OppPlate(cache, entity.EntrustDirect, 1, true, 0); entity.EntrustPrice = OrderParam.买一价; break;
                case OrderParam.最优一档买入:
                    PreviewPrice = CommFunc.GetH5OppPlate(cache, entity.EntrustDirect, 2, true, 0); entity.EntrustPrice = OrderParam.最优一档买入; break;
                case OrderParam.最优一档卖出:
                    PreviewPrice = CommFunc.GetH5OppPlate(cache, entity.EntrustDirect, 3, true, 0); entity.EntrustPrice = OrderParam.最优一档卖出; break;
                case OrderParam.最优五档买入:
                    PreviewPrice = CommFunc.GetH5OppPlate(cache, entity.EntrustDirect, 4, true, 0); entity.EntrustPrice = OrderParam.最优五档买入; break;
                case OrderParam.最优五档卖出:
                    PreviewPrice = CommFunc.GetH5OppPlate(cache, entity.EntrustDirect, 5, true, 0); entity.EntrustPrice = OrderParam.最优五档卖出; break;
                case OrderParam.买一:
                    PreviewPrice = CommFunc.GetH5Price(cache, entity.EntrustDirect, 1, true, 0); entity.EntrustPrice = OrderParam.买一; break;
                case OrderParam.卖一:
                    PreviewPrice = CommFunc.GetH5Price(cache, entity.EntrustDirect, 2, true, 0); entity.EntrustPrice = OrderParam.卖一; break;
                case OrderParam.买二:
                    PreviewPrice = CommFunc.GetH5Price(cache, entity.EntrustDirect, 3, true, 0); entity.EntrustPrice = OrderParam.买二; break;
                case OrderParam.卖二:
                    PreviewPrice = CommFunc.GetH5Price(cache, entity.EntrustDirect, 4, true, 0); entity.EntrustPrice = OrderParam.卖二; break;
                case OrderParam.买三:
                    PreviewPrice = CommFunc.GetH5Price(cache, entity.EntrustDirect, 5, true, 0); entity.EntrustPrice = OrderParam.买三; break;
                case OrderParam.保护限价:
                    string entrustPriceType = string.Empty;
                    if (entity.IsKcb)
                    {
                        entrustPriceType = _orderInEntity.KCPriceType.ToString();
                    }
                    else if (entity.MarketNo == 1)
                    {
                        entrustPriceType = _orderInEntity.SHPriceType.ToString();
                    }
                    else if (entity.MarketNo == 2)
                    {
                        entrustPriceType = _orderInEntity.SZPriceType.ToString();
                    }

                    entity.EntrustPrice = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK((int)DictionarySys.委托价格类型, entrustPriceType, false).SubDicName;

                    if (cache == null || cache.IsNull())
                        PreviewPrice = 0;
                    else if (entity.EntrustDirect == Direct.Buy)
                        PreviewPrice = cache.UplimitedPrice; // 买价为涨停价
                    else if (entity.EntrustDirect == Direct.Sell)
                        PreviewPrice = cache.DownlimitedPrice; // 卖价为跌停价
                    else PreviewPrice = cache.LastPrice;
                    break;
                default:
                    break;
            }
            // Same offset rule as in CalcListByPriceType: base price plus PriceIntervals ticks,
            // then amount times that price.
            entity.EntrustPriceReference = PreviewPrice + Convert.ToDouble(_orderInEntity.PriceIntervals) * entity.MinPriceSpread;
            entity.EntrustBalance = entity.EntrustAmount * entity.EntrustPriceReference;
            if ((_orderInEntity.EntrustPriceType.ToString() == OrderParam.保护限价) && entity.IsKcb)
            {
                entity.ProtectEntrustPrice = CommFunc.GetKcbProtectPrice(entity.ReportCode, entity.MarketNo, entity.H5Cache, entity.EntrustDirect);
            }

            // Runs last, after every field of the new row is filled.
            entity.SetCheckResult();

            // The row is returned to the caller and is not added to either direction list here.
            return entity;
        }
    }

}
