// Stand-in for the host framework's equity trading-server gateway (BRITEREX.Service.EQ.LSControllerEQ):
// each LS_* call is served by the in-memory trading server of stubs/Server.
using System;
using Stubs.Server;

namespace BRITEREX.Service.EQ
{
    /// <summary>One server call: Call(input, companyId) runs it on the server.</summary>
    public class LSCall<TIn, TOut>
    {
        private readonly Func<TIn, int, TOut> _handler;

        public LSCall(Func<TIn, int, TOut> handler)
        {
            _handler = handler;
        }

        public TOut Call(TIn input, int companyId = -1)
        {
            return _handler(input, companyId);
        }
    }

    public class LSControllerEQ
    {
        public LSControllerEQ(TradingServer s)
        {
            LS_调仓_篮子指令批量下达 = new LSCall<LSINPUT_调仓_篮子指令批量下达, LSOUTPUT_调仓_篮子指令批量下达>(s.InsOrder);
            LS_篮子交易_指令风控试算 = new LSCall<LSINPUT_篮子交易_指令风控试算, LSOUTPUT_篮子交易_指令风控试算>(s.InsRiskTrial);
            LS_组合调仓策略_方案新建 = new LSCall<LSINPUT_组合调仓策略_方案新建, LSOUTPUT_组合调仓策略_方案新建>(s.SchemeNew);
            LS_组合调仓策略_投资建议_方案新建 = new LSCall<LSINPUT_组合调仓策略_投资建议_方案新建, LSOUTPUT_组合调仓策略_投资建议_方案新建>(s.AdviseSchemeNew);
            LS_组合调仓策略_方案修改 = new LSCall<LSINPUT_组合调仓策略_方案修改, LSOUTPUT_组合调仓策略_方案修改>(s.SchemeModify);
            LS_组合调仓策略_投资建议_方案修改 = new LSCall<LSINPUT_组合调仓策略_投资建议_方案修改, LSOUTPUT_组合调仓策略_投资建议_方案修改>(s.AdviseSchemeModify);
            LS_轻量策略方案_现货轻量级策略方案激活 = new LSCall<LSINPUT_轻量策略方案_现货轻量级策略方案激活, LSOUTPUT_轻量策略方案_现货轻量级策略方案激活>(s.SchemeActivate);
            LS_轻量策略方案_现货轻量级策略方案暂停 = new LSCall<LSINPUT_轻量策略方案_现货轻量级策略方案暂停, LSOUTPUT_轻量策略方案_现货轻量级策略方案暂停>(s.SchemePause);
            LS_轻量策略方案_现货轻量级策略方案撤销 = new LSCall<LSINPUT_轻量策略方案_现货轻量级策略方案撤销, LSOUTPUT_轻量策略方案_现货轻量级策略方案撤销>(s.SchemeCancel);
            LS_轻量策略方案_投资建议_现货轻量级策略方案撤销 = new LSCall<LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销, LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销>(s.AdviseSchemeCancel);
            LS_篮子交易_委托下达 = new LSCall<LSINPUT_篮子交易_委托下达, LSOUTPUT_篮子交易_委托下达>(s.BasketEntrust);
            LS_篮子交易_投资建议委托 = new LSCall<LSINPUT_篮子交易_投资建议委托, LSOUTPUT_篮子交易_投资建议委托>(s.BasketAdvise);
            LS_港股通篮子_委托下达 = new LSCall<LSINPUT_港股通篮子_委托下达, LSOUTPUT_港股通篮子_委托下达>(s.HkBasketEntrust);
            LS_港股通篮子_投资建议委托 = new LSCall<LSINPUT_港股通篮子_投资建议委托, LSOUTPUT_港股通篮子_投资建议委托>(s.HkBasketAdvise);
            LS_沪深公共_沪深竞价指令批量撤销 = new LSCall<LSINPUT_沪深公共_沪深竞价指令批量撤销, LSOUTPUT_沪深公共_沪深竞价指令批量撤销>(s.InsCancel);
            LS_港股通指令_港股通指令批量撤销 = new LSCall<LSINPUT_港股通指令_港股通指令批量撤销, LSOUTPUT_港股通指令_港股通指令批量撤销>(s.HkInsCancel);
            LS_沪深公共_按投资建议序号撤销 = new LSCall<LSINPUT_沪深公共_按投资建议序号撤销, LSOUTPUT_沪深公共_按投资建议序号撤销>(s.AdviseCancel);
            LS_港股通投资建议_港股通投资建议撤销 = new LSCall<LSINPUT_港股通投资建议_港股通投资建议撤销, LSOUTPUT_港股通投资建议_港股通投资建议撤销>(s.HkAdviseCancel);
            LS_沪深公共_按委托序号撤单 = new LSCall<LSINPUT_沪深公共_按委托序号撤单, LSOUTPUT_沪深公共_按委托序号撤单>(s.EntrustCancel);
        }

