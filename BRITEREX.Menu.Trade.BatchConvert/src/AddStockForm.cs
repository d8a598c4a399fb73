/*
 * Collects one security, an entrust direction and an entrust quantity for a batch-convert import,
 * and hands them back in the AddStock object when the dialog closes with OK. The import type
 * chosen in the constructor picks between the Shanghai/Shenzhen path and the Hong Kong connect
 * path. That choice decides the market list, the stock picker's limits and which quotation panel
 * fills the left side. Leaving the stock picker subscribes that panel to the security, copies its
 * identity into _addStock and sets the quantity step. The validating handlers then enforce that
 * step. On OK the form reads the inputs back, checks the licence for HK markets and asks for
 * confirmation when the snapshot's trade status is empty or not continuous.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControl.Spot;
using BRITEREX.BizControl.HKT;
using BRITEREX.BizControlWF;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.EquityCommon.BasicCache;
using BRITEREX.GlobalContext;
using HSUCF.Controls;


namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class AddStockForm : FlatForm
    {
        private string _stockTypeLimit;
        /// <summary>
        /// Comma-separated market numbers of the four A and B share markets, used as the stock
        /// picker's market filter on the Shanghai/Shenzhen path.
        /// </summary>
        private string _marketLimit;
        /// <summary>
        /// Result object, filled step by step by the picker and quantity events and finally by
        /// GetAddStockInfo. Reset clears its contents rather than replacing it, so callers reading
        /// AddStock always see this one instance.
        /// </summary>
        private AddStock _addStock;
        /// <summary>
        /// Quotation-area width captured at the end of the constructor; labShowQuotation_Click
        /// shrinks or grows the form by exactly this amount.
        /// </summary>
        private int _quotationPanelWidth;
        //可用资金
        public double AvailableAmount;
        /// <summary>
        /// h5缓存对象
        /// </summary>
        public IQuotationCache H5Cache;

        private IContainer components;
        private OLabelComboBox CboMarket;
        private OLabel labShowQuotation;
        private OFlatButtonH30 btnClose;
        private OFlatButtonH30 btnReset;
        private OFlatButtonH30 btnOk;
        private OLabelNumericUpDown InsNum;
        private ComboEntrustDirection cboEntrustDirection;
        private ComboStockHorizontal CmbStock;
        private OPanel oPanel1;
        private OPanel plQuotationPanel;
        /// <summary>
        /// Created on demand by GenerateQuotationPanel for the matching import type, so the other
        /// panel stays null; CmbStock_Leave and OnClosed check for null before using either.
        /// </summary>
        private CommonQuotationPanel quotationPanel;
        private HKStocksThroughQuotationPanel hkStocksThroughQuotationPanel;

        /// <summary>
        /// Set once in the constructor, and only outside design mode; every branch between the
        /// Shanghai/Shenzhen and HK behaviour reads it.
        /// </summary>
        public ImportType ImportTypes { get; set; }

        public AddStock AddStock
        {
            get { return _addStock; }
        }

        /// <summary>
        /// direct becomes the only entrust direction the dialog allows, and importType picks the
        /// market path.
        /// </summary>
        public AddStockForm(ImportType importType, int direct)
        {
            _stockTypeLimit = CommonFunc.GetStockTypes();
            _marketLimit = (int)ExchangeMarketNoEnum.上海A股 + "," + (int)ExchangeMarketNoEnum.深圳A股 + "," + (int)ExchangeMarketNoEnum.上海B股 + "," + (int)ExchangeMarketNoEnum.深圳B股;

            _addStock = new AddStock();

            // Must run before the design-mode return and the setup calls below, because they all
            // work on controls this creates.
            this.InitializeComponent();
            if (FormHelper.IsDesignMode())
            {
                return;
            }

            ImportTypes = importType;

            GenerateQuotationPanel(importType);

            if (ImportTypes == ImportType.沪深股票基金)
            {
                // Any import type other than the Shanghai/Shenzhen one gets the HK market list,
                // although GenerateQuotationPanel adds a panel only for the two named types.
                SetHSMarket();
            }
            else
            {
                SetHKMarket();
            }
            // Runs after the market list is filled because the HK branch of SetComboxStock reads
            // CboMarket.Value.
            SetComboxStock();
            SetEntrustDirection(direct);
            _quotationPanelWidth = this.plQuotationPanel.Width;
        }

        /// <summary>
        /// 各功能对应的市场面板
        /// </summary>
        /// <param name="imporType"></param>
        private void GenerateQuotationPanel(ImportType imporType)
        {
            // Clearing first leaves exactly one panel in the host; the panel instances live in
            // fields and are reused if this runs again.
            this.plQuotationPanel.Controls.Clear();
            if (imporType == ImportType.港股通)
            {
                if (hkStocksThroughQuotationPanel == null)
                    HkquotationPaneInit();
                this.plQuotationPanel.Controls.Add(hkStocksThroughQuotationPanel);
            }
            else if (imporType == ImportType.沪深股票基金)
            {
                if (quotationPanel == null)
                    SpotquotationPaneInit();
                this.plQuotationPanel.Controls.Add(quotationPanel);
            }
        }

        /// <summary>
        /// 设置市场,深,沪
        /// </summary>
        private void SetHSMarket()
        {
            CboMarket.KeyName = "SubDicNo";
            CboMarket.VisibleColumnNames = "SubDicNo,SubDicNoText";
            // One fixed entry, so the combo holds a single choice and is locked read-only; the
            // stock filter itself comes from _marketLimit, not from this value.
            List<IDictionaryCache> listMarket = new List<IDictionaryCache>
                                                    {
                                                        new DictionaryCache
                                                            {
                                                                SubDicNo = ((int) ExchangeMarketNoEnum.上海A股).ToString(),
                                                                SubDicName = "沪股通,沪A股通"
                                                            },
                                                    };
            CboMarket.DataSource = listMarket;
            CboMarket.Refresh();
            CboMarket.ItemIndex = 0;
            CboMarket.ReadOnly = true;
        }

        private void SetHSBondMarket()
        {
            // Same pattern as SetHSMarket, with a single fixed bond-market entry locked read-only.
            CboMarket.KeyName = "SubDicNo";
            CboMarket.VisibleColumnNames = "SubDicNo,SubDicNoText";
            List<IDictionaryCache> listMarket = new List<IDictionaryCache>
                                                    {
                                                        new DictionaryCache
                                                            {
                                                                SubDicNo = ((int) ExchangeMarketNoEnum.深证B股债).ToString(),
                                                                SubDicName = "深圳可转换债券通"
                                                            },
                                                    };
            CboMarket.DataSource = listMarket;
            CboMarket.Refresh();
            CboMarket.ItemIndex = 0;
            CboMarket.ReadOnly = true;
        }

        /// <summary>
        /// 设置市场
        /// </summary>
        private void SetHKMarket()
        {
            CboMarket.KeyName = "SubDicNo";
            CboMarket.VisibleColumnNames = "SubDicNo,SubDicNoText";
            // Both entries are read from the client dictionary cache by dictionary number and item
            // key. ReadOnly is not set here, so the user can switch between them, which raises
            // CboMarket_ValueChanged.
            IDictionaryCache hkSHGTDictionary = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(610400, "35", false);
            IDictionaryCache hkSGGTDictionary = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(610400, "36", false);
            CboMarket.DataSource = new List<IDictionaryCache>() { hkSHGTDictionary, hkSGGTDictionary };
            CboMarket.Refresh();
            CboMarket.ItemIndex = 0;
        }

        private void SetComboxStock()
        {
            if (ImportTypes == ImportType.沪深股票基金)
            {
                CmbStock.MarketLimit = _marketLimit;
                CmbStock.StockTypeLimit = ComboComm.GetOrgStockTypes();
            }
            else
            {
                // On the HK path the picker is limited to the selected market, or to both keys
                // that SetHKMarket loads when nothing is selected yet.
                CmbStock.MarketLimit = string.IsNullOrEmpty(CboMarket.Value) ? "35,36" : CboMarket.Value;  //默认显示沪、深港股通
                CmbStock.StockTypeLimit = ((int)StockTypeEnum.A股).ToString();
            }
        }

        /// <summary>
        /// 切换交易市场后，改变CmbStock 范围，清空代码名称
        /// </summary>
        private void CboMarket_ValueChanged(object sender, EventArgs e)
        {
            // On the HK path a market switch narrows the picker to the new market and tries to
            // keep the typed code. The code stays only if the stock cache has it in the new market
            // and, when the whitelist is enabled, the whitelist has the same code and market.
            // Otherwise the picker is cleared.
            if (ImportTypes == ImportType.港股通)
            {
                if (!string.IsNullOrWhiteSpace(CboMarket.Value))
                {
                    string oldStockCode= CmbStock.StockCode;   //保留原有代码
                    CmbStock.MarketLimit = CboMarket.Value;
                    if (!string.IsNullOrEmpty(oldStockCode))
                    {
                        IStockCache sc = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(oldStockCode, Convert.ToInt32(CboMarket.Value), false);
                        if (sc == null || sc.IsNull())
                        {
                            CmbStock.ClearStockCode();
                            return;
                        }

                        if (WhiteListStockRecord.Instance.isEnable)
                        {
                           if(WhiteListStockRecord.Instance.whiteListStock.Where(b=>b.StockCode==oldStockCode && b.MarketNo==Convert.ToInt32(CboMarket.Value)).Count()==0)
                            {
                                //不在白名单列表里面
                                CmbStock.ClearStockCode();
                                return;
                            }
                        }
                        // The picker's own whitelist is switched off only around this assignment
                        // and back on afterwards; when the whitelist is enabled, the code was
                        // already checked against it above.
                        CmbStock.EnableWhiteList = false;
                        CmbStock.SelectedStockCache = sc;
                        CmbStock.EnableWhiteList = true;
                    }
                }
            }
            else
            {
                // Restores the same four markets as _marketLimit on the Shanghai/Shenzhen path.
                CmbStock.MarketLimit=  (int)ExchangeMarketNoEnum.上海A股 + "," + (int)ExchangeMarketNoEnum.深圳A股 + "," + (int)ExchangeMarketNoEnum.上海B股 + "," + (int)ExchangeMarketNoEnum.深圳B股;
            }
        }

        /// <summary>
        /// 设置交易方向
        /// </summary>
        /// <param name="orgDirect"></param>
        private void SetEntrustDirection(int orgDirect)
        {
            // Restricting Includes to one direction before refreshing leaves it as the only item.
            // Selecting it and disabling the combo then fixes the direction for the whole dialog.
            cboEntrustDirection.Includes = orgDirect.ToString();
            cboEntrustDirection.RefreshData();
            cboEntrustDirection.Value = orgDirect.ToString();
            //委托方向固定
            cboEntrustDirection.Enabled = false;

        }

        /// <summary>
        /// Turns a quantity clicked in the spot panel into shares: the clicked number times the
        /// minimum volume for this market, stock type, direction and block type. For example, 3
        /// clicked with MinVolume 100 gives 300. It relies on _addStock already holding the code,
        /// market and type set in CmbStock_Leave.
        /// </summary>
        private void quotationPanel_QuotationNumClick(object sender, BRITEREX.BizControl.Spot.NumClickEventArgs e)
        {
            if (e == null) return;
            _addStock.EntrustDirection = Convert.ToInt32(this.cboEntrustDirection.Value);
            int value = Convert.ToInt32(e.Number);
            string blockType = CommFunc.getBlockType(_addStock.ReportCode, _addStock.MarketNo);
            InsBusinessEntity businessEntity = BusinessComm.GetInsBusiness(_addStock.MarketNo, _addStock.StockType,
                                                                           _addStock.EntrustDirection, blockType);
            InsNum.Value = (decimal)(value * businessEntity.MinVolume);
        }

        private void quotationPanel_QuotationPriceClick(object sender, BRITEREX.BizControl.Spot.PriceClickEventArgs e)
        {
            //如果不需要点击事件就空着
        }

        /// <summary>
        /// The HK panel's number is taken as a share count directly. It is then passed through
        /// InsNum_Leave so it is reformatted against the current step at once.
        /// </summary>
        private void HkquotationPanel_QuotationNumClick(object sender, BRITEREX.BizControl.HKT.NumClickEventArgs e)
        {
            if (e == null) return;
            //set value
            _addStock.EntrustDirection = Convert.ToInt32(this.cboEntrustDirection.Value);
            int value = Convert.ToInt32(e.Number);
            InsNum.Value = value;
            InsNum_Leave(null, null);
        }

        private void HkquotationPanel_QuotationPriceClick(object sender, BRITEREX.BizControl.HKT.PriceClickEventArgs e)
        {
            //如果不需要点击事件就空着
        }

        /// <summary>
        /// Acts only when the picker holds a real stock. GetH5 must run before _addStock is
        /// overwritten below, because it compares the new code and market with the ones still
        /// stored there to decide whether to fetch a new snapshot.
        /// </summary>
        private void CmbStock_Leave(object sender, EventArgs e)
        {
            if (this.CmbStock.SelectedStockCache != null && !this.CmbStock.SelectedStockCache.IsNull())
            {
                GetH5(CmbStock.SelectedStockCache.ReportCode, this.CmbStock.SelectedStockCache.MarketNo);
                // Default quotation format, replaced by the stock type's configured
                // QuotationFormat when one is found.
                string qType = "CJLBZ03";// 行情五挡(沪市指数默认五挡)
                ISpotTradeStockTypeCache ityStType = StockTypeComm.GetBusiness(this.CmbStock.SelectedStockCache.MarketNo,
                                                                                  this.CmbStock.SelectedStockCache.StockType);
                if (ityStType != null)
                    qType = ityStType.QuotationFormat;

                if (ImportTypes == ImportType.沪深股票基金 && quotationPanel != null)
                    this.quotationPanel.BeginSubscribe(CmbStock.SelectedStockCache.ReportCode, CmbStock.SelectedStockCache.MarketNo, qType, false);
                else if (ImportTypes == ImportType.港股通 && hkStocksThroughQuotationPanel != null)
                    this.hkStocksThroughQuotationPanel.BeginSubscribe(CmbStock.SelectedStockCache.ReportCode, CmbStock.SelectedStockCache.MarketNo, qType, false);

                _addStock.EntrustDirection = Convert.ToInt32(this.cboEntrustDirection.Value);
                _addStock.ReportCode = CmbStock.SelectedStockCache.ReportCode;
                _addStock.MarketNo = CmbStock.SelectedStockCache.MarketNo;
                _addStock.ReportName = CmbStock.SelectedStockCache.StockName;
                _addStock.StockType = CmbStock.SelectedStockCache.StockType;

                // Must come last: SetIncrement calls InsBusinessEntity, which reads MarketNo,
                // StockType and EntrustDirection from _addStock as stored just above.
                SetIncrement();
            }
        }

        /// <summary>
        /// Fetches a new snapshot into H5Cache only when the security differs from the one in
        /// _addStock; for the same security it just refreshes the access time of the existing
        /// snapshot, if any.
        /// </summary>
        private void GetH5(string ReportCode, int MarketNo)
        {
            if(_addStock!=null)
            {
                if (_addStock.ReportCode != ReportCode || _addStock.MarketNo != MarketNo)
                {
                    H5Cache = GContext.Get<BRITEREX.QuotationService.IQuotationService>().GetSnapShot(ReportCode, MarketNo, true, BRITEREX.QuotationService.ProxyQuotationType.BasicQuot, true);
                    return;
                }
            }
            if (H5Cache != null)
            {
                H5Cache.RefreshAccessTime();
            }
           
        }

        /// <summary>
        /// 得到一个标的的比例数   当前标的转股比例数
        /// </summary>
        /// <returns></returns>
        public InsBusinessEntity InsBusinessEntity()
        {
            // Looks up the business rules for the security held in _addStock, so market, stock
            // type and direction must already be stored there; callers read MinVolume from the
            // result.
            string blockType = CommFunc.getBlockType(_addStock.ReportCode, _addStock.MarketNo);
            InsBusinessEntity insBusiness = SingleInsComm.GetBusiness(_addStock.MarketNo, _addStock.StockType,
                                                                      _addStock.EntrustDirection, blockType);
            return insBusiness;
        }

        /// <summary>
        /// Resets the quantity to zero and sets its step. For HK, the step is the snapshot's
        /// AmountPerHand when a snapshot exists and otherwise the configured minimum volume. For
        /// Shanghai/Shenzhen it is always the minimum volume. For example, 500 per hand makes the
        /// box step 0, 500, 1000.
        /// </summary>
        private void SetIncrement()
        {
            InsNum.Value = 0;
            if (ImportTypes == ImportType.港股通)
            {
                if (H5Cache == null || H5Cache.IsNull())
                {
                    InsNum.Increment = (decimal)InsBusinessEntity().MinVolume;
                }
                else
                {
                    InsNum.Increment = (decimal)H5Cache.AmountPerHand;
                }
            }
            else
            {
                InsNum.Increment = (decimal)InsBusinessEntity().MinVolume;
            }
           
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (ImportTypes == ImportType.港股通)
            {
                // For HK imports, a disabled licence for the selected market stops the import with
                // a tip before any input is read.
                if (CboMarket.Value == "35" && GContext.Get<BRITEREX.Authority.IAuthorityManage>().GetLICState(LicNo.LIC_5118_上交所港股通业务交易).State == BRITEREX.Authority.LICState.Disable)
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), "您没有" + LicNo.LIC_5118_上交所港股通业务交易 + "授权，无法导入沪股通交易数据。" + Environment.NewLine, true);
                    return;
                }
                if (CboMarket.Value == "36" && GContext.Get<BRITEREX.Authority.IAuthorityManage>().GetLICState(LicNo.LIC_5119_深交所港股通业务交易).State == BRITEREX.Authority.LICState.Disable)
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), "您没有" + LicNo.LIC_5119_深交所港股通业务交易 + "授权，无法导入沪股通交易数据。" + Environment.NewLine, true);
                    return;
                }
            }

            // Inputs are copied into _addStock first, so the snapshot below is requested for what
            // the picker holds now.
            GetAddStockInfo();
            //增加H5是否为连续竞价状态
            IQuotationCache H5Cache = GContext.Get<BRITEREX.QuotationService.IQuotationService>().GetSnapShot(_addStock.ReportCode, _addStock.MarketNo, true, BRITEREX.QuotationService.ProxyQuotationType.BasicQuot, true);
            if (H5Cache != null)
            {
                // An empty status asks whether to go on without status data, and S, P and C are
                // treated as not continuous and also ask. Any other status passes silently.
                // Answering No returns and keeps the dialog open.
                switch (H5Cache.TradeStatusH5.ToUpper())
                {
                    case "":
                        string messageText2 = string.Format("您输入的代码{0},名称{1}缺少交易状态数据,无法判断价格是否正确(可能不支持港股通H5行情),是否继续导入?", _addStock.ReportCode, _addStock.ReportName);
                        if (!OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), messageText2))
                            return;
                        break;
                    case  "S":
                    case "P":
                    case "C":
                        string messageText = string.Format("您输入的代码{0}，名称{1}非连续竞价中，处于{2}状态，可能会申报失败，是否继续导入？", _addStock.ReportCode, _addStock.ReportName, H5Cache.TradeStatusText);
                        if (!OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), messageText))
                            return;
                        break;
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 输入框中取值
        /// </summary>
        private void GetAddStockInfo()
        {
            // StockType is not set here, so _addStock keeps the type stored by the last
            // CmbStock_Leave.
            _addStock.MarketNo = Convert.ToInt32(CmbStock.MarketNo);
            _addStock.ReportCode = CmbStock.StockCode;
            _addStock.ReportName = CmbStock.StockName;
            _addStock.EntrustDirection = Convert.ToInt32(cboEntrustDirection.Value);
            _addStock.EntrustAmount = InsNum.ToInt32();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clears the picker, the result object and the quantity, but keeps the market and the
            // fixed direction.
            CmbStock.ClearStockCode();
            _addStock.StockClear();
            InsNum.Clear();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Toggles the quotation area by the label text. Hiding narrows the form by
        /// _quotationPanelWidth and moves it right by the same amount, so the right edge stays put;
        /// showing reverses both. For example, with a 258-wide panel a 661-wide form becomes 403
        /// wide. MinimumSize is lifted first so shrinking is allowed, then pinned to the new size.
        /// </summary>
        private void labShowQuotation_Click(object sender, EventArgs e)
        {
            this.MinimumSize = new Size(0, 0);
            if (labShowQuotation.Text == "行情显示")
            {
                plQuotationPanel.Visible = false;
                this.labShowQuotation.Text = "行情隐藏";
                this.Size = new Size(this.Size.Width - _quotationPanelWidth, this.Size.Height);
                this.Left = this.Left + _quotationPanelWidth;
            }
            else if (labShowQuotation.Text == "行情隐藏")
            {
                plQuotationPanel.Visible = true;
                this.labShowQuotation.Text = "行情显示";
                this.Size = new Size(this.Size.Width + _quotationPanelWidth, this.Size.Height);
                this.Left = this.Left - _quotationPanelWidth;
            }
            this.MinimumSize = this.Size;
        }

        private void cboEntrustDirection_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            _addStock.EntrustDirection = Convert.ToInt32(this.cboEntrustDirection.Value);
        }

        /// <summary>
        /// Fails validation unless the picker holds a real stock, and returns focus to the picker.
        /// </summary>
        private void CmbStock_HSValidating(object sender, HSValidatingEventArgs e)
        {
            if (CmbStock.SelectedStockCache == null || CmbStock.SelectedStockCache.IsNull())
            {
                this.CmbStock.Focus();
                e.Result = false;
                e.ErrorMessage = CmbStock.CaptionCode + "无效";
            }
        }

        private void InsNum_HSValidating(object sender, HSValidatingEventArgs e)
        {
            // A zero quantity fails and returns before the step checks.
            if (InsNum.ToInt32() == 0)
            {
                e.Result = false;
                e.ErrorMessage = InsNum.LabelText + "不能为空.";
                return;
            }

            int increment = Convert.ToInt32(InsNum.Increment.ToString());

            // The quantity must be at least one step and a whole multiple of it. With step 100, 50
            // fails the first check and 250 fails the second (remainder 50), while 300 passes.
            if (InsNum.ToInt64() < increment)
            {
                e.Result = false;
                e.ErrorMessage = "委托数量必须大于等于一个委托单位";
            }
            else
            {
                if (InsNum.ToInt64() % increment > 0)
                {
                    e.Result = false;
                    e.ErrorMessage = "委托数量有误，必须是委托单位的倍数。";
                }
            }
            #region 科创板的委托不能小于200股问题
            // There is no return after the step checks, so this message replaces any earlier one.
            // For buy and IPO directions on a STAR Market stock, fewer than 200 shares fails.
            if (_addStock.EntrustDirection == ((int)EntrustDirectionEnum.DirectBuy) || _addStock.EntrustDirection == ((int)EntrustDirectionEnum.IPO))
            {
                if (CommFunc.isKcbStock(_addStock.ReportCode, _addStock.MarketNo) && InsNum.ToInt64() < 200)
                {
                    e.Result = false;
                    e.ErrorMessage = "科创板股票买入委托数不能小于200股";
                }
            }
            #endregion
        }

        /// <summary>
        /// Base handlers run first, then whichever quotation panels exist are closed; the null
        /// checks cover the panel that was never created for this import type.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (quotationPanel != null) 
                quotationPanel.Close();
            if (hkStocksThroughQuotationPanel != null) 
                hkStocksThroughQuotationPanel.Close();
        }

        private void InsNum_Leave(object sender, EventArgs e)
        {
            // Reformats the typed quantity against the current step through NumberHelper in
            // increment mode; also called directly, with null arguments, after an HK quantity
            // click.
            InsNum.Value = (decimal)NumberHelper.StockNumberFormat(InsNum.ToDouble(), StockNumberMode.Increment, (int)InsNum.Increment);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the inputs sit in oPanel1, docked right, and plQuotationPanel fills the
        /// rest and receives a quotation panel at runtime. The validation group AddStock links
        /// InsNum's HSValidating to the OK button.
        /// </summary>
        private void InitializeComponent()
        {
            this.CboMarket = new OLabelComboBox();
            this.labShowQuotation = new OLabel();
            this.btnClose = new OFlatButtonH30();
            this.btnReset = new OFlatButtonH30();
            this.btnOk = new OFlatButtonH30();
            this.InsNum = new OLabelNumericUpDown();
            this.CmbStock = new ComboStockHorizontal();
            this.oPanel1 = new OPanel();
            this.cboEntrustDirection = new ComboEntrustDirection();
            this.plQuotationPanel = new OPanel();
            this.oPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CboMarket
            // 
            this.CboMarket.Font = new Font("Microsoft YaHei", 10F);
            this.CboMarket.Includes = "";
            this.CboMarket.LabelText = "交易市场";
            this.CboMarket.Location = new Point(7, 36);
            this.CboMarket.Margin = new Padding(4, 5, 4, 5);
            this.CboMarket.Name = "CboMarket";
            this.CboMarket.Size = new Size(364, 32);
            this.CboMarket.TabIndex = 19;
            this.CboMarket.ValueChanged += new EventHandler(this.CboMarket_ValueChanged);
            // 
            // labShowQuotation
            // 
            this.labShowQuotation.Font = new Font("Microsoft YaHei", 10F, FontStyle.Underline);
            this.labShowQuotation.ForeColorStyle = LblForeColorEnum.Link;
            this.labShowQuotation.Location = new Point(13, 273);
            this.labShowQuotation.Margin = new Padding(4, 0, 4, 0);
            this.labShowQuotation.Name = "labShowQuotation";
            this.labShowQuotation.Size = new Size(88, 43);
            this.labShowQuotation.TabIndex = 9;
            this.labShowQuotation.Text = "行情显示";
            this.labShowQuotation.TextAlign = ContentAlignment.MiddleCenter;
            this.labShowQuotation.Click += new EventHandler(this.labShowQuotation_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogName = null;
            this.btnClose.EButtonType = EButtonTypeH30.Normal;
            this.btnClose.Font = new Font("Microsoft YaHei", 10F);
            this.btnClose.Location = new Point(310, 273);
            this.btnClose.MenuName2 = null;
            this.btnClose.MenuName3 = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(50, 30);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnReset
            // 
            this.btnReset.DialogName = null;
            this.btnReset.EButtonType = EButtonTypeH30.Normal;
            this.btnReset.Font = new Font("Microsoft YaHei", 10F);
            this.btnReset.Location = new Point(258, 273);
            this.btnReset.MenuName2 = null;
            this.btnReset.MenuName3 = null;
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(50, 30);
            this.btnReset.TabIndex = 7;
            this.btnReset.Text = "重置";
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogName = null;
            this.btnOk.EButtonType = EButtonTypeH30.Highlight;
            this.btnOk.EnabledValidate = true;
            this.btnOk.Font = new Font("Microsoft YaHei", 10F);
            this.btnOk.Location = new Point(180, 273);
            this.btnOk.MenuName2 = null;
            this.btnOk.MenuName3 = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(76, 30);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "确定";
            this.btnOk.ValidateGroup = "AddStock";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // InsNum
            // 
            this.InsNum.Font = new Font("Microsoft YaHei", 10F);
            this.InsNum.Increment = 100M;
            this.InsNum.LabelText = "委托数量";
            this.InsNum.LabelUnitWidth = 24;
            this.InsNum.Location = new Point(7, 209);
            this.InsNum.Margin = new Padding(4, 5, 4, 5);
            this.InsNum.MaxAllow = true;
            this.InsNum.Maximum = 99999999M;
            this.InsNum.Name = "InsNum";
            this.InsNum.Size = new Size(364, 32);
            this.InsNum.TabIndex = 4;
            this.btnOk.SetValidateGroup(this.InsNum, "AddStock");
            this.InsNum.WatermarkWidth = 0;
            this.InsNum.HSValidating += new EventHandler<HSValidatingEventArgs>(this.InsNum_HSValidating);
            this.InsNum.Leave += new EventHandler(this.InsNum_Leave);
            // 
            // CmbStock
            // 
            this.CmbStock.AssetTypeLimit = "";
            this.CmbStock.BoardTypeLimit = "";
            this.CmbStock.EmptyTextTip = null;
            this.CmbStock.EmptyTextTipColor = Color.FromArgb(119, 119, 119);
            this.CmbStock.Font = new Font("Microsoft YaHei", 10F);
            this.CmbStock.Location = new Point(7, 92);
            this.CmbStock.Margin = new Padding(4, 5, 4, 5);
            this.CmbStock.MarketLimit = "";
            this.CmbStock.MarketNo = 0;
            this.CmbStock.Name = "CmbStock";
            this.CmbStock.Size = new Size(364, 28);
            this.CmbStock.StockTypeLimit = "";
            this.CmbStock.TabIndex = 0;
            this.CmbStock.TransferModeLimit = "";
            this.CmbStock.TransferStatusLimit = "";
            this.CmbStock.Leave += new EventHandler(this.CmbStock_Leave);
            this.CmbStock.HSValidating += new EventHandler<HSValidatingEventArgs>(this.CmbStock_HSValidating);
            // 
            // oPanel1
            // 
            this.oPanel1.BorderColorStyle = default(PnlBorderColorEnum);
            this.oPanel1.Controls.Add(this.CboMarket);
            this.oPanel1.Controls.Add(this.labShowQuotation);
            this.oPanel1.Controls.Add(this.btnClose);
            this.oPanel1.Controls.Add(this.btnReset);
            this.oPanel1.Controls.Add(this.btnOk);
            this.oPanel1.Controls.Add(this.InsNum);
            this.oPanel1.Controls.Add(this.cboEntrustDirection);
            this.oPanel1.Controls.Add(this.CmbStock);
            this.oPanel1.Dock = DockStyle.Right;
            this.oPanel1.Location = new Point(258, 33);
            this.oPanel1.Margin = new Padding(4, 5, 4, 5);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new Size(403, 480);
            this.oPanel1.TabIndex = 3;
            // 
            // cboEntrustDirection
            // 
            this.cboEntrustDirection.Font = new Font("Microsoft YaHei", 10F);
            this.cboEntrustDirection.LabelText = "委托方向";
            this.cboEntrustDirection.Location = new Point(7, 147);
            this.cboEntrustDirection.Margin = new Padding(4, 5, 4, 5);
            this.cboEntrustDirection.MarketNo = "";
            this.cboEntrustDirection.Name = "cboEntrustDirection";
            this.cboEntrustDirection.Size = new Size(364, 32);
            this.cboEntrustDirection.StockTypeID = "";
            this.cboEntrustDirection.TabIndex = 1;
            this.cboEntrustDirection.ValueChanged += new EventHandler<ComboBoxValueChangedEventArgs>(this.cboEntrustDirection_ValueChanged);
            // 
            // plQuotationPanel
            // 
            this.plQuotationPanel.Dock = DockStyle.Fill;
            this.plQuotationPanel.Location = new Point(0, 33);
            this.plQuotationPanel.Margin = new Padding(4, 5, 4, 5);
            this.plQuotationPanel.Name = "plQuotationPanel";
            this.plQuotationPanel.Size = new Size(258, 480);
            this.plQuotationPanel.TabIndex = 4;
            // 
            // AddStockForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(661, 513);
            this.Controls.Add(this.plQuotationPanel);
            this.Controls.Add(this.oPanel1);
            this.Font = new Font("Microsoft YaHei", 9F);
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "AddStockForm";
            this.Text = "添加证券";
            this.oPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 沪深行情面板
        /// </summary>
        private void SpotquotationPaneInit()
        {
            // Built in code rather than in InitializeComponent, so only the panel for the active
            // import type is created. The price-click handler is wired but empty; only the
            // quantity click has an effect.
            this.quotationPanel = new CommonQuotationPanel();
            this.quotationPanel.AssetInfo = null;
            this.quotationPanel.Dock = DockStyle.Fill;
            this.quotationPanel.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.quotationPanel.IsSimple = false;
            this.quotationPanel.Location = new Point(0, 33);
            this.quotationPanel.Margin = new Padding(0);
            this.quotationPanel.MarketNo = 1;
            this.quotationPanel.Name = "quotationPanel";
            this.quotationPanel.ShowAssetMoneyPanel = false;
            this.quotationPanel.ShowCanUserInfoPanel = false;
            this.quotationPanel.ShowTopLine = false;
            this.quotationPanel.Size = new Size(229, 329);
            this.quotationPanel.StockCode = "";
            this.quotationPanel.TabIndex = 2;
            this.quotationPanel.TabStop = false;
            this.quotationPanel.Visible = true;
            this.quotationPanel.QuotationPriceClick += new EventHandler<BRITEREX.BizControl.Spot.PriceClickEventArgs>(this.quotationPanel_QuotationPriceClick);
            this.quotationPanel.QuotationNumClick += new EventHandler<BRITEREX.BizControl.Spot.NumClickEventArgs>(this.quotationPanel_QuotationNumClick);
            // The host panel is resized together with the new panel.
            this.plQuotationPanel.Size = new Size(229, 329);
        }

        /// <summary>
        /// 港股通行情面板
        /// </summary>
        private void HkquotationPaneInit()
        {
            // Counterpart of SpotquotationPaneInit for HK, with the available-funds panel hidden
            // and the same click wiring.
            this.hkStocksThroughQuotationPanel = new HKStocksThroughQuotationPanel();
            this.hkStocksThroughQuotationPanel.AssetInfo = null;
            this.hkStocksThroughQuotationPanel.Dock = DockStyle.Fill;
            this.hkStocksThroughQuotationPanel.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.hkStocksThroughQuotationPanel.Location = new Point(0, 33);
            this.hkStocksThroughQuotationPanel.Margin = new Padding(0);
            this.hkStocksThroughQuotationPanel.MarketNo = 0;
            this.hkStocksThroughQuotationPanel.Name = "hkStocksThroughQuotationPanel";
            this.hkStocksThroughQuotationPanel.PriceInterval = 0D;
            this.hkStocksThroughQuotationPanel.StockCode = "";
            this.hkStocksThroughQuotationPanel.TabIndex = 0;
            this.hkStocksThroughQuotationPanel.TabStop = false;
            this.hkStocksThroughQuotationPanel.Visible = true;
            this.hkStocksThroughQuotationPanel.ShowAvailPanel = false;
            this.hkStocksThroughQuotationPanel.QuotationPriceClick += new EventHandler<BRITEREX.BizControl.HKT.PriceClickEventArgs>(this.HkquotationPanel_QuotationPriceClick);
            this.hkStocksThroughQuotationPanel.QuotationNumClick += new EventHandler<BRITEREX.BizControl.HKT.NumClickEventArgs>(this.HkquotationPanel_QuotationNumClick);
            // The HK panel asks for a taller size than its host, while the host gets the same size
            // as on the spot path.
            this.hkStocksThroughQuotationPanel.Size = new Size(229, 580);
            this.plQuotationPanel.Size = new Size(229, 329);
        }
    }
}
