// Stand-in for the host framework's business tables (BRITEREX.EquityCommon: BusinessComm,
// ComboComm, InsBusinessEntity, BusinessEntity, Resources): minimum lots per market, trade
// platform, security type, direction and board, read from the trading-server stand-in.
using System.Collections.Generic;
using System.Linq;
using BRITEREX.GlobalContext;
using Stubs.Server;

namespace BRITEREX.EquityCommon
{
    public class BusinessEntity : BusinessBaseEntity
    {
        public int MarketNo { get; set; }
        public int TradePlatform { get; set; }
        public int StockType { get; set; }
        public int EntrustDirection { get; set; }
        /// <summary>"" any board, "0" main board, "1" risk-warning (ST).</summary>
        public string BlockType { get; set; }
        public int MinVolume { get; set; }
    }

    public class InsBusinessEntity : BusinessEntity
    {
    }

    public static class BusinessComm
    {
        public static List<InsBusinessEntity> InsIntance
        {
            get { return GContext.Get<TradingServer>().RowsOf<InsBusinessEntity>(); }
        }

        public static InsBusinessEntity GetInsBusiness(int marketNo, int stockType, int direct, string blockType)
        {
            return InsIntance.FirstOrDefault(b => b.MarketNo == marketNo && b.StockType == stockType && b.EntrustDirection == direct
                && (b.BlockType == (blockType ?? string.Empty) || b.BlockType == string.Empty));
        }
    }

    public static class ComboComm
    {
        /// <summary>The stock types the organisation trades (those of the server's securities), comma separated.</summary>
        public static string GetOrgStockTypes()
        {
            return GetStockTypes();
        }

        /// <summary>Shareholder account types of this system, comma separated.</summary>
        public static string GetStockTypes()
        {
            return string.Join(",", GContext.Get<TradingServer>().RowsOf<StockRow>().Select(s => s.StockType).Distinct());
        }

        public static BusinessEntity GetBusiness(int marketNo, int stockType, int direct, string blockType)
        {
            return BusinessComm.GetInsBusiness(marketNo, stockType, direct, blockType);
        }
    }

    public static class Resources
    {
        /// <summary>Shareholder account types of the organisation, comma separated, ending with a comma.</summary>
        public static string ShareHolderOrgType
        {
            get { return "7,8,"; }
        }

        public static string GetBusinessList
        {
            get { return "获取业务信息列表失败"; }
        }

        public static string CaptionInsName
        {
            get { return "指令名称"; }
        }

        public static string PackageCancelMsgTitle
        {
            get { return "委托撤销结果"; }
        }

        public static string StftCancel
        {
            get { return "交易"; }
        }

        public static string LabelRequest
        {
            get { return "笔"; }
        }

        public static string AggregateAction
        {
            get { return "撤单"; }
        }

        public static string StftNoConvert
        {
            get { return "没有数据可操作！"; }
        }

        public static string MsgNoSelectOrder
        {
            get { return "没有可撤销的委托单！"; }
        }

        public static string MsgAle_1
        {
            get { return "确认要撤销吗？"; }
        }

        public static string LabelRelation
        {
            get { return "关联"; }
        }

        public static string StftForStrategy
        {
            get { return "策略"; }
        }
    }
}
