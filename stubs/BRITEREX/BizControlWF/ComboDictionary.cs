// Stand-in for the host framework's dictionary combo box (BRITEREX.BizControlWF.ComboDictionary):
// lists the items of dictionary DictionaryNo from the client cache; Value is the item's number.
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;

namespace BRITEREX.BizControlWF
{
    public class ComboDictionary : CacheComboBox
    {
        /// <summary>No empty first item unless asked for: callers pick item 0 and read it as a dictionary code.</summary>
        public ComboDictionary()
        {
            AllowEmpty = false;
        }

        public int DictionaryNo { get; set; }

        protected override string EmptyText
        {
            get { return string.Empty; }
        }

        protected override IEnumerable<Item> LoadItems()
        {
            return GContext.Get<IClientCacheReader>().Dictionary.Get1(DictionaryNo)
                .Select(d => new Item(d.SubDicNo, d.SubDicName));
        }
    }
}