        public LSCall<LSINPUT_调仓_篮子指令批量下达, LSOUTPUT_调仓_篮子指令批量下达> LS_调仓_篮子指令批量下达 { get; private set; }
        public LSCall<LSINPUT_篮子交易_指令风控试算, LSOUTPUT_篮子交易_指令风控试算> LS_篮子交易_指令风控试算 { get; private set; }
        public LSCall<LSINPUT_组合调仓策略_方案新建, LSOUTPUT_组合调仓策略_方案新建> LS_组合调仓策略_方案新建 { get; private set; }
        public LSCall<LSINPUT_组合调仓策略_投资建议_方案新建, LSOUTPUT_组合调仓策略_投资建议_方案新建> LS_组合调仓策略_投资建议_方案新建 { get; private set; }
        public LSCall<LSINPUT_组合调仓策略_方案修改, LSOUTPUT_组合调仓策略_方案修改> LS_组合调仓策略_方案修改 { get; private set; }
        public LSCall<LSINPUT_组合调仓策略_投资建议_方案修改, LSOUTPUT_组合调仓策略_投资建议_方案修改> LS_组合调仓策略_投资建议_方案修改 { get; private set; }
        public LSCall<LSINPUT_轻量策略方案_现货轻量级策略方案激活, LSOUTPUT_轻量策略方案_现货轻量级策略方案激活> LS_轻量策略方案_现货轻量级策略方案激活 { get; private set; }
        public LSCall<LSINPUT_轻量策略方案_现货轻量级策略方案暂停, LSOUTPUT_轻量策略方案_现货轻量级策略方案暂停> LS_轻量策略方案_现货轻量级策略方案暂停 { get; private set; }
        public LSCall<LSINPUT_轻量策略方案_现货轻量级策略方案撤销, LSOUTPUT_轻量策略方案_现货轻量级策略方案撤销> LS_轻量策略方案_现货轻量级策略方案撤销 { get; private set; }
        public LSCall<LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销, LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销> LS_轻量策略方案_投资建议_现货轻量级策略方案撤销 { get; private set; }
        public LSCall<LSINPUT_篮子交易_委托下达, LSOUTPUT_篮子交易_委托下达> LS_篮子交易_委托下达 { get; private set; }
        public LSCall<LSINPUT_篮子交易_投资建议委托, LSOUTPUT_篮子交易_投资建议委托> LS_篮子交易_投资建议委托 { get; private set; }
        public LSCall<LSINPUT_港股通篮子_委托下达, LSOUTPUT_港股通篮子_委托下达> LS_港股通篮子_委托下达 { get; private set; }
        public LSCall<LSINPUT_港股通篮子_投资建议委托, LSOUTPUT_港股通篮子_投资建议委托> LS_港股通篮子_投资建议委托 { get; private set; }
        public LSCall<LSINPUT_沪深公共_沪深竞价指令批量撤销, LSOUTPUT_沪深公共_沪深竞价指令批量撤销> LS_沪深公共_沪深竞价指令批量撤销 { get; private set; }
        public LSCall<LSINPUT_港股通指令_港股通指令批量撤销, LSOUTPUT_港股通指令_港股通指令批量撤销> LS_港股通指令_港股通指令批量撤销 { get; private set; }
        public LSCall<LSINPUT_沪深公共_按投资建议序号撤销, LSOUTPUT_沪深公共_按投资建议序号撤销> LS_沪深公共_按投资建议序号撤销 { get; private set; }
        public LSCall<LSINPUT_港股通投资建议_港股通投资建议撤销, LSOUTPUT_港股通投资建议_港股通投资建议撤销> LS_港股通投资建议_港股通投资建议撤销 { get; private set; }
        public LSCall<LSINPUT_沪深公共_按委托序号撤单, LSOUTPUT_沪深公共_按委托序号撤单> LS_沪深公共_按委托序号撤单 { get; private set; }
    }
}
