// Stand-in for the host framework's product group combo box (BRITEREX.EquityCommon
// .EquityComboFundGroup): chooses a group of products; FundAssetList is every fund / unit /
// portfolio of the group. The groups come from the client cache: "全部产品" (every product) and,
// with SupportfirstFund, one group per product (its id is the fund id).
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.BizControlWF;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;

namespace BRITEREX.EquityCommon
{
    /// <summary>Raised when the group definitions change.</summary>
    public class FundGroupConfigChangedEventArgs : EventArgs
    {
    }

    public class EquityComboFundGroup : CacheComboBox
    {
        /// <summary>The key of the group of every product.</summary>
        public const string AllGroupId = "0";

        public EquityComboFundGroup()
        {
            AllowEmpty = false;
            SupportfirstFund = true;
            LabelText = "产品组";
        }

        public event EventHandler<FundGroupConfigChangedEventArgs> FundGroupConfigChanged;

        public string CaptionCode
        {
            get { return LabelText; }
            set { LabelText = value; }
        }

        public bool CustomTheme { get; set; }

        public bool IsAdvise { get; set; }

        public bool IsDecide { get; set; }

        /// <summary>One group per product is offered besides the group of all products.</summary>
        public bool SupportfirstFund { get; set; }

        /// <summary>The chosen group's key.</summary>
        public string FundGroupID
        {
            get
            {
                if (ItemList.Count == 0)
                {
                    RefreshData();
                }
                return Value;
            }
            set
            {
                if (ItemList.Count == 0)
                {
                    RefreshData();
                }
                Value = value;
            }
        }

        /// <summary>Every fund / unit / portfolio of the chosen group.</summary>
        public List<FundAssetPairEQ> FundAssetList
        {
            get
            {
                IClientCacheReader cache = GContext.Get<IClientCacheReader>();
                string group = FundGroupID;
                int fundId = 0;
                bool one = group != AllGroupId && int.TryParse(group, out fundId);
                return cache.Combi.GetAll()
                    .Where(c => !one || c.FundId == fundId)
                    .Select(c => new FundAssetPairEQ { FundID = c.FundId, AssetID = c.AssetId, CombiID = c.CombiId })
                    .ToList();
            }
        }


        protected override IEnumerable<Item> LoadItems()
        {
            List<Item> items = new List<Item> { new Item(AllGroupId, "全部产品") };
            if (SupportfirstFund)
            {
                items.AddRange(GContext.Get<IClientCacheReader>().Fund.GetAll().OrderBy(f => f.FundId)
                    .Select(f => new Item(f.FundId.ToString(), f.FundName)));
            }
            return items;
        }
    }
}
