/*
 * Holds the batch-order trade parameters as one process-wide instance, persisted as XML in the
 * application's config folder. The static OrderMode picks which of three files backs the instance:
 * Advise and Decide each have their own file, and every other mode uses the default file. Intance
 * loads lazily on first access, and changing OrderMode to a different value reloads the instance
 * from that mode's file, replacing the previous object. A missing file is created with constructor
 * defaults; an unreadable one is logged and replaced in memory by defaults without being
 * rewritten.
 */
using System;
using BRITEREX.GlobalContext;
using BRITEREX.Common;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class PackageParamIntance
    {
        #region 常量
        /// <summary>
        /// Numeric codes for int settings; the constructor leaves RiskDialogFocus, KeYong and
        /// PostionDefault at 0, which matches CNSRiskDialogFocusOk, CNSSetKeYongModel and
        /// CNSPostionUseSHSZ.
        /// </summary>
        public const int CNSRiskDialogFocusOk = 0;
        public const int CNSRiskDialogFocusCancel = 1;

        public const int CNSSetKeYongModel = 0;
        public const int CNSFilterKeYongModel = 1;

        public const int CNSPostionUseSHSZ = 0;
        public const int CNSPostionUseHKT = 1;
        #endregion

        #region 成员变量
        /// <summary>
        /// Static and shared by all instances; it starts at the enum's zero value until OrderMode
        /// is set, and it decides which file both Save and setIntance use.
        /// </summary>
        private static BatchConvertOrderMode localOrderMode;
        /// <summary>
        /// Current singleton; null until Intance is read or an OrderMode change triggers
        /// setIntance.
        /// </summary>
        private static PackageParamIntance localIntance;
        private const string cnsFileName = "BatchConvertTradeParam.xml";
        private const string cnsAdviseFileName = "BatchConvertTradeAdviseParam.xml";
        private const string cnsDecideFileName = "BatchConvertTradeDecideParam.xml";
        /// <summary>
        /// 股数显示模式
        /// </summary>
        private StockNumberMode localStockNumberMode;
        /// <summary>
        /// 风控检查对话框默认所在按键
        /// </summary>
        private int localRiskDialogFocus;
        /// <summary>
        /// 清空购买
        /// </summary>
        private bool localClearStock;
        /// <summary>
        /// 清空卖出
        /// </summary>
        private bool localClearStock2;
        /// <summary>
        /// 全部买入
        /// </summary>
        private bool localAllEntrust;
        /// <summary>
        /// 小于此金额剩余部分不再下单
        /// </summary>
        private int localDownEntrustBalance;
        /// <summary>
        /// Confirm and tip switches; the constructor turns every one of these on, so a newly
        /// created file starts with all confirms and tips enabled.
        /// </summary>
        private bool localNeedConfirm;
        private bool localNeedTip;
        private bool localEntrustCancelNeedConfirm;
        private bool localEntrustCancelNeedTip;
        private bool localGdNeedTip;
        private bool localStratageNeedTip;
        private bool localAlgoNeedComfirm;
        private bool localMbNeedTip;
        /// <summary>
        /// 可用数值
        /// </summary>
        private int localKeyong;
        /// <summary>
        /// 买入替代可用切换
        /// </summary>
        private int localKeyong2;
        /// <summary>
        /// 委托类型默认值
        /// 股票类型,沪深
        /// </summary>
        private int localPostionDefault;

        #endregion
        #region 属性
        /// <summary>
        /// 单批量下单模式
        /// </summary>
        public static BatchConvertOrderMode OrderMode
        {
            get { return localOrderMode; }
            set
            {
                // Assigning the same value returns early with no reload. A change replaces the
                // current instance with one loaded from the new mode's file, so references taken
                // from Intance before the switch keep the old settings.
                if (localOrderMode != value)
                {
                    localOrderMode = value;
                    setIntance();
                }
            }
        }
        /// <summary>
        /// 股数显示模式
        /// </summary>
        public BRITEREX.Common.StockNumberMode NumberMode
        {
            get { return this.localStockNumberMode; }
            set { this.localStockNumberMode = value; }
        }
        /// <summary>
        /// 风控检查对话框默认所在按键
        /// </summary>
        public int RiskDialogFocus
        {
            get { return this.localRiskDialogFocus; }
            set { this.localRiskDialogFocus = value; }
        }

        public bool ClearStock
        {
            get { return this.localClearStock; }
            set { this.localClearStock = value; }
        }
        public bool ClearStock2
        {
            get { return localClearStock2; }
            set { localClearStock2 = value; }
        }
        public bool AllEntrust
        {
            get { return this.localAllEntrust; }
            set { this.localAllEntrust = value; }
        }

        public int DownEntrustBalance
        {
            get { return this.localDownEntrustBalance; }
            set { this.localDownEntrustBalance = value; }
        }

        /// <summary>
        /// 是否需要预检
        /// </summary>
        public bool NeedConfirm
        {
            get { return localNeedConfirm; }
            set { localNeedConfirm = value; }
        }
        public bool NeedTip
        {
            get { return localNeedTip; }
            set { localNeedTip = value; }
        }
        public bool EntrustCancelNeedConfirm
        { 
            get{return localEntrustCancelNeedConfirm; }
            set { localEntrustCancelNeedConfirm = value; }
        }
        public bool EntrustCancelNeedTip
        { 
            get{return localEntrustCancelNeedTip; }
            set { localEntrustCancelNeedTip = value; }
        
        }
        public bool GdNeedTip 
        { 
            get{return localGdNeedTip; }
            set { localGdNeedTip = value; }
        }
        public bool StratageNeedTip
        {
            get { return localStratageNeedTip; }
            set { localStratageNeedTip = value; }
        }
        public bool AlgoNeedComfirm
        {
            get { return localAlgoNeedComfirm; }
            set { localAlgoNeedComfirm = value; }
        }
        public bool MbNeedTip 
        {
            get { return localMbNeedTip; }
            set { localMbNeedTip = value; }
        
        }
        /// <summary>
        /// Not set by the constructor, so it starts at 0.
        /// </summary>
        public int barEntrustRatioValue
        {
            get { return _barEntrustRatioValue; }
            set { _barEntrustRatioValue = value; }
        }
        private int _barEntrustRatioValue;
        public string EntrustPriceType
        {
            get { return _EntrustPriceType; }
            set { _EntrustPriceType = value; }
        }
        private string _EntrustPriceType="";


        public int KeYong
        {
            get { return this.localKeyong; }
            set { this.localKeyong = value; }
        }
        public int KeYong2 
        {
            get { return localKeyong2; }
            set { localKeyong2 = value; }
        }
        public int PostionDefault 
        {
            get { return localPostionDefault; }
            set { localPostionDefault = value; }
        }

        #endregion
        private PackageParamIntance()
        {
            localClearStock = true;
            localAllEntrust = true;
            // Default threshold of 50000 for DownEntrustBalance; ClearStock2 is not set here and
            // stays false, unlike ClearStock.
            localDownEntrustBalance = 50000;
            localNeedConfirm = true ;
            localNeedTip = true ;
            localEntrustCancelNeedConfirm= true ;
            localEntrustCancelNeedTip= true ;
            localGdNeedTip= true ;
            localStratageNeedTip= true ;
            localAlgoNeedComfirm= true ;
            localMbNeedTip= true ;
            // KeYong2 starts at 1 while KeYong stays at 0.
            localKeyong2 = 1;

            _EntrustPriceType = "";
        }


        public static PackageParamIntance Intance
        {
            get
            {
                // Loads on first access only; later reads return the stored object until an
                // OrderMode change replaces it.
                if (localIntance == null)
                {
                    setIntance();
                }
                return localIntance;
            }
        }
        public void Save()
        {
            try
            {
                // The file is chosen from the static OrderMode at call time, not from the mode
                // this instance was loaded under, so saving an instance kept across a mode change
                // writes to the new mode's file.
                string path = System.IO.Path.Combine(GlobalContext.GContext.Get<IAppPath>().ConfigPath,
                       (localOrderMode == BatchConvertOrderMode.Advise) ? cnsAdviseFileName :
                       ((localOrderMode == BatchConvertOrderMode.Decide) ? cnsDecideFileName : cnsFileName));
                //将数据保存到文件中。
                using (System.IO.StreamWriter sw = System.IO.File.CreateText(path))
                {
                    // File.CreateText overwrites any existing file, so the whole instance is
                    // rewritten each time; a failure in path lookup, serialization or writing is
                    // rethrown as OException with the original exception as inner.
                    sw.Write(FormHelper.ObjectSerializeXml<PackageParamIntance>(this));
                }
            }
            catch (Exception err)
            {
                throw new OException("批量下单配置文件保存失败", err, false);
            }
        }
        /// <summary>
        /// 加载
        /// </summary>
        private static void setIntance()
        {
            string path = System.IO.Path.Combine(GlobalContext.GContext.Get<IAppPath>().ConfigPath,
                   (localOrderMode == BatchConvertOrderMode.Advise) ? cnsAdviseFileName :
                   ((localOrderMode == BatchConvertOrderMode.Decide) ? cnsDecideFileName : cnsFileName));
            System.IO.FileInfo fileinfo = new System.IO.FileInfo(path);

            // First use of this mode's file: defaults are written out at once, so a Save failure
            // here surfaces as OException from Intance or from the OrderMode setter.
            if (!fileinfo.Exists)
            {
                localIntance = new PackageParamIntance();
                localIntance.Save();
            }

            else
            {
                try
                {
                    localIntance = FormHelper.XmlDeserializeObject<PackageParamIntance>(System.IO.File.ReadAllText(path));
                }
                catch (Exception err)
                {
                    // A file that cannot be read or deserialized falls back to constructor
                    // defaults in memory only; the file on disk stays as it is until the next Save
                    // overwrites it, and the error is logged rather than thrown.
                    localIntance = new PackageParamIntance();

                    GContext.Get<ILogManager>().LogException("单批量下单", "打开批量下单参数配置文件失败", err);
                }
            }
        }
    }
}
