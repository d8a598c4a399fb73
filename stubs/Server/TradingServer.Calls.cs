// Part of the trading-server stand-in: the LS_* calls, each served from its input.
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Cache;
using BRITEREX.Service;
using BRITEREX.Service.EQ;

namespace Stubs.Server
{
    public partial class TradingServer
    {
        private const char Running = '2', Paused = '5', NotActive = 'E', Cancelled = 'a';
        private static readonly char[] SchemeFinal = { '9', 'a', 'b', 'c', 'd' };

        /// <summary>One security line of a request, whatever the call.</summary>
        private class Line
        {
            public int FundId, AssetId, CombiId, MarketNo, Direction, InsId, InsStockId;
            public string Code;
            public double Amount, Price;
        }

        private static RowResult Error(int no, string format, params object[] args)
        {
            return new RowResult { ErrorNo = no, ErrorInfo = string.Format(format, args) };
        }

        #region 检查与风控
        /// <summary>Cash and sellable checks of the lines taken together: a buy beyond the unit's
        /// available cash or a sell beyond the portfolio's sellable amount is an error of its line.</summary>
        private List<RowResult> Check(List<Line> lines)
        {
            var used = new Dictionary<string, double>();
            var results = new List<RowResult>();
            foreach (Line l in lines)
            {
                RowResult r = new RowResult();
                StockRow stock = Stock(l.MarketNo, l.Code);
                if (stock == null)
                {
                    r = Error(710001, "证券{0}不存在", l.Code);
                }
                else if (l.Amount <= 0)
                {
                    r = Error(710003, "证券{0}数量必须大于0", l.Code);
                }
                else if (l.Direction == 1)
                {
                    AssetRow asset = Asset(l.FundId, l.AssetId);
                    double need = l.Amount * (l.Price > 0 ? l.Price : PriceOf(l.MarketNo, l.Code));
                    double avail = asset == null ? 0 : (IsHk(l.MarketNo) ? asset.T2TradeAvailable : asset.T1CashAvailableValue);
                    string key = "C" + l.AssetId + IsHk(l.MarketNo);
                    double total = (used.ContainsKey(key) ? used[key] : 0) + need;
                    if (total > avail + 1e-6)
                    {
                        r = Error(710002, "证券{0}买入金额{1:F2}超过可用资金{2:F2}", l.Code, total, avail);
                    }
                    else
                    {
                        used[key] = total;
                    }
                }
                else if (l.Direction == 2)
                {
                    PositionRow pos = Position(l.CombiId, l.MarketNo, l.Code);
                    double avail = pos == null ? 0 : pos.AvailableAmount;
                    string key = "S" + l.CombiId + "_" + l.MarketNo + "_" + l.Code;
                    double total = (used.ContainsKey(key) ? used[key] : 0) + l.Amount;
                    if (total > avail + 1e-6)
                    {
                        r = Error(710013, "证券{0}可卖数量不足，冻结数量{1}，可用数量{2}", l.Code, total, avail);
                    }
                    else
                    {
                        used[key] = total;
                    }
                }
                results.Add(r);
            }
            return results;
        }

        /// <summary>The risk rules hit by a line: trading a suspended security is forbidden
        /// (WarnOperation 2); buying an ST security, or buying more than 20% of the unit's net
        /// value in one line, warns (WarnOperation 1).</summary>
        private List<T> Rules<T>(Line l, int serial) where T : RiskRow, new()
        {
            var hits = new List<T>();
            StockRow stock = Stock(l.MarketNo, l.Code);
            QuoteRow quote = Quote(l.MarketNo, l.Code);
            if (stock == null)
            {
                return hits;
            }
            Func<int, int, string, int, double, double, string, T> hit = (rule, warn, summary, compare, calc, set, unit) => new T
            {
                InsStockId = serial, RiskSerialNo = serial, RuleId = rule, RuleSummary = summary, RuleType = 1, RuleTypeName = "交易限制",
                WarnOperation = warn, WarnLevel = warn, CompareDirection = compare, CalcValue = calc, SetValue = set, DisplayUnit = unit,
                RemarkShort = stock.StockName + ":" + summary, ReportCode = l.Code, MarketNo = l.MarketNo
            };
            if (stock.StockStatus == '4' || (quote != null && quote.Suspended))
            {
                hits.Add(hit(1001, 2, "停牌证券禁止交易", 2, 1, 1, ""));
            }
            if (l.Direction == 1 && stock.StockStatus == '2')
            {
                hits.Add(hit(1002, 1, "买入ST证券预警", 2, 1, 1, ""));
            }
            AssetRow asset = Asset(l.FundId, l.AssetId);
            if (l.Direction == 1 && asset != null && asset.NetValue > 0)
            {
                double ratio = Math.Round(l.Amount * (l.Price > 0 ? l.Price : PriceOf(l.MarketNo, l.Code)) * (IsHk(l.MarketNo) ? HkdRate : 1) / asset.NetValue * 100, 2);
                if (ratio > 20)
                {
                    hits.Add(hit(1003, 1, "单笔买入金额占单元净值比例", 1, ratio, 20, "%"));
                }
            }
            return hits;
        }

        private static bool Blocked(IEnumerable<RiskRow> hits, char riskWarningInteractive)
        {
            return hits.Any(h => h.WarnOperation == 2 || (riskWarningInteractive == '1' && h.WarnOperation == 1));
        }
        #endregion

