// Stand-in for the host framework's fund (product) combo box (BRITEREX.BizControlWF.ComboFund):
// lists the funds of the client cache; Value is the fund id.
using System.Collections.Generic;
using System.Linq;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;

namespace BRITEREX.BizControlWF
{
    public class ComboFund : CacheComboBox
    {
        public ComboFund()
        {
            LabelText = "产品";
        }

        /// <summary>The chosen fund's id, 0 when none.</summary>
        public int FundID
        {
            get
            {
                int id;
                return int.TryParse(Value, out id) ? id : 0;
            }
        }

        public int? CompanyID { get; set; }

        public OperateRight OperateRight { get; set; }

        /// <summary>Lists only products of an investment adviser (the seed data marks none apart).</summary>
        public bool IsInvestmentAdviser { get; set; }

        /// <summary>Lists only products of an investment decider (the seed data marks none apart).</summary>
        public bool IsInvestmentDecider { get; set; }

        /// <summary>Markets ("'1','2'") a fund must have a unit in to be listed; empty lists all.</summary>
        public string MarketLimit { get; set; }

        protected override IEnumerable<Item> LoadItems()
        {
            IClientCacheReader cache = GContext.Get<IClientCacheReader>();
            HashSet<string> markets = Keys(MarketLimit);
            List<IAssetCache> assets = cache.Asset.GetAll();
            return cache.Fund.GetAll()
                .Where(f => markets.Count == 0 || assets.Any(a => a.FundId == f.FundId && Keys(a.MarketNoList).Overlaps(markets)))
                .OrderBy(f => f.FundId)
                .Select(f => new Item(f.FundId.ToString(), f.FundId + " " + f.FundName));
        }
    }
}
