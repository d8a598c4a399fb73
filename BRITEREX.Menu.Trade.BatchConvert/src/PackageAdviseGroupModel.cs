/*
 * Presents one trade advise as a group row of a tree, summarising all of its stock lines. The base
 * class supplies a list of advise records and a list of stock lines. Every advise-level field is
 * read from the first advise record, and fund, asset, combi and approval lookups are lazy and kept
 * in fields, as in the detail model. Stock-level fields either aggregate over the stock lines
 * (count, total amount, total balance) or return fixed values, because one group spans several
 * stocks. The group's PrimaryKey is the advise id, which detail rows return as their ParentKey.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;
using EquityCache = BRITEREX.Cache.EquityCache;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class PackageAdviseGroupModel : DetailCacheTreeGroupModelForEquity<IAdviseStockCache, IAdviseCache>, IPackageAdviseModel
    {

        #region Field

        /// <summary>
        /// Text returned for any name that cannot be resolved or has no single value at group
        /// level.
        /// </summary>
        private const string cnsDefaultStr = "-";

        private string localAdviseStatus;
        private string localAdviseType;
        private string localOrderDateTime;

        private IClientCacheReader localCacheReader;
        private EquityCache.IClientCacheReader localCacheReaderEQ;



        private IFundCache localFundCache;
        private IAssetCache localAssetCache;
        private ICombiCache localCombiCache;


        /// <summary>
        /// Holds the group's first advise record once AdviseCache has read it.
        /// </summary>
        private IAdviseCache localAdviseCache;
        /// <summary>
        /// Holds the status character the status text was last built from. It starts as '\0'.
        /// </summary>
        private char localOldAdviseStatus;

        private IAdviseApproveCache localAdviseApproveCache;

        #endregion

        #region Constructor
        public PackageAdviseGroupModel()
        {
            this.localAdviseStatus = string.Empty;
            this.localAdviseType = string.Empty;
            this.localOrderDateTime = string.Empty;
            // Both readers are resolved from the global context once, before any property runs.
            this.localCacheReader = GContext.Get<IClientCacheReader>();
            this.localCacheReaderEQ = GContext.Get<EquityCache.IClientCacheReader>();
        }


        #endregion

        #region Property
        public IAdviseCache AdviseCache
        {
            get
            {
                if (this.localAdviseCache == null || this.localAdviseCache.IsNull())
                {
                    // Assumes CacheItemList has at least one item. All advise-level properties,
                    // including PrimaryKey, read through this getter.
                    this.localAdviseCache = this.CacheItemList[0];
                }
                return this.localAdviseCache;
            }
        }
        public IEnumerable<IAdviseStockCache> AdviseStockCacheList
        {
            get
            {
                // Exposed as an enumerable, so ReportCode, EntrustAmount and EntrustBalance each
                // walk the lines again on every read.
                return this.ChildCacheItemList;
            }
        }

        public IFundCache FundCache
        {
            get
            {
                if (this.localFundCache == null || this.localFundCache.IsNull())
                {
                    this.localFundCache = this.localCacheReader.Fund.GetPK(this.AdviseCache.FundId, false); ;

                }
                return this.localFundCache;
            }
        }
        public IAssetCache AssetCache
        {
            get
            {
                if (this.localAssetCache == null || this.localAssetCache.IsNull())
                {
                    this.localAssetCache = this.localCacheReader.Asset.GetPK(this.AdviseCache.AssetId, false);

                }
                return this.localAssetCache;
            }
        }
        public ICombiCache CombiCache
        {
            get
            {
                if (this.localCombiCache == null || this.localCombiCache.IsNull())
                {
                    this.localCombiCache = this.localCacheReader.Combi.GetPK(this.AdviseCache.CombiId, false);

                }
                return this.localCombiCache;
            }
        }

        public IAdviseApproveCache AdviseApproveCache
        {
            get
            {
                if (this.localAdviseApproveCache == null || this.localAdviseApproveCache.IsNull())
                {
                    // Picks the approval entry with ApproveOrder 1 for the first advise's id. When
                    // none matches, Find gives null, so the field stays null and the query runs
                    // again on the next read.
                    var lst = GContext.Get<EquityCache.IClientCacheReader>().AdviseApprove.Get1(this.AdviseCache.AdviseId);
                    if (lst.Count > 0)
                    {
                        this.localAdviseApproveCache = lst.Find(o => o.ApproveOrder == 1);
                    }
                }
                return this.localAdviseApproveCache;
            }
        }
        #endregion

        #region ITreeModelForEquity 成员

        public override string PrimaryKey
        {
            get
            {
                return this.AdviseCache.AdviseId.ToString();
            }
        }

        public override string ParentKey
        {
            get
            {
                // The group row has no parent. Detail rows link to it by giving its advise id as
                // their ParentKey.
                return null;
            }
        }
        #endregion


        #region IPackageAdviseModel 成员

        public int AdviseId
        {
            get
            {
                return this.AdviseCache.AdviseId;
            }
        }
        public char AdviseStatus
        {
            get
            {
                return this.AdviseCache.AdviseStatus;
            }
        }
        public string AdviseStatusStr
        {
            get
            {
                // The text is rebuilt when it is empty or when the first advise's status differs
                // from the character last used. Status '1' gets fixed text; any other status is
                // looked up in dictionary 90011.
                if (string.IsNullOrEmpty(this.localAdviseStatus) || this.localOldAdviseStatus != this.AdviseStatus)
                {
                    if (this.AdviseCache.AdviseStatus == '1')
                    {
                        this.localAdviseStatus = "待处理";
                        localOldAdviseStatus = this.AdviseCache.AdviseStatus;
                    }
                    else
                    {
                        this.localAdviseStatus = this.localCacheReader.Dictionary.GetPK(90011, this.AdviseCache.AdviseStatus.ToString(), false).SubDicName;
                        localOldAdviseStatus = this.AdviseCache.AdviseStatus;
                    }
                }

                return this.localAdviseStatus;
            }
        }
        public int AdviseType
        {
            get
            {
                return this.AdviseCache.AdviseType;
            }
        }
        public string AdviseTypeStr
        {
            get
            {
                if (string.IsNullOrEmpty(this.localAdviseType))
                {
                    // Built once from dictionary 90012 and kept while it is non-empty.
                    this.localAdviseType = this.localCacheReader.Dictionary.GetPK(90012, this.AdviseCache.AdviseType.ToString(), false).SubDicName;
                }
                return this.localAdviseType;
            }
        }

        public Int32 FundId
        {
            get
            {
                return this.AdviseCache.FundId;
            }
        }
        public string FundName
        {
            get
            {
                if (this.FundCache == null || this.FundCache.IsNull())
                {
                    return cnsDefaultStr;
                }
                else
                {
                    return this.FundCache.FundName;
                }
            }
        }
        public Int32 AssetId
        {
            get
            {
                return this.AdviseCache.AssetId;
            }
        }
        public string AssetName
        {
            get
            {
                if (this.AssetCache == null || this.AssetCache.IsNull())
                {
                    return cnsDefaultStr;
                }
                else
                {
                    return this.AssetCache.AssetName;
                }
            }
        }
        public Int32 CombiId
        {
            get
            {
                return this.AdviseCache.CombiId;
            }
        }
        public string CombiName
        {
            get
            {
                if (this.CombiCache == null || this.CombiCache.IsNull())
                {
                    return cnsDefaultStr;
                }
                else
                {
                    return this.CombiCache.CombiName;
                }
            }
        }

        public Int32 MarketNo
        {
            get
            {
                // Fixed at -1 because one group can hold stock lines from several markets.
                // MarketName and StockName likewise return the default text.
                return -1;
            }
        }
        public string MarketName
        {
            get
            {
                return cnsDefaultStr;
            }
        }

        public string ReportCode
        {
            get
            {
                // Gives the number of stock lines followed by a suffix character. For example,
                // three lines give "3" plus that suffix.
                return string.Format("{0}只", this.AdviseStockCacheList.Count());
            }
        }

        public string StockName
        {
            get
            {
                return cnsDefaultStr;
            }
        }

        public Int32 EntrustDirection
        {
            get
            {
                return -1;
            }
        }
        public string EntrustDirectionName
        {
            get
            {
                return cnsDefaultStr;
            }
        }

        public Double EntrustAmount
        {
            get
            {
                // Totals the amount over all lines. For example, lines of 100 at 10 and 200 at 5
                // give an amount of 300, and EntrustBalance below gives 1000 + 1000 = 2000.
                return this.AdviseStockCacheList.Sum(temp => temp.EntrustAmount);
            }
        }
        public Double EntrustPrice
        {
            get
            {
                // Returns 0 because the lines can carry different prices. For that reason
                // EntrustBalance sums each line's own amount times price instead of multiplying
                // the group totals.
                return 0;
            }
        }

        public Double EntrustBalance
        {
            get
            {
                return this.AdviseStockCacheList.Sum(temp => temp.EntrustAmount * temp.EntrustPrice);
            }
        }

        public string OrderDateTime
        {
            get
            {
                if (string.IsNullOrEmpty(this.localOrderDateTime))
                {
                    // Formats the first advise's numeric date and time with the same digit masks
                    // as the detail model. The result is built once and kept.
                    this.localOrderDateTime = string.Format("{0} {1}", this.AdviseCache.AdviseDate.ToString("0000-00-00"), this.AdviseCache.AdviseTime.ToString("00:00:00"));
                }
                return this.localOrderDateTime;
            }
        }

        public string ApproveRefuseReason
        {
            get
            {
                // Returns empty text when the advise has no first-order approval entry.
                if (this.AdviseApproveCache != null)
                {
                    return this.AdviseApproveCache.ApproveRefuseReason;
                }
                return string.Empty;
            }
        }
        #endregion



        public override void SetValue()
        {
        }
    }
}
