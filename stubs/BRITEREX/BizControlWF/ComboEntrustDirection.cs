// Stand-in for the host framework's entrust direction combo box (BRITEREX.BizControlWF
// .ComboEntrustDirection): lists the entrust directions of the client cache; Value is the
// direction number.
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;

namespace BRITEREX.BizControlWF
{
    public class ComboEntrustDirection : CacheComboBox
    {
        public ComboEntrustDirection()
        {
            LabelText = "委托方向";
            AllowEmpty = false;
        }

        /// <summary>The market the directions are for (all directions apply to the markets here).</summary>
        public string MarketNo { get; set; }

        public string StockTypeID { get; set; }

        protected override IEnumerable<Item> LoadItems()
        {
            return GContext.Get<IClientCacheReader>().EntrustDirectionDefine.GetAll()
                .OrderBy(d => d.EntrustDirection)
                .Select(d => new Item(d.EntrustDirection.ToString(), d.EntrustDirectionName));
        }
    }
}
