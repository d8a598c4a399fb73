// Stand-in for the host framework's equity trading-server data (BRITEREX.Service.EQ): the
// LSINPUT_/LSOUTPUT_ pairs of the LS_* calls and their row types, with the fields the plug-in
// sets or reads.
using System.Collections.Generic;

namespace BRITEREX.Service.EQ
{
    #region 公共
    /// <summary>Every output carries the call's error number and text (0 = success).</summary>
    public class LSOUTPUT_Base
    {
        public int ErrorNo { get; set; }
        public string ErrorInfo { get; set; }
        public string ErrorPathinfo { get; set; }
    }

    /// <summary>A rule hit reported by the server's risk check.</summary>
    public class RiskRow
    {
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public int WarnOperation { get; set; }
        public int WarnLevel { get; set; }
        public int CompareDirection { get; set; }
        public double CalcValue { get; set; }
        public double SetValue { get; set; }
        public string DisplayUnit { get; set; }
        public string RemarkShort { get; set; }
        public string ReportCode { get; set; }
        public int MarketNo { get; set; }
    }

    public class RowResult
    {
        public int ErrorNo { get; set; }
        public string ErrorInfo { get; set; }
        public string ErrorPathinfo { get; set; }
    }
    #endregion

    #region 指令
    public class crossbus_ins_direct_in
    {
        public int FundId { get; set; }
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public char InvestType { get; set; }
        public int EntrustDirection { get; set; }
        public double InsPrice { get; set; }
        public char InsTargetType { get; set; }
        public double InstrTargetValue { get; set; }
        public double InsAmount { get; set; }
        public int TradeOperator { get; set; }
        public int InsBeginDate { get; set; }
        public int InsEndDate { get; set; }
        public string Remark { get; set; }
    }

    public class crossbus_ins_dealdetail : RowResult
    {
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public char InsStatus { get; set; }
    }

    public class crossbus_insriskdetail : RiskRow { }

    public class LSINPUT_调仓_篮子指令批量下达
    {
        public char RiskWarningInteractive { get; set; }
        public List<crossbus_ins_direct_in> CrossbusInsDirectIn { get; } = new List<crossbus_ins_direct_in>();
    }

    public class LSOUTPUT_调仓_篮子指令批量下达 : LSOUTPUT_Base
    {
        public List<crossbus_ins_dealdetail> CrossbusInsDealdetail { get; } = new List<crossbus_ins_dealdetail>();
        public List<crossbus_insriskdetail> CrossbusInsriskdetail { get; } = new List<crossbus_insriskdetail>();
    }

    public class hslz_ins_riskprecheck_in
    {
        public int FundId { get; set; }
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public char InvestType { get; set; }
        public int EntrustDirection { get; set; }
        public double InsPrice { get; set; }
        public char InsTargetType { get; set; }
        public double InstrTargetValue { get; set; }
        public int InsBeginDate { get; set; }
        public int InsEndDate { get; set; }
    }

    public class hslz_ins_riskdetail_out : RowResult
    {
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public char RiskWarningFlag { get; set; }
    }

    public class hslz_insriskdetail : RiskRow
    {
        public new string RuleId { get { return base.RuleId.ToString(); } }
    }

    public class LSINPUT_篮子交易_指令风控试算
    {
        public char RiskWarningInteractive { get; set; }
        public List<hslz_ins_riskprecheck_in> HslzInsRiskprecheckIn { get; } = new List<hslz_ins_riskprecheck_in>();
    }

    public class LSOUTPUT_篮子交易_指令风控试算 : LSOUTPUT_Base
    {
        public List<hslz_ins_riskdetail_out> HslzInsRiskdetailOut { get; } = new List<hslz_ins_riskdetail_out>();
        public List<hslz_insriskdetail> HslzInsriskdetail { get; } = new List<hslz_insriskdetail>();
    }
    #endregion

