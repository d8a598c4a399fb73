/*
 * Turns batch rebalancing requests into input entities for the LSControllerEQ back-end operations
 * and returns what those operations send back. Most methods copy each stock row of an
 * InsBatchOrderInEntity, together with request-wide fields, into one detail row of an operation
 * input and then make a single Call. Methods that take ready-made detail rows only wrap them and
 * forward them. BasketInsComboOrder also maps the raw output into an InsOrderOutEntity with error
 * and risk lists. The class holds no state: the controller, the session and the cache reader are
 * looked up through GContext on each call.
 */
using BRITEREX.Cache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Service.EQ;
using System.Collections.Generic;
using System.Linq;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Stateless wrapper over the basket-instruction, risk trial and scheme create/modify
    /// operations. It can be created freely, because every dependency is resolved per call.
    /// </summary>
    public class BatchConvertService
    {

        /// <summary>
        /// Issues a basket of instructions and shapes the result for the caller. Each stock becomes
        /// one crossbus_ins_direct_in row, and one Call is made. Instruction id and status are read
        /// from the first deal-detail row, so the back end must return at least one. Every
        /// deal-detail row is then turned into an error entry, and every risk row into a RuleInfo.
        /// </summary>
        public InsOrderOutEntity BasketInsComboOrder(InsBatchOrderInEntity req)
        {
            InsOrderOutEntity ret = new InsOrderOutEntity();
            LSINPUT_调仓_篮子指令批量下达 param = new LSINPUT_调仓_篮子指令批量下达();
            param.RiskWarningInteractive = req.RiskWarning;
            crossbus_ins_direct_in input = null;
            // Advise and Decide both map to the literal 投资建议. Any other order mode maps to 策略. The
            // text becomes the last segment of every row's remark.
            string strRemark = req.OrderMode == BatchConvertOrderMode.Advise || req.OrderMode == BatchConvertOrderMode.Decide ? "投资建议" : "策略";
            foreach (var tmpStock in req.InsStockList)
            {
                input = new crossbus_ins_direct_in();
                input.FundId = req.FundId;
                input.AssetId = req.AssetId;
                input.CombiId = req.CombiId;
                input.MarketNo = tmpStock.MarketNo;
                input.ReportCode = tmpStock.ReportCode;
                input.InvestType = tmpStock.InvestType;
                input.EntrustDirection = tmpStock.EntrustDirection;
                input.InsPrice = tmpStock.LimitPrice;
                input.InsTargetType = req.TargetType;
                // The same EntrusValue is sent both as the target value and as the instruction
                // amount, whatever InsTargetType says.
                input.InstrTargetValue = tmpStock.EntrusValue;
                input.InsAmount = tmpStock.EntrusValue;
                input.TradeOperator = req.OperatorNo;
                input.InsBeginDate = req.BeginDate;
                input.InsEndDate = req.EndDate;
                // The segments are joined with "##". For example, Remark "abc", InsDisplayType 1,
                // InsType 2 in Advise mode gives "abc##1##2##投资建议". Whatever reads this remark
                // splits on that separator, so the segment order must stay fixed.
                input.Remark = req.Remark + "##" + req.InsDisplayType + "##" + req.InsType + "##" + strRemark;

                param.CrossbusInsDirectIn.Add(input);
            }
            // The company id of the logged-in operator goes with the call, unlike BasketInsOrder,
            // which passes -1.
            var result = GContext.Get<LSControllerEQ>().LS_调仓_篮子指令批量下达.Call(param, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            // Only the first row supplies the instruction id and status for the whole basket.
            ret.InsId = result.CrossbusInsDealdetail[0].InsId;
            ret.CompanyId = GContext.Get<IAppSession>().OperatorInfo.CompanyId;
            ret.InsStatus = result.CrossbusInsDealdetail[0].InsStatus;

            // InsStockId in each returned row is a 1-based position in req.InsStockList. This is
            // how an error is tied back to the stock that was sent.
            ret.AvailableShortList = result.CrossbusInsDealdetail.Select(item0 =>
            {
                AvailableShortError obj = new AvailableShortError();
                obj.CompanyNo = GContext.Get<IAppSession>().OperatorInfo.CompanyId;
                obj.InterCode = item0.InsStockId;
                obj.ErrorNo = item0.ErrorNo;
                obj.ErrorInfo = item0.ErrorInfo;
                // The range check keeps out-of-range ids from throwing. For example, with 5 stocks
                // sent, id 3 reads InsStockList[2], while id 0 or 6 leaves the market, code, price
                // and amount fields at their defaults.
                if (item0.InsStockId > 0 && item0.InsStockId <= req.InsStockList.Count)
                {
                    // EntrustPrice is reported here, not the LimitPrice that was sent as InsPrice.
                    InsOrderStockInEntity sent = req.InsStockList[item0.InsStockId - 1];
                    obj.MarketNo = sent.MarketNo;
                    obj.ReportCode = sent.ReportCode;
                    obj.EntrustPrice = sent.EntrustPrice;
                    obj.MktEntrustAmount = sent.EntrusValue;
                }
                return obj;
            }).ToList();


            // Risk rows are also matched to sent stocks by 1-based InsStockId. There is no range
            // check here, so every risk row must carry an id from 1 to the list count.
            List<RuleInfo> riskList = new List<RuleInfo>();
            foreach (var tmpRisk in result.CrossbusInsriskdetail)
            {
                InsOrderStockInEntity stockInModel = req.InsStockList[tmpRisk.InsStockId - 1];
                //根据股票代码信息取方向单位，市场代码，报价单位等信息
                var stockModel = GContext.Get<IClientCacheReader>().Stock.GetPK(stockInModel.ReportCode, stockInModel.MarketNo, false);
                // Block type, market, stock type and direction together choose the entrust
                // settings, whose NumUnit labels the amount.
                string blockType = CommFunc.getBlockType(stockInModel.ReportCode, stockInModel.MarketNo);
                SpotEntrustEntity einfo = CommFunc.GetEntrustInfo(stockModel.MarketNo.ToString(), stockModel.StockType.ToString(), stockInModel.EntrustDirection.ToString(), blockType);
                // When no entrust settings are found, the amount unit falls back to 股.
                string numunit = einfo == null ? "股" : einfo.NumUnit;

                RuleInfo model = new RuleInfo();
                model.AssetID = req.AssetId;
                model.CalcValue = tmpRisk.CalcValue;
                model.CombiID = req.CombiId;
                model.CompareDirection = tmpRisk.CompareDirection.ToString();
                model.DisplayUnit = tmpRisk.DisplayUnit;
                model.EntrustAmount = stockInModel.EntrusValue;
                model.EntrustAmountUnit = numunit;
                model.EntrustDirection = stockInModel.EntrustDirection;
                model.EntrustPrice = stockInModel.EntrustPrice;
                // Currency number and price unit are fixed values; they are not taken from the
                // stock.
                model.EntrustPriceCurrencyNo = "0";
                model.EntrustPriceUnit = "元";
                model.FundID = req.FundId;
                // The market comes from the cached stock record, while the report code comes from
                // the request row.
                model.MarketNo = stockModel.MarketNo;
                model.Remark = tmpRisk.RemarkShort;
                model.ReportCode = stockInModel.ReportCode;
                model.RiskSerialNo = tmpRisk.RiskSerialNo;
                model.RuleID = tmpRisk.RuleId.ToString();
                model.RuleSummary = tmpRisk.RuleSummary;
                model.RuleType = tmpRisk.RuleType;
                model.SetValue = tmpRisk.SetValue;
                model.WarnOperation = tmpRisk.WarnOperation;

                riskList.Add(model);
            }
            ret.RiskList = riskList;
            return ret;
        }

        /// <summary>
        /// Builds the same instruction rows as BasketInsComboOrder and returns the raw operation
        /// output without mapping it. Unlike the combo method, it fixes risk interaction to '0' and
        /// passes company id -1.
        /// </summary>
        public LSOUTPUT_调仓_篮子指令批量下达 BasketInsOrder(InsBatchOrderInEntity insList, bool needRiskWarning)
        {
            int busiDate = CommonFunc.GetBusinessDate();
            string operatorCode = GContext.Get<IAppSession>().OperatorNo;
            LSINPUT_调仓_篮子指令批量下达 param = new LSINPUT_调仓_篮子指令批量下达();
            // Set to '0' whatever the request's RiskWarning holds.
            param.RiskWarningInteractive = '0';

            crossbus_ins_direct_in input = null;

            string strRemark = insList.OrderMode == BatchConvertOrderMode.Advise || insList.OrderMode == BatchConvertOrderMode.Decide ? "投资建议" : "策略";
            foreach (var tmpStock in insList.InsStockList)
            {
                input = new crossbus_ins_direct_in();
                input.FundId = insList.FundId;
                input.AssetId = insList.AssetId;
                input.CombiId = insList.CombiId;
                input.MarketNo = tmpStock.MarketNo;
                input.ReportCode = tmpStock.ReportCode;
                input.InvestType = tmpStock.InvestType;
                input.EntrustDirection = tmpStock.EntrustDirection;
                input.InsPrice = tmpStock.LimitPrice;
                input.InsTargetType = insList.TargetType;
                input.InstrTargetValue = tmpStock.EntrusValue;
                input.InsAmount = tmpStock.EntrusValue;
                input.TradeOperator = insList.OperatorNo;
                input.InsBeginDate = insList.BeginDate;
                input.InsEndDate = insList.EndDate;
                input.Remark = insList.Remark + "##" + insList.InsDisplayType + "##" + insList.InsType + "##" + strRemark;

                param.CrossbusInsDirectIn.Add(input);
            }

            // Company id -1 is passed here, in place of the session's company id.
            return GContext.Get<LSControllerEQ>().LS_调仓_篮子指令批量下达.Call(param, -1);

        }

        /// <summary>
        /// Pure pass-through. The caller builds the whole risk trial input, and the call uses
        /// company id -1.
        /// </summary>
        public LSOUTPUT_篮子交易_指令风控试算 BasketRisk(LSINPUT_篮子交易_指令风控试算 paramIn)
        {
            return GContext.Get<LSControllerEQ>().LS_篮子交易_指令风控试算.Call(paramIn, -1);
        }


        /// <summary>
        /// Creates schemes from a batch request, one qytccl_scheme_new per stock. Trigger,
        /// arbitrage, completion percentages, price interval, limit-price type and timing settings
        /// are taken from the request and repeated on every row. Market, code, direction, amounts
        /// and prices come from each stock.
        /// </summary>
        public LSOUTPUT_组合调仓策略_方案新建 BatchConvertOrder(InsBatchOrderInEntity req)
        {
            InsOrderOutEntity ret = new InsOrderOutEntity();

            LSINPUT_组合调仓策略_方案新建 param = new LSINPUT_组合调仓策略_方案新建();
            param.RiskWarningInteractive = req.RiskWarning;

            qytccl_scheme_new input = null;
            foreach (var tmpStock in req.InsStockList)
            {
                input = new qytccl_scheme_new();
                input.FundId = req.FundId;
                input.AssetId = req.AssetId;
                input.CombiId = req.CombiId;
                input.MarketNo = tmpStock.MarketNo;
                input.ReportCode = tmpStock.ReportCode;
                input.EntrustDirection = tmpStock.EntrustDirection;
                input.InvestType = tmpStock.InvestType;
                input.EntrustAmount = tmpStock.EntrusValue;//预计委托量

                input.StockholderId = tmpStock.StockholderId;
                input.TradeSeat = tmpStock.TradeSeat;
                // Business property is always '0' for rows built here.
                input.BusinessProperty = '0';
                input.EntrustPrice = tmpStock.EntrustPrice;

                input.TradeInterfaceType = req.TradeInterfaceType;
                input.EntrustBalance = tmpStock.InsBalance;//预计委托金额

                input.TriggerType = req.TriggerType;
                input.TriggerValue = req.TriggerValue;
                input.OrderArbitrage = req.OrderArbitrage;
                input.EachFinishedPercent = req.EachFinishedPercent;
                input.SecondFlagTriggerPercent = req.SecondFlagTriggerPercent;
                input.EntrustPriceType = tmpStock.EntrustPriceType;
                input.AlgoEntrustPriceType = tmpStock.AlgoEntrustPriceType;
                input.AlgoEntrustPriceInterval = req.StockPriceInterval;
                // LimitPrice is chosen by type. '0' gives 0, '3' takes the stock's LimitPrice, and
                // '1' or '2' take LimitPriceRatio. For example, type '2' with a ratio of 15 sends
                // 15. Any other type code leaves LimitPrice unassigned.
                input.LimitPriceType = req.LimitPriceType;
                /*
                '0' => '市场价',
                '3' => '限价',
                '1' => '比例%',
                '2' => '比例bp',                           
                 */
                if (input.LimitPriceType == '0')
                {
                    input.LimitPrice = 0;
                }
                else if (input.LimitPriceType == '3')
                {
                    input.LimitPrice = tmpStock.LimitPrice;
                }
                else if (input.LimitPriceType == '1' || input.LimitPriceType == '2')
                {
                    input.LimitPrice = tmpStock.LimitPriceRatio;
                }

                // Every row gets the same InsId from the request, which ties all schemes in this
                // call to one instruction.
                input.InsId = req.InsId;
                input.ReentrustTimeEx = req.ReentrustTimeEx;
                input.EntrustIntervalEx = req.EntrustIntervalEx;
                input.SchemeType = req.SchemeType;//'H'未完成方案；
                //T"未完成方案转交易;默认0
                input.RunFlag = req.EntrustTime == 2 ? '1' : '0';
                // Limit-breach control and the opening-rate limit are fixed to their inactive
                // values for newly created rows.
                input.PlmtControlFlag = '0'; //"1"计算冲出涨跌停限制;默认0
                input.OpensetRateLimit = 0d;// "参数项子“开盘时价格逼近涨跌停的比例限制”:默认为0，表示该参数无效。当计算得到的策略执行价格在开盘阶段向涨跌停价方向超出上述比例时，手动输入价格=上述比例*昨收盘价，自动输入的价格 = 波动范围比例*昨收盘价*0.5"	bp
                param.QytcclSchemeNew.Add(input);
            }

            // A single call creates all rows at once, and its output goes back to the caller
            // unchanged.
            var result = GContext.Get<LSControllerEQ>().LS_组合调仓策略_方案新建.Call(param, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

            return result;
        }

        /// <summary>
        /// 【分拆 or 组装】方案新建
        /// </summary>
        /// <param name="paramList"></param>
        /// <param name="RiskWarning"></param>
        /// <returns></returns>
        public LSOUTPUT_组合调仓策略_方案新建 BatchConvertOrder(List<qytccl_scheme_new> paramList, char RiskWarning)
        {
            // Overload for rows the caller has already built, for example after splitting or
            // merging. No defaults or limit-price mapping are applied, so every field must already
            // be set.
            InsOrderOutEntity ret = new InsOrderOutEntity();

            LSINPUT_组合调仓策略_方案新建 param = new LSINPUT_组合调仓策略_方案新建();
            param.RiskWarningInteractive = RiskWarning;
            // Rows are added in the caller's order and without copying; the list objects
            // themselves go into the input.
            param.QytcclSchemeNew.AddRange(paramList);
            var result = GContext.Get<LSControllerEQ>().LS_组合调仓策略_方案新建.Call(param, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            return result;
        }

        /// <summary>
        /// 投资建议 - 分拆 or 组装 方案新建
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public LSOUTPUT_组合调仓策略_投资建议_方案新建 AdviseBatchConvertOrder(InsBatchOrderInEntity req)
        {
            InsOrderOutEntity ret = new InsOrderOutEntity();

            LSINPUT_组合调仓策略_投资建议_方案新建 param = new LSINPUT_组合调仓策略_投资建议_方案新建();
            param.RiskWarningInteractive = req.RiskWarning;

            qytccl_scheme_new input = null;
            foreach (var tmpStock in req.InsStockList)
            {
                input = new qytccl_scheme_new();
                input.FundId = req.FundId;
                input.AssetId = req.AssetId;
                input.CombiId = req.CombiId;
                input.MarketNo = tmpStock.MarketNo;
                input.ReportCode = tmpStock.ReportCode;
                input.EntrustDirection = tmpStock.EntrustDirection;
                input.InvestType = tmpStock.InvestType;
                input.EntrustAmount = tmpStock.EntrusValue;//预计委托量

                input.StockholderId = tmpStock.StockholderId;
                input.TradeSeat = tmpStock.TradeSeat;
                input.BusinessProperty = '0';
                input.EntrustPrice = tmpStock.EntrustPrice;

                input.TradeInterfaceType = req.TradeInterfaceType;
                input.EntrustBalance = tmpStock.InsBalance;//预计委托金额

                input.TriggerType = req.TriggerType;
                input.TriggerValue = req.TriggerValue;
                input.OrderArbitrage = req.OrderArbitrage;
                input.EachFinishedPercent = req.EachFinishedPercent;
                input.SecondFlagTriggerPercent = req.SecondFlagTriggerPercent;
                input.EntrustPriceType = tmpStock.EntrustPriceType;
                input.AlgoEntrustPriceType = tmpStock.AlgoEntrustPriceType;
                input.AlgoEntrustPriceInterval = req.StockPriceInterval;
                input.LimitPriceType = req.LimitPriceType;
                /*
                '0' => '市场价',
                '3' => '限价',
                '1' => '比例%',
                '2' => '比例bp',                           
                 */
                if (input.LimitPriceType == '0')
                {
                    input.LimitPrice = 0;
                }
                else if (input.LimitPriceType == '3')
                {
                    input.LimitPrice = tmpStock.LimitPrice;
                }
                else if (input.LimitPriceType == '1' || input.LimitPriceType == '2')
                {
                    input.LimitPrice = tmpStock.LimitPriceRatio;
                }

                input.InsId = req.InsId;
                input.ReentrustTimeEx = req.ReentrustTimeEx;
                input.EntrustIntervalEx = req.EntrustIntervalEx;
                input.SchemeType = req.SchemeType;//'H'未完成方案；
                //T"未完成方案转交易;默认0
                input.RunFlag = req.EntrustTime == 2 ? '1' : '0';
                input.PlmtControlFlag = '0'; //"1"计算冲出涨跌停限制;默认0
                input.OpensetRateLimit = 0d;// "参数项子“开盘时价格逼近涨跌停的比例限制”:默认为0，表示该参数无效。当计算得到的策略执行价格在开盘阶段向涨跌停价方向超出上述比例时，手动输入价格=上述比例*昨收盘价，自动输入的价格 = 波动范围比例*昨收盘价*0.5"	bp
                param.QytcclSchemeNew.Add(input);
            }

            // The advice operation is called with the session's company id; its output is returned
            // as is.
            var result = GContext.Get<LSControllerEQ>().LS_组合调仓策略_投资建议_方案新建.Call(param, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

            return result;

        }


        /// <summary>
        /// 投资建议 - 分拆 or 组装 方案新建
        /// </summary>
        /// <param name="paramList"></param>
        /// <param name="RiskWarning"></param>
        /// <returns></returns>
        public LSOUTPUT_组合调仓策略_投资建议_方案新建 AdviseBatchConvertOrder(List<qytccl_scheme_new> paramList, char RiskWarning)
        {
            InsOrderOutEntity ret = new InsOrderOutEntity();

            LSINPUT_组合调仓策略_投资建议_方案新建 param = new LSINPUT_组合调仓策略_投资建议_方案新建();
            param.RiskWarningInteractive = RiskWarning;
            param.QytcclSchemeNew.AddRange(paramList);

            var result = GContext.Get<LSControllerEQ>().LS_组合调仓策略_投资建议_方案新建.Call(param, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            return result;
        }

        /// <summary>
        /// 拆组合-修改
        /// </summary>
        /// <param name="paramInList"></param>
        /// <returns></returns>
        public LSOUTPUT_组合调仓策略_方案修改 BatchConvertChangeStratage(List<StrategyOperaParam> paramInList)
        {
            LSINPUT_组合调仓策略_方案修改 paramIn = new LSINPUT_组合调仓策略_方案修改();
            paramIn.RiskWarningInteractive = '0';
            qytccl_scheme_modify detail = null;
            foreach (var tmpParam in paramInList)
            {
                detail = new qytccl_scheme_modify();
                detail.AlgoEntrustPriceType = tmpParam.AlgoEntrustPriceType;
                detail.EntrustPriceType = tmpParam.EntrustPriceType;
                detail.EntrustPrice = tmpParam.EntrustPrice;
                detail.EntrustAmount = tmpParam.EntrustAmount;
                detail.SchemeCode = tmpParam.SchemeCode;
                detail.SchemeInsCode = tmpParam.SchemeInsCode;
                detail.SchemeStartTime = tmpParam.SchemeStartTime;
                detail.SchemeEndTime = tmpParam.SchemeEndTime;
                detail.TriggerType = tmpParam.TriggerType;
                detail.TriggerValue = tmpParam.TriggerValue;
                detail.OrderArbitrage = tmpParam.OrderArbitrage;
                detail.EachFinishedPercent = tmpParam.EachFinishedPercent;
                detail.SecondFlagTriggerPercent = tmpParam.SecondFlagTriggerPercent;
                detail.AlgoEntrustPriceInterval = tmpParam.AlgoEntrustPriceInterval;
                detail.LimitPriceType = tmpParam.LimitPriceType;
                detail.LimitPrice = tmpParam.LimitPrice;
                detail.ReentrustTimeEx = tmpParam.ReentrustTimeEx;
                detail.EntrustIntervalEx = tmpParam.EntrustIntervalEx;
                detail.OpensetRateLimit = tmpParam.OpensetRateLimit;
                detail.PlmtControlFlag = tmpParam.PlmtControlFlag;
                detail.RiseFallRatio = tmpParam.RiseFallRatio;
                detail.UpDownLimitDeal = tmpParam.UpDownLimitDeal;
                detail.ControlType = tmpParam.ControlType;
                paramIn.QytcclSchemeModify.Add(detail);
            }
            var service = GContext.Get<IClientCacheReader>();


            // All modifications go out in one call under the session's company id.
            var result = GContext.Get<LSControllerEQ>().LS_组合调仓策略_方案修改.Call(paramIn, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

            return result;
        }

        /// <summary>
        /// 拆组合-修改
        /// </summary>
        /// <param name="paramInList"></param>
        /// <returns></returns>
        public LSOUTPUT_组合调仓策略_投资建议_方案修改 BatchConvertChangeStratageAdvise(List<StrategyOperaParam> paramInList)
        {
            LSINPUT_组合调仓策略_投资建议_方案修改 paramIn = new LSINPUT_组合调仓策略_投资建议_方案修改();
            paramIn.RiskWarningInteractive = '0';
            qytccl_scheme_modify detail = null;
            foreach (var tmpParam in paramInList)
            {
                detail = new qytccl_scheme_modify();
                detail.AlgoEntrustPriceType = tmpParam.AlgoEntrustPriceType;
                detail.EntrustPriceType = tmpParam.EntrustPriceType;
                detail.EntrustPrice = tmpParam.EntrustPrice;
                detail.EntrustAmount = tmpParam.EntrustAmount;
                detail.SchemeCode = tmpParam.SchemeCode;
                detail.SchemeInsCode = tmpParam.SchemeInsCode;
                detail.SchemeStartTime = tmpParam.SchemeStartTime;
                detail.SchemeEndTime = tmpParam.SchemeEndTime;
                detail.TriggerType = tmpParam.TriggerType;
                detail.TriggerValue = tmpParam.TriggerValue;
                detail.OrderArbitrage = tmpParam.OrderArbitrage;
                detail.EachFinishedPercent = tmpParam.EachFinishedPercent;
                detail.SecondFlagTriggerPercent = tmpParam.SecondFlagTriggerPercent;
                detail.AlgoEntrustPriceInterval = tmpParam.AlgoEntrustPriceInterval;
                detail.LimitPriceType = tmpParam.LimitPriceType;
                detail.LimitPrice = tmpParam.LimitPrice;
                detail.ReentrustTimeEx = tmpParam.ReentrustTimeEx;
                detail.EntrustIntervalEx = tmpParam.EntrustIntervalEx;
                detail.OpensetRateLimit = tmpParam.OpensetRateLimit;
                detail.PlmtControlFlag = tmpParam.PlmtControlFlag;
                detail.RiseFallRatio = tmpParam.RiseFallRatio;
                detail.UpDownLimitDeal = tmpParam.UpDownLimitDeal;
                detail.ControlType = tmpParam.ControlType;
                paramIn.QytcclSchemeModify.Add(detail);
            }
            var service = GContext.Get<IClientCacheReader>();


            // The whole list is sent in one advice modify call, and the raw output is returned.
            var result = GContext.Get<LSControllerEQ>().LS_组合调仓策略_投资建议_方案修改.Call(paramIn, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

            return result;
        }
    }
}
