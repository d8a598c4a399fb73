/*
 * Presents one stock line of a trade advise as a detail row in a tree. The base class supplies the
 * advise record (CacheItem) and this stock line (ChildCacheItem). Each property either reads those
 * two records directly or resolves a display name through the client cache reader obtained in the
 * constructor. Stock, market, direction, fund, asset, combi and approval lookups run lazily and
 * are kept in fields, and a lookup that finds nothing gives the "-" default text. PrimaryKey and
 * ParentKey tie each row to the group row that has the same advise id.
 */
using System;
using System.Collections.Generic;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;
using EquityCache = BRITEREX.Cache.EquityCache;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Implementing IPackageAdviseModel lets callers read detail rows and group rows through the
    /// same set of members.
    /// </summary>
    public class PackageAdviseDetailModel : DetailCacheTreeModelForEquity<IAdviseStockCache, IAdviseCache>, IPackageAdviseModel
    {
        #region Field
        /// <summary>
        /// Set once in the constructor. Every *Name property returns it when its lookup yields
        /// nothing.
        /// </summary>
        private string cnsDefaultStr;

        private IClientCacheReader localCacheReader;
        /// <summary>
        /// Lookup results kept between reads. Each getter fills its field again whenever the field
        /// is null or reports IsNull().
        /// </summary>
        private IStockCache localStockCache;
        private IMarketCache localMarkerCache;
        private IEntrustDirectionDefineCache localEntrustDirectionCache;

        private IFundCache localFundCache;
        private IAssetCache localAssetCache;
        private ICombiCache localCombiCache;


        /// <summary>
        /// Display strings built on first read. The constructor sets them to string.Empty because
        /// an empty value means "not yet computed".
        /// </summary>
        private string localAdviseType;
        private string localAdviseStatus;
        /// <summary>
        /// Holds the status character the cached status text was built from, so AdviseStatusStr can
        /// notice a change. It starts as '\0'.
        /// </summary>
        private char localOldAdviseStatus;
        private string localOrderDateTime;

        private IAdviseApproveCache localAdviseApproveCache;

        #endregion

        #region Constructor
        public PackageAdviseDetailModel()
        {
            cnsDefaultStr = "-";
            this.localAdviseType = string.Empty;
            this.localAdviseStatus = string.Empty;
            this.localOrderDateTime = string.Empty;
            // Resolved once from the global context. Every lazy lookup except the approval one
            // goes through this reader, so the context must be ready before construction.
            this.localCacheReader = GContext.Get<IClientCacheReader>();
        }

        #endregion

        #region Property

        public IStockCache StockCache
        {
            get
            {
                // A stored value that is null or an IsNull() placeholder triggers a new lookup, so
                // a missing stock is queried again on each read. The key pairs the stock line's
                // ReportCode with its MarketNo.
                if (this.localStockCache == null || this.localStockCache.IsNull())
                {
                    this.localStockCache = this.localCacheReader.Stock.GetPK(this.AdviseStockCache.ReportCode, this.AdviseStockCache.MarketNo, false);
                }
                return this.localStockCache;
            }
        }
        public IMarketCache MarketCache
        {
            get
            {
                if (this.localMarkerCache == null || this.localMarkerCache.IsNull())
                {
                    this.localMarkerCache = this.localCacheReader.Market.GetPK(this.AdviseStockCache.MarketNo, false);
                }
                return this.localMarkerCache;
            }
        }
        public IEntrustDirectionDefineCache EntrustDirectionCache
        {
      get
      {
        if (localEntrustDirectionCache == null || localEntrustDirectionCache.IsNull())
        {
          // The lookup key is only the stock line's entrust direction code.
          localEntrustDirectionCache = localCacheReader.EntrustDirectionDefine.GetPK(AdviseStockCache.EntrustDirection, false);
        }
        return localEntrustDirectionCache;
      }
        }
        public IAdviseApproveCache AdviseApproveCache
        {
            get
            {
                // Picks, among the approval entries for this advise, the one with ApproveOrder 1.
                // List.Find returns null when no entry matches, so the field stays null and the
                // query runs again on the next read.
                if (this.localAdviseApproveCache == null || this.localAdviseApproveCache.IsNull())
                {
                    var lst = GContext.Get<EquityCache.IClientCacheReader>().AdviseApprove.Get1(this.CacheItem.AdviseId);
                    if (lst.Count > 0)
                    {
                        this.localAdviseApproveCache = lst.Find(o => o.ApproveOrder == 1);
                    }
                }
                return this.localAdviseApproveCache;
            }
        }

        public IAdviseCache AdviseCache
        {
            get
            {
                return this.CacheItem;
            }
        }

        public IAdviseStockCache AdviseStockCache
        {
            get
            {
                return this.ChildCacheItem;
            }
        }

        #endregion



        #region IDetailTreeModelForEquity 成员

        public override string PrimaryKey
        {
            get
            {
                return string.Format("{0}/{1}/{2}/{3}", this.AdviseCache.AdviseId, this.AdviseStockCache.AdviseStockId, this.AdviseStockCache.MarketNo, this.AdviseStockCache.ReportCode);
            }
        }

        public override string ParentKey
        {
            get
            {
                // Returns the bare advise id, which is the group model's PrimaryKey, so this row
                // sits under the group row for its advise.
                return this.AdviseCache.AdviseId.ToString();
            }
        }
        #endregion
        #region IPackageAdviseModel 成员

        public Int32 AdviseId
        {
            get
            {
                return this.AdviseCache.AdviseId;
            }
        }
        public string AdviseStatusStr
        {
            get
            {
                // The text is rebuilt when it is empty or when the advise status differs from the
                // character last used. This way a status change on the shared advise record shows
                // up here.
                if (string.IsNullOrEmpty(this.localAdviseStatus) || this.localOldAdviseStatus != this.AdviseStatus)
                {
                    // Status '1' gets fixed text. Any other status is looked up in dictionary
                    // 90011, keyed by the status character turned into a string.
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
        public char AdviseStatus
        {
            get
            {
                return this.AdviseCache.AdviseStatus;
            }
        }
        public string AdviseTypeStr
        {
            get
            {
                // Built only once from dictionary 90012. After a non-empty value is stored, later
                // changes to AdviseType do not reach this text.
                if (string.IsNullOrEmpty(this.localAdviseType))
                {
                    this.localAdviseType = this.localCacheReader.Dictionary.GetPK(90012, this.AdviseCache.AdviseType.ToString(), false).SubDicName;
                }
                return this.localAdviseType;
            }
        }
        public int AdviseType
        {
            get
            {
                return this.AdviseCache.AdviseType;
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
                // Reading FundCache here triggers its lazy lookup. A failed lookup yields "-"
                // rather than null; the other *Name properties below follow the same pattern.
                if (this.FundCache == null || this.FundCache.IsNull())
                {
                    return this.cnsDefaultStr;
                }
                else
                {
                    return this.FundCache.FundName;
                }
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
                    return this.cnsDefaultStr;
                }
                else
                {
                    return this.AssetCache.AssetName;
                }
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
                    return this.cnsDefaultStr;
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
                return this.AdviseStockCache.MarketNo;
            }
        }
        public string MarketName
        {
            get
            {
                if (this.MarketCache == null || this.MarketCache.IsNull())
                {
                    return this.cnsDefaultStr;
                }
                else
                {
                    return this.MarketCache.MarketName;
                }
            }
        }
        public string ReportCode
        {
            get
            {
                return this.AdviseStockCache.ReportCode;
            }
        }
        public string StockName
        {
            get
            {
                if (this.StockCache == null || this.StockCache.IsNull())
                {
                    return this.cnsDefaultStr;
                }
                else
                {
                    return this.StockCache.StockName;
                }
            }
        }
        public int EntrustDirection
        {
            get
            {
                return this.AdviseStockCache.EntrustDirection;
            }
        }
        public string EntrustDirectionName
        {
            get
            {
                // Falls back to "-" when no direction definition exists for the line's code.
                if (this.EntrustDirectionCache == null || this.EntrustDirectionCache.IsNull())
                {
                    return this.cnsDefaultStr;
                }
                else
                {
                    return this.EntrustDirectionCache.EntrustDirectionName;
                }
            }
        }
        public Double EntrustAmount
        {
            get
            {
                return this.AdviseStockCache.EntrustAmount;
            }
        }
        public Double EntrustPrice
        {
            get
            {
                return this.AdviseStockCache.EntrustPrice;
            }
        }

        public Double EntrustBalance
        {
            get
            {
                // Computed on every read from the stock line. For example, 1000 units at 12.5 give
                // 12500.
                return this.EntrustAmount * this.EntrustPrice;
            }
        }

        public string OrderDateTime
        {
            get
            {
                if (string.IsNullOrEmpty(this.localOrderDateTime))
                {
                    // The numeric date and time are shaped with digit masks. The date's eight
                    // digits get dashes after the fourth and sixth digit, and a time of 93005 is
                    // zero-padded to "09:30:05". The result is built once and kept.
                    this.localOrderDateTime = string.Format("{0} {1}", this.AdviseCache.AdviseDate.ToString("0000-00-00"), this.AdviseCache.AdviseTime.ToString("00:00:00"));
                }
                return this.localOrderDateTime;
            }
        }

        public string ApproveRefuseReason
        {
            get
            {
                // Returns empty text when there is no first-order approval entry.
                if (this.AdviseApproveCache != null)
                {
                    return this.AdviseApproveCache.ApproveRefuseReason;
                }
                return string.Empty;
            }
        }


        #endregion



        #region ITreeModelForEquity 成员

        public override void SetValue()
        {

        }

        #endregion

    }
}
