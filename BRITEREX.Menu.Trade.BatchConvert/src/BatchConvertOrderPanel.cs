/*
 * A WinForms panel for batch order conversion that shows a form for import, fund and asset
 * selection, arbitrage triggers, pricing and order lifetime, and keeps its state in an input
 * entity, a presenter and an option object. The constructor only allocates the entity and path
 * and, outside the designer, builds the controls and binds the scrollbar. OnLoad then calls Init,
 * which creates the presenter and fills the combos from it and from caches, restores the last
 * saved fund, asset unit and file path, and resets the strategy controls through SetValue(null).
 * Subscribers to the public events are stored in private delegate fields behind explicit add and
 * remove accessors. The OrderMode setter marks the fund and asset combos as adviser or decider
 * lists and reloads them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.Common;
using BRITEREX.Cache;
using BRITEREX.EquityCommon;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 批量转换订单面板
    /// </summary>
    [ToolboxItem(true), DesignTimeVisible(true)]
    public partial class BatchConvertOrderPanel : OUserControl, IBatchConvertOrderView
    {
        /// <summary>
        /// 导入文件路径
        /// </summary>
        private string _browseInPath;

        /// <summary>
        /// Created in the constructor before the design-mode check, so it is never null, even in
        /// the designer; Init sets its BoundInType during setup.
        /// </summary>
        private BatchConvertOrderInEntity _orderInEntity;

        /// <summary>
        /// Null until Init runs from OnLoad, so presenter calls made before the control is loaded
        /// have no presenter to use.
        /// </summary>
        private IBatchConvertPresenter _pres;

        /// <summary>
        /// Backing field for Option; nothing in this class assigns it except the Option setter.
        /// </summary>
        private BatchConvertOrderOption opn;

        #region 控件
        private IContainer components;
        private OPanel oPanel1;
        private OLabelSeparatorLine sLineBatch;
        private ComboFund cmbFund;
        private OComboAsset cmbAsset;
        private OLabelComboBox cmbTemplateType;
        private OFlatButton btnModel;
        private OFlatButton btnImportFile;
        private OLabelTextBox ltbImportFile;
        private OLabelNumericUpDown nudEntrustRatio;
        private OPanel oPanel2;
        private OLabelSeparatorLine sLineStratage;
        private OLinkLabel lkTemplate;
        private OLabelComboBox cmbStratageTemplate;
        private ORadioButtonList rblstOrderArbitrage;
        private OLabel lbOrderArbitrage;
        private OPanel pnlTriggerType1;
        private OLabel lbTriggerValuePre1;
        private OLabel lbTriggerType;
        private OLabel lbTriggerValueSuf1;
        private OPanel pnlTriggerType2;
        private OLabel lbTriggerValuePre2;
        private OLabel lbTriggerValueSuf2;
        private OLabel lbTriggerValuePre3;
        private OLabel lbTriggerValueSuf3;
        private OPanel pnlBottom;
        private OLabel lbTurnSort;
        private OLabel lbEntrustIntervalExPre2;
        private OLabel lbEachFinishedPercentSuf1;
        private OLabel lbEachFinishedPercentPre1;
        private OLabel lbEntrustIntervalExSuf2;
        private OLabelNumericUpDown nudPriceOffset;
        private OLabelComboBox cmbPriceType;
        private OLabel lbPriceOffsetUnit;
        private OLabelNumericUpDown nudLimitPrice;
        private OLabelNumericUpDown nudCancelIntervals;
        private ORadioButtonList rbtlstEntrustTime;
        private OLabel lbEntrustTime;
        private OPanel pnlBtn;
        private OFlatButton btnOrder;
        private OFlatButton btnReset;
        private OFlatButton btnAddTemplate;
        private OPanel pnlPrice;
        private ComboDictionary cmbSH;
        private ComboDictionary cmbSZ;
        private ComboDictionary cmbKC;
        private OPanel pnlMarketPriceType;
        private OLabelComboBox cmbBoundInType;
        private OLabelNumericUpDown nudTriggerValue2;
        private OLabelNumericUpDown nudSecondFlagTriggerPercent;
        private OLabelNumericUpDown nudEachFinishedPercent;
        private OLabelNumericUpDown nudEntrustIntervalEx;
        private OButton btnSet;
        private OCheckBox chkPriceOffset;
        private OCheckBox chkCancelIntervals;
        private ComboDictionary cmbLimitPriceType;
        private OPanel pnlTriggerType;
        private ORadioButton rbTriggerTypeRatio;
        private ORadioButton rbTriggerTypeAmount;
        private OLabelNumericUpDown nudTriggerValue1;
        /// <summary>
        /// Bound to oPanel2 in the constructor right after InitializeComponent, which is what
        /// creates both controls.
        /// </summary>
        private OScrollbar scrollbarComponent;
        #endregion 控件
		
         /// <summary>
        /// 获取或设置交易选项
        /// </summary>
        public BRITEREX.EquityCommon.BatchConvertOrderOption Option
        {
            get { return opn; }
            set { opn = value; }
        }

		/// <summary>
        /// 本地批量转单类型
        /// </summary>
        private BatchConvertOrderMode localOrderMode;

        /// <summary>
        /// 批量转单下单类型
        /// </summary>
        public BatchConvertOrderMode OrderMode
        {
            // Write-only: Advise sets the adviser flag on both combos, Decide sets both the
            // decider and adviser flags, and any other mode sets neither. Flags are only ever set
            // to true here, so a later assignment of another mode keeps flags set by an earlier
            // one.
            set
            {
                localOrderMode = value;
                if (localOrderMode == BatchConvertOrderMode.Advise)
                {
                    this.cmbFund.IsInvestmentAdviser = true;
                    this.cmbAsset.IsInvestmentAdviser = true;
                }
                else if (localOrderMode == BatchConvertOrderMode.Decide)
                {
                    this.cmbFund.IsInvestmentDecider = true;
                    this.cmbFund.IsInvestmentAdviser = true;
                    this.cmbAsset.IsInvestmentDecider = true;
                    this.cmbAsset.IsInvestmentAdviser = true;
                }
                // Both combos are reloaded for every mode, so the lists follow the flags that were
                // just set.
                this.cmbFund.RefreshData();
                this.cmbAsset.RefreshData();
            }
        }

        #region 事件类
        /// <summary>
        /// 下单事件
        /// </summary>
        private Action<BatchConvertOrderInEntity> _orderEvent;
        /// <summary>
        /// 下单事件
        /// </summary>
        [Category("扩展事件"), Browsable(true), Description("下单事件")]
        public event Action<BatchConvertOrderInEntity> OrderEvent
        {
            // Handlers are combined into the private multicast delegate; removing a handler that
            // was never added leaves the delegate unchanged.
            add { _orderEvent += value; }
            remove { _orderEvent -= value; }
        }

        /// <summary>
        /// 导入文件变化事件
        /// </summary>
        private Action<BatchConvertOrderInEntity> _importFileChangedEvent;
        /// <summary>
        /// 导入文件变化事件事件
        /// </summary>
        [Category("扩展事件"), Browsable(true), Description("导入文件变化事件")]
        public event Action<BatchConvertOrderInEntity> ImportFileChangedEvent
        {
            add { _importFileChangedEvent += value; }
            remove { _importFileChangedEvent -= value; }
        }

        /// <summary>
        /// 单元改变事件
        /// </summary>
        private Action<BatchConvertOrderInEntity> _assetChangedEvent;
        /// <summary>
        /// 单元改变事件
        /// </summary>
        [Category("扩展事件"), Browsable(true), Description("单元改变事件")]
        public event Action<BatchConvertOrderInEntity> AssetChangedEvent
        {
            add { _assetChangedEvent += value; }
            remove { _assetChangedEvent -= value; }
        }

        /// <summary>
        /// 委托比例变化
        /// </summary>
        private Action<BatchConvertOrderInEntity> _entrustRatioChangedEvent;
        /// <summary>
        /// 委托比例变化
        /// </summary>
        [Category("扩展事件"), Browsable(true), Description("委托比例变化事件")]
        public event Action<BatchConvertOrderInEntity> EntrustRatioChangedEvent
        {
            add { _entrustRatioChangedEvent += value; }
            remove { _entrustRatioChangedEvent -= value; }
        }

        /// <summary>
        /// 价格模式变化
        /// </summary>
        private Action<BatchConvertOrderInEntity> _priceTypeChangedEvent;
        /// <summary>
        /// 价格模式变化
        /// </summary>
        [Category("扩展事件"), Browsable(true), Description("价格模式变化事件")]
        public event Action<BatchConvertOrderInEntity> PriceTypeChangedEvent
        {
            add { _priceTypeChangedEvent += value; }
            remove { _priceTypeChangedEvent -= value; }
        }

        /// <summary>
        /// 价格偏移点数变化事件
        /// </summary>
        private Action<BatchConvertOrderInEntity> _priceIntervalsChangedEvent;
        /// <summary>
        /// 价格偏移点数变化
        /// </summary>
        [Category("扩展事件"), Browsable(true), Description("价格偏移点数变化事件")]
        public event Action<BatchConvertOrderInEntity> PriceIntervalsChangedEvent
        {
            add { _priceIntervalsChangedEvent += value; }
            remove { _priceIntervalsChangedEvent -= value; }
        }

        /// <summary>
        /// 极限价格类型变化
        /// </summary>
        private Action<BatchConvertOrderInEntity> _limitPriceTypeChangedEvent;
        /// <summary>
        /// 极限价格类型变化
        /// </summary>
        [Category("扩展事件"), Browsable(true), Description("极限价格类型变化事件")]
        public event Action<BatchConvertOrderInEntity> LimitPriceTypeChangedEvent
        {
            add { _limitPriceTypeChangedEvent += value; }
            remove { _limitPriceTypeChangedEvent -= value; }
        }

        /// <summary>
        /// 极限价格比例变化
        /// </summary>
        private Action<BatchConvertOrderInEntity> _limitPriceRatioChangedEvent;
        /// <summary>
        /// 极限价格比例变化
        /// </summary>
        [Category("扩展事件"), Browsable(true), Description("极限价格比例变化事件")]
        public event Action<BatchConvertOrderInEntity> LimitPriceRatioChangedEvent
        {
            add { _limitPriceRatioChangedEvent += value; }
            remove { _limitPriceRatioChangedEvent -= value; }
        }
        #endregion 事件类

        /// <summary>
        /// 构造函数
        /// </summary>
        public BatchConvertOrderPanel()
        {
            // Both fields are set before the design-mode return, so a designer instance still has
            // a non-null path and entity.
            _browseInPath = string.Empty;
            _orderInEntity = new BatchConvertOrderInEntity();
            // In the designer, InitializeComponent and the scrollbar binding are skipped, so the
            // control fields stay null there.
            if (FormHelper.IsDesignMode())
            {
                return;
            }
            this.InitializeComponent();
            scrollbarComponent.SetUserCustomScrollbar(oPanel2, true);
            //窗体关闭
            this.Disposed += new EventHandler(BatchConvertOrderPanel_Disposed);
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Init is skipped in the designer because it builds a presenter and reads runtime
            // caches and last-record data.
            if (FormHelper.IsDesignMode())
            {
                return;
            }

            Init();
        }

        #region 方法
        /// <summary>
        /// 加载初始数据
        /// </summary>
        private void Init()
        {
            // The presenter is given this view and then supplies the import model, price type, and
            // import type lists used below.
            _pres = new BatchConvertOrderViewPresenter(this);
            // The combos' first fill and the fund set below report a change whose handlers
            // overwrite the last record, so it is read before.
            string lastFund = BatchConvertOrderLastRecord.Instance.LastFund, lastAssetCombi = BatchConvertOrderLastRecord.Instance.LastAssetCombi;
            this.cmbFund.RefreshData();
            this.cmbAsset.RefreshData();
            // The template type combo binds the "Key" member as its value and shows the "Value"
            // member.
            cmbTemplateType.KeyName = "Key";
            cmbTemplateType.VisibleColumnNames = "Value";
            cmbTemplateType.DataSource = _pres.GetImportModel();

            //列表
            this.cmbPriceType.KeyName = "Key";
            this.cmbPriceType.VisibleColumnNames = "Value";
            this.cmbPriceType.DataSource = _pres.GetPriceTypeModel();

            this.cmbSH.RefreshData();
            this.cmbSZ.RefreshData();
            this.cmbKC.RefreshData();

            // Excludes is set before RefreshData so the listed entry is left out when the
            // dictionary list is filled.
            this.cmbLimitPriceType.Excludes = "3";
            this.cmbLimitPriceType.RefreshData();

            // The handler is detached while the data source is bound and item 0 is selected, so
            // setup does not run it; the entity's BoundInType is set directly instead, and the
            // handler is reattached afterward.
            this.cmbBoundInType.ValueChanged -= cboBoundInType_ValueChanged;
            this.cmbBoundInType.KeyName = "Key";
            this.cmbBoundInType.VisibleColumnNames = "Value";
            this.cmbBoundInType.DataSource = _pres.GetImportType();
            this.cmbBoundInType.ItemIndex = 0;
            _orderInEntity.BoundInType = ImportType.沪深股票基金;
            this.cmbBoundInType.ValueChanged += cboBoundInType_ValueChanged;

            //加载上次记录
            LoadLastRecord(lastFund, lastAssetCombi);

            // The ratio and template index are set after the last record is loaded, so they do not
            // come from it.
            this.nudEntrustRatio.Value = 100;
            this.cmbTemplateType.ItemIndex = 0;

            // The radio items must be added before SetValue(null), because SetValue selects index
            // 0 of both lists and would find them empty otherwise.
            this.rblstOrderArbitrage.Items.AddRange(new object[] { "不套利", "主次套利", "顺序套利" });
            this.rbtlstEntrustTime.Items.AddRange(new object[] { "当日有效", "本周有效" });
            SetValue(null);

            this.cmbStratageTemplate.KeyName = "StratageId";
            this.cmbStratageTemplate.VisibleColumnNames = "StratageName";
            // Every batch-convert template except the two named entries is offered; StratageId is
            // the key and StratageName is shown.
            this.cmbStratageTemplate.DataSource = StratageTemplateRecord.Instance.BatchConvertTemplates.FindAll(o => o.StratageName != "交易选项" && o.StratageName != "拆分选项");
        }

        /// <summary>
        /// 设置界面策略
        /// </summary>
        /// <param name="entity"></param>
        private void SetValue(StratageTemplateEntity entity)
        {
            // With no template, every strategy control returns to its default: first list entries,
            // amount trigger with value 1, both percentages at 100, and the offsets, limit,
            // interval, and cancel interval at zero with their checkboxes off.
            if (entity == null)
            {
                this.cmbSH.SelectedIndex = 0;
                this.cmbSZ.SelectedIndex = 0;
                this.cmbKC.SelectedIndex = 0;
                this.rblstOrderArbitrage.SelectedIndex = 0;
                this.rbTriggerTypeAmount.Checked = true;
                this.nudTriggerValue1.Value = 1;
                this.nudTriggerValue2.Value = 1;
                this.nudSecondFlagTriggerPercent.Value = 100;
                this.nudEachFinishedPercent.Value = 100;
                this.nudEntrustIntervalEx.Value = 0;
                this.cmbPriceType.SelectedIndex = 0;
                this.nudPriceOffset.Value = 0;
                this.chkPriceOffset.Checked = false;
                this.cmbLimitPriceType.SelectedIndex = 0;
                this.nudLimitPrice.Value = 0;
                this.nudCancelIntervals.Value = 0;
                this.chkCancelIntervals.Checked = false;
                this.rbtlstEntrustTime.SelectedIndex = 0;
                return;
            }
            // The template stores ratios as fractions and amounts in base units, and these lines
            // scale them for display; for example, EachFinishedPercent 0.5 is shown as 50.
            this.cmbSH.Value = entity.SHPriceType.ToString();
            this.cmbSZ.Value = entity.SZPriceType.ToString();
            this.cmbKC.Value = entity.KCPriceType.ToString();

            // Stays true for arbitrage code "1" or any unmatched code, and chooses which trigger
            // box gets the template's trigger value.
            bool isFirstArbitrage = true;
            decimal secondFlagTriggerPercent = 100;
            // An OrderArbitrage code other than "1", "2" or "3" leaves the radio selection as it
            // was.
            switch (entity.OrderArbitrage)
            {
                case "1":
                    rblstOrderArbitrage.SelectedItem = "不套利";
                    break;
                case "2":
                    rblstOrderArbitrage.SelectedItem = "主次套利";
                    // The fraction is scaled to a percentage, so 0.3 is shown as 30.
                    secondFlagTriggerPercent = Convert.ToDecimal(entity.SecondFlagTriggerPercent * 100);
                    isFirstArbitrage = false;
                    break;
                case "3":
                    rblstOrderArbitrage.SelectedItem = "顺序套利";
                    secondFlagTriggerPercent = Convert.ToDecimal(entity.SecondFlagTriggerPercent * 100);
                    isFirstArbitrage = false;
                    break;
            }

            // Type "1" is an amount divided by 10000, so 50000 is shown as 5; type "2" is a ratio
            // times 100, so 0.05 is also shown as 5. Any other code leaves the radio buttons and
            // both trigger boxes unchanged.
            switch (entity.TriggerType)
            {
                case "1":
                    rbTriggerTypeAmount.Checked = true;
                    if (isFirstArbitrage)
                    {
                        nudTriggerValue1.Value = Convert.ToDecimal(entity.TriggerValue / 10000);
                    }
                    else
                    {
                        nudTriggerValue2.Value = Convert.ToDecimal(entity.TriggerValue / 10000);
                    }
                    break;
                case "2":
                    rbTriggerTypeRatio.Checked = true;
                    if (isFirstArbitrage)
                    {
                        nudTriggerValue1.Value = Convert.ToDecimal(entity.TriggerValue) * 100;
                    }
                    else
                    {
                        nudTriggerValue2.Value = Convert.ToDecimal(entity.TriggerValue) * 100;
                    }
                    break;
            }

            // With code "1" the box keeps its current value. Any other code writes
            // secondFlagTriggerPercent, and an unmatched code such as "4" writes its initial 100.
            if (entity.OrderArbitrage != "1")
            {
                nudSecondFlagTriggerPercent.Value = secondFlagTriggerPercent;
            }

            // The interval value is copied without scaling, while the finished percentage is
            // multiplied by 100.
            nudEachFinishedPercent.Value = Convert.ToDecimal(entity.EachFinishedPercent * 100);
            nudEntrustIntervalEx.Value = Convert.ToDecimal(entity.EntrustIntervalEx);

            this.cmbPriceType.Value = entity.EntrustPriceType.ToString();
            this.cmbSH.Value = entity.SHPriceType.ToString();
            this.cmbSZ.Value = entity.SZPriceType.ToString();
            this.cmbKC.Value = entity.KCPriceType.ToString();

            // The checkbox is ticked only for a nonzero offset, but the offset box gets the
            // template value either way, so a zero offset writes 0 into it.
            if (entity.PriceIntervals == 0)
            {
                chkPriceOffset.Checked = false;
            }
            else
            {
                chkPriceOffset.Checked = true;
            }
            this.nudPriceOffset.Value = Convert.ToDecimal(entity.PriceIntervals);
            this.cmbLimitPriceType.Value = entity.LimitPriceType.ToString();
            // The check reads the combo's value after the assignment; if it is "1", nudLimitPrice
            // keeps its previous value, and otherwise the fraction is scaled, so 0.02 is shown as
            // 2.
            if (this.cmbLimitPriceType.Value != "1")
            {
                nudLimitPrice.Value = Convert.ToDecimal(entity.LimitPrice * 100); ;
            }

            // This works like the price offset: a nonzero cancel interval ticks the checkbox, and
            // the value is copied in both cases.
            if (entity.CancelIntervals == 0)
            {
                chkCancelIntervals.Checked = false;
            }
            else
            {
                chkCancelIntervals.Checked = true;
            }
            this.nudCancelIntervals.Value = Convert.ToDecimal(entity.CancelIntervals);

            // An EntrustTime other than 1 or 2 leaves the current selection.
            switch (entity.EntrustTime)
            {
                case 1:
                    this.rbtlstEntrustTime.SelectedItem = "当日有效";
                    break;
                case 2:
                    this.rbtlstEntrustTime.SelectedItem = "本周有效";
                    break;
            }
        }

        /// <summary>
        /// 加载上次记录
        /// </summary>
        private void LoadLastRecord(string lastFund, string lastAssetCombi)
        {
            // "全部" is matched by selecting the first fund entry instead of setting the value.
            if (lastFund == "全部")
            {
                this.cmbFund.ItemIndex = 0;
            }
            else if (!string.IsNullOrEmpty(lastFund))
            {
                // The saved fund is assigned as the combo value; an empty one leaves the selection
                // made by RefreshData.
                this.cmbFund.Value = lastFund;
            }
            // An empty saved fund, asset unit or file path leaves the current value in place.
            if (!string.IsNullOrEmpty(lastAssetCombi))
            {
                this.cmbAsset.Value = lastAssetCombi;
            }
            // The path is read from the record singleton here instead of being passed in like the
            // fund and asset unit, so it is read after those two values have been applied to the
            // combos.
            if (!string.IsNullOrEmpty(BatchConvertOrderLastRecord.Instance.LastFilePath))
            {
                _browseInPath = BatchConvertOrderLastRecord.Instance.LastFilePath;
            }
        }
        #endregion 方法
    }
}