    #region 方案
    /// <summary>The execution parameters a scheme row carries, new or modified.</summary>
    public class SchemeParams
    {
        public double EntrustAmount { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public char AlgoEntrustPriceType { get; set; }
        public int AlgoEntrustPriceInterval { get; set; }
        public char TriggerType { get; set; }
        public int TriggerValue { get; set; }
        public char OrderArbitrage { get; set; }
        public double EachFinishedPercent { get; set; }
        public double SecondFlagTriggerPercent { get; set; }
        public char LimitPriceType { get; set; }
        public double LimitPrice { get; set; }
        public int ReentrustTimeEx { get; set; }
        public int EntrustIntervalEx { get; set; }
        public double OpensetRateLimit { get; set; }
        public char PlmtControlFlag { get; set; }
        public double RiseFallRatio { get; set; }
    }

    public class qytccl_scheme_new : SchemeParams
    {
        public int FundId { get; set; }
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public int EntrustDirection { get; set; }
        public char InvestType { get; set; }
        public string StockholderId { get; set; }
        public string TradeSeat { get; set; }
        public char BusinessProperty { get; set; }
        public int TradeInterfaceType { get; set; }
        public double EntrustBalance { get; set; }
        public int InsId { get; set; }
        public char SchemeType { get; set; }
        public char RunFlag { get; set; }
    }

    public class qytccl_scheme_modify : SchemeParams
    {
        public string SchemeCode { get; set; }
        public string SchemeInsCode { get; set; }
        public string SchemeStartTime { get; set; }
        public string SchemeEndTime { get; set; }
        public string UpDownLimitDeal { get; set; }
        public char ControlType { get; set; }
    }

    /// <summary>Per-row result of a scheme call, in request order.</summary>
    public class qytccl_scheme_newretdetail : RowResult
    {
        public int StrategySerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
        public int EntrustDirection { get; set; }
        public string StockCode { get; set; }
        public int TradeMarketNo { get; set; }
        public double UsableVol { get; set; }
        public string ExchangeType { get; set; }
        public string CurrencyType { get; set; }
        public string StockAcct { get; set; }
    }

    public class qytccl_scheme_adviseretdet : qytccl_scheme_newretdetail { }

    public class qytccl_scheme_adviseret
    {
        public string DataTimeStamp { get; set; }
    }

    public class qyclpub_riskreturndetail : RiskRow { }

    public class LSINPUT_组合调仓策略_方案新建
    {
        public char RiskWarningInteractive { get; set; }
        public List<qytccl_scheme_new> QytcclSchemeNew { get; } = new List<qytccl_scheme_new>();
    }

    public class LSINPUT_组合调仓策略_投资建议_方案新建 : LSINPUT_组合调仓策略_方案新建 { }

    public class LSOUTPUT_组合调仓策略_方案新建 : LSOUTPUT_Base
    {
        public List<qytccl_scheme_newretdetail> QytcclSchemeNewretdetail { get; } = new List<qytccl_scheme_newretdetail>();
        public List<qyclpub_riskreturndetail> QyclpubRiskreturndetail { get; } = new List<qyclpub_riskreturndetail>();
    }

    public class LSOUTPUT_组合调仓策略_投资建议_方案新建 : LSOUTPUT_Base
    {
        public List<qytccl_scheme_adviseretdet> QytcclSchemeAdviseretdet { get; } = new List<qytccl_scheme_adviseretdet>();
        public List<qyclpub_riskreturndetail> QyclpubRiskreturndetail { get; } = new List<qyclpub_riskreturndetail>();
    }

    public class LSINPUT_组合调仓策略_方案修改
    {
        public char RiskWarningInteractive { get; set; }
        public List<qytccl_scheme_modify> QytcclSchemeModify { get; } = new List<qytccl_scheme_modify>();
    }

    public class LSINPUT_组合调仓策略_投资建议_方案修改 : LSINPUT_组合调仓策略_方案修改 { }

    public class LSOUTPUT_组合调仓策略_方案修改 : LSOUTPUT_组合调仓策略_方案新建 { }

    public class LSOUTPUT_组合调仓策略_投资建议_方案修改 : LSOUTPUT_组合调仓策略_投资建议_方案新建 { }

    public class qyqlcl_strategy_serial_no
    {
        public int StrategySerialNo { get; set; }
    }

    public class qymdcl_detail_errorinfo : RowResult
    {
        public int StrategySerialNo { get; set; }
    }

    public class LSINPUT_轻量策略方案_现货轻量级策略方案激活
    {
        public List<qyqlcl_strategy_serial_no> QyqlclStrategySerialNo { get; } = new List<qyqlcl_strategy_serial_no>();
    }