        #region 指令
        public LSOUTPUT_调仓_篮子指令批量下达 InsOrder(LSINPUT_调仓_篮子指令批量下达 input, int companyId)
        {
            using (Session())
            {
                var output = new LSOUTPUT_调仓_篮子指令批量下达();
                List<crossbus_ins_direct_in> rows = input.CrossbusInsDirectIn;
                var lines = rows.Select(r => new Line
                {
                    FundId = r.FundId, AssetId = r.AssetId, CombiId = r.CombiId, MarketNo = r.MarketNo, Code = r.ReportCode,
                    Direction = r.EntrustDirection, Amount = r.InsAmount, Price = r.InsPrice
                }).ToList();
                List<RowResult> results = Check(lines);
                for (int i = 0; i < lines.Count; i++)
                {
                    output.CrossbusInsriskdetail.AddRange(Rules<crossbus_insriskdetail>(lines[i], i + 1));
                }
                bool stop = lines.Count == 0 || results.Any(r => r.ErrorNo != 0) || Blocked(output.CrossbusInsriskdetail, input.RiskWarningInteractive);
                InsRow ins = stop ? null : CreateIns(rows, lines);
                for (int i = 0; i < Math.Max(1, lines.Count); i++)
                {
                    RowResult r = i < results.Count ? results[i] : Error(710004, "没有指令证券");
                    output.CrossbusInsDealdetail.Add(new crossbus_ins_dealdetail
                    {
                        InsId = ins == null ? 0 : ins.InsId, InsStockId = i + 1, InsStatus = ins == null ? '0' : ins.InsStatus,
                        ErrorNo = r.ErrorNo, ErrorInfo = r.ErrorInfo
                    });
                }
                if (stop)
                {
                    output.ErrorNo = 710000;
                    output.ErrorInfo = "指令下达失败";
                }
                return output;
            }
        }

        /// <summary>Creates the instruction and its stocks, reserving the buy cash and the sell amounts.</summary>
        private InsRow CreateIns(List<crossbus_ins_direct_in> rows, List<Line> lines)
        {
            crossbus_ins_direct_in first = rows[0];
            string[] remark = (first.Remark ?? string.Empty).Split(new[] { "##" }, StringSplitOptions.None);
            int displayType;
            InsRow ins = new InsRow
            {
                InsId = NewId(), InsStatus = '3', FundId = first.FundId, AssetId = first.AssetId, CombiId = first.CombiId,
                InsType = remark.Length > 2 && remark[2].Length > 0 ? remark[2][0] : '4',
                InsDisplayType = remark.Length > 1 && int.TryParse(remark[1], out displayType) ? displayType : 0,
                TradeOperator = first.TradeOperator, Remark = first.Remark,
                MarketNoList = string.Join(",", rows.Select(r => r.MarketNo).Distinct())
            };
            ins.InsBatchSerialNo = ins.InsId;
            Insert(ins);
            for (int i = 0; i < rows.Count; i++)
            {
                Line l = lines[i];
                InsStockRow s = new InsStockRow
                {
                    InsId = ins.InsId, InsStockId = i + 1, FundId = l.FundId, AssetId = l.AssetId, CombiId = l.CombiId,
                    MarketNo = l.MarketNo, ReportCode = l.Code, EntrustDirection = l.Direction, StockType = Stock(l.MarketNo, l.Code).StockType,
                    InsAmount = l.Amount, InsPrice = l.Price
                };
                if (l.Direction == 1)
                {
                    s.Reserved = l.Amount * (l.Price > 0 ? l.Price : PriceOf(l.MarketNo, l.Code));
                    MoveCash(l.FundId, l.AssetId, l.MarketNo, -s.Reserved, 0);
                }
                else if (l.Direction == 2)
                {
                    MoveSellable(l.CombiId, l.MarketNo, l.Code, -l.Amount);
                }
                Insert(s);
            }
            return ins;
        }

        /// <summary>Adds to a unit's available cash (HKD for Hong Kong Connect) and current cash (CNY).</summary>
        private void MoveCash(int fundId, int assetId, int marketNo, double available, double current)
        {
            AssetRow asset = Asset(fundId, assetId);
            if (asset == null)
            {
                return;
            }
            if (IsHk(marketNo))
            {
                asset.T2TradeAvailable += available;
                asset.CurrentCash += current * HkdRate;
            }
            else
            {
                asset.T1CashAvailableValue += available;
                asset.CurrentCash += current;
            }
            Changed(asset, CacheOperateType.Update);
        }

        private void MoveSellable(int combiId, int marketNo, string code, double amount)
        {
            PositionRow pos = Position(combiId, marketNo, code);
            if (pos != null)
            {
                pos.AvailableAmount += amount;
                Changed(pos, CacheOperateType.Update);
            }
        }

        public LSOUTPUT_篮子交易_指令风控试算 InsRiskTrial(LSINPUT_篮子交易_指令风控试算 input, int companyId)
        {
            using (Session())
            {
                var output = new LSOUTPUT_篮子交易_指令风控试算();
                var lines = input.HslzInsRiskprecheckIn.Select(r => new Line
                {
                    FundId = r.FundId, AssetId = r.AssetId, CombiId = r.CombiId, MarketNo = r.MarketNo, Code = r.ReportCode,
                    Direction = r.EntrustDirection, Amount = r.InstrTargetValue, Price = r.InsPrice
                }).ToList();
                List<RowResult> results = Check(lines);
                for (int i = 0; i < lines.Count; i++)
                {
                    List<hslz_insriskdetail> hits = Rules<hslz_insriskdetail>(lines[i], i + 1);
                    output.HslzInsriskdetail.AddRange(hits);
                    output.HslzInsRiskdetailOut.Add(new hslz_ins_riskdetail_out
                    {
                        InsStockId = i + 1, ErrorNo = results[i].ErrorNo, ErrorInfo = results[i].ErrorInfo,
                        RiskWarningFlag = hits.Count > 0 ? '1' : '0'
                    });
                }
                return output;
            }
        }

