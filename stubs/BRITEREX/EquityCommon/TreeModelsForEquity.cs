// Stand-in for the host framework's equity tree row bases (BRITEREX.EquityCommon): a detail row
// (one child cache row under its parent cache row) and a group row (a parent with its children),
// each giving PrimaryKey / ParentKey for the tree; the tree confirm / result row contracts.
using System.Collections.Generic;
using System.ComponentModel;
using BRITEREX.BizControlWF.GridControls;

namespace BRITEREX.EquityCommon
{
    /// <summary>A tree row: its key, its parent's key (null at the top) and a refresh of its values.</summary>
    public interface ITreeModelForEquity
    {
        string PrimaryKey { get; }

        string ParentKey { get; }

        void SetValue();
    }

    /// <summary>A child row: CacheItem is the parent cache row, ChildCacheItem the row's own.</summary>
    public abstract class DetailCacheTreeModelForEquity<TChild, TCache> : ITreeModelForEquity
    {
        [Browsable(false)]
        [TreeBrowsable(false)]
        public TCache CacheItem { get; set; }

        [Browsable(false)]
        [TreeBrowsable(false)]
        public TChild ChildCacheItem { get; set; }

        public abstract string PrimaryKey { get; }

        public abstract string ParentKey { get; }

        public virtual void SetValue()
        {
        }
    }

    /// <summary>A group row: its parent cache rows and all their children.</summary>
    public abstract class DetailCacheTreeGroupModelForEquity<TChild, TCache> : ITreeModelForEquity
    {
        protected DetailCacheTreeGroupModelForEquity()
        {
            CacheItemList = new List<TCache>();
            ChildCacheItemList = new List<TChild>();
        }

        [Browsable(false)]
        [TreeBrowsable(false)]
        public List<TCache> CacheItemList { get; set; }

        [Browsable(false)]
        [TreeBrowsable(false)]
        public List<TChild> ChildCacheItemList { get; set; }

        public abstract string PrimaryKey { get; }

        public abstract string ParentKey { get; }

        public virtual void SetValue()
        {
        }
    }

    /// <summary>A row of a tree confirm dialog.</summary>
    public interface ITreeConfirmModel
    {
        string KeyId { get; }

        string ParentId { get; }

        ConfirmType ConfirmResult { get; }

        string ConfirmStr { get; }

        string TipStr { get; }
    }

    /// <summary>A row of a tree result dialog.</summary>
    public interface ITreeResultModel
    {
        string KeyId { get; }

        string ParentId { get; }
    }
}
