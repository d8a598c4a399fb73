/*
 * Presents one asset unit of a fund as a row of grid and summary-bar figures, read on demand from
 * client caches that are looked up through GContext. The unit number is the only value set from
 * outside: FundNo comes from the unit's asset cache, and that fund number then keys the fund, cash
 * and instruction-availability lookups. Each cache reference is held in a private field and
 * fetched again when it is missing or reports IsNull. Setting a new AssetNo clears all of these
 * fields. Every figure falls back to 0 when its cache cannot be had, and Refresh repeats the
 * lookups with the final argument set to true.
 */
#region Using directives
using System.ComponentModel;
using BRITEREX.BizControlWF;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.BizControlWF.GridControls;
using System.Runtime.CompilerServices;
#endregion

namespace BRITEREX.Menu.Trade.BatchConvert
{
	/// <summary>
	/// 基金资金信息模型
	/// </summary>
	public class BatchConvertFundInfoModel
	{
		#region "Private variable"
		/// <summary>
		/// The unit number that every cache lookup below is keyed on; the setter is the only place
		/// it changes.
		/// </summary>
		private int _assetNo;
		/// <summary>
		/// Fund, asset, cash and instruction-availability cache references for the current unit;
		/// each getter fills its own field lazily, and the AssetNo setter clears all five.
		/// </summary>
		private IFundCache _fundCache;
		private IAssetCache _assetCache;
		private IShszCashCache _assetAssetCache;
		private IShszInsAvailCache _shszInsAvail;
		private BRITEREX.Cache.EquityCache.IHkStockInsAvailCache _hktInsAvail;
		#endregion

		#region "Model field"