        public LSOUTPUT_沪深公共_沪深竞价指令批量撤销 InsCancel(LSINPUT_沪深公共_沪深竞价指令批量撤销 input, int companyId)
        {
            using (Session())
            {
                var output = new LSOUTPUT_沪深公共_沪深竞价指令批量撤销();
                foreach (zlpub_oinscancelbatch row in input.ZlpubOinscancelbatch)
                {
                    RowResult r = CancelIns(row.InsId, false);
                    output.HspubOpubinscancelreturn.Add(new hspub_opubinscancelreturn { InsId = row.InsId, ErrorNo = r.ErrorNo, ErrorInfo = r.ErrorInfo });
                }
                return output;
            }
        }

        public LSOUTPUT_港股通指令_港股通指令批量撤销 HkInsCancel(LSINPUT_港股通指令_港股通指令批量撤销 input, int companyId)
        {
            using (Session())
            {
                var output = new LSOUTPUT_港股通指令_港股通指令批量撤销();
                foreach (zlpub_oinscancelbatch row in input.ZlpubOinscancelbatch)
                {
                    RowResult r = CancelIns(row.InsId, true);
                    output.HkinsInscancelresult.Add(new hkins_inscancelresult { InsId = row.InsId, ErrorNo = r.ErrorNo, ErrorInfo = r.ErrorInfo });
                }
                return output;
            }
        }

        /// <summary>Cancels an executing instruction: its pending entrusts, schemes and waiting
        /// advices are cancelled and what it still reserved is released.</summary>
        private RowResult CancelIns(int insId, bool hk)
        {
            InsRow ins = RowsOf<InsRow>().FirstOrDefault(x => x.InsId == insId);
            if (ins == null)
            {
                return Error(740001, "指令{0}不存在", insId);
            }
            int[] markets = ins.MarketNoList.Split(',').Select(int.Parse).ToArray();
            if (hk ? !markets.Any(IsHk) : markets.All(IsHk))
            {
                return Error(740003, hk ? "指令{0}不是港股通指令" : "指令{0}不是沪深指令", insId);
            }
            if (ins.InsStatus != '3')
            {
                return Error(740002, "指令{0}已撤销或已完成，不能撤销", insId);
            }
            foreach (SpotEntrustRow e in RowsOf<SpotEntrustRow>().Where(x => x.InsId == insId && x.EntrustStatus == '2'))
            {
                CancelEntrust(e);
            }
            foreach (StrategyRow s in RowsOf<StrategyRow>().Where(x => x.InsId == insId && !SchemeFinal.Contains(x.SchemeStatus)))
            {
                s.SchemeStatus = Cancelled;
                Changed(s, CacheOperateType.Update);
            }
            foreach (AdviseRow a in RowsOf<AdviseRow>().Where(x => x.InsId == insId && x.AdviseStatus == '1'))
            {
                a.AdviseStatus = '4';
                Changed(a, CacheOperateType.Update);
            }
            foreach (InsStockRow s in RowsOf<InsStockRow>().Where(x => x.InsId == insId))
            {
                double remaining = s.InsAmount - s.DealAmount - s.TotalDealAmount;
                if (s.EntrustDirection == 1)
                {
                    MoveCash(s.FundId, s.AssetId, s.MarketNo, s.InsAmount == 0 ? 0 : s.Reserved * remaining / s.InsAmount, 0);
                }
                else if (s.EntrustDirection == 2)
                {
                    MoveSellable(s.CombiId, s.MarketNo, s.ReportCode, remaining);
                }
            }
            ins.InsStatus = '6';
            Changed(ins, CacheOperateType.Update);
            return new RowResult();
        }
        #endregion

        #region 方案
        public LSOUTPUT_组合调仓策略_方案新建 SchemeNew(LSINPUT_组合调仓策略_方案新建 input, int companyId)
        {
            var output = new LSOUTPUT_组合调仓策略_方案新建();
            SchemeNew(input, false, output.QytcclSchemeNewretdetail, output.QyclpubRiskreturndetail);
            return output;
        }

        public LSOUTPUT_组合调仓策略_投资建议_方案新建 AdviseSchemeNew(LSINPUT_组合调仓策略_投资建议_方案新建 input, int companyId)
        {
            var output = new LSOUTPUT_组合调仓策略_投资建议_方案新建();
            SchemeNew(input, true, output.QytcclSchemeAdviseretdet, output.QyclpubRiskreturndetail);
            return output;
        }

