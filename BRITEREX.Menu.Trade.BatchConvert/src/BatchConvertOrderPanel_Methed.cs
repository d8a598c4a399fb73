/*
 * Turns the rows of an imported order sheet into order lines for the batch convert panel.
 * ExcelFuncForImportOrder renames the sheet's Chinese headers to entity property names and maps
 * the table to ImportOrderEntity rows. DoImportList checks each row against the client caches, the
 * live quote and the panel's controls, and works out direction, volume, price and balance.
 * Accepted rows are appended to the caller's list, and rejected rows keep their reason in
 * ErrorInfo. getLimitPrice and GetPriceInterval supply the limit price and tick size, and
 * ShowDialog shows the checked lists in a modal ImportCheckFormNew. DoImportList reads FundId,
 * AssetId, CombiId and EntrustRatio from _orderInEntity, and writes TemplateType, BoundInType and
 * EntrustPriceType to it.
 */
namespace BRITEREX.Menu.Trade.BatchConvert
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Data;

    using BRITEREX.BaseControlWF;
    using BRITEREX.BizControlWF;
    using BRITEREX.BizControlWF.GridControls;
    using BRITEREX.Cache;
    using BRITEREX.Common;
    using BRITEREX.EquityCommon;
    using BRITEREX.GlobalContext;
    using BRITEREX.Menu.Trade.BatchConvert.Properties;
    using Resources = BRITEREX.Menu.Trade.BatchConvert.Properties.Resources;

    /// <summary>
    /// 转换委托框
    /// </summary>
    public partial class BatchConvertOrderPanel : OUserControl, IBatchConvertOrderView
    {
        /// <summary>
        /// 处理Excel数据
        /// </summary>
        /// <param name="importModel">类型</param>
        /// <param name="orderList">Excel数据</param>
        private void DoImportList(ImportModel importModel, List<ImportOrderEntity> orderList, ref List<BatchConvertViewEntity> _importList)
        {
            //获取当前模式
            _orderInEntity.TemplateType = importModel;
            
            //处理每条excel数据
            foreach (var item in orderList)
            {
                //组装导入数据实体
                BatchConvertViewEntity importEntity = new BatchConvertViewEntity();
                // Accepted rows start selected. The report code is copied untrimmed, so the stock
                // lookups and the duplicate check use the cell text exactly as read.
                importEntity.Selected = true;
                importEntity.ReportCode = item.ReportCode;

                // The trimmed market cell may hold either the numeric code or the market name.
                // Markets 1 and 2 get CNY, and 35 and 36 get HKD. For example, " 35 " becomes
                // market 35 with HKD.
                int marketNo = 0;         //市场代码     
                
                // Each rejection writes a reason to ErrorInfo on the source row and continues, so
                // the half-built entity is dropped. Only rows that pass every step reach the Add
                // at the end.
                if (string.IsNullOrWhiteSpace(item.MarketNo))
                {
                    //市场代码为空
                    item.ErrorInfo = Resources.CellErrorMarket;
                    continue;
                }
                else
                {
                    //市场代码不为空
                    if (item.MarketNo.Trim() == "1" || item.MarketNo.Trim() == "上海Ａ")
                    {
                        //沪A
                        marketNo = 1;
                        importEntity.CurrencyType = "CNY";   //资金账号货币单位
                        importEntity.CurrencyTypeID = BriterexConst.CurrencyNo;
                    }
                    else if (item.MarketNo.Trim() == "2" || item.MarketNo.Trim() == "深圳Ａ")
                    {
                        //深A
                        marketNo = 2;
                        importEntity.CurrencyType = "CNY";     //资金账号货币单位
                        importEntity.CurrencyTypeID = BriterexConst.CurrencyNo;
                    }
                    else if (item.MarketNo.Trim() == "35" || item.MarketNo.Trim() == "沪港通上海Ａ")
                    {
                        //港股通沪
                        marketNo = 35;
                        importEntity.CurrencyType = "HKD";   //资金账号货币单位
                        importEntity.CurrencyTypeID = BriterexConst.CurrencyHK;
                    }
                    else if (item.MarketNo.Trim() == "36" || item.MarketNo.Trim() == "深港通深圳Ａ股")
                    {
                        //港股通深
                        marketNo = 36;
                        importEntity.CurrencyType = "HKD";     //资金账号货币单位
                        importEntity.CurrencyTypeID = BriterexConst.CurrencyHK;
                    }
                    else
                    {
                        // Any other market text, such as "3", rejects the row.
                        item.ErrorInfo = Resources.CellErrorMarket;
                        continue;
                    }

                    importEntity.MarketNo = marketNo;
                    // The market name comes from the market cache, keyed by the resolved number
                    // rather than the cell text.
                    importEntity.MarketName = GContext.Get<IClientCacheReader>().Market.GetPK(marketNo).MarketName;
                    
                    //代码是否存在证券信息表中
                    if (GContext.Get<IClientCacheReader>().Stock.GetPK(item.ReportCode, marketNo).IsNull())
                    {
                        item.ErrorInfo = Resources.CellErrorInterCode;
                        continue;
                    }

                    // Existence was checked just above, so this second lookup by the same code and
                    // market supplies the name and type.
                    BRITEREX.Cache.IStockCache stockEntity = GContext.Get<IClientCacheReader>().Stock.GetPK(importEntity.ReportCode, importEntity.MarketNo);
                    importEntity.StockName = stockEntity.StockName;
                    importEntity.StockType = stockEntity.StockType;

                    // The numeric stock type is compared as a string with the types the
                    // organisation allows.
                    var stockType = importEntity.StockType.ToString();
                    //是否允许交易
                    if(!CommonFunc.CheckOrgStockTypeIn(stockType))
                    {
                        item.ErrorInfo = Resources.CellErrorStockType;
                        continue;
                    }

                    //静态判断证券是否可以导入
                    if (cmbBoundInType.Value == "3")
                    {
                        // BoundInType is set only by rows that get this far. If every row fails
                        // earlier, it keeps its previous value. Box values other than "3" and "1"
                        // skip both market checks.
                        _orderInEntity.BoundInType = ImportType.港股通;
                        if (marketNo == 1 || marketNo == 2)
                        {
                            item.ErrorInfo = "非港股通证券";
                            continue;
                        }
                    }
                    else if (cmbBoundInType.Value == "1")
                    {
                        _orderInEntity.BoundInType = ImportType.沪深股票基金;
                        if (marketNo == 35 || marketNo == 36)
                        {
                            item.ErrorInfo = "非沪深股票基金";
                            continue;
                        }
                    }

                    //检查导入列表是否已存在
                    if (_importList.Exists(p => p.ReportCode == item.ReportCode && p.MarketNo == marketNo))
                    {
                        // The duplicate check looks only at rows already in _importList, including
                        // any that were there before this call. A row rejected earlier is never
                        // added, so a later duplicate of it can still be accepted. The list must
                        // not be null.
                        item.ErrorInfo = Resources.CellErrorRepeat;
                        continue;
                    }

                    //获取当前持仓
                    BRITEREX.Cache.EquityCache.ISpotPositionCache spotPosition = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition.Find(p => p.SpotIDKey == (_orderInEntity.FundId + importEntity.ReportCode + _orderInEntity.AssetId + importEntity.MarketNo));
                    // Find is taken to return an object even when there is no position. The value
                    // is read without a null check.
                    importEntity.CurrentPositionAmount = spotPosition.CurrentAmount;

                    if (importModel == ImportModel.数量 || importModel == ImportModel.目标数量)
                    {
                        //数量或目标数量类型 张数为空或为空时检查
                        if (string.IsNullOrWhiteSpace(item.EntrustAmount) || Convert.ToDouble(item.EntrustAmount) == 0)
                        {
                            item.ErrorInfo = Resources.CellErrorEntrustAmount;
                            continue;
                        }
                    }
                    else if (importModel == ImportModel.金额 || importModel == ImportModel.目标金额)
                    {
                        //金额或目标金额类型 金额为空或为空时检查
                        if (string.IsNullOrWhiteSpace(item.EntrustBalance) || Convert.ToDouble(item.EntrustBalance) == 0)
                        {
                            item.ErrorInfo = Resources.CellErrorEntrustBalance;
                            continue;
                        }
                    }

                    //获取最新行情
                    var CurSpotData = GContext.Get<BRITEREX.QuotationService.IQuotationService>().GetSnapShot(item.ReportCode, marketNo, true, BRITEREX.QuotationService.ProxyQuotationType.RealTime, true);

                    int entrustDirect = 0;       //委托方向
                    
                    // Only the quantity and amount modes take the direction from the sheet. The
                    // target modes derive it from the position, further down.
                    if (importModel == ImportModel.数量 || importModel == ImportModel.金额)
                    {
                        //数量类型或金额类型 方向为空时检查
                        if (string.IsNullOrWhiteSpace(item.EntrustDirect))
                        {
                            item.ErrorInfo = Resources.CellErrorDirect;
                            continue;
                        }

                        // The trimmed direction accepts "1" or "买入" for a buy, and "2" or "卖出" for
                        // a sell.
                        if (item.EntrustDirect.Trim() == "1" || item.EntrustDirect.Trim() == "买入")
                        {
                            entrustDirect = (int)OrderDirection.Buy;
                        }
                        else if (item.EntrustDirect.Trim() == "2" || item.EntrustDirect.Trim() == "卖出")
                        {
                            entrustDirect = (int)OrderDirection.Sell;
                        }
                        else
                        {
                            item.ErrorInfo = Resources.CellErrorDirect;
                            continue;
                        }

                        if (importModel == ImportModel.数量)
                        {

                            // In quantity mode the sheet volume is kept as is. The entrust ratio
                            // and lot rounding are applied further down.
                            importEntity.OldAmount = Convert.ToDouble(item.EntrustAmount);
                        }
                        else
                        {
                            //金额类型
                            double closePrice = CurSpotData.LastPrice > 0 ? CurSpotData.LastPrice : CurSpotData.PreClosePrice;
                            // In amount mode the share count is the cash amount divided by the
                            // last price, or the previous close when there has been no trade yet.
                            // For example, 10000 at a last price of 12.5 gives 800 shares before
                            // lot rounding. A zero previous close as well would divide by zero
                            // here.
                            importEntity.OldAmount = Convert.ToDouble(item.EntrustBalance) / closePrice;
                        }
                    }
                    else if (importModel == ImportModel.目标数量)
                    {
                        //目标数量
                        double oldAmount = importEntity.CurrentPositionAmount - Convert.ToDouble(item.EntrustAmount);
                        // OldAmount here is the current position minus the target. For example, a
                        // position of 300 with a target of 500 gives -200, so the row buys 200. A
                        // position of 1000 with a target of 600 gives 400, so it sells 400. If the
                        // position already equals the target, the row is rejected.
                        if (oldAmount < 0)
                        {
                            entrustDirect = (int)OrderDirection.Buy;
                        }
                        else if (oldAmount > 0)
                        {
                            entrustDirect = (int)OrderDirection.Sell;
                        }
                        else
                        {
                            item.ErrorInfo = Resources.CellErrorPositionEnough;
                            continue;
                        }

                        // The target is kept for display. OldAmount holds the unsigned gap, and
                        // the sign has already gone into the direction.
                        importEntity.TargetAmount = Convert.ToDouble(item.EntrustAmount);
                        importEntity.OldAmount = Math.Abs(oldAmount);
                    }
                    else if (importModel == ImportModel.目标金额)
                    {
                        // This uses the same reference price as amount mode: the last price, or
                        // the previous close if the last price is not above zero.
                        double closePrice = CurSpotData.LastPrice > 0 ? CurSpotData.LastPrice : CurSpotData.PreClosePrice;
                        // Target amount is turned into a target share count at the reference
                        // price, and then handled the same way as target quantity.
                        double amount = Convert.ToDouble(item.EntrustBalance) / closePrice;
                        // For example, a target balance of 5000 at price 10 is a target of 500
                        // shares. A position of 1000 then gives 500, and the row sells 500.
                        double oldAmount = importEntity.CurrentPositionAmount - amount;
                        if (oldAmount < 0)
                        {
                            entrustDirect = (int)OrderDirection.Buy;
                        }
                        else if (oldAmount > 0)
                        {
                            entrustDirect = (int)OrderDirection.Sell;
                        }
                        else
                        {
                            item.ErrorInfo = Resources.CellErrorPositionEnough;
                            continue;
                        }

                        // Unlike target quantity, this mode stores the target balance, and the
                        // volume cap further down does not apply to it.
                        importEntity.TargetBalance = Convert.ToDouble(item.EntrustBalance);
                        importEntity.OldAmount = Math.Abs(oldAmount);
                    }

                    //判断是否支持该方向交易
                    if (!supportValidate(stockEntity, entrustDirect))
                    {
                        // The row is rejected when supportValidate returns false for this stock
                        // and the direction chosen above.
                        item.ErrorInfo = Resources.CellErrorDirectonNotAllow;
                        continue;
                    }

                    importEntity.EntrustDirect = entrustDirect;
                    // The display name of the direction comes from the direction definition cache.
                    importEntity.EntrustDirectName = GContext.Get<IClientCacheReader>().EntrustDirectionDefine.GetPK(entrustDirect).EntrustDirectionName;

                    //可卖数量
                    if (importEntity.MarketNo == 35 || importEntity.MarketNo == 36)
                    {
                        // The sell-enable quantity comes from the Hk cache for markets 35 and 36,
                        // and from the Spot cache for the others. It is read for buys too. In this
                        // method it only feeds the IsKcb sell rules below.
                        BRITEREX.Cache.EquityCache.IHkStockInsSellEnableCache hkStockInSellEnable = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().HkStockInsSellEnable.GetPK(_orderInEntity.AssetId, _orderInEntity.FundId, _orderInEntity.CombiId, importEntity.MarketNo, importEntity.ReportCode, '\0', 2, true);
                        importEntity.SellAvailableAmount = hkStockInSellEnable.AvailableAmount;
                    }
                    else
                    {
                        BRITEREX.Cache.EquityCache.ISpotStockInsSellEnableCache stockmInSellEnable = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotStockInsSellEnable.GetPK(_orderInEntity.CombiId, importEntity.MarketNo, importEntity.ReportCode, '1', 2, _orderInEntity.FundId, _orderInEntity.AssetId, '0', true);
                        importEntity.SellAvailableAmount = stockmInSellEnable.AvailableAmount;
                    }
                    
                    int minVolme = 100;     //委托张数
                    // The default lot is 100. For the two connect markets the per-hand size is
                    // used only when the H5 quote cache is valid.
                    if (importEntity.MarketNo == 35 || importEntity.MarketNo == 36)
                    {
                        //港股通沪深
                        if (importEntity.H5Cache != null && !importEntity.H5Cache.IsNull() && importEntity.H5Cache.Valid == true)
                        {
                            minVolme = importEntity.H5Cache.AmountPerHand;
                        }
                    }
                    else
                    {
                        //沪深股票基金
                        minVolme = CommonFunc.GetMinVolume(importEntity.ReportCode, importEntity.MarketNo, importEntity.StockType, importEntity.EntrustDirect, ImportType.沪深股票基金);
                    }

                    // With a ratio below 100 the volume shrinks before rounding. For example, an
                    // OldAmount of 850 at an EntrustRatio of 50 gives 425, which is then rounded
                    // to the lot under the odd-lot option.
                    importEntity.MinVolume = minVolme;
                    // The raw volume is scaled by the entrust ratio as a percentage and then
                    // rounded to the lot size. For example, 850 shares at a 100% ratio with a lot
                    // of 100 becomes 800 or 900, depending on the odd-lot option.
                    importEntity.EntrustAmount = NumberHelper.StockNumberFormat(importEntity.OldAmount * _orderInEntity.EntrustRatio / 100, Option.OddDefaultCal, minVolme);
                    // IsKcb drives the two sell adjustments below, and it also selects the protect
                    // price for the 科创板保护价 type.
                    importEntity.IsKcb = CommFunc.isKcbStock(importEntity.ReportCode, importEntity.MarketNo);
                    //卖出 部分卖出逻辑
                    if (importEntity.IsKcb && importEntity.EntrustDirect == (int)OrderDirection.Sell && importEntity.SellAvailableAmount < 200)
                    {
                        // With fewer than 200 available, an IsKcb sell takes the whole available
                        // quantity, whatever was computed. For example, 150 available gives 150.
                        importEntity.EntrustAmount = importEntity.SellAvailableAmount;
                    }

                    // When at least 200 are available, a sell rounded below 200 is raised to 200.
                    // The sell order therefore never drops below that minimum.
                    if (importEntity.IsKcb && importEntity.EntrustDirect == (int)OrderDirection.Sell && importEntity.SellAvailableAmount >= 200 && importEntity.EntrustAmount < 200)
                    {
                        // For example, with 500 available and a computed 100, the sell becomes
                        // 200.
                        importEntity.EntrustAmount = 200;
                    }

                    // In target-quantity mode the volume is capped at the difference still to trade
                    // (OldAmount), so the position stops at the target.
                    if (_orderInEntity.TemplateType == ImportModel.目标数量 && importEntity.EntrustAmount > importEntity.OldAmount)
                    {
                        // This cap runs after the IsKcb adjustments, so it wins over them. For
                        // example, a sell raised to 200 with an OldAmount of 150 ends at 150.
                        importEntity.EntrustAmount = importEntity.OldAmount;
                    }

                    //获取最小变动价位
                    importEntity.MinPriceSpread = GetPriceInterval(marketNo, importEntity.StockType, currencyNo: importEntity.CurrencyTypeID);
                    //获取自定义期望价格 若未勾选则不需要该数据
                    importEntity.LimitPrice = getLimitPrice(this.cmbLimitPriceType.Value, entrustDirect, CurSpotData, importEntity.MinPriceSpread, Convert.ToDouble(this.nudLimitPrice.Value), importEntity.MarketNo, importEntity.ReportCode);

                    // Every row that reaches this point writes the same control value into the
                    // shared entity. The last such row therefore leaves it set.
                    _orderInEntity.EntrustPriceType = Convert.ToChar(this.cmbPriceType.Value);

                    //定价类型以及对手方最优价格
                    if (cmbPriceType.Value == "科创板保护价" && importEntity.IsKcb)
                    {
                        //科创板主动委托保护价 设置保护价
                        importEntity.ProtectEntrustPrice = CommFunc.GetKcbProtectPrice(importEntity.ReportCode, importEntity.MarketNo, importEntity.H5Cache, importEntity.EntrustDirect);
                    }

                    // advPrice is the base price before the offset. The final reference price is
                    // advPrice plus the offset box times MinPriceSpread. For example, 10.00 plus 2
                    // × 0.01 gives 10.02, and 800 shares then give a balance of 8016. A price type
                    // that matches no case leaves advPrice at 0 and EntrustPrice unset, and the
                    // row is still added.
                    double advPrice = 0;      //委托下限
                    switch (cmbPriceType.Value)
                    {
                        // Each price type maps to a level code passed to the H5 helpers. The
                        // display text assigned here is shown in the grid.
                        case "指定价":

                            // Two helper groups are used: GetH5Price for one set of names and
                            // GetH5OppPlate for the other. Each takes the level code written in
                            // its call.
                            advPrice = CommFunc.GetH5Price(CurSpotData, entrustDirect, 0, true);
                            importEntity.EntrustPrice = "指定价";
                            break;
                        case "本方最优价":

                            advPrice = CommFunc.GetH5OppPlate(CurSpotData, entrustDirect, 1, true);
                            importEntity.EntrustPrice = "本方最优价";
                            break;
                        case "对方最优价":

                            advPrice = CommFunc.GetH5OppPlate(CurSpotData, entrustDirect, 2, true);
                            importEntity.EntrustPrice = "对方最优价";
                            break;
                        case "最优5档即时成交剩余撤销":

                            advPrice = CommFunc.GetH5OppPlate(CurSpotData, entrustDirect, 3, true);
                            importEntity.EntrustPrice = "最优5档即时成交剩余撤销";
                            break;
                        case "最优5档即时成交剩余转限价":

                            advPrice = CommFunc.GetH5OppPlate(CurSpotData, entrustDirect, 4, true);
                            importEntity.EntrustPrice = "最优5档即时成交剩余转限价";
                            break;
                        case "全额成交或撤销":
                            advPrice = CommFunc.GetH5OppPlate(CurSpotData, entrustDirect, 5, true);
                            importEntity.EntrustPrice = "全额成交或撤销";
                            break;
                        case "对方最优价格撤销":
                            advPrice = CommFunc.GetH5Price(CurSpotData, entrustDirect, 1, true);
                            importEntity.EntrustPrice = "对方最优价格撤销";
                            break;
                        case "最优五档即时成交剩余撤销":

                            advPrice = CommFunc.GetH5Price(CurSpotData, entrustDirect, 2, true);
                            importEntity.EntrustPrice = "最优五档即时成交剩余撤销";
                            break;
                        case "最优五档即时成交剩余转限价":

                            advPrice = CommFunc.GetH5Price(CurSpotData, entrustDirect, 3, true);
                            importEntity.EntrustPrice = "最优五档即时成交剩余转限价";
                            break;
                        case "全部成交或撤销":

                            advPrice = CommFunc.GetH5Price(CurSpotData, entrustDirect, 4, true);
                            importEntity.EntrustPrice = "全额成交或撤销";
                            break;
                        case "本方最优价格撤销":

                            advPrice = CommFunc.GetH5Price(CurSpotData, entrustDirect, 5, true);
                            importEntity.EntrustPrice = "本方最优价格撤销";
                            break;
                        case "科创板保护价":

                            // The entrust method box is chosen per row. IsKcb stocks use cmbKC,
                            // and other stocks use cmbSH for market 1 and cmbSZ for market 2.
                            // Connect-market stocks are rejected here.
                            string priceVol = string.Empty;
                            if (importEntity.IsKcb)
                            {
                                priceVol = cmbKC.Value;
                            }
                            else if (marketNo == 1)
                            {
                                priceVol = cmbSH.Value;
                            }
                            else if (marketNo == 2)
                            {
                                priceVol = cmbSZ.Value;
                            }
                            else
                            {
                                item.ErrorInfo = "科创板以外的沪市深市的证券，资金账号中科创板开关关闭，无须执行转换操作";
                                continue;
                            }

                            // In this case the display text is the dictionary's sub-name for the
                            // chosen box value, not a literal as in the other cases.
                            importEntity.EntrustPrice = GContext.Get<IClientCacheReader>().Dictionary.GetPK(610088, priceVol).SubDicName;    //委托方式

                            // Without a snapshot the price is 0, which rejects the row just below.
                            // Direction 1 uses the up-limit price, 2 the down-limit price, and any
                            // other value the last price.
                            if (CurSpotData == null || CurSpotData.IsNull())
                            {
                                advPrice = 0;
                            }
                            else if (entrustDirect == 1)
                            {
                                advPrice = CurSpotData.UplimitedPrice;       
                            }
                            else if (entrustDirect == 2)
                            {
                                advPrice = CurSpotData.DownlimitedPrice;        
                            }
                            else
                            {
                                //其它
                                advPrice = CurSpotData.LastPrice;   
                            }

                            // The continue inside this switch skips the whole row, the same as the
                            // earlier rejections.
                            if (advPrice == 0)   //由于获取不到指定的行情转为特殊的价格
                            {
                                item.ErrorInfo = Resources.CellErrorPlateNull;
                                continue;
                            }
                            break;
                    }

                    //设置委托价格
                    importEntity.EntrustPriceReference = advPrice + Convert.ToDouble(this.nudPriceOffset.Value) * importEntity.MinPriceSpread;
                    // The balance is computed from the volume after lot rounding and capping, so
                    // it matches the final order.
                    importEntity.EntrustBalance = importEntity.EntrustAmount * importEntity.EntrustPriceReference;

                    //添加到列表中
                    _importList.Add(importEntity);
                }
            }
        }

        /// <summary>
        /// excel转成DataTable的时候处理列名
        /// </summary>
        /// <param name="dt"></param>
        private List<ImportOrderEntity> ExcelFuncForImportOrder(DataTable dt)
        {
            // This empty list is replaced by the conversion result before it is returned.
            List<ImportOrderEntity> orderList = new List<ImportOrderEntity>();

            //处理列名
            DataTable tag = dt.Copy();

            // Columns are renamed by position on a copy, so the original table keeps its headers.
            // Unknown headers all become NotCheck, which can give duplicate names.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Headers must match exactly. A header with an extra space or a different wording
                // falls to the default branch and is not read into any property.
                string columnName = string.Empty;
                
                switch (dt.Columns[i].ColumnName)
                {
                    case "证券代码":
                        columnName = "ReportCode";
                        break;
                    case "市场代码":
                        columnName = "MarketNo";
                        break;
                    case "委托数量":                      
                        columnName = "EntrustAmount";
                        break;
                    case "委托金额":                    
                        columnName = "EntrustBalance";
                        break;
                    case "方向":       
                        columnName = "EntrustDirect";
                        break;
                    case "错误信息":                       
                        columnName = "ErrorInfo"; 
                        break;
                    case "价格":
                        columnName = "Price";
                        break;
                    case "备注":
                        columnName = "Remark";
                        break;
                    default:
                        // An unknown header keeps its index in the new name. For example, an
                        // unknown column at index 4 becomes NotCheck4.
                        columnName = "NotCheck" + i;
                        break;
                }

                // The rename uses the same index on the copy. This relies on Copy keeping the
                // column order.
                tag.Columns[i].ColumnName = columnName;
            }

            // Mapping to the entity relies on the renamed columns matching its property names.
            orderList = FormHelper.ConvertFromDataTable<ImportOrderEntity>(tag);

            return orderList;
        }

        /// <summary>
        /// 弹出检验结果
        /// </summary>
        /// <param name="InType">数量类型</param>
        /// <param name="amountList">数量或目标数量导入列表</param>
        /// <param name="balanceList">金额或目标金额导入列表</param>
        private void ShowDialog(ImportModel InType, List<ImportOrderEntity> amountList, List<ImportOrderEntity> balanceList)
        {
            // The two lists are handed over as they are, together with the mode, so the form shows
            // the rows and their ErrorInfo as built by the caller.
            ImportCheckFormNew formImport = new ImportCheckFormNew();
            formImport.InType = InType;
            formImport.AmountList = amountList;
            formImport.BalanceList = balanceList;
            // The dialog is modal, with the panel's form as owner, and the call blocks until the
            // user closes it.
            formImport.ShowDialog(this.FindForm());
            // The file box is cleared after the modal dialog closes. This lets the same file be
            // picked again.
            this.ltbImportFile.Value = string.Empty;
            // The form is disposed only after the file box is reset, once the modal call has
            // returned.
            formImport.Dispose();
        }

        /// <summary>
        /// 获取自定义期望价格
        /// </summary>
        /// <param name="limitPriceType">委托下限类型</param>
        /// <param name="direct">方向</param>
        /// <param name="CurSpotData">当前品种行情</param>
        /// <param name="minPriceSpread">最小变动价位</param>
        /// <param name="limitRatio">溢价</param>
        /// <param name="marketNo">市场代码</param>
        /// <param name="reportCode">证券代码</param>
        /// <returns></returns>
        public double getLimitPrice(string limitPriceType, int direct, IQuotationCache CurSpotData, double minPriceSpread, double limitRatio, int marketNo, string reportCode)
        {
            // The price-type checks below are separate ifs, not else-ifs. A type that matches none
            // leaves 0, which still goes through MinPriceCut.
            double limitPrice = 0;
            // Subscription and redemption directions return a fixed value by market, before any
            // price type is applied and without tick rounding.
            if (direct == (int)EntrustDirection.NCPurchase ||
                direct == (int)EntrustDirection.NCRedemption)
            {
                // Subscription and redemption return 1 for MarketNo_SA and 0 for MarketNo_SZ. On
                // any other market they fall through to the price-type logic.
                if (marketNo == (int)MarketType.MarketNo_SA)
                {
                    return 1;
                }
                else if (marketNo == (int)MarketType.MarketNo_SZ)
                {
                    return 0;
                }
            }

            //1-保护价
            if (limitPriceType == ((int)LimitPriceType.ProtectedPrice).ToString())
            {
                // The protected price applies only to IsKcb stocks. For any other stock this type
                // yields 0.
                if (CommFunc.isKcbStock(reportCode, marketNo))
                {
                    limitPrice = CommFunc.GetKcbProtectPrice(reportCode, marketNo, CurSpotData, direct);
                }
                else
                {
                    limitPrice = 0;
                }
            }
            //2-沪A最新价
            if (limitPriceType == ((int)LimitPriceType.LastPrice).ToString())
            {
                // For IsKcb stocks the last-price type also returns the protect price. Only other
                // stocks use the quote.
                if (CommFunc.isKcbStock(reportCode, marketNo))
                {
                    limitPrice = CommFunc.GetKcbProtectPrice(reportCode, marketNo, CurSpotData, direct);
                }
                else
                {
                    //交易快照为默认取值
                    if (CurSpotData == null)
                    {
                        // A missing snapshot gives 0, which sends the code to the stock query
                        // cache below.
                        limitPrice = 0;
                    }
                    else
                    {
                        // A zero last price falls back to the previous close.
                        limitPrice = CurSpotData.LastPrice.DoubleEqualZero() == true ? CurSpotData.PreClosePrice : CurSpotData.LastPrice;
                    }

                    //默认取值为0时按照之前缓存获取
                    if (limitPrice.DoubleEqualZero())
                    {
                        // If the first cache read is empty, or both of its prices are zero, the
                        // entry is read again with the extra true argument.
                        IStockQueryCache stockQuery = GContext.Get<IClientCacheReader>().StockQuery.GetPK(marketNo, reportCode);
                        if (stockQuery == null || stockQuery.IsNull() || (InsComm.DoubleEqualZero(stockQuery.LastPrice) && InsComm.DoubleEqualZero(stockQuery.YesterdayClosePrice)))
                        {
                            stockQuery = GContext.Get<IClientCacheReader>().StockQuery.GetPK(marketNo, reportCode, true);
                        }

                        // For example, a cached LastPrice of 0 with a YesterdayClosePrice of 8.5
                        // gives 8.5.
                        limitPrice = InsComm.DoubleEqualZero(stockQuery.LastPrice) == true ? stockQuery.YesterdayClosePrice : stockQuery.LastPrice;     //最新价 为零时取昨收价格
                    }
                }
            }
            //3-沪A涨价
            if (limitPriceType == ((int)LimitPriceType.UpWith).ToString())
            {
                // limitRatio is a percentage, so a box value of 2 is passed as 0.02. These two
                // types pass the row's real direction.
                limitPrice = CommFunc.GetIncreasedPrice(CurSpotData, IncPriceType.UpWith, limitRatio / 100, direct, marketNo, reportCode);
            }
            //4-沪A降价
            if (limitPriceType == ((int)LimitPriceType.OffTo).ToString())
            {
                limitPrice = CommFunc.GetIncreasedPrice(CurSpotData, IncPriceType.OffTo, limitRatio / 100, direct, marketNo, reportCode);
            }
            //5-沪A涨价导入版             
            if (limitPriceType == ((int)LimitPriceType.AddPrice).ToString())
            {
                // The imported variants always price as a buy, whatever the real direction.
                limitPrice = CommFunc.GetIncreasedPrice(CurSpotData, IncPriceType.UpWith, limitRatio / 100, (int)OrderDirection.Buy, marketNo, reportCode);
            }
            //6-沪A降价导入版
            if (limitPriceType == ((int)LimitPriceType.ReducePrice).ToString())
            {
                limitPrice = CommFunc.GetIncreasedPrice(CurSpotData, IncPriceType.OffTo, limitRatio / 100, (int)OrderDirection.Buy, marketNo, reportCode);
            }
            //7-常规价格类型 
            if (limitPriceType == ((int)LimitPriceType.Normal).ToString())
            {
                // The normal type takes its price from GetTopDownPrice for the given direction.
                limitPrice = CommFunc.GetTopDownPrice(CurSpotData, direct);
            }

            // The result is cut to a multiple of the tick size.
            return NumberHelper.MinPriceCut(limitPrice, minPriceSpread);
        }

      
        /// <summary>
        /// 获取有效的最小变价格
        /// </summary>
        /// <param name="marketNo">市场号</param>
        /// <param name="stockType">证券类型</param>
        /// <param name="futureKindId">有效类型 为-1忽略</param>
        /// <param name="optionType">类型 为-1 忽略</param>
        /// <param name="currencyNo">币种 默认值CNY</param>
        /// <returns></returns>
        private double GetPriceInterval(int marketNo, int stockType, int futureKindId = -1, int optionType = -1, string currencyNo = "CNY")
        {
            // DoImportList passes only the market, stock type and currency, so futureKindId and
            // optionType keep their -1 defaults here.
            List<IPriceIntervalCache> cachelist = GContext.Get<IClientCacheReader>().PriceInterval.Get1(marketNo, stockType, currencyNo, futureKindId, optionType);
            if (cachelist.Count > 0)
            {
                // When several intervals match, only the first one is used.
                return cachelist[0].PriceInterval;
            }
            // When no interval matches the market, type and currency, the tick size falls back to
            // 0.01.
            return 0.01;
           
        }
    }
}
