// Stand-in for the host framework's asset unit / portfolio combo box (BRITEREX.BizControlWF
// .OComboAsset): lists the portfolios (combis) of the units of FundID from the client cache;
// Value is "assetId-combiId".
using System.Collections.Generic;
using System.Linq;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;

namespace BRITEREX.BizControlWF
{
    public class OComboAsset : CacheComboBox
    {
        public OComboAsset()
        {
            LabelText = "资产单元";
        }

        /// <summary>The fund whose units are listed (as text); empty lists every fund's.</summary>
        public string FundID { get; set; }

        /// <summary>The fund combo this one follows (not used: FundID is set by the screens).</summary>
        public ComboFund ComboFund { get; set; }

        public int AssetId
        {
            get { return Part(0); }
        }

        public int ComboId
        {
            get { return Part(1); }
        }

        public string AssetLabelText
        {
            get { return LabelText; }
            set { LabelText = value; }
        }

        public string ComboLabelText { get; set; }

        public OperateRight OperateRight { get; set; }

        public bool IsInvestmentAdviser { get; set; }

        public bool IsInvestmentDecider { get; set; }

        /// <summary>Markets ("'1','2'") a unit must trade in to be listed; empty lists all.</summary>
        public string MarketLimit { get; set; }

        protected override IEnumerable<Item> LoadItems()
        {
            IClientCacheReader cache = GContext.Get<IClientCacheReader>();
            HashSet<string> markets = Keys(MarketLimit);
            int fundId;
            bool oneFund = int.TryParse(FundID, out fundId);
            List<IAssetCache> assets = cache.Asset.GetAll()
                .Where(a => (!oneFund || a.FundId == fundId) && (markets.Count == 0 || Keys(a.MarketNoList).Overlaps(markets)))
                .ToList();
            return cache.Combi.GetAll()
                .Where(c => assets.Any(a => a.AssetId == c.AssetId))
                .OrderBy(c => c.AssetId).ThenBy(c => c.CombiId)
                .Select(c => new Item(c.AssetId + "-" + c.CombiId,
                    assets.First(a => a.AssetId == c.AssetId).AssetName + " / " + c.CombiName));
        }

        private int Part(int index)
        {
            string[] parts = Value.Split('-');
            int id;
            return parts.Length == 2 && int.TryParse(parts[index], out id) ? id : 0;
        }
    }
}