        /// <summary>Creates one scheme per row on the matching stock of the row's instruction;
        /// RunFlag '1' starts it at once, otherwise it waits for activation.</summary>
        private void SchemeNew<T>(LSINPUT_组合调仓策略_方案新建 input, bool advise, List<T> details, List<qyclpub_riskreturndetail> risks)
            where T : qytccl_scheme_newretdetail, new()
        {
            using (Session())
            {
                var advises = new Dictionary<string, AdviseRow>();
                for (int i = 0; i < input.QytcclSchemeNew.Count; i++)
                {
                    qytccl_scheme_new r = input.QytcclSchemeNew[i];
                    T d = new T { StockCode = r.ReportCode, TradeMarketNo = r.MarketNo, EntrustDirection = r.EntrustDirection };
                    InsStockRow s = RowsOf<InsStockRow>().FirstOrDefault(x => x.InsId == r.InsId && x.CombiId == r.CombiId
                        && x.MarketNo == r.MarketNo && x.ReportCode == r.ReportCode && x.EntrustDirection == r.EntrustDirection);
                    List<qyclpub_riskreturndetail> hits = Rules<qyclpub_riskreturndetail>(new Line
                    {
                        FundId = r.FundId, AssetId = r.AssetId, CombiId = r.CombiId, MarketNo = r.MarketNo, Code = r.ReportCode,
                        Direction = r.EntrustDirection, Amount = r.EntrustAmount, Price = r.EntrustPrice
                    }, i + 1);
                    risks.AddRange(hits);
                    RowResult e = s == null ? Error(720001, "指令{0}中没有证券{1}，不能新建方案", r.InsId, r.ReportCode)
                        : SchemeAmountError(s, r.EntrustAmount, null);
                    if (e.ErrorNo == 0 && Blocked(hits, input.RiskWarningInteractive))
                    {
                        e = Error(720005, "风控拦截：{0}", hits.First().RuleSummary);
                    }
                    if (e.ErrorNo == 0)
                    {
                        StrategyRow st = new StrategyRow
                        {
                            StrategySerialNo = NewId(), SchemeInsSerialNo = s.InsId, SchemeStatus = r.RunFlag == '1' ? Running : NotActive,
                            Advise = advise, InsId = s.InsId, InsStockId = s.InsStockId, CombiId = s.CombiId, MarketNo = s.MarketNo,
                            ReportCode = s.ReportCode, EntrustDirection = s.EntrustDirection, SchemeStartTime = "093000", SchemeEndTime = "150000"
                        };
                        st.SchemeCode = "FA" + st.StrategySerialNo;
                        Apply(st, r);
                        Insert(st);
                        if (advise)
                        {
                            NewAdvise(advises, new Line
                            {
                                FundId = r.FundId, AssetId = r.AssetId, CombiId = s.CombiId, MarketNo = s.MarketNo, Code = s.ReportCode,
                                Direction = s.EntrustDirection, Amount = r.EntrustAmount, Price = r.EntrustPrice, InsId = s.InsId
                            }, r.TradeInterfaceType, 4);
                        }
                        d.StrategySerialNo = st.StrategySerialNo;
                        d.UsableVol = s.InsAmount - s.DealAmount - s.TotalDealAmount;
                    }
                    d.ErrorNo = e.ErrorNo;
                    d.ErrorInfo = e.ErrorInfo;
                    details.Add(d);
                }
            }
        }

        /// <summary>The error of a scheme amount on an instruction stock: the instruction must be
        /// executing, the stock without another live scheme and the amount within what is left
        /// (a modify, self set, within the instruction's amount: the plug-in sends the scheme's own).</summary>
        private RowResult SchemeAmountError(InsStockRow s, double amount, StrategyRow self)
        {
            InsRow ins = RowsOf<InsRow>().First(x => x.InsId == s.InsId);
            StrategyRow other = RowsOf<StrategyRow>().FirstOrDefault(x => x != self && x.InsId == s.InsId && x.InsStockId == s.InsStockId && !SchemeFinal.Contains(x.SchemeStatus));
            double left = self != null ? s.InsAmount : s.InsAmount - s.DealAmount - s.TotalDealAmount;
            if (ins.InsStatus != '3')
            {
                return Error(720002, "指令{0}不在执行状态，不能下达方案", ins.InsId);
            }
            if (other != null)
            {
                return Error(720003, "证券{0}已有未结束的方案{1}", s.ReportCode, other.SchemeCode);
            }
            if (amount > left + 1e-6)
            {
                return Error(720004, "证券{0}方案数量{1}超过指令剩余数量{2}", s.ReportCode, amount, left);
            }
            return new RowResult();
        }

        private static void Apply(StrategyRow st, SchemeParams r)
        {
            st.EntrustAmount = r.EntrustAmount;
            st.EntrustPrice = r.EntrustPrice;
            st.EntrustPriceType = r.EntrustPriceType;
            st.AlgoEntrustPriceType = r.AlgoEntrustPriceType;
            st.AlgoEntrustPriceInterval = r.AlgoEntrustPriceInterval;
            st.TriggerType = r.TriggerType;
            st.TriggerValue = r.TriggerValue;
            st.OrderArbitrage = r.OrderArbitrage;
            st.EachFinishedPercent = r.EachFinishedPercent;
            st.SecondFlagTriggerPercent = r.SecondFlagTriggerPercent;
            st.LimitPriceType = r.LimitPriceType;
            st.LimitPrice = r.LimitPrice;
            st.ReentrustTimeEx = r.ReentrustTimeEx;
            st.EntrustIntervalEx = r.EntrustIntervalEx;
            st.OpensetRateLimit = r.OpensetRateLimit;
            st.PlmtControlFlag = r.PlmtControlFlag;
            st.RiseFallRatio = r.RiseFallRatio;
        }

        public LSOUTPUT_组合调仓策略_方案修改 SchemeModify(LSINPUT_组合调仓策略_方案修改 input, int companyId)
        {
            var output = new LSOUTPUT_组合调仓策略_方案修改();
            SchemeModify(input, output.QytcclSchemeNewretdetail);
            return output;
        }

        public LSOUTPUT_组合调仓策略_投资建议_方案修改 AdviseSchemeModify(LSINPUT_组合调仓策略_投资建议_方案修改 input, int companyId)
        {
            var output = new LSOUTPUT_组合调仓策略_投资建议_方案修改();
            SchemeModify(input, output.QytcclSchemeAdviseretdet);
            return output;
        }