		/// <summary>
		/// 得到FundNo
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[DisplayName("产品编号")]
		[BarBrowsable(false)]
		public int FundNo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The fund number is not stored; it is read from the unit's asset cache, so it
				// always follows the current AssetNo and triggers that lookup on first use.
				return AssetCache.FundId;
			}
		}

		/// <summary>
		/// 得到FundName
		/// </summary>
		[BarBrowsable(false)]
		[DisplayName("产品")]
		[System.ComponentModel.Browsable(true)]
		[ColumnWidth(110)]
		public string FundName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return FundCache.FundName;
			}
		}

		/// <summary>
		/// 单元编号
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[DisplayName("单元编号")]
		[BarBrowsable(false)]
		[ColumnFont(true)]
		public int AssetNo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _assetNo; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Assigning the same number again keeps the existing cache references, so
				// rebinding a row to its own unit costs nothing.
				if (value != _assetNo)
				{
					// Clearing every reference before storing the new number makes each getter
					// look up the new unit instead of returning data for the previous one.
					_fundCache = null;
					_assetCache = null;
					_assetAssetCache = null;
					_shszInsAvail = null;
					_hktInsAvail = null;
					_assetNo = value;
				}
			}
		}

		/// <summary>
		/// 单元名称
		/// </summary>
		[BarBrowsable(false)]
		[System.ComponentModel.Browsable(true)]
		[ColumnWidth(150)]
		[DisplayName("单元")]
		public string AssetName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Read through AssetCache, which is fetched by AssetNo alone, so the name is
				// available even before any fund-keyed cache exists.
				return AssetCache.AssetName;
			}
		}

		/// <summary>
		/// 产品净值
		/// </summary>
		[ColumnFont(true)]
		[ColumnColor(OSkinManager.ColorSetEnum.NotEqual)]
		[BarItem(true)]
		[BarBrowsable(true)]
		[DisplayName("产品净值")]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarColor(OSkinManager.ColorSetEnum.NotEqual)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		public double NetValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Either no cash cache could be obtained (zero unit or fund number) or the one
				// held reports IsNull; the column then shows 0.00 rather than failing.
				if (AssetAssetCache == null || AssetAssetCache.IsNull())
					return 0;
				return AssetAssetCache.NetValue;
			}
		}

		/// <summary>
		/// 产品总资产
		/// </summary>
		[ColumnFont(true)]
		[ColumnColor(OSkinManager.ColorSetEnum.NotEqual)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(true)]
		[BarColor(OSkinManager.ColorSetEnum.NotEqual)]
		[DisplayName("产品总资产")]
		public double TotalValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (AssetAssetCache == null || AssetAssetCache.IsNull())
					return 0;
				return AssetAssetCache.TotalValue;
			}
		}

		/// <summary>
		/// 单元净值
		/// </summary>
		[ColumnFont(true)]
		[ColumnColor(OSkinManager.ColorSetEnum.NotEqual)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(true)]
		[BarColor(OSkinManager.ColorSetEnum.NotEqual)]
		[DisplayName("单元净值")]
		public double NetWorth
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (AssetAssetCache == null || AssetAssetCache.IsNull())
					return 0;
				return AssetAssetCache.AssetNetValue;
			}
		}

		/// <summary>
		/// 单位净值
		/// </summary>
		[ColumnFont(true)]
		[ColumnColor(OSkinManager.ColorSetEnum.NotEqual)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(false)]
		[BarColor(OSkinManager.ColorSetEnum.NotEqual)]
		[DisplayName("单位净值")]
		public double SumNetWorth
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (AssetAssetCache == null || AssetAssetCache.IsNull())
					return 0;
				// Shown with two decimals like the other figures and hidden from the summary bar
				// by BarItem(false).
				return AssetAssetCache.Nav;
			}
		}

		/// <summary>
		/// 可用金额
		/// </summary>
		[ColumnFont(true)]
		[ColumnColor(OSkinManager.ColorSetEnum.NotEqual)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(true)]
		[BarColor(OSkinManager.ColorSetEnum.NotEqual)]
		[DisplayName("可用金额")]
		public double AvailableMoney
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (ShszInsAvail == null || ShszInsAvail.IsNull())
					return 0;
				// Uses the SH/SZ instruction-availability cache rather than the cash cache, so it
				// can be zero while the cash figures are filled in, and vice versa.
				return ShszInsAvail.T1CashAvailableValue;
			}
		}

		/// <summary>
		/// 沪股通可用金额
		/// </summary>
		[ColumnFont(true)]
		[ColumnColor(OSkinManager.ColorSetEnum.NotEqual)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(true)]
		[BarColor(OSkinManager.ColorSetEnum.NotEqual)]
		[DisplayName("沪股通可用(HKD)")]
		public double HktSHTradeAvailableMoney
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Besides a missing or empty cache, a CacheValidFlag other than '1' also yields 0;
				// HktInsAvail itself is null for units whose market list has neither of the two
				// markets checked in that getter.
				if (HktInsAvail == null || HktInsAvail.IsNull() || HktInsAvail.CacheValidFlag != '1')
					return 0;
				// Reads the same T2TradeAvailable field as HktSZTradeAvailableMoney; the lookup
				// key is only unit and fund, with no separate market key.
				return HktInsAvail.T2TradeAvailable;
			}
		}

		/// <summary>
		/// 深股通可用金额
		/// </summary>
		[ColumnFont(true)]
		[ColumnColor(OSkinManager.ColorSetEnum.NotEqual)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(true)]
		[BarColor(OSkinManager.ColorSetEnum.NotEqual)]
		[DisplayName("深股通可用(HKD)")]
		public double HktSZTradeAvailableMoney
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (HktInsAvail == null || HktInsAvail.IsNull() || HktInsAvail.CacheValidFlag != '1')
					return 0;
				// Identical to the value behind HktSHTradeAvailableMoney, under its own column
				// heading.
				return HktInsAvail.T2TradeAvailable;
			}
		}

		/// <summary>
		/// 期初现金余额
		/// </summary>
		[ColumnFont(true)]
		[ColumnColor(OSkinManager.ColorSetEnum.NotEqual)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(true)]
		[BarColor(OSkinManager.ColorSetEnum.NotEqual)]
		[DisplayName("期初现金余额")]
		public double BeginBalance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (AssetAssetCache == null || AssetAssetCache.IsNull())
					return 0;
				return AssetAssetCache.BeginCash;
			}
		}

		/// <summary>
		/// 当前现金余额
		/// </summary>
		[ColumnFont(true)]
		[ColumnColor(OSkinManager.ColorSetEnum.NotEqual)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(true)]
		[BarColor(OSkinManager.ColorSetEnum.NotEqual)]
		[DisplayName("当前现金余额")]
		public double CurBalance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (AssetAssetCache == null || AssetAssetCache.IsNull())
					return 0;
				// Comes from the same cash cache as BeginBalance, so both refresh together when
				// that cache is refetched.
				return AssetAssetCache.CurrentCash;
			}
		}

		/// <summary>
		/// 股票资产
		/// </summary>
		[ColumnFont(true)]
		[ColumnColor(OSkinManager.ColorSetEnum.NotEqual)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(true)]
		[BarColor(OSkinManager.ColorSetEnum.NotEqual)]
		[DisplayName("股票资产")]
		public double StockAsset
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (AssetAssetCache == null || AssetAssetCache.IsNull())
					return 0;
				return AssetAssetCache.StockAssetValue;
			}
		}

		/// <summary>
		/// 股票成本
		/// </summary>
		[ColumnFont(true)]
		[ColumnColor(OSkinManager.ColorSetEnum.NotEqual)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(false)]
		[BarColor(OSkinManager.ColorSetEnum.NotEqual)]
		[DisplayName("股票成本")]
		public double StockCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (AssetAssetCache == null || AssetAssetCache.IsNull())
					return 0;
				return AssetAssetCache.StockCost;
			}
		}

		/// <summary>
		/// 股票浮动盈亏
		/// </summary>
		[ColumnFont(true)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(true)]
		[DisplayName("股票浮动盈亏")]
		[CellDisplayColor(CompareSymbol.Greater, OSkinManager.ColorSetEnum.Positive, OSkinManager.ColorSetEnum.Negative, OSkinManager.ColorSetEnum.Zero)]
		[BarCompareColor(CompareSymbol.Greater, OSkinManager.ColorSetEnum.Positive, OSkinManager.ColorSetEnum.Negative, OSkinManager.ColorSetEnum.Zero, true, true, true)]
		public double StockFloatGain
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (AssetAssetCache == null || AssetAssetCache.IsNull())
					return 0;
				// Colored by comparison with zero: positive values get the Positive color,
				// negative the Negative color, and zero the Zero color.
				return AssetAssetCache.StockFloatingProfit;
			}
		}

		/// <summary>
		/// 基金资产
		/// </summary>
		[ColumnFont(true)]
		[ColumnColor(OSkinManager.ColorSetEnum.NotEqual)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(false)]
		[BarColor(OSkinManager.ColorSetEnum.NotEqual)]
		[DisplayName("基金资产")]
		public double FundAsset
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (AssetAssetCache == null || AssetAssetCache.IsNull())
					return 0;
				return AssetAssetCache.FundAsset;
			}
		}

		/// <summary>
		/// 基金成本
		/// </summary>
		[ColumnFont(true)]
		[ColumnColor(OSkinManager.ColorSetEnum.NotEqual)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(false)]
		[BarColor(OSkinManager.ColorSetEnum.NotEqual)]
		[DisplayName("基金成本")]
		public double FundCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (AssetAssetCache == null || AssetAssetCache.IsNull())
					return 0;
				return AssetAssetCache.FundCost;
			}
		}

		/// <summary>
		/// 基金浮动盈亏
		/// </summary>
		[ColumnFont(true)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(false)]
		[DisplayName("基金浮动盈亏")]
		[CellDisplayColor(CompareSymbol.Greater, OSkinManager.ColorSetEnum.Positive, OSkinManager.ColorSetEnum.Negative, OSkinManager.ColorSetEnum.Zero)]
		[BarCompareColor(CompareSymbol.Greater, OSkinManager.ColorSetEnum.Positive, OSkinManager.ColorSetEnum.Negative, OSkinManager.ColorSetEnum.Zero, true, true, true)]
		public double FundFloatGain
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (AssetAssetCache == null || AssetAssetCache.IsNull())
					return 0;
				return AssetAssetCache.FundFloatingProfit;
			}
		}

		/// <summary>
		/// 累计盈亏
		/// </summary>
		[ColumnFont(true)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(true)]
		[DisplayName("累计盈亏")]
		[CellDisplayColor(CompareSymbol.Greater, OSkinManager.ColorSetEnum.Positive, OSkinManager.ColorSetEnum.Negative, OSkinManager.ColorSetEnum.Zero)]
		[BarCompareColor(CompareSymbol.Greater, OSkinManager.ColorSetEnum.Positive, OSkinManager.ColorSetEnum.Negative, OSkinManager.ColorSetEnum.Zero, true, true, true)]
		public double SumGain
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (AssetAssetCache == null || AssetAssetCache.IsNull())
					return 0;
				return AssetAssetCache.TotalProfit;
			}
		}

		/// <summary>
		/// 现货总资产
		/// </summary>
		[ColumnFont(true)]
		[ColumnColor(OSkinManager.ColorSetEnum.NotEqual)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:N2}", RoundMode.Round)]
		[BarItem(true)]
		[BarColor(OSkinManager.ColorSetEnum.NotEqual)]
		[DisplayName("现货总资产")]
		public double SpotTotal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (AssetAssetCache == null || AssetAssetCache.IsNull())
					return 0;
				// Unit net value minus futures asset minus futures margin in use; for example
				// 1,000,000 − 200,000 − 50,000 gives 750,000.
				return AssetAssetCache.AssetNetValue - AssetAssetCache.FuturesAsset - AssetAssetCache.FuturesUsedMargin;
			}
		}

		/// <summary>
		/// 股票持仓比例
		/// </summary>
		[ColumnFont(true)]
		[ColumnColor(OSkinManager.ColorSetEnum.NotEqual)]
		[ColumnWidth(120)]
		[System.ComponentModel.Browsable(true)]
		[BarBrowsable(true)]
		[CellNumberDisplayFormat(NumberDisplayFormat.NONE, "{0:P2}", RoundMode.Round)]
		[BarItem(true)]
		[BarColor(OSkinManager.ColorSetEnum.NotEqual)]
		[DisplayName("股票持仓比例")]
		public double StockHoldRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (AssetAssetCache == null || AssetAssetCache.IsNull())
					return 0;
				// Returns 0 when the fund net value is zero so the ratio never divides by zero.
				if(NumberHelper.DoubleEqualZero(AssetAssetCache.NetValue))
					return 0;
				// Stock asset over fund net value, rounded to six places and shown with the P2
				// format; for example 300,000 / 1,200,000 = 0.25, displayed as 25.00%.
				return NumberHelper.DoubleDivision(AssetAssetCache.StockAssetValue, AssetAssetCache.NetValue, 6, RoundMode.Round);
			}
		}

		/// <summary>
		/// 基金缓存对象
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[DisplayName("缓存产品对象")]
		public IFundCache FundCache
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A held reference that is still valid is returned as is; unlike the cash and
				// availability getters, no access time is refreshed here.
				if (_fundCache == null || _fundCache.IsNull())
					_fundCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Fund.GetPK(FundNo, false);
				return _fundCache;
			}
		}

		/// <summary>
		/// 单元缓存对象
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[DisplayName("缓存单元对象")]
		public IAssetCache AssetCache
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Keyed by AssetNo alone; every other lookup depends on this one through FundNo.
				if (_assetCache == null || _assetCache.IsNull())
					_assetCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Asset.GetPK(AssetNo, false);
				return _assetCache;
			}
		}

		/// <summary>
		/// 资产资金缓存对象
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[DisplayName("缓存资金对象")]
		public IShszCashCache AssetAssetCache
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_assetAssetCache == null || _assetAssetCache.IsNull())
				{
					// With a zero unit or fund number no lookup is made and the current field,
					// which may be null or an IsNull object, is returned; callers therefore check
					// both null and IsNull.
					if (AssetNo == 0 || FundNo == 0)
						return _assetAssetCache;

					// The cash cache key order is unit then fund, the reverse of the ShszInsAvail
					// lookup below.
					_assetAssetCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszCash.GetPK(AssetNo, FundNo, false);
					return _assetAssetCache;
				}
				else
				{
					// On a hit the cached object is only marked as recently used; its data is not
					// reloaded here.
					_assetAssetCache.RefreshAccessTime();
					return _assetAssetCache;
				}
			}
		}

		/// <summary>
		/// 沪深指令可用缓存对象
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[DisplayName("沪深指令可用缓存对象")]
		public IShszInsAvailCache ShszInsAvail
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_shszInsAvail == null || _shszInsAvail.IsNull())
				{
					// Same zero guard as the cash cache: without both numbers the stale or null
					// field is returned unchanged.
					if (FundNo == 0 || AssetNo == 0)
						return _shszInsAvail;
					// Key order here is fund then unit.
					_shszInsAvail = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszInsAvail.GetPK(FundNo, AssetNo, false);

					return _shszInsAvail;
				}
				else
				{
					// Marks the held availability object as recently used before returning it.
					_shszInsAvail.RefreshAccessTime();
					return _shszInsAvail;
				}
			}
		}

		/// <summary>
		/// 港股指令可用缓存对象
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[DisplayName("港股指令可用缓存对象")]
		public IHkStockInsAvailCache HktInsAvail
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_hktInsAvail == null || _hktInsAvail.IsNull())
				{
					// Without both numbers no Hong Kong lookup is attempted.
					if (FundNo == 0 || AssetNo == 0)
						return _hktInsAvail;

					// The unit's market list is padded with the separator at both ends so its
					// first and last entries sit between separators like the middle ones; the
					// cache is fetched only when the list contains either of the two market
					// constants.
					if ((MarketNoEnum.Separator + AssetCache.MarketNoList + MarketNoEnum.Separator).Contains(MarketNoEnum.SH000003) || (MarketNoEnum.Separator + AssetCache.MarketNoList + MarketNoEnum.Separator).Contains(MarketNoEnum.SZ000003))
						_hktInsAvail = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().HkStockInsAvail.GetPK(AssetNo, FundNo, false);
					else
						_hktInsAvail = null;
					// May be null either from the market check or from the reader, and both
					// HK-available columns treat that as 0.
					return _hktInsAvail;
				}
				else
				{
					// The market check runs again on every hit, so if the unit's market list no
					// longer contains either market the reference is dropped and the columns fall
					// back to 0.
					if ((MarketNoEnum.Separator + AssetCache.MarketNoList + MarketNoEnum.Separator).Contains(MarketNoEnum.SH000003) || (MarketNoEnum.Separator + AssetCache.MarketNoList + MarketNoEnum.Separator).Contains(MarketNoEnum.SZ000003))
						_hktInsAvail.RefreshAccessTime();
					else
						_hktInsAvail = null;
					return _hktInsAvail;
				}
			}
		}
		#endregion

		#region "Public method"
		/// <summary>
		/// 刷新
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Refresh()
		{
			// Refresh needs both numbers, the same condition under which the getters skip their
			// lookups.
			if (FundNo == 0 || AssetNo == 0)
				return;

			// The returned objects are discarded; the private fields keep their references, and
			// later property reads return whatever the held objects then contain or refetch only
			// when they report IsNull.
			GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszInsAvail.GetPK(FundNo, AssetNo, true);
			// Uses the same market test as HktInsAvail, so units without either market never cause
			// a Hong Kong availability request.
			if ((MarketNoEnum.Separator + AssetCache.MarketNoList + MarketNoEnum.Separator).Contains(MarketNoEnum.SH000003) || (MarketNoEnum.Separator + AssetCache.MarketNoList + MarketNoEnum.Separator).Contains(MarketNoEnum.SZ000003))
				GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().HkStockInsAvail.GetPK(AssetNo, FundNo, true);

			// The cash cache is requested last, with unit then fund as in AssetAssetCache.
			GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszCash.GetPK(AssetNo, FundNo, true);

		}
		#endregion
	}
}
