/*
 * Wraps one instrument entry of a batch order (an IEquityInsStockCache) as a row model for the
 * confirmation grid, implementing IConfirmModel. Report code, market number and entrust direction
 * are read straight from the wrapped entry. Their display names are looked up in the client cache
 * reader taken from GContext on first read and kept in private string fields. Price, price type,
 * protect price and amount are settable values held by the model itself, and the price text shown
 * for market-type orders is derived from PriceType. The confirmation result and its string are
 * fixed and ignore writes.
 */
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.EquityCommon;
using BRITEREX.Cache.EquityCache;
using BRITEREX.GlobalContext;


namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class PackageOrderParamInModel : BRITEREX.EquityCommon.IConfirmModel
    {
        #region 字段
        /// <summary>
        /// Source entry supplied by the constructor; every pass-through property and every name
        /// lookup reads its ids from it, so a null entry makes those reads throw.
        /// </summary>
        private IEquityInsStockCache localStockCache;
        private BRITEREX.Cache.IClientCacheReader localCacheReader;
        private BRITEREX.Cache.EquityCache.IClientCacheReader localCacheReaderEQ;
        /// <summary>
        /// These name fields act as a per-row cache in which empty means not yet resolved. They
        /// start as string.Empty in the constructor, and a lookup that itself yields an empty name
        /// is simply repeated on the next read.
        /// </summary>
        private string localFundName;
        private string localAssetName;
        private string localCombiName;
        private string localEntrustDirectionStr;
        private string localStockName;
        private string localMarketName;
        /// <summary>
        /// Holds the text shown by EtrustPriceStr, filled once on its first read.
        /// </summary>
        private string localPriceStr;
        /// <summary>
        /// Stays empty unless SchemeCode is assigned; no other member of this class reads it.
        /// </summary>
        private string localSchemeCode;
        #endregion

        #region 构造
        public PackageOrderParamInModel(IEquityInsStockCache stockCache)
        {
            localFundName = string.Empty;
            localAssetName = string.Empty;
            localCombiName = string.Empty;
            localEntrustDirectionStr = string.Empty;
            localStockName = string.Empty;
            localMarketName = string.Empty;
            localPriceStr = string.Empty;
            localSchemeCode = string.Empty;

            localStockCache = stockCache;
            // Resolved once here; all display-name lookups below use this stored reader rather
            // than asking GContext again.
            localCacheReader = GContext.Get<BRITEREX.Cache.IClientCacheReader>();
            localCacheReaderEQ = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>();
        }
        #endregion

        #region 属性

        /// <summary>
        /// Hidden from the grid columns by Browsable(false); returns the wrapped entry exactly as
        /// given to the constructor.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IEquityInsStockCache InsStockCache
        {
            get { return localStockCache; }
        }

        [System.ComponentModel.DisplayName("产品名称")]
        [ColumnWidth(120, -1, -1, true)]
        [System.ComponentModel.Browsable(true)]
        public string FundName
        {
            get
            {
                // Resolved by the entry's FundId on first read; once a non-empty name is stored,
                // later changes to FundId are not reflected.
                if (string.IsNullOrEmpty(localFundName))
                {
                    localFundName = localCacheReader.Fund.GetPK(localStockCache.FundId, false).FundName;
                }

                return localFundName;
            }
        }

        [System.ComponentModel.DisplayName("单元名称")]
        [ColumnWidth(120, -1, -1, true)]
        [System.ComponentModel.Browsable(true)]
        [ColumnShowSupportComboFloor(false)]
        public string AssetName
        {
            get
            {
                // Same lazy pattern as FundName, keyed by the entry's AssetId.
                if (string.IsNullOrEmpty(localAssetName))
                {
                    localAssetName = localCacheReader.Asset.GetPK(localStockCache.AssetId, false).AssetName;
                }


                return localAssetName;
            }
        }

        [System.ComponentModel.DisplayName("组合名称")]
        [ColumnWidth(120, -1, -1, true)]
        [System.ComponentModel.Browsable(true)]
        [ColumnShowSupportComboFloor(true)]
        public string CombiName
        {
            get
            {
                // Same lazy pattern, keyed by the entry's CombiId.
                if (string.IsNullOrEmpty(localCombiName))
                {
                    localCombiName = localCacheReader.Combi.GetPK(localStockCache.CombiId, false).CombiName;
                }

                return localCombiName;
            }
        }

        [System.ComponentModel.DisplayName("证券代码")]
        [ColumnWidth(80, -1, -1, true)]
        [ColumnColor(OSkinManager.ColorSetEnum.CellReportCode)]
        [System.ComponentModel.Browsable(true)]
        public string ReportCode
        {
            get
            {
                // Not cached: read from the wrapped entry on every access, unlike the name
                // properties.
                return localStockCache.ReportCode;
            }
        }

        [System.ComponentModel.DisplayName("证券名称")]
        [ColumnWidth(80, -1, -1, true)]
        [ColumnColor(OSkinManager.ColorSetEnum.CellStockName)]
        [System.ComponentModel.Browsable(true)]
        public string StockName
        {
            get
            {
                // The stock key is the pair of report code and market number taken from the entry,
                // not the code alone.
                if (string.IsNullOrEmpty(localStockName))
                {
                    localStockName = localCacheReader.Stock.GetPK(localStockCache.ReportCode, localStockCache.MarketNo, false).StockName; ;
                }

                return this.localStockName;
            }
        }

        [System.ComponentModel.DisplayName("委托方向")]
        [EntrustDirectionCellColor("EntrustDirection")]
        [ColumnWidth(80, -1, -1, true)]
        [System.ComponentModel.Browsable(true)]
        public string EntrustDirectionStr
        {
            get
            {
                // Turns the numeric direction into its defined name; the EntrustDirectionCellColor
                // attribute above names the EntrustDirection property, which keeps the raw number.
                if (string.IsNullOrEmpty(localEntrustDirectionStr))
                {
                    localEntrustDirectionStr = localCacheReader.EntrustDirectionDefine.GetPK(localStockCache.EntrustDirection, false).EntrustDirectionName;
                }

                return this.localEntrustDirectionStr;
            }
        }

        /// <summary>
        /// Raw direction code, hidden from the grid; EntrustDirectionStr shows its name.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int EntrustDirection
        {
            get
            {
                return localStockCache.EntrustDirection;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int MarketNo
        {
            get { return localStockCache.MarketNo; }
        }

        [System.ComponentModel.DisplayName("交易市场")]
        [ColumnWidth(75, -1, -1, true)]
        [System.ComponentModel.Browsable(true)]
        public string Market
        {
            get
            {
                // Market name resolved once from the entry's MarketNo, the same number the
                // MarketNo property exposes.
                if (string.IsNullOrEmpty(localMarketName))
                {
                    localMarketName = localCacheReader.Market.GetPK(localStockCache.MarketNo, false).MarketName;
                }

                return this.localMarketName;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [ColumnColor(OSkinManager.ColorSetEnum.CellPrice)]
        [ColumnWidth(115, -1, -1, true)]
        [System.ComponentModel.DisplayName("委托价格")]
        public string EtrustPriceStr
        {
            get
            {
                // The text is computed once, so EntrustPrice and PriceType must be set before the
                // first read; later changes to either leave the stored string as it was.
                if (!string.IsNullOrEmpty(localPriceStr))
                {
                    return localPriceStr;
                }
                // Limit-style types ('0', 'N', LimitPrice) and any unlisted type show the numeric
                // price with 3 decimals via DisplayMoney, while each listed market-price type
                // shows a fixed text from EquityTextEntryConstConvert. For example, PriceType '0'
                // with EntrustPrice 10.5 yields DisplayMoney(10.5, 3).
                switch (this.PriceType)
                {
                    case '0':
                    case 'N':
                    case (char)EntrustPriceType.LimitPrice:
                        this.localPriceStr = NumberHelper.DisplayMoney(this.EntrustPrice, 3);
                        break;
                    case (char)EntrustPriceType.FiveToLimitPrice:
                        this.localPriceStr = EquityTextEntryConstConvert.ConvertConst(3356);
                        break;
                    case (char)EntrustPriceType.FiveToStopDealPrice:
                        this.localPriceStr = EquityTextEntryConstConvert.ConvertConst(3374);
                        break;
                    case (char)EntrustPriceType.CurrentPriceToStopDealPrice:
                        this.localPriceStr = EquityTextEntryConstConvert.ConvertConst(3392);
                        break;
                    case (char)EntrustPriceType.BestMyAssistantPrice:
                        this.localPriceStr = EquityTextEntryConstConvert.ConvertConst(3414);
                        break;
                    case (char)EntrustPriceType.BestOppoAssistantPrice:
                        this.localPriceStr = EquityTextEntryConstConvert.ConvertConst(3434);
                        break;
                    case (char)EntrustPriceType.LowMyAssistantPrice:
                        this.localPriceStr = EquityTextEntryConstConvert.ConvertConst(3456);
                        break;
                    default:
                        this.localPriceStr = NumberHelper.DisplayMoney(this.EntrustPrice, 3);
                        break;
                }
                return this.localPriceStr;
            }
        }
        /// <summary>
        /// Backing fields from here on hold values set on the model itself; they are not taken from
        /// the wrapped entry.
        /// </summary>
        private double localEntrustPrice;
        [System.ComponentModel.DisplayName("委托价格")]
        [ColumnWidth(115, -1, -1, true)]
        [ColumnColor(OSkinManager.ColorSetEnum.CellPrice)]

        [System.ComponentModel.Browsable(true)]
        public double EntrustPrice
        {
            get { return this.localEntrustPrice; }
            set { this.localEntrustPrice = value; }
        }
        /// <summary>
        /// Read by EtrustPriceStr to choose between numeric and text display, so set it before that
        /// property is first read.
        /// </summary>
        private char localPriceType;
        [System.ComponentModel.Browsable(false)]
        public char PriceType
        {
            get { return this.localPriceType; }
            set { this.localPriceType = value; }
        }
        private double localProtectEntrustPrice;
        [System.ComponentModel.DisplayName("限价保护")]
        [ColumnWidth(115, -1, -1, true)]
        [ColumnColor(OSkinManager.ColorSetEnum.CellPrice)]

        [System.ComponentModel.Browsable(true)]
        public double ProtectEntrustPrice
        {
            get { return this.localProtectEntrustPrice; }
            set { this.localProtectEntrustPrice = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public string SchemeCode
        {
            get { return this.localSchemeCode; }
            set { this.localSchemeCode = value; }
        }
        private double localEntrustAmount;
        [System.ComponentModel.DisplayName("委托数量")]
        [ColumnWidth(80, -1, -1, true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.ThousandsInteger)]
        [ColumnColor(OSkinManager.ColorSetEnum.CellAmount)]

        [System.ComponentModel.Browsable(true)]
        public double EntrustAmount
        {
            get { return this.localEntrustAmount; }
            set { this.localEntrustAmount = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public ConfirmType ConfirmResult
        {
            // Always reports UnSubmit and discards any assignment, so every row of this model
            // appears unsubmitted whatever a caller writes.
            get { return ConfirmType.UnSubmit; }
            set { }
        }
        [System.ComponentModel.Browsable(false)]
        public string ConfirmStr
        {
            // Text of the fixed ConfirmResult; assignments are discarded here as well.
            get { return this.ConfirmResult.ToString(); }
            set { }
        }
        /// <summary>
        /// Per-row free text; within this class it is read and written only through TipStr.
        /// </summary>
        private string localTipStr;
        [System.ComponentModel.Browsable(false)]
        public string TipStr
        {
            get { return this.localTipStr; }
            set { this.localTipStr = value; }
        }
        #endregion
    }
}