        /// <summary>Changes the parameters of running, paused or not yet active schemes.</summary>
        private void SchemeModify<T>(LSINPUT_组合调仓策略_方案修改 input, List<T> details) where T : qytccl_scheme_newretdetail, new()
        {
            using (Session())
            {
                foreach (qytccl_scheme_modify r in input.QytcclSchemeModify)
                {
                    StrategyRow st = RowsOf<StrategyRow>().FirstOrDefault(x => x.SchemeCode == r.SchemeCode);
                    T d = new T();
                    RowResult e;
                    if (st == null)
                    {
                        e = Error(720011, "方案{0}不存在", r.SchemeCode);
                    }
                    else if (st.SchemeStatus != Running && st.SchemeStatus != Paused && st.SchemeStatus != NotActive)
                    {
                        e = Error(720012, "方案{0}当前状态不允许修改", r.SchemeCode);
                    }
                    else
                    {
                        e = SchemeAmountError(RowsOf<InsStockRow>().First(x => x.InsId == st.InsId && x.InsStockId == st.InsStockId), r.EntrustAmount, st);
                    }
                    if (e.ErrorNo == 0)
                    {
                        Apply(st, r);
                        st.SchemeStartTime = string.IsNullOrEmpty(r.SchemeStartTime) ? st.SchemeStartTime : r.SchemeStartTime;
                        st.SchemeEndTime = string.IsNullOrEmpty(r.SchemeEndTime) ? st.SchemeEndTime : r.SchemeEndTime;
                        Changed(st, CacheOperateType.Update);
                        d.StrategySerialNo = st.StrategySerialNo;
                        d.StockCode = st.ReportCode;
                        d.TradeMarketNo = st.MarketNo;
                    }
                    d.ErrorNo = e.ErrorNo;
                    d.ErrorInfo = e.ErrorInfo;
                    details.Add(d);
                }
            }
        }

        public LSOUTPUT_轻量策略方案_现货轻量级策略方案激活 SchemeActivate(LSINPUT_轻量策略方案_现货轻量级策略方案激活 input, int companyId)
        {
            return SetSchemeStatus(new LSOUTPUT_轻量策略方案_现货轻量级策略方案激活(), input, s => s == '4' || s == Paused || s == NotActive, Running, "激活");
        }

        public LSOUTPUT_轻量策略方案_现货轻量级策略方案暂停 SchemePause(LSINPUT_轻量策略方案_现货轻量级策略方案暂停 input, int companyId)
        {
            return SetSchemeStatus(new LSOUTPUT_轻量策略方案_现货轻量级策略方案暂停(), input, s => s != '4' && s != Paused && !SchemeFinal.Contains(s), Paused, "暂停");
        }

        public LSOUTPUT_轻量策略方案_现货轻量级策略方案撤销 SchemeCancel(LSINPUT_轻量策略方案_现货轻量级策略方案撤销 input, int companyId)
        {
            return SetSchemeStatus(new LSOUTPUT_轻量策略方案_现货轻量级策略方案撤销(), input, s => !SchemeFinal.Contains(s), Cancelled, "撤销");
        }

        public LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销 AdviseSchemeCancel(LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销 input, int companyId)
        {
            return SetSchemeStatus(new LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销(), input, s => !SchemeFinal.Contains(s), Cancelled, "撤销");
        }

        /// <summary>Moves each named scheme to the new status when its status allows; one detail per serial number.</summary>
        private T SetSchemeStatus<T>(T output, LSINPUT_轻量策略方案_现货轻量级策略方案激活 input, Func<char, bool> allowed, char to, string verb)
            where T : LSOUTPUT_轻量策略方案_现货轻量级策略方案激活
        {
            using (Session())
            {
                foreach (qyqlcl_strategy_serial_no no in input.QyqlclStrategySerialNo)
                {
                    StrategyRow st = RowsOf<StrategyRow>().FirstOrDefault(x => x.StrategySerialNo == no.StrategySerialNo);
                    RowResult e = st == null ? Error(720021, "方案{0}不存在", no.StrategySerialNo)
                        : !allowed(st.SchemeStatus) ? Error(720022, "方案{0}当前状态不允许{1}", st.SchemeCode, verb) : new RowResult();
                    if (e.ErrorNo == 0)
                    {
                        st.SchemeStatus = to;
                        Changed(st, CacheOperateType.Update);
                    }
                    output.QymdclDetailErrorinfo.Add(new qymdcl_detail_errorinfo { StrategySerialNo = no.StrategySerialNo, ErrorNo = e.ErrorNo, ErrorInfo = e.ErrorInfo });
                }
                return output;
            }
        }
        #endregion

        #region 委托与投资建议
        public LSOUTPUT_篮子交易_委托下达 BasketEntrust(LSINPUT_篮子交易_委托下达 input, int companyId)
        {
            var output = new LSOUTPUT_篮子交易_委托下达();
            Entrust(input.HslzEntrustorder, input.RiskWarningInteractive, false, output.HslzEntrustdetail, output.HslzRiskdetail);
            return output;
        }

        public LSOUTPUT_篮子交易_投资建议委托 BasketAdvise(LSINPUT_篮子交易_投资建议委托 input, int companyId)
        {
            var output = new LSOUTPUT_篮子交易_投资建议委托();
            Entrust(input.HslzEntrustorder, input.RiskWarningInteractive, true, output.HslzAdviseEntrustdetailOut, output.HslzAdviseRiskdetailOut);
            return output;
        }

        public LSOUTPUT_港股通篮子_委托下达 HkBasketEntrust(LSINPUT_港股通篮子_委托下达 input, int companyId)
        {
            var output = new LSOUTPUT_港股通篮子_委托下达();
            Entrust(input.HklzEntrustorder, input.RiskWarningInteractive, false, output.HklzEntrustdetail, output.HklzRiskdetail);
            return output;
        }

        public LSOUTPUT_港股通篮子_投资建议委托 HkBasketAdvise(LSINPUT_港股通篮子_投资建议委托 input, int companyId)
        {
            var output = new LSOUTPUT_港股通篮子_投资建议委托();
            Entrust(input.HklzEntrustorder, input.RiskWarningInteractive, true, output.HklzAdviseEntrustdetailOut, output.HklzAdviseRiskdetailOut);
            return output;
        }

