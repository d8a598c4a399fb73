/*
 * Holds one basket row for a trading grid. It keeps four cache lists: instructions, per-stock
 * instructions, spot strategies and advices. The class itself never fills these lists; callers
 * fill them through the list objects the properties return. GetPackageStatus reduces the
 * instruction and strategy status codes to one PackageStatus, and GetProGress turns per-stock
 * ordered and dealt amounts into a fill percentage. Both write private fields that the Progress,
 * PackageStatus, PackageStautsStr and Selected getters only read, so they must be called again
 * after the lists change. Several getters index the first element of a list and need that list to
 * be non-empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Cache.EquityCache;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.Common;
using System.ComponentModel;
using BRITEREX.GlobalContext;
using BRITEREX.QuotationService;
using BRITEREX.Cache;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <remarks>
    /// 描    述：自动篮子列表显示模型
    /// </remarks>
    public class PackageListInsModel
    {
        /// <summary>
        /// Instruction caches for the basket: the first element supplies the serial number and the
        /// type id, and every element's InsStatus feeds GetPackageStatus.
        /// </summary>
        private List<IEquityInsCache> localInsCacheList;

        [Browsable(false)]
        public List<IEquityInsCache> InsCacheList
        {
            get { return localInsCacheList; }
        }

        private List<IEquityInsStockCache> localInsStockCache;

        [Browsable(false)]
        public List<IEquityInsStockCache> InsStockCacheList
        {
            get { return localInsStockCache; }
        }

        private List<ISpotStrategyCache> localStrategyCacheList;
        [Browsable(false)]
        public List<ISpotStrategyCache> StrategyCacheList
        {
            get
            {
                return localStrategyCacheList;
            }
        }

        private List<IAdviseCache> localAdviseCacheList;

        [Browsable(false)]
        public List<IAdviseCache> AdviseCacheList
        {
            get
            {
                return localAdviseCacheList;
            }
        }


        /// <summary>
        /// Starts with empty lists, so a fresh model gets 完成 from GetPackageStatus and 0 from
        /// getProGress. StratageTypeId, StratageTypeName and AdviseStatus throw until their lists
        /// hold at least one item.
        /// </summary>
        public PackageListInsModel()
        {
            localInsCacheList = new List<IEquityInsCache>();
            localInsStockCache = new List<IEquityInsStockCache>();
            localStrategyCacheList = new List<ISpotStrategyCache>();
            localAdviseCacheList = new List<IAdviseCache>();
            localOrderWayInt = -1;
        }

        private string localPackageName;

        [DisplayName("选择")]
        [Browsable(true)]
        [BRITEREX.BizControlWF.GridControls.ColumnFont(true)]
        [BRITEREX.BizControlWF.GridControls.ColumnEditor(true)]
        [BRITEREX.BizControlWF.GridControls.ColumnWidth(40)]
        [BRITEREX.BizControlWF.GridControls.ColumnSorted(false)]
        public bool Selected
        {
            // Baskets last computed as 完成 or 已撤 always read as unselected and ignore writes, so
            // they never count among the selected rows.
            get
            {
                if (PackageStatus == PackageStatus.完成 || PackageStatus == PackageStatus.已撤)
                {
                    return false;
                }
                return selected;
            }
            set
            {
                if (PackageStatus == PackageStatus.完成 || PackageStatus == PackageStatus.已撤)
                {
                    return;
                }
                selected = value;
            }
        }

        [DisplayName("序号")]
        [Browsable(true)]
        [BRITEREX.BizControlWF.GridControls.ColumnFont(true)]
        [BRITEREX.BizControlWF.GridControls.ColumnWidth(70)]
        public int InsBatchSerialNo
        {
            get
            {
                // Refreshes the cached serial number from the first instruction whenever one
                // exists. With an empty list it returns the last cached value, or 0 if none was
                // ever read.
                return InsCacheList.Count > 0 ? (localInsBatchSerialNo = InsCacheList[0].InsBatchSerialNo) : localInsBatchSerialNo;
            }
        }
        private int localInsBatchSerialNo;

        private string localStratageTypeId;

        private string localStratageTypeName;

        [DisplayName("方案类型")]
        [Browsable(true)]
        [BRITEREX.BizControlWF.GridControls.ColumnEditor(false, typeof(DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit))]
        [BRITEREX.BizControlWF.GridControls.ColumnWidth(70)]
        [BRITEREX.BizControlWF.GridControls.ColumnColor(OSkinManager.ColorSetEnum.GridTableColor, OSkinManager.ColorSetEnum.BackGroudColor, OSkinManager.ColorSetEnum.BackGroudColor, OSkinManager.ColorSetEnum.BackGroudColor)]
        public string StratageTypeName
        {
            get
            {
                // The name is resolved lazily by comparing StratageTypeId with two ids fetched
                // through ol99ukmDA. An id that matches neither leaves the field empty, so the
                // comparison runs again on every read.
                if (string.IsNullOrEmpty(localStratageTypeName))
                {
                    if (StratageTypeId == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(908))
                    {
                        localStratageTypeName = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(316);
                    }
                    else if (StratageTypeId == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(926))
                    {
                        localStratageTypeName = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(360);
                    }
                }
                return localStratageTypeName;
            }
        }

        [DisplayName("方案类型编号")]
        [Browsable(false)]
        public string StratageTypeId
        {
            get
            {
                // The type id is the text before the first '|' in the first instruction's Remark;
                // for example, a remark of "X|Y" yields "X". Reading it throws when InsCacheList
                // is empty.
                string[] arry = InsCacheList[0].Remark.Split('|');
                if (arry.Length < 1)
                {
                    return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(8234);
                }
                // Cached after the first non-empty value, so later changes to Remark are not
                // picked up.
                if (string.IsNullOrEmpty(localStratageTypeId))
                {
                    localStratageTypeId = arry[0];
                }
                return localStratageTypeId;
            }
        }


        private int localOrderWayInt;

        [DisplayName("成交进度")]
        [ColumnWidth(85)]
        [ColumnProgressBar(true, 0, 100)]
        [ColumnFont(true)]
        [Browsable(true)]
        public int Progress
        {
            get
            {
                // Set only by GetProGress, so this reads 0 until that method has been called.
                return _proGress;
            }
        }
        [Browsable(true)]
        [DisplayName("运行状态")]
        [BRITEREX.BizControlWF.GridControls.ColumnWidth(75)]
        public string PackageStautsStr
        {
            get
            {
                // Until GetPackageStatus has run, this shows the string from ol99ukmDA(8234)
                // instead of the name of the default enum value.
                if (!_calculateSuccess)
                {
                    return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(8234);
                }
                return PackageStatus.ToString();
            }

        }
        [Browsable(false)]
        public PackageStatus PackageStatus
        {
            get
            {
                return _packageStatus;
            }
        }
        [Browsable(false)]
        public bool CalculateSuccess
        {
            get
            {
                return _calculateSuccess;
            }
        }
        [Browsable(false)]
        public char AdviseStatus
        {
            get
            {
                // Reads the first advise cache, so AdviseCacheList must be non-empty.
                return AdviseCacheList[0].AdviseStatus;
            }
        }
        private PackageStatus _packageStatus;
        private bool _calculateSuccess;
        private bool selected;
        private int _proGress;
        char[] localStrategyStatusStop = { 'a', 'b', 'c', 'd' };
        char[] localStrategyStatusPause = { '5', 'b' };
        char[] localStrategyPlayStatus = { '2', 'b' };
        /// <summary>
        /// These arrays serve both as status sets tested with Contains and as keys in
        /// strategyExistNotArrayDic. That dictionary compares char[] keys by reference, so lookups
        /// must pass these same fields and not equal copies.
        /// </summary>
        char[] localPlayExistNotArray = { '2', 'b', 'E' };
        char[] localPauseExistNotArray = { '5', 'b', 'E' };
        char[] localSpotExistNotArray = { 'a', 'b', 'c', 'd', 'E' };
        char[] statuses = { '1', '2', '3', '4', '6' };
        /// <summary>
        /// 各类状态下方案状态获取状态
        /// </summary>
        public void GetPackageStatus()
        {
            Dictionary<char, bool> insLsitExistDic;
            Dictionary<char, bool> insListExistNotDic;
            Dictionary<char, bool> strategyExistDic;
            Dictionary<char, bool> strategyExistNotDic;
            Dictionary<char[], bool> strategyExistNotArrayDic;
            getStatusDic(out insLsitExistDic, out insListExistNotDic, out strategyExistDic, out strategyExistNotDic, out strategyExistNotArrayDic);
            // The rules are tried in order and the first match wins. Each rule also sets
            // _calculateSuccess so that PackageStautsStr shows the status name. This first rule
            // treats any instruction in '6' together with any instruction in '3' as abnormal.
            if (insLsitExistDic['6'] && insLsitExistDic['3'])
            {
                _packageStatus = PackageStatus.异常;
                _calculateSuccess = true;
                return;
            }
            // The flag is true when some instruction is not '7', so this rule fires when all
            // instructions are '7', which includes an empty list.
            if (!insListExistNotDic['7'])
            {
                _packageStatus = PackageStatus.完成;
                _calculateSuccess = true;
                return;
            }
            // With no instruction in '3', the basket is 已撤 when every strategy status lies in a,
            // b, c, d, E or there are no strategies; otherwise the next rule makes it 撤销中.
            if (!insLsitExistDic['3'])
            {
                if (!strategyExistNotArrayDic[localSpotExistNotArray] || localStrategyCacheList.Count == 0)
                {
                    _packageStatus = PackageStatus.已撤;
                    _calculateSuccess = true;
                    return;
                }
            }
            if (!insLsitExistDic['3'])
            {
                _packageStatus = PackageStatus.撤销中;
                _calculateSuccess = true;
                return;
            }
            // This block is reached only when some instruction is in '3'. The first rule already
            // excluded '6' in that case, so the block is entered.
            if (!insLsitExistDic['6'])
            {
                // Each per-stock instruction needs a matching strategy, and differing counts mean
                // abnormal. With both lists empty, the next test finds every strategy 'E' and
                // gives 未生效.
                if (localStrategyCacheList.Count != InsStockCacheList.Count)
                {
                    _packageStatus = PackageStatus.异常;
                    _calculateSuccess = true;
                    return;
                }
                if (!strategyExistNotDic['E'])
                {
                    _packageStatus = PackageStatus.未生效;
                    _calculateSuccess = true;
                    return;
                }
                // Every strategy 'b', or every strategy in 2, b, E, gives 运行. This test comes
                // before 启动中, so statuses {'2','b'} give 运行 even though they also fit the 启动中 set.
                if (!strategyExistNotDic['b'] || !strategyExistNotArrayDic[localPlayExistNotArray])
                {
                    _packageStatus = PackageStatus.运行;
                    _calculateSuccess = true;
                    return;
                }
                // Every strategy in 1, 7, b, E, 2 gives 启动中. The pause sets follow: 5, b, E gives
                // 暂停, and the wider set 5, 4, b, 2, E gives 暂停中.
                if (!strategyExistNotArrayDic[localPlayingExistNotArray])
                {
                    _packageStatus = PackageStatus.启动中;
                    _calculateSuccess = true;
                    return;
                }
                if (!strategyExistNotArrayDic[localPauseExistNotArray])
                {
                    _packageStatus = PackageStatus.暂停;
                    _calculateSuccess = true;
                    return;
                }
                if (!strategyExistNotArrayDic[localPauseingExistNotArray])
                {
                    _packageStatus = PackageStatus.暂停中;
                    _calculateSuccess = true;
                    return;
                }
            }
            // Statuses that fit no single set, for example '1' mixed with '5', fall through to
            // abnormal.
            _packageStatus = PackageStatus.异常;
            _calculateSuccess = true;
        }




        /// <summary>
        /// Scans both lists once and records existence flags. A plain entry turns true when some
        /// item has that status. A "not" entry turns true when some item has a status other than
        /// the key char, or outside the key array. A false "not" flag therefore means every item
        /// matches, which also holds for an empty list.
        /// </summary>
        private void getStatusDic(out Dictionary<char, bool> insLsitExistDic, out Dictionary<char, bool> insListExistNotDic, out Dictionary<char, bool> strategyExistDic, out Dictionary<char, bool> strategyExistNotDic, out Dictionary<char[], bool> strategyExistNotArrayDic)
        {
            insLsitExistDic = new Dictionary<char, bool>() { { '6', false }, { '3', false } };
            insListExistNotDic = new Dictionary<char, bool>() { { '7', false } };
            strategyExistDic = new Dictionary<char, bool>() { { '4', false }, { '7', false } };
            strategyExistNotDic = new Dictionary<char, bool>() { { 'E', false }, { '1', false }, { 'b', false } };
            strategyExistNotArrayDic = new Dictionary<char[], bool> () { 
                {localPlayExistNotArray,false},
                {localPauseExistNotArray,false},
                {localSpotExistNotArray,false},
                {localPlayingExistNotArray,false},
                {localPauseingExistNotArray,false}
            };
            foreach (IEquityInsCache insCache in InsCacheList)
            {
                if (insCache.InsStatus == '6')
                {
                    insLsitExistDic['6'] = true;
                }
                else if (insCache.InsStatus == '3')
                {
                    insLsitExistDic['3'] = true;
                }
                if (insCache.InsStatus != '7')
                {
                    insListExistNotDic['7'] = true;
                }
            }
            foreach (ISpotStrategyCache strategyCache in StrategyCacheList)
            {
                if (strategyCache.SchemeStatus == '4')
                {
                    strategyExistDic['4'] = true;
                }
                else if (strategyCache.SchemeStatus == '7')
                {
                    strategyExistDic['7'] = true;
                }
                if (strategyCache.SchemeStatus != 'E')
                {
                    strategyExistNotDic['E'] = true;
                }
                if (strategyCache.SchemeStatus != 'b')
                {
                    strategyExistNotDic['b'] = true;
                }
                if (!localPlayExistNotArray.Contains(strategyCache.SchemeStatus))
                {
                    strategyExistNotArrayDic[localPlayExistNotArray] = true;
                }
                if (!localPauseExistNotArray.Contains(strategyCache.SchemeStatus))
                {
                    strategyExistNotArrayDic[localPauseExistNotArray] = true;
                }
                if (!localSpotExistNotArray.Contains(strategyCache.SchemeStatus))
                {
                    strategyExistNotArrayDic[localSpotExistNotArray] = true;
                }
                if (!localPlayingExistNotArray.Contains(strategyCache.SchemeStatus))
                {
                    strategyExistNotArrayDic[localPlayingExistNotArray] = true;
                }
                if (!localPauseingExistNotArray.Contains(strategyCache.SchemeStatus))
                {
                    strategyExistNotArrayDic[localPauseingExistNotArray] = true;
                }
            }
        }

        char[] localPauseingExistNotArray = { '5', '4', 'b', '2', 'E' };
        char[] localPlayingExistNotArray = { '1', '7', 'b', 'E', '2' };
        /// <summary>
        /// Stores the result for the Progress column; call it after InsStockCacheList changes.
        /// </summary>
        public void GetProGress()
        {
            _proGress = getProGress();
        }

        private int getProGress()
        {
            // Despite the names, numerators is the total ordered quantity and denominators the
            // total dealt quantity, DealAmount plus TotalDealAmount. A zero order total returns 0
            // and avoids dividing by zero.
            double numerators = InsStockCacheList.Sum(temp => temp.InsAmount);
            double denominators = InsStockCacheList.Sum(temp => temp.DealAmount + temp.TotalDealAmount);
            if (Common.NumberHelper.DoubleEqualZero(numerators))
            {
                return 0;
            }
            // A single stock, or a basket whose first entry has EntrustDirection 30 or 31, uses
            // the plain quantity ratio, truncated: ordered 1000 and dealt 250 gives 25.
            if (InsStockCacheList.Count == 1)
            {
                return (int)(denominators / numerators * 100);
            }
            else if (InsStockCacheList.Count > 1)
            {
                if (InsStockCacheList[0].EntrustDirection == 30 || InsStockCacheList[0].EntrustDirection == 31)
                {
                    return (int)(denominators / numerators * 100);
                }
            }

            // All other baskets weight each stock by price, so progress is measured by value
            // rather than by share count.
            double dealOut = 0;//成交金额
            double dealInto = 0;
            int progress = 0;
            double consessionMoney = 0;
            double priceTemp = 0;
            double success = 0;
            foreach (IEquityInsStockCache temp in InsStockCacheList)
            {
                priceTemp = 0;
                // The instruction price is used unless it is zero, in which case the price comes
                // from quotes.
                priceTemp = temp.InsPrice;
                if (Common.NumberHelper.DoubleEqualZero(temp.InsPrice))
                {//市价单取实时行情
                    // Asks for a snapshot with the third argument false and retries with true when
                    // the first result is null or invalid. A valid snapshot gives its last price,
                    // or the previous close when the last price is zero.
                    IQuotationCache snap = GContext.Get<IQuotationService>().GetSnapShot(temp.ReportCode, temp.MarketNo, false, ProxyQuotationType.Stock, true);
                    if (snap.IsNull() || !snap.Valid)
                    {
                        snap = GContext.Get<IQuotationService>().GetSnapShot(temp.ReportCode, temp.MarketNo, true, ProxyQuotationType.Stock, true);
                    }
                    if (snap.Valid)
                    {
                        if (NumberHelper.DoubleEqualZero(snap.LastPrice))
                        {
                            priceTemp = snap.PreClosePrice;
                        }
                        else
                        {
                            priceTemp = snap.LastPrice;
                        }
                    }
                    // When quotes give no price, the client stock query cache supplies its last
                    // price, or yesterday's close when the last price is zero.
                    if (Common.NumberHelper.DoubleEqualZero(priceTemp))
                    {
                        IStockQueryCache stockCache = GContext.Get<IClientCacheReader>().StockQuery.GetPK(temp.MarketNo, temp.ReportCode, true);
                        if (stockCache != null && !stockCache.IsNull())
                        {
                            priceTemp = Common.NumberHelper.DoubleEqualZero(stockCache.LastPrice) ? stockCache.YesterdayClosePrice : stockCache.LastPrice;
                        }

                    }

                }
                // A price that is still zero becomes 1, so that stock is weighted by quantity
                // alone instead of dropping out of both totals.
                if (Common.NumberHelper.DoubleEqualZero(priceTemp))
                {
                    priceTemp = 1;
                }
                // Remaining value is price times (ordered minus dealt), and dealt value is price
                // times dealt; the two sums accumulate across stocks.
                consessionMoney = priceTemp * (temp.InsAmount - (temp.DealAmount + temp.TotalDealAmount));
                success = priceTemp * (temp.DealAmount + temp.TotalDealAmount);
                dealInto += consessionMoney;
                dealOut += success;

            }
            // Value-weighted fill percentage, truncated. Stock A at price 10, ordered 100, dealt
            // 50, and stock B at price 20, ordered 100, dealt 0 give 500 / (500 + 2500) = 16.
            progress = (int)((dealOut / (dealOut + dealInto)) * 100);
            // A basket with some dealt quantity but under 1% shows 1 instead of 0, which separates
            // started baskets from untouched ones.
            if (progress == 0 && denominators > 0)
            {
                return 1;
            }
            return progress;
        }


    }
}