    public class LSINPUT_轻量策略方案_现货轻量级策略方案暂停 : LSINPUT_轻量策略方案_现货轻量级策略方案激活 { }
    public class LSINPUT_轻量策略方案_现货轻量级策略方案撤销 : LSINPUT_轻量策略方案_现货轻量级策略方案激活 { }
    public class LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销 : LSINPUT_轻量策略方案_现货轻量级策略方案激活 { }

    public class LSOUTPUT_轻量策略方案_现货轻量级策略方案激活 : LSOUTPUT_Base
    {
        public List<qymdcl_detail_errorinfo> QymdclDetailErrorinfo { get; } = new List<qymdcl_detail_errorinfo>();
    }

    public class LSOUTPUT_轻量策略方案_现货轻量级策略方案暂停 : LSOUTPUT_轻量策略方案_现货轻量级策略方案激活 { }
    public class LSOUTPUT_轻量策略方案_现货轻量级策略方案撤销 : LSOUTPUT_轻量策略方案_现货轻量级策略方案激活 { }
    public class LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销 : LSOUTPUT_轻量策略方案_现货轻量级策略方案激活 { }
    #endregion

    #region 委托与投资建议
    public class hslz_entrustorder
    {
        public int FundId { get; set; }
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public int EntrustDirection { get; set; }
        public char InvestType { get; set; }
        public char EntrustPriceType { get; set; }
        public double EntrustPrice { get; set; }
        public double EntrustAmount { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public string ThirdRemark { get; set; }
    }

    public class hklz_entrustorder : hslz_entrustorder { }

    /// <summary>Per-row result of an entrust or advice: the new serial number, or the error.</summary>
    public class EntrustRow : RowResult
    {
        public int RiskSerialNo { get; set; }
        public int EntrustSerialNo { get; set; }
        /// <summary>Position (1-based) of the order in the request.</summary>
        public int ExternalOrdid { get; set; }
        public double EntrustAmount { get; set; }
    }

    public class hslz_entrustdetail : EntrustRow { }
    public class hklz_entrustdetail : EntrustRow { }
    public class hslz_advise_entrustdetail_out : EntrustRow { }
    public class hklz_advise_entrustdetail_out : EntrustRow { }
    public class hslz_riskdetail : RiskRow
    {
        public new string RuleId { get { return base.RuleId.ToString(); } }
    }
    public class hklz_riskdetail : RiskRow
    {
        public new string RuleId { get { return base.RuleId.ToString(); } }
    }
    public class hslz_advise_riskdetail_out : RiskRow
    {
        public new string RuleId { get { return base.RuleId.ToString(); } }
    }
    public class hklz_advise_riskdetail_out : RiskRow
    {
        public new string RuleId { get { return base.RuleId.ToString(); } }
    }

    public class LSINPUT_篮子交易_委托下达
    {
        public char RiskWarningInteractive { get; set; }
        public List<hslz_entrustorder> HslzEntrustorder { get; } = new List<hslz_entrustorder>();
    }

    public class LSINPUT_篮子交易_投资建议委托 : LSINPUT_篮子交易_委托下达 { }

    public class LSINPUT_港股通篮子_委托下达
    {
        public char RiskWarningInteractive { get; set; }
        public List<hklz_entrustorder> HklzEntrustorder { get; } = new List<hklz_entrustorder>();
    }

    public class LSINPUT_港股通篮子_投资建议委托 : LSINPUT_港股通篮子_委托下达 { }

    public class LSOUTPUT_篮子交易_委托下达 : LSOUTPUT_Base
    {
        public List<hslz_entrustdetail> HslzEntrustdetail { get; } = new List<hslz_entrustdetail>();
        public List<hslz_riskdetail> HslzRiskdetail { get; } = new List<hslz_riskdetail>();
    }

    public class LSOUTPUT_篮子交易_债券委托下达 : LSOUTPUT_篮子交易_委托下达 { }

    public class LSOUTPUT_港股通篮子_委托下达 : LSOUTPUT_Base
    {
        public List<hklz_entrustdetail> HklzEntrustdetail { get; } = new List<hklz_entrustdetail>();
        public List<hklz_riskdetail> HklzRiskdetail { get; } = new List<hklz_riskdetail>();
    }