        /// <summary>Checks each order; a good one becomes an entrust (dealt at once when its price
        /// reaches the last price) or, for advices, a waiting advice stock. A detail per order.
        /// With RiskWarningInteractive '1' any rule hit holds the whole basket: the hits and a
        /// detail per order come back and nothing is placed, for the caller to confirm and resend
        /// with '0'.</summary>
        private void Entrust<TDetail, TRisk>(IEnumerable<hslz_entrustorder> orders, char riskWarningInteractive, bool advise, List<TDetail> details, List<TRisk> risks)
            where TDetail : EntrustRow, new() where TRisk : RiskRow, new()
        {
            using (Session())
            {
                if (riskWarningInteractive == '1')
                {
                    int n = 0;
                    var held = new List<TRisk>();
                    foreach (hslz_entrustorder o in orders)
                    {
                        n++;
                        held.AddRange(Rules<TRisk>(LineOf(o), n));
                    }
                    if (held.Count > 0)
                    {
                        risks.AddRange(held);
                        n = 0;
                        foreach (hslz_entrustorder o in orders)
                        {
                            n++;
                            RowResult h = Error(730011, "证券{0}触发风控，待确认后委托", o.ReportCode);
                            details.Add(new TDetail { RiskSerialNo = n, EntrustAmount = o.EntrustAmount, ExternalOrdid = n, ErrorNo = h.ErrorNo, ErrorInfo = h.ErrorInfo });
                        }
                        return;
                    }
                }
                int serial = 0;
                var advises = new Dictionary<string, AdviseRow>();
                foreach (hslz_entrustorder o in orders)
                {
                    serial++;
                    TDetail d = new TDetail { RiskSerialNo = serial, EntrustAmount = o.EntrustAmount, ExternalOrdid = serial };
                    Line line = LineOf(o);
                    List<TRisk> hits = Rules<TRisk>(line, serial);
                    risks.AddRange(hits);
                    InsStockRow insStock;
                    RowResult e = EntrustError(line, out insStock);
                    if (e.ErrorNo == 0 && Blocked(hits, '0'))
                    {
                        e = Error(730010, "风控拦截：{0}", hits.First(h => h.WarnOperation == 2).RuleSummary);
                    }
                    if (e.ErrorNo == 0 && advise)
                    {
                        AdviseRow a = NewAdvise(advises, line, InterfaceType(o.ThirdRemark), 0);
                        d.EntrustSerialNo = a.AdviseId;
                        Approve(a, hits);
                    }
                    else if (e.ErrorNo == 0)
                    {
                        d.EntrustSerialNo = NewEntrust(line, insStock).EntrustSerialNo;
                    }
                    d.ErrorNo = e.ErrorNo;
                    d.ErrorInfo = e.ErrorInfo;
                    details.Add(d);
                }
            }
        }

        private static Line LineOf(hslz_entrustorder o)
        {
            return new Line
            {
                FundId = o.FundId, AssetId = o.AssetId, CombiId = o.CombiId, MarketNo = o.MarketNo, Code = o.ReportCode,
                Direction = o.EntrustDirection, Amount = o.EntrustAmount, Price = o.EntrustPrice, InsId = o.InsId, InsStockId = o.InsStockId
            };
        }

        private RowResult EntrustError(Line l, out InsStockRow insStock)
        {
            insStock = null;
            StockRow stock = Stock(l.MarketNo, l.Code);
            QuoteRow q = Quote(l.MarketNo, l.Code);
            if (stock == null || q == null)
            {
                return Error(730001, "证券{0}不存在", l.Code);
            }
            if (stock.StockStatus == '4' || q.Suspended)
            {
                return Error(730002, "证券{0}停牌，不能委托", l.Code);
            }
            if (l.Amount <= 0 || (l.Direction == 1 && q.AmountPerHand > 0 && l.Amount % q.AmountPerHand != 0))
            {
                return Error(730004, "证券{0}委托数量必须是{1}的正整数倍", l.Code, q.AmountPerHand);
            }
            if (l.Price > 0 && (l.Price > q.UplimitedPrice + 1e-6 || l.Price < q.DownlimitedPrice - 1e-6))
            {
                return Error(730005, "证券{0}委托价格{1}超出涨跌停范围[{2},{3}]", l.Code, l.Price, q.DownlimitedPrice, q.UplimitedPrice);
            }
            if (l.InsId == 0)
            {
                return Check(new List<Line> { l })[0];
            }
            int insStockId = l.InsStockId;
            insStock = RowsOf<InsStockRow>().FirstOrDefault(x => x.InsId == l.InsId && x.InsStockId == insStockId);
            InsRow ins = RowsOf<InsRow>().FirstOrDefault(x => x.InsId == l.InsId);
            if (insStock == null || ins == null)
            {
                return Error(730006, "指令{0}中没有证券{1}", l.InsId, l.Code);
            }
            if (ins.InsStatus != '3')
            {
                return Error(730007, "指令{0}不在执行状态", l.InsId);
            }
            double left = insStock.InsAmount - insStock.EntrustAmount - insStock.TotalEntrustAmount;
            if (l.Amount > left + 1e-6)
            {
                return Error(730008, "证券{0}委托数量{1}超过指令可委托数量{2}", l.Code, l.Amount, left);
            }
            return new RowResult();
        }

