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
        public ComboDictionary()
        {
            // A dictionary combo lists the dictionary's items only.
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