    public class LSOUTPUT_篮子交易_投资建议委托 : LSOUTPUT_Base
    {
        public List<hslz_advise_entrustdetail_out> HslzAdviseEntrustdetailOut { get; } = new List<hslz_advise_entrustdetail_out>();
        public List<hslz_advise_riskdetail_out> HslzAdviseRiskdetailOut { get; } = new List<hslz_advise_riskdetail_out>();
    }

    public class LSOUTPUT_篮子交易_债券投资建议委托 : LSOUTPUT_篮子交易_投资建议委托 { }

    public class LSOUTPUT_港股通篮子_投资建议委托 : LSOUTPUT_Base
    {
        public List<hklz_advise_entrustdetail_out> HklzAdviseEntrustdetailOut { get; } = new List<hklz_advise_entrustdetail_out>();
        public List<hklz_advise_riskdetail_out> HklzAdviseRiskdetailOut { get; } = new List<hklz_advise_riskdetail_out>();
    }
    #endregion

    #region 撤销
    public class zlpub_oinscancelbatch
    {
        public int InsId { get; set; }
        public string CancelReason { get; set; }
    }

    public class hspub_opubinscancelreturn : RowResult
    {
        public int InsId { get; set; }
    }

    public class hkins_inscancelresult : hspub_opubinscancelreturn { }

    public class LSINPUT_沪深公共_沪深竞价指令批量撤销
    {
        public char AdviseFlag { get; set; }
        public List<zlpub_oinscancelbatch> ZlpubOinscancelbatch { get; } = new List<zlpub_oinscancelbatch>();
    }

    public class LSINPUT_港股通指令_港股通指令批量撤销 : LSINPUT_沪深公共_沪深竞价指令批量撤销 { }

    public class LSOUTPUT_沪深公共_沪深竞价指令批量撤销 : LSOUTPUT_Base
    {
        public List<hspub_opubinscancelreturn> HspubOpubinscancelreturn { get; } = new List<hspub_opubinscancelreturn>();
    }

    public class LSOUTPUT_港股通指令_港股通指令批量撤销 : LSOUTPUT_Base
    {
        public List<hkins_inscancelresult> HkinsInscancelresult { get; } = new List<hkins_inscancelresult>();
    }

    public class qypub_advisecancel_in
    {
        public int AdviseId { get; set; }
    }

    /// <summary>Per advice stock result of an advice cancel.</summary>
    public class hspub_advisecancelreturn : RowResult
    {
        public int AdviseId { get; set; }
        public int EntrustSerialNo { get; set; }
    }

    public class hkadv_sparam_cancelout : hspub_advisecancelreturn { }

    public class LSINPUT_沪深公共_按投资建议序号撤销
    {
        public List<qypub_advisecancel_in> QypubAdvisecancelIn { get; } = new List<qypub_advisecancel_in>();
    }

    public class LSINPUT_港股通投资建议_港股通投资建议撤销 : LSINPUT_沪深公共_按投资建议序号撤销 { }

    public class LSOUTPUT_沪深公共_按投资建议序号撤销 : LSOUTPUT_Base
    {
        public List<hspub_advisecancelreturn> HspubAdvisecancelreturn { get; } = new List<hspub_advisecancelreturn>();
    }

    public class LSOUTPUT_港股通投资建议_港股通投资建议撤销 : LSOUTPUT_Base
    {
        public List<hkadv_sparam_cancelout> HkadvSparamCancelout { get; } = new List<hkadv_sparam_cancelout>();
    }

    public class qypub_osecupubserialno
    {
        public int EntrustSerialNo { get; set; }
    }

    public class qypub_osecupubcanentreturn : RowResult
    {
        public int EntrustSerialNo { get; set; }
    }

    public class LSINPUT_沪深公共_按委托序号撤单
    {
        public List<qypub_osecupubserialno> QypubOsecupubserialno { get; } = new List<qypub_osecupubserialno>();
    }

    public class LSOUTPUT_沪深公共_按委托序号撤单 : LSOUTPUT_Base
    {
        public List<qypub_osecupubcanentreturn> QypubOsecupubcanentreturn { get; } = new List<qypub_osecupubcanentreturn>();
    }
    #endregion
}