        private SpotEntrustRow NewEntrust(Line l, InsStockRow insStock)
        {
            SpotEntrustRow e = new SpotEntrustRow
            {
                EntrustSerialNo = NewId(), FundId = l.FundId, AssetId = l.AssetId, CombiId = l.CombiId, InsId = l.InsId, InsStockId = l.InsStockId,
                MarketNo = l.MarketNo, ReportCode = l.Code, EntrustDirection = l.Direction, EntrustAmount = l.Amount,
                EntrustPrice = l.Price > 0 ? l.Price : PriceOf(l.MarketNo, l.Code), EntrustStatus = '2'
            };
            if (insStock != null)
            {
                insStock.EntrustAmount += l.Amount;
                Changed(insStock, CacheOperateType.Update);
            }
            else if (l.Direction == 1)
            {
                e.Reserved = e.EntrustAmount * e.EntrustPrice;
                MoveCash(l.FundId, l.AssetId, l.MarketNo, -e.Reserved, 0);
            }
            else if (l.Direction == 2)
            {
                MoveSellable(l.CombiId, l.MarketNo, l.Code, -l.Amount);
            }
            Insert(e);
            TryDeal(e, insStock);
            return e;
        }

        /// <summary>A buy at or above the last price, or a sell at or below it, deals in full at the last price.</summary>
        private void TryDeal(SpotEntrustRow e, InsStockRow insStock)
        {
            double last = Quote(e.MarketNo, e.ReportCode).LastPrice;
            bool deal = last > 0 && ((e.EntrustDirection == 1 && e.EntrustPrice >= last - 1e-6) || (e.EntrustDirection == 2 && e.EntrustPrice <= last + 1e-6));
            if (!deal)
            {
                return;
            }
            double amount = e.EntrustAmount, value = amount * last;
            Insert(new DealRow { DealSerialNo = NewId(), EntrustSerialNo = e.EntrustSerialNo, DealAmount = amount, DealPrice = last });
            e.DealAmount = amount;
            e.EntrustStatus = '7';
            Changed(e, CacheOperateType.Update);
            PositionRow pos = Position(e.CombiId, e.MarketNo, e.ReportCode);
            if (pos == null)
            {
                pos = new PositionRow { FundId = e.FundId, AssetId = e.AssetId, CombiId = e.CombiId, MarketNo = e.MarketNo, ReportCode = e.ReportCode, InvestType = '1' };
                Insert(pos);
            }
            if (e.EntrustDirection == 1)
            {
                pos.Cost += value;
                pos.CurrentAmount += amount;
                MoveCash(e.FundId, e.AssetId, e.MarketNo, insStock == null ? e.Reserved - value : 0, -value);
            }
            else
            {
                pos.Cost -= pos.CurrentAmount == 0 ? 0 : pos.Cost * amount / pos.CurrentAmount;
                pos.CurrentAmount -= amount;
                MoveCash(e.FundId, e.AssetId, e.MarketNo, value, value);
            }
            Changed(pos, CacheOperateType.Update);
            if (insStock != null)
            {
                insStock.DealAmount += amount;
                insStock.DealBalance += value;
                Changed(insStock, CacheOperateType.Update);
                // An instruction whose every stock is dealt in full is completed ('7').
                InsRow ins = RowsOf<InsRow>().FirstOrDefault(x => x.InsId == insStock.InsId);
                if (ins != null && ins.InsStatus == '3' && RowsOf<InsStockRow>().Where(x => x.InsId == ins.InsId).All(x => x.DealAmount + x.TotalDealAmount >= x.InsAmount))
                {
                    ins.InsStatus = '7';
                    Changed(ins, CacheOperateType.Update);
                }
            }
        }

        /// <summary>One waiting advice per portfolio and instruction of a call, one advice stock per order.
        /// interfaceType: the trade interface type the order stamps (163 / 164 advice, 165 / 166
        /// decision); relateType: 4 for a strategy advice, 0 to take it from the interface type
        /// (1 for 163 / 165, the 组合调仓 order; 2 for 164 / 166, the 互换单).</summary>
        private AdviseRow NewAdvise(Dictionary<string, AdviseRow> advises, Line l, int interfaceType, int relateType)
        {
            string key = l.CombiId + "_" + l.InsId;
            AdviseRow a;
            if (!advises.TryGetValue(key, out a))
            {
                a = new AdviseRow
                {
                    AdviseId = NewId(), AdviseStatus = '1', AdviseType = 1, FundId = l.FundId, AssetId = l.AssetId, CombiId = l.CombiId,
                    AdviseDate = BusinessDate, AdviseTime = int.Parse(DateTime.Now.ToString("HHmmss")), InsId = l.InsId,
                    AdviseRelateType = relateType != 0 ? relateType : (interfaceType % 2 == 1 ? 1 : 2), TradeInterfaceType = interfaceType
                };
                advises[key] = a;
                Insert(a);
            }
            Insert(new AdviseStockRow
            {
                AdviseId = a.AdviseId, AdviseStockId = NewId(), MarketNo = l.MarketNo, ReportCode = l.Code,
                EntrustDirection = l.Direction, EntrustAmount = l.Amount, EntrustPrice = l.Price, EntrustSerialNo = NewId()
            });
            return a;
        }

        /// <summary>The trade interface type an order's ThirdRemark stamps after its "42" prefix ("42163" gives 163).</summary>
        private static int InterfaceType(string thirdRemark)
        {
            int type;
            return thirdRemark != null && thirdRemark.StartsWith("42") && int.TryParse(thirdRemark.Substring(2), out type) ? type : 0;
        }

        /// <summary>The approval of a waiting advice: an order with a warning rule hit gets the
        /// advice refused (status '3'), the rules as the first approver's reason.</summary>
        private void Approve<TRisk>(AdviseRow a, List<TRisk> hits) where TRisk : RiskRow
        {
            List<TRisk> warned = hits.Where(h => h.WarnOperation == 1).ToList();
            if (warned.Count == 0)
            {
                return;
            }
            AdviseApproveRow approve = RowsOf<AdviseApproveRow>().FirstOrDefault(x => x.AdviseId == a.AdviseId && x.ApproveOrder == 1);
            string reason = string.Join("；", warned.Select(h => h.RemarkShort));
            if (approve == null)
            {
                Insert(new AdviseApproveRow { AdviseId = a.AdviseId, ApproveOrder = 1, ApproveRefuseReason = reason });
            }
            else
            {
                approve.ApproveRefuseReason += "；" + reason;
                Changed(approve, CacheOperateType.Update);
            }
            a.AdviseStatus = '3';
            Changed(a, CacheOperateType.Update);
        }
        #endregion

        #region 撤单与撤销投资建议
        public LSOUTPUT_沪深公共_按委托序号撤单 EntrustCancel(LSINPUT_沪深公共_按委托序号撤单 input, int companyId)
        {
            using (Session())
            {
                var output = new LSOUTPUT_沪深公共_按委托序号撤单();
                foreach (qypub_osecupubserialno no in input.QypubOsecupubserialno)
                {
                    SpotEntrustRow e = RowsOf<SpotEntrustRow>().FirstOrDefault(x => x.EntrustSerialNo == no.EntrustSerialNo);
                    RowResult r = e == null ? Error(760001, "委托{0}不存在", no.EntrustSerialNo)
                        : e.EntrustStatus == '7' ? Error(760002, "委托{0}已成交，不能撤单", no.EntrustSerialNo)
                        : e.EntrustStatus == '5' ? Error(760003, "委托{0}已撤销", no.EntrustSerialNo) : new RowResult();
                    if (r.ErrorNo == 0)
                    {
                        CancelEntrust(e);
                    }
                    output.QypubOsecupubcanentreturn.Add(new qypub_osecupubcanentreturn { EntrustSerialNo = no.EntrustSerialNo, ErrorNo = r.ErrorNo, ErrorInfo = r.ErrorInfo });
                }
                return output;
            }
        }

        /// <summary>Cancels a pending entrust and gives back what it took.</summary>
        private void CancelEntrust(SpotEntrustRow e)
        {
            double left = e.EntrustAmount - e.DealAmount;
            InsStockRow s = RowsOf<InsStockRow>().FirstOrDefault(x => e.InsId != 0 && x.InsId == e.InsId && x.InsStockId == e.InsStockId);
            if (s != null)
            {
                s.EntrustAmount -= left;
                Changed(s, CacheOperateType.Update);
            }
            else if (e.EntrustDirection == 1)
            {
                MoveCash(e.FundId, e.AssetId, e.MarketNo, e.Reserved * left / e.EntrustAmount, 0);
            }
            else if (e.EntrustDirection == 2)
            {
                MoveSellable(e.CombiId, e.MarketNo, e.ReportCode, left);
            }
            e.EntrustStatus = '5';
            Changed(e, CacheOperateType.Update);
        }

        public LSOUTPUT_沪深公共_按投资建议序号撤销 AdviseCancel(LSINPUT_沪深公共_按投资建议序号撤销 input, int companyId)
        {
            var output = new LSOUTPUT_沪深公共_按投资建议序号撤销();
            CancelAdvises(input, false, output.HspubAdvisecancelreturn);
            return output;
        }

        public LSOUTPUT_港股通投资建议_港股通投资建议撤销 HkAdviseCancel(LSINPUT_港股通投资建议_港股通投资建议撤销 input, int companyId)
        {
            var output = new LSOUTPUT_港股通投资建议_港股通投资建议撤销();
            CancelAdvises(input, true, output.HkadvSparamCancelout);
            return output;
        }

        /// <summary>Cancels waiting advices, a result per advice stock; an advice already handled
        /// or cancelled comes back as an error.</summary>
        private void CancelAdvises<T>(LSINPUT_沪深公共_按投资建议序号撤销 input, bool hk, List<T> results) where T : hspub_advisecancelreturn, new()
        {
            using (Session())
            {
                foreach (qypub_advisecancel_in no in input.QypubAdvisecancelIn)
                {
                    AdviseRow a = RowsOf<AdviseRow>().FirstOrDefault(x => x.AdviseId == no.AdviseId);
                    List<AdviseStockRow> stocks = RowsOf<AdviseStockRow>().Where(x => x.AdviseId == no.AdviseId).ToList();
                    RowResult r = a == null ? Error(750001, "投资建议{0}不存在", no.AdviseId)
                        : stocks.Any(x => IsHk(x.MarketNo) != hk) ? Error(750003, hk ? "投资建议{0}不是港股通投资建议" : "投资建议{0}不是沪深投资建议", no.AdviseId)
                        : a.AdviseStatus != '1' ? Error(750002, "投资建议{0}已处理或已撤销，不能撤销", no.AdviseId) : new RowResult();
                    if (r.ErrorNo == 0)
                    {
                        a.AdviseStatus = '4';
                        Changed(a, CacheOperateType.Update);
                    }
                    foreach (AdviseStockRow s in stocks.DefaultIfEmpty(new AdviseStockRow { AdviseId = no.AdviseId }))
                    {
                        results.Add(new T { AdviseId = no.AdviseId, EntrustSerialNo = s.EntrustSerialNo, ErrorNo = r.ErrorNo, ErrorInfo = r.ErrorInfo });
                    }
                }
            }
        }
        #endregion

        public List<LSOUTPUT_基础信息_汇率信息获取> ExchangeRate(LSINPUT_基础信息_汇率信息获取 input, int companyId)
        {
            return RowsOf<RateRow>().Where(r => r.SourceCurrencyNo == input.SourceCurrencyNo && r.TargetCurrencyNo == input.TargetCurrencyNo)
                .Select(r => new LSOUTPUT_基础信息_汇率信息获取
                {
                    SourceCurrencyNo = r.SourceCurrencyNo, TargetCurrencyNo = r.TargetCurrencyNo,
                    BidPriceCurrency = r.BidPriceCurrency, AskPrice = r.AskPrice, MidPrice = r.MidPrice
                }).ToList();
        }
    }
}
