using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common.Logs;
using BRITEREX.Constant;
using BRITEREX.Helper;
using BRITEREX.Service;
using BRITEREX.Service.EQ;
using System.Windows.Forms;
using BRITEREX.Common;
using System.IO;
using BRITEREX.Common.Algorithm.ThirdPart;
using System.Collections;
using System.Reflection;
using DevExpress.XtraEditors;
using HSUCF.Controls;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    #region 控件类
    /// <summary>
    /// 批量下单 模板下单界面
    /// </summary>
#if BATCHCONVERTORDERPANEL_SECONDCOPY // only InitializeComponent of this copy is built (its presenter is missing)
    [ToolboxItem(true)]
    [DesignTimeVisible(true)]
    public partial class BatchConvertOrderPanel : OUserControl, IBatchConvertOrderView
    {
        #region Field
        /// <summary>
        /// 已经加载的市场集合
        /// </summary>
        List<string> loadedMarket;

        private Presenter<IBatchConvertOrderView> orderPresenter;
        // 事件
        public event EventHandler ShowAssetComboEvent;
        public event EventHandler ShowBoundInTypeComboEvent;
        public event EventHandler HideAssetComboEvent;
        public event EventHandler HideBoundInTypeComboEvent;
        // 事件
        #endregion


        #region Constructor
        /// <exception cref="Exception">The form could not be loaded.</exception>
        public BatchConvertOrderPanel()
        {
            // Controls must exist before the first Presenter access, because that access builds
            // the presenter and runs its view initialization against them.
            InitializeComponent();
            this.Presenter.OnViewInitialize();
            this.SetAppearance();
            
            loadedMarket = new List<string>();

            
            // 未启用批量下单
            if (!BRITEREX.Common.Base.OptionLicense.GetInstance().IsInUse())
            {
                this.Presenter.InitializeForELE();
            }
            else
            {
                this.Presenter.InitializeForAll();
                // 初始化组合类型、合同协议的资产列表
            }
        }
        #endregion

        #region IBatchConvertOrderView Members

        /// <summary>
        /// 预加载表格时预加载的市场
        /// </summary>
        /// <value>list</value>
        public IList<string> PreLoadMarket
        {
            get;
            set;
        }

        /// <summary>
        /// 委托比例
        /// </summary>
        /// <value>The ent rus ratio.</value>
        public decimal EntrusRatio
        {
            get
            {
                return this.nudEntrustRatio.Value;
            }
            set
            {
                this.nudEntrustRatio.Value = value;
            }
        }

        /// <summary>
        /// 每次成交比列
        /// </summary>
        /// <value>The each finish percent.</value>
        public decimal EachFinishPercent {
            get 
            {
                return nudEachFinishedPercent.Value;
            }
            set
            {
                nudEachFinishedPercent.Value = value;
            }
            
        
        }

        /// <summary>
        /// 价格偏移
        /// </summary>
        /// <value>The price offset.</value>
        public decimal PriceOffset
        {
            get 
            {
                return nudPriceOffset.Value;
            }
            set
            {
                nudPriceOffset.Value = value;
            }
        
        
        }


        /// <summary>
        /// 撤单间隔状态
        /// </summary>
        public bool CancelIntervalsChecked
        {
            get
            {
                return chkCancelIntervals.Checked;
            }
            set
            {
                chkCancelIntervals.Checked = value;
            }
        }

        /// <summary>
        /// 撤单间隔
        /// </summary>
        public decimal CancelIntervals
        {
            get
            {
                return nudCancelIntervals.Value;
            }
            set
            {
                nudCancelIntervals.Value = value;
            }
        }

        /// <summary>
        /// 买价转换每笔发送量
        /// </summary>
        /// <value>The buy entrust interval ex.</value>
        public decimal BuyEntrustIntervalEx 
        {
            get
            {
                return nudEntrustIntervalEx.Value;
            }
            set
            {
                nudEntrustIntervalEx.Value = value;
            }

        }

        /// <summary>
        /// 买表格
        /// </summary>        
        public OGridLinkResource BuyGridLink { get; set; }
        /// <summary>
        /// 卖表格
        /// </summary>
        public OGridLinkResource SellGridLink { get; set; }
        /// <summary>
        /// 显示资产组合控件
        /// </summary>
        public void ShowAssetCombo()
        {
            // Subscribers receive a null sender and null args.
            if (ShowAssetComboEvent != null)
                ShowAssetComboEvent.Invoke(null, null);
        }

        /// <summary>
        /// 显示关联方类型
        /// </summary>
        public void ShowBoundInTypeCombo()
        {

            if (ShowBoundInTypeComboEvent != null)
                ShowBoundInTypeComboEvent.Invoke(null, null);

        }

        /// <summary>
        /// 隐藏资产组合控件
        /// </summary>
        public void HideAssetCombo()
        {

            if (HideAssetComboEvent != null)
                HideAssetComboEvent.Invoke(null, null);
        }

        /// <summary>
        /// 隐藏关联方类型
        /// </summary>
        public void HideBoundInTypeCombo()
        {

            if (HideBoundInTypeComboEvent != null)
                HideBoundInTypeComboEvent.Invoke(null, null);
        }

        /// <summary>
        /// 重置按钮
        /// </summary>
        public void ResetButton()
        {
            // This calls the click handler directly with null arguments, so the handler must not
            // depend on its sender or event args.
            this.btnReset_Click(null, null);
            
        }

        /// <summary>
        /// 批量下单结束
        /// </summary>
        public void Other()
        {
        }

        /// <summary>
        /// 头寸释放
        /// </summary>
        public void OnRelesePresenter()
        {

        }
        /// <summary>
        /// 设置执行中按钮状态
        /// </summary>
        public void SetExcutingStatus()
        {
            //禁用更改策略按钮
            btnSet.Enabled = false;

            //重置按钮禁用
            btnReset.Enabled = false;

            //批量下单禁用
            btnOrder.Enabled = false;
        }


        /// <summary>
        /// 设置执行完毕按钮状态
        /// </summary>
        public void SetExcutedStatus()
        {
            //启用更改策略按钮
            btnSet.Enabled = true;

            //重置按钮启用
            btnReset.Enabled = true;

            //批量下单启用
            btnOrder.Enabled = true;
            

        }
        #region 订单转换请求

        /// <summary>
        /// 执行订单转换
        /// </summary>
        public void DoOrderChange(IEnumerable<OrderInfo2> orderlist)
        {
            // The fund ID comes from the asset combo, not from the fund combo.
            this.Presenter.DoOrderChange(cmbAsset.FundID,orderlist);
        }
        #endregion
        #endregion

        #region Event

        #region 按钮
        /// <summary>
        /// 设置件按钮 点击
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // The settings panel can only be toggled once BeforeOrder returns no message.
            string msg = this.Presenter.BeforeOrder();
            if (!string.IsNullOrEmpty(msg))
            {
                this.SetMessage(msg);
                return;
            }

            // The panel's visibility is set from the old checked state, and only then is the state
            // flipped, so the two always end up opposite.
            this.pnlBottom.Visible = !btnSet.Checked;
            btnSet.Checked = !btnSet.Checked;
        }
        
        /// <summary>
        /// 批量下单  点击
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            // Template type "2" is the imported-file mode, and it needs a loaded file. In any
            // other mode the path stays empty and the presenter receives string.Empty.
            if(string.Equals(cmbTemplateType.ComboBox.SelectedValue,"2"))
            {
                if(!ltbImportFile.HasValue)
                {
                    this.SetMessage("没有导入文件");
                   return;
                }

                path = ltbImportFile.Text.Trim();
                
            }
            // A non-empty return value is an error message for the user. An empty or null return
            // means the order went through.
            string msg = this.Presenter.DoOrder(path);
            if (!string.IsNullOrEmpty(msg))
            {
                this.SetMessage(msg);

                return;
            }
        }
        
        /// <summary>
        /// 重置  按钮点击
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Presenter.Reset();
        }
        #endregion


        #region 资产和基金下拉选择事件
        /// <summary>
        /// 资产组合选择事件
        /// </summary>
        private void cmbAsset_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            // Fund and portfolio changes are handled the same way: the presenter updates for the
            // new value first, and then the grid-link panel is closed.
            this.Presenter.OnFundAssetChanged((string)e.NewValue);

           this.Presenter.ClosePanelLoadGridLink();
         
        }

        /// <summary>
        /// 基金选择事件
        /// </summary>
        private void cmbFund_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            this.Presenter.OnFundAssetChanged((string)e.NewValue);

            this.Presenter.ClosePanelLoadGridLink();
        }



        #endregion


        #region 策略模式事件
        /// <summary>
        /// 选择价格策略的时候加载额外的输入模块，做输入使用
        /// </summary>
        private void cmbStratageTemplate_ValueChanged(object sender, EventArgs e)
        {
            this.Presenter.InitExcutePriceLogic(cmbStratageTemplate.ComboBox.SelectedValue);
        }
        
        /// <summary>
        /// 委托比例变化
        /// </summary>
        private void nudEntrustRatio_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 关联方类型变化
        /// </summary>
        private void cboBoundInType_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 价格偏移量变化
        /// </summary>
        private void nudPriceOffset_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 价格偏移是否使用
        /// </summary>
        private void chkPriceOffset_CheckedChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 撤单间隔是否使用
        /// </summary>
        private void chkCancelIntervals_CheckedChanged(object sender, EventArgs e)
        {
            // The interval input is only editable while its checkbox is ticked. The presenter is
            // told the same state so it can ignore the interval when it is off.
            nudCancelIntervals.Enabled = chkCancelIntervals.Checked;

            this.Presenter.CancelIntervalsChecked(chkCancelIntervals.Checked);
        }

        /// <summary>
        /// 触发类型认购份额、认购比例、持仓数量或持仓比例切换
        /// </summary>
        private void rbTriggerTypeAmount_CheckedChanged(object sender, EventArgs e)
        {
            // 存量大于参考值
            lbTriggerValueSuf2.Text = UIText.SOTCKSTOCKERVALUELABR;

            nudTriggerValue2.Unit = string.Empty;

            lbTriggerValuePre3.Text = rbTriggerTypeAmount.Text;

            lbTriggerValueSuf3.Text = UIText.STOCKSTOCKERVALUE;//"，剩余数量触发标识为“是”";

            // Switching radio buttons raises CheckedChanged on both of them. The Checked value
            // passed on lets the presenter act only for the button that became selected.
            this.Presenter.TriggerTypeAmount(false, rbTriggerTypeAmount.Checked);

            this.Presenter.SecondFlagTriggerPriceOffsetTypeAmount();

        }


        /// <summary>
        /// 触发类型认购比例或持仓比例
        /// </summary>
        private void rbTriggerTypeRatio_CheckedChanged(object sender, EventArgs e)
        {
            //存量大于参考值%
            lbTriggerValueSuf2.Text = UIText.SOTCKSTOCKERVALUERATIOLABEL;

            // In ratio mode the second trigger value carries a "%" unit, and amount mode clears
            // it.
            nudTriggerValue2.Unit = "%";

            lbTriggerValuePre3.Text = rbTriggerTypeRatio.Text;

            lbTriggerValueSuf3.Text = UIText.STOCKSTOCKERVALUERATIO;//"%，剩余比例触发标识为“是”";

            // The first argument true marks ratio mode; the amount handler passes false.
            this.Presenter.TriggerTypeAmount(true, rbTriggerTypeRatio.Checked);

            this.Presenter.SecondFlagTriggerPriceOffsetTypeRatio();
        }

        /// <summary>
        /// 触发价偏移改变
        /// </summary>
        private void nudTriggerValue_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 第二触发价偏移改变
        /// </summary>
        private void nudSecondFlagTriggerPercent_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion


        #region 委托执行参数
        /// <summary>
        /// 买价类型选择事件
        /// </summary>
        private void cmbPriceType_ValueChanged(object sender, EventArgs e)
        {
            this.Presenter.BuyPriceTypeChanged((string)((hsLabelComboBox)sender).ComboBox.SelectedValue);
        }

        /// <summary>
        /// 涨跌停板价格
        /// </summary>
        private void cmbSH_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            // Each market combo passes its own fixed market code together with the newly selected
            // price rule.
            this.Presenter.MarketPriceTypeChanged((string)e.NewValue, "CH");
        }

        /// <summary>
        /// 涨跌停板价格
        /// </summary>
        private void cmbSZ_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            this.Presenter.MarketPriceTypeChanged((string)e.NewValue, "CU");
        }

        /// <summary>
        /// 涨跌停板价格
        /// </summary>
        private void cmbKC_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            this.Presenter.MarketPriceTypeChanged((string)e.NewValue, "CQ");
        }
        #endregion


        #region 订单下单模式

        /// <summary>
        /// 订单下单模式选择发生变化
        /// </summary>
        private void rblstOrderArbitrage_SelectedValueChanged(object sender, EventArgs e)
        {
            // The selected item is cast straight to string, so the list items must be strings.
            string otype = (string)(((ORadioButtonList)sender).SelectedItem);

            this.Presenter.OnISOrderArbitragee(otype);
        }

        #endregion


        #region 模板管理相关
        /// <summary>
        /// 选择模板类型
        /// </summary>
        private void cmbTemplateType_ValueChanged(object sender, EventArgs e)
        {
            // "1" shows the strategy-template controls and "2" shows the file-import controls. Any
            // other value changes nothing here apart from the link labels.
            if (string.Equals("1", cmbTemplateType.ComboBox.SelectedValue))
            {
                btnModel.Visible = btnImportFile.Visible = ltbImportFile.Visible = false;
                btnAddTemplate.Visible = btnSet.Visible = true;
                cmbStratageTemplate.Enabled = true;
                // In strategy mode the bottom panel follows the settings button's checked state.
                // Import mode always shows it.
                pnlBottom.Visible = btnSet.Checked;
            }
            else if (string.Equals("2", cmbTemplateType.ComboBox.SelectedValue))
            {
                // In import mode the strategy choice goes back to the first item and is locked.
                // The price logic is then initialized with null, so no strategy-specific inputs
                // stay active.
                cmbStratageTemplate.ComboBox.SelectedIndex = 0;
                btnModel.Visible = btnImportFile.Visible = ltbImportFile.Visible = true;
                btnAddTemplate.Visible = btnSet.Visible = false;
                cmbStratageTemplate.Enabled = false;
                pnlBottom.Visible = true;




                this.Presenter.InitExcutePriceLogic(null);
            }

            CommonHelper.LinkLabelsVisible(Controls);
        }

        /// <summary>
        /// 批量下单-》模板维护
        /// </summary>
        private void lkTemplate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ValidateInput returns the literal "success" when the input is valid. Any other value
            // blocks the action with a generic message.
            if (Presenter.ValidateInput(cmbFund.ComboBox.SelectedValue, ltbImportFile.Text) != "success")
            {
                this.SetMessage(UIText.INPUTCHECKINFO);
                return;
            }

            this.Presenter.ShowTemplateMaintenance();
        }

        /// <summary>
        /// 点击添加模板按钮
        /// </summary>
        private void btnAddTemplate_Click(object sender, EventArgs e)
        {
            // A null file path is passed here because adding a strategy template does not depend
            // on an imported file.
            string msg = Presenter.ValidateInput(cmbFund.ComboBox.SelectedValue,null);
            if (msg != "success")
            {
                this.SetMessage(UIText.INPUTCHECKINFO);
                return;
            }

            this.Presenter.AddTemplate();
        }

        /// <summary>
        /// 导入模板文件
        /// </summary>
        private void btnImportFile_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog()
                          {
                              DefaultExt = ".xlsx",
                              Filter = @"Excel files (*.xlsx)|*.xlsx",
                              RestoreDirectory = true
                          };
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            LogHelper.INSTANCE.Info(ofd.FileName);

            if (!File.Exists(ofd.FileName))
            {
                this.SetMessage("文件不存在");
                return;
            }
            // The XML output sits beside the workbook with the same base name. For example,
            // D:\in\orders.xlsx becomes D:\in\orders.xml. The dialog filter means the chosen name
            // normally ends in .xlsx.
            var path = ofd.FileName.Substring(0, ofd.FileName.LastIndexOf('.')) + ".xml";

            //去除已有文件的只读、隐藏、存档属性，以便覆盖
            if (File.Exists(path))
            {
                // Archive, ReadOnly and Hidden are cleared from an existing XML file, and any
                // other attributes are kept, so the save below can overwrite it.
                FileAttributes attributes = File.GetAttributes(path);
                attributes &= ~(FileAttributes.Archive | FileAttributes.ReadOnly | FileAttributes.Hidden);
                File.SetAttributes(path, attributes);
            }
            // The XML is written before the text box is set, so the box only shows a path whose
            // conversion has finished.
            ExcelToFile.ExcelToFileReader(ofd.FileName).SaveReocrdInXML(path);
            ltbImportFile.Text = ofd.FileName;
        }

        /// <summary>
        /// 预览批量下单模板
        /// </summary>
        private void btnModel_Click(object sender, EventArgs e)
        {
            // Clearing DialogResult keeps the click from closing a host dialog.
            btnModel.DialogResult = DialogResult.None;

            Bitmap bitmap;

            using (Stream stream = Assembly.GetAssembly(typeof(BatchConvertOrderPanel)).GetManifestResourceStream(string.Format("{0}.IMAGES.{1}", typeof(BatchConvertOrderPanel).Namespace, "批量下单模板.png")))
            using (Bitmap source = new System.Drawing.Bitmap(stream))
            {
                bitmap = new System.Drawing.Bitmap(source); 
            }
            var pbimage =new PictureEdit();
            pbimage.Image = bitmap;
            pbimage.Width = bitmap.Width;
            pbimage.Height = bitmap.Height;
            pbimage.Margin = new Padding(2);
            pbimage.Padding = new Padding(2);
            XtraForm form = new XtraForm();
            // The 4 extra pixels leave room for the 2-pixel margin on each side of the picture.
            form.Size = new Size(bitmap.Width + 4, bitmap.Height + 4);
            form.Text = @"批量下单模板";
            form.Controls.Add(pbimage);

            form.ShowDialog();

        }

        #endregion



        #region 窗口事件
        /// <summary>
        /// 改变大小前
        /// </summary>
        public void BatchConvertOrderPanel_SizeChanged(object sender, EventArgs e)
        {
                // Each resize sets auto-scroll again with a minimum height of 568, so the lower
                // settings stay reachable by scrolling in a short panel.
                this.oPanel2.AutoScroll = true; 
                this.oPanel2.AutoScrollMinSize = new Size(0, 568);
        }

        #endregion

        #endregion

        #region 按钮事件处理和界面切换
        IBatchConvertOrderView Convert
        {
            get
            {
                return (IBatchConvertOrderView)View;
            }
        }

        /// <summary>
        /// 界面底部是否为折叠状态
        /// </summary>
        private bool IsBottemFolded
        {
            get { return btnSet.Checked; }
        }

        /// <summary>
        /// 初始化时的尺寸
        /// </summary>
        public void InitializeSize()
        {
            // The bottom panel is visible when btnSet is checked. The market-price and price
            // panels are always set to the opposite state.
            pnlBottom.Visible = IsBottemFolded;

            pnlMarketPriceType.Visible = !IsBottemFolded;
            pnlPrice.Visible = !IsBottemFolded;            
        }


        /// <summary>
        /// 折叠按钮事件
        /// </summary>
        public void FoldingRightMenu()
        {
            // Each call flips the bottom panel and sets the market-price and price panels to the
            // opposite of its new state.
            pnlBottom.Visible = !pnlBottom.Visible;

            if (pnlBottom.Visible)
            {
                pnlMarketPriceType.Visible = false;
                pnlPrice.Visible = false;
            }
            else
            {
                pnlMarketPriceType.Visible = true;
                pnlPrice.Visible = true;
            }
        }

        #endregion

        #region 重写界面控件的显示关系

        /// <summary>
        /// 批量下单-》折叠
        /// </summary>
        private void OnPrice()
        {
            // The height switches between 330, the designer's full height, and 40. Any other
            // height is treated as folded and opens to 330.
            if (pnlBottom.Height == 330)
            {
                pnlBottom.Height = 40;
            }
            else
            {
                pnlBottom.Height = 330;
            }
        }

        #endregion


        #region Presenter

        /// <summary>
        /// Gets or sets the controller.
        /// </summary>
        /// <value>The controller.</value>
        [Dependency]
        protected BatchConvertOrderController Controller { get; set; }

        /// <summary>
        /// Gets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        public Presenter<IBatchConvertOrderView> Presenter
        {
            get
            {
                if (this.orderPresenter == null)
                {
                    // The new presenter goes into orderPresenter before anything else, so the
                    // later this.Presenter calls in this getter return it and do not run this
                    // setup again.
                    this.orderPresenter = new Daniel.BatchConvertOrderPresenter(this);
                    this.orderPresenter.View = this;
                    if (this.Controller != null)
                    {
                        int pos = this.Text.IndexOf(UIText.BATCHORDER);
                        // The screen code is the part of the panel's Text before
                        // UIText.BATCHORDER. Panels whose Text gives the same code share one model
                        // in Controller.Items, so a reopened panel picks up the earlier settings.
                        this.Presenter.ScreenCode = this.Text.Substring(0, pos);
                        if (this.Controller.Items.Contains(this.Presenter.ScreenCode))
                        {
                            this.orderPresenter.SetModel(
                                (BatchConvertOrderModel)this.Controller.Items[this.Presenter.ScreenCode]);
                        }
                        else
                        {
                            // No model is stored yet for this screen code. The view is initialized
                            // first and its model is registered afterwards, so later panels load
                            // the initialized state.
                            this.Presenter.OnViewInitialize();
                            this.Controller.Items.Add(this.Presenter.ScreenCode, this.orderPresenter.GetModel());
                        }
                    }

                    // This runs whether or not a Controller was injected, so a panel without a
                    // Controller still gets a loaded presenter, just with no shared model.
                    this.orderPresenter.OnViewLoaded();
                }

                return this.orderPresenter;
            }
            set
            {
                this.orderPresenter = value;
            }
        }


        /// <summary>
        /// 合规链结果是否返回成功
        /// </summary>
        /// <param name="bySuccess"></param>
        public void SetCheckResult(byte bySuccess)
        {
        }

        /// <summary>
        /// 合规链检查消息
        /// </summary>
        /// <param name="strMsg">合规链检查消息</param>
        /// <param name="checkTypePassed">合规检查通过项</param>
        /// <param name="checkTypeNotPassed">合规检查不通过项</param>
        public void SetCheckMessage(string strMsg, BRITEREX.Model.CheckTypePassed checkTypePassed, BRITEREX.Model.CheckTypePassed checkTypeNotPassed)
        {
        }

        /// <summary>
        /// 导入文件有数据的判断
        /// </summary>
        public bool HasShowFilePath
        {
            // The path counts as present whenever the text box is non-empty. The file itself is
            // not checked.
            get { return ltbImportFile.Text.NotEmpty(); }
        }

        /// <summary>
        /// 将所有控制重置为默认值
        /// </summary>
        public void SetAllCtrlDefaultValue()
        {
            // The entrust ratio and the each-finish percent reset to 100, which is the Maximum of
            // both controls. The each-finish percent also has a Minimum of 1, so 0 is not a valid
            // reset value for it.
            this.nudEntrustRatio.Value = 100;
            this.nudTriggerValue1.Value = 0;
            this.nudTriggerValue2.Value = 0;
            this.nudPriceOffset.Value = 0;
            this.nudCancelIntervals.Value = 0;
            this.nudEachFinishedPercent.Value = 100;
            this.nudEntrustIntervalEx.Value = 0;
        }

        /// <summary>
        /// 使能除批量下单与模板检测之外的开关
        /// </summary>
        /// <param name="enable"></param>
        public void EnableDisableOperationAndOrder(bool enable)
        {
            // Only the settings and reset buttons are switched here. The order button keeps its
            // state.
            btnSet.Enabled = enable;
            btnReset.Enabled = enable;
        }

        /// <summary>
        /// 摸板管理界面要使用
        /// </summary>
        public byte TemplateType
        {
            get
            {
                // This throws if the selected value is missing or does not parse as a byte, for
                // example before the template types are loaded.
                return byte.Parse(cmbTemplateType.ComboBox.SelectedValue.ToString());
            }
            set
            {
                // The byte is written as its decimal text, so 2 selects the item whose value is
                // "2".
                cmbTemplateType.ComboBox.SelectedValue = value.ToString();
            }
        }
        #endregion

#else
    partial class BatchConvertOrderPanel
    {
#endif
        #region 组件设计器生成的代码
#if BATCHCONVERTORDERPANEL_SECONDCOPY

        private System.ComponentModel.IContainer components = null;

        private OPanel oPanel1;
        private OLabelComboBox cmbBoundInType;
        private OLabelNumericUpDown nudEntrustRatio;
        private OFlatButton btnModel;
        private OFlatButton btnImportFile;
        private OLabelTextBox ltbImportFile;
        private OLabelComboBox cmbTemplateType;
        private BRITEREX.BizControlWF.OComboAsset cmbAsset;
        private BRITEREX.BizControlWF.ComboFund cmbFund;
        private OLabelSeparatorLine sLineBatch;
        private OPanel oPanel2;
        private OLabelComboBox cmbStratageTemplate;
        private OPanel pnlTriggerType;
        private ORadioButton rbTriggerTypeRatio;
        private ORadioButton rbTriggerTypeAmount;
        private OPanel pnlTriggerType2;
        private OLabelNumericUpDown nudSecondFlagTriggerPercent;
        private OLabelNumericUpDown nudTriggerValue2;
        private OLabel lbTriggerValueSuf3;
        private OLabel lbTriggerValuePre3;
        private OLabel lbTriggerValueSuf2;
        private OLabel lbTriggerValuePre2;
        private ORadioButtonList rblstOrderArbitrage;
        private OPanel pnlBottom;
        private OLabelNumericUpDown nudEntrustIntervalEx;
        private OLabelNumericUpDown nudEachFinishedPercent;
        private OPanel pnlPrice;
        private OLabelNumericUpDown nudCancelIntervals;
        private OCheckBox chkCancelIntervals;
        private OCheckBox chkPriceOffset;
        private BRITEREX.BizControlWF.ComboDictionary cmbLimitPriceType;
        private OLabel lbPriceOffsetUnit;
        private OLabelNumericUpDown nudPriceOffset;
        private ORadioButtonList rbtlstEntrustTime;
        private OLabel lbEntrustTime;
        private OLabelNumericUpDown nudLimitPrice;
        private OPanel pnlMarketPriceType;
        private BRITEREX.BizControlWF.ComboDictionary cmbKC;
        private BRITEREX.BizControlWF.ComboDictionary cmbSH;
        private BRITEREX.BizControlWF.ComboDictionary cmbSZ;
        private OLabelComboBox cmbPriceType;
        private OLabel lbEntrustIntervalExSuf2;
        private OLabel lbEntrustIntervalExPre2;
        private OLabel lbEachFinishedPercentSuf1;
        private OLabel lbEachFinishedPercentPre1;
        private OLabel lbTurnSort;
        private OPanel pnlTriggerType1;
        private OLabelNumericUpDown nudTriggerValue1;
        private OLabel lbTriggerValueSuf1;
        private OLabel lbTriggerValuePre1;
        private OLabel lbTriggerType;
        private OLabel lbOrderArbitrage;
        private OLinkLabel lkTemplate;
        private OLabelSeparatorLine sLineStratage;
        private OPanel pnlBtn;
        private OButton btnSet;
        private OFlatButton btnOrder;
        private OFlatButton btnReset;
        private OFlatButton btnAddTemplate;
        private OScrollbar scrollbarComponent;

#endif
        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.oPanel1 = new OPanel();
            this.cmbBoundInType = new OLabelComboBox();
            this.nudEntrustRatio = new OLabelNumericUpDown();
            this.btnModel = new OFlatButton();
            this.btnImportFile = new OFlatButton();
            this.ltbImportFile = new OLabelTextBox();
            this.cmbTemplateType = new OLabelComboBox();
            this.cmbAsset = new BRITEREX.BizControlWF.OComboAsset();
            this.cmbFund = new BRITEREX.BizControlWF.ComboFund();
            this.sLineBatch = new OLabelSeparatorLine();
            this.oPanel2 = new OPanel();
            this.cmbStratageTemplate = new OLabelComboBox();
            this.pnlTriggerType = new OPanel();
            this.rbTriggerTypeRatio = new ORadioButton();
            this.rbTriggerTypeAmount = new ORadioButton();
            this.pnlTriggerType2 = new OPanel();
            this.nudSecondFlagTriggerPercent = new OLabelNumericUpDown();
            this.nudTriggerValue2 = new OLabelNumericUpDown();
            this.lbTriggerValueSuf3 = new OLabel();
            this.lbTriggerValuePre3 = new OLabel();
            this.lbTriggerValueSuf2 = new OLabel();
            this.lbTriggerValuePre2 = new OLabel();
            this.rblstOrderArbitrage = new ORadioButtonList();
            this.pnlBottom = new OPanel();
            this.nudEntrustIntervalEx = new OLabelNumericUpDown();
            this.nudEachFinishedPercent = new OLabelNumericUpDown();
            this.pnlPrice = new OPanel();
            this.nudCancelIntervals = new OLabelNumericUpDown();
            this.chkCancelIntervals = new OCheckBox();
            this.chkPriceOffset = new OCheckBox();
            this.cmbLimitPriceType = new BRITEREX.BizControlWF.ComboDictionary();
            this.lbPriceOffsetUnit = new OLabel();
            this.nudPriceOffset = new OLabelNumericUpDown();
            this.rbtlstEntrustTime = new ORadioButtonList();
            this.lbEntrustTime = new OLabel();
            this.nudLimitPrice = new OLabelNumericUpDown();
            this.pnlMarketPriceType = new OPanel();
            this.cmbKC = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbSH = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbSZ = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbPriceType = new OLabelComboBox();
            this.lbEntrustIntervalExSuf2 = new OLabel();
            this.lbEntrustIntervalExPre2 = new OLabel();
            this.lbEachFinishedPercentSuf1 = new OLabel();
            this.lbEachFinishedPercentPre1 = new OLabel();
            this.lbTurnSort = new OLabel();
            this.pnlTriggerType1 = new OPanel();
            this.nudTriggerValue1 = new OLabelNumericUpDown();
            this.lbTriggerValueSuf1 = new OLabel();
            this.lbTriggerValuePre1 = new OLabel();
            this.lbTriggerType = new OLabel();
            this.lbOrderArbitrage = new OLabel();
            this.lkTemplate = new OLinkLabel();
            this.sLineStratage = new OLabelSeparatorLine();
            this.pnlBtn = new OPanel();
            this.btnSet = new OButton();
            this.btnOrder = new OFlatButton();
            this.btnReset = new OFlatButton();
            this.btnAddTemplate = new OFlatButton();
            this.scrollbarComponent = new OScrollbar(this.components);
            this.oPanel1.SuspendLayout();
            this.oPanel2.SuspendLayout();
            this.pnlTriggerType.SuspendLayout();
            this.pnlTriggerType2.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlPrice.SuspendLayout();
            this.pnlMarketPriceType.SuspendLayout();
            this.pnlTriggerType1.SuspendLayout();
            this.pnlBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // oPanel1
            // 
            this.oPanel1.Controls.Add(this.cmbBoundInType);
            this.oPanel1.Controls.Add(this.nudEntrustRatio);
            this.oPanel1.Controls.Add(this.btnModel);
            this.oPanel1.Controls.Add(this.btnImportFile);
            this.oPanel1.Controls.Add(this.ltbImportFile);
            this.oPanel1.Controls.Add(this.cmbTemplateType);
            this.oPanel1.Controls.Add(this.cmbAsset);
            this.oPanel1.Controls.Add(this.cmbFund);
            this.oPanel1.Controls.Add(this.sLineBatch);
            this.oPanel1.Dock = DockStyle.Top;
            this.oPanel1.Location = new Point(0, 0);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new Size(385, 259);
            this.oPanel1.TabIndex = 1;
            // 
            // cmbBoundInType
            // 
            this.cmbBoundInType.Excludes = null;
            this.cmbBoundInType.Location = new Point(10, 94);
            this.cmbBoundInType.Margin = new Padding(10, 6, 0, 0);
            this.cmbBoundInType.Name = "cmbBoundInType";
            this.cmbBoundInType.Size = new Size(264, 32);
            this.cmbBoundInType.TabIndex = 3;
            this.cmbBoundInType.VisibleColumnNames = null;
            this.cmbBoundInType.ValueChanged += new EventHandler(this.cboBoundInType_ValueChanged);
            // 
            // nudEntrustRatio
            // 
            this.nudEntrustRatio.DecimalPlaces = 2;
            this.nudEntrustRatio.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEntrustRatio.LabelUnitWidth = 24;
            this.nudEntrustRatio.Location = new Point(10, 193);
            this.nudEntrustRatio.MaxAllow = true;
            this.nudEntrustRatio.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudEntrustRatio.Name = "nudEntrustRatio";
            this.nudEntrustRatio.Size = new Size(264, 32);
            this.nudEntrustRatio.TabIndex = 8;
            this.nudEntrustRatio.WatermarkWidth = 0;
            this.nudEntrustRatio.ValueChanged += new EventHandler(this.nudEntrustRatio_ValueChanged);
            // 
            // btnModel
            // 
            this.btnModel.ButtonStyleEx = FlatButtonStyleEx.Mini;
            this.btnModel.DialogName = null;
            this.btnModel.Location = new Point(229, 160);
            this.btnModel.MenuName2 = null;
            this.btnModel.MenuName3 = null;
            this.btnModel.Name = "btnModel";
            this.btnModel.Size = new Size(45, 28);
            this.btnModel.TabIndex = 7;
            this.btnModel.Click += new EventHandler(this.btnModel_Click);
            // 
            // btnImportFile
            // 
            this.btnImportFile.ButtonStyleEx = FlatButtonStyleEx.Mini;
            this.btnImportFile.DialogName = null;
            this.btnImportFile.ImageStyle = FlatButtonImageStyle.Folder;
            this.btnImportFile.Location = new Point(181, 160);
            this.btnImportFile.MenuName2 = null;
            this.btnImportFile.MenuName3 = null;
            this.btnImportFile.Name = "btnImportFile";
            this.btnImportFile.Size = new Size(45, 28);
            this.btnImportFile.TabIndex = 6;
            this.btnImportFile.Click += new EventHandler(this.btnImportFile_Click);
            // 
            // ltbImportFile
            // 
            this.ltbImportFile.AllowEmpty = false;
            this.ltbImportFile.AutoCompleteItemsBackColor = Color.FromArgb(221, 221, 221);
            this.ltbImportFile.AutoCompleteSelectedItemBackColor = Color.FromArgb(68, 68, 68);
            this.ltbImportFile.FontSizeType = FontSizeType.Normal;
            this.ltbImportFile.Location = new Point(10, 160);
            this.ltbImportFile.MinLength = 1;
            this.ltbImportFile.Name = "ltbImportFile";
            this.ltbImportFile.ReadOnly = true;
            this.ltbImportFile.RequiredForeColor = Color.FromArgb(221, 221, 221);
            this.ltbImportFile.Size = new Size(168, 32);
            this.ltbImportFile.TabIndex = 5;
            // 
            // cmbTemplateType
            // 
            this.cmbTemplateType.Location = new Point(10, 127);
            this.cmbTemplateType.Name = "cmbTemplateType";
            this.cmbTemplateType.Size = new Size(264, 32);
            this.cmbTemplateType.TabIndex = 4;
            // 
            // cmbAsset
            // 
            this.cmbAsset.AllowEmpty = false;
            this.cmbAsset.ComboFund = null;
            this.cmbAsset.DropDowStyle = ComboBoxStyle.DropDown;
            this.cmbAsset.EnableLockMode = true;
            this.cmbAsset.FundID = null;
            this.cmbAsset.Location = new Point(10, 61);
            this.cmbAsset.Name = "cmbAsset";
            this.cmbAsset.OperateRight = OperateRight.Order;
            this.cmbAsset.Size = new Size(264, 32);
            this.cmbAsset.TabIndex = 2;
            this.cmbAsset.ValueChanged += new EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbAsset_ValueChanged);
            // 
            // cmbFund
            // 
            this.cmbFund.AllowEmpty = false;
            this.cmbFund.CompanyID = null;
            this.cmbFund.DropDowStyle = ComboBoxStyle.DropDown;
            this.cmbFund.EnableLockMode = true;
            this.cmbFund.Location = new Point(10, 28);
            this.cmbFund.Name = "cmbFund";
            this.cmbFund.OperateRight = OperateRight.Order;
            this.cmbFund.Size = new Size(264, 32);
            this.cmbFund.TabIndex = 1;
            this.cmbFund.ValueChanged += new EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbFund_ValueChanged);
            // 
            // sLineBatch
            // 
            this.sLineBatch.BackColorStyle = OUserControl.UserctrlBackColorEnums.Transparent;
            this.sLineBatch.FontSizeType = FontSizeType.Normal;
            this.sLineBatch.IsLineVisible = true;
            this.sLineBatch.LabelInterval = 0;
            this.sLineBatch.LineInterval = 0;
            this.sLineBatch.LineLabelInterval = 0;
            this.sLineBatch.LineSize = new Size(1, 5);
            this.sLineBatch.LineStyle = LineType.Solid;
            this.sLineBatch.Location = new Point(10, 0);
            this.sLineBatch.Margin = new Padding(5, 6, 5, 6);
            this.sLineBatch.MaximumSize = new Size(1300, 23);
            this.sLineBatch.MinimumSize = new Size(100, 23);
            this.sLineBatch.Name = "sLineBatch";
            this.sLineBatch.Size = new Size(264, 23);
            this.sLineBatch.SkinType = SkinType.Default;
            this.sLineBatch.TabIndex = 0;
            this.sLineBatch.TabStop = false;
            // 
            // oPanel2
            // 
            this.oPanel2.AutoScroll = true;
            this.oPanel2.AutoScrollMinSize = new Size(0, 568);
            this.oPanel2.Controls.Add(this.cmbStratageTemplate);
            this.oPanel2.Controls.Add(this.pnlTriggerType);
            this.oPanel2.Controls.Add(this.pnlTriggerType2);
            this.oPanel2.Controls.Add(this.rblstOrderArbitrage);
            this.oPanel2.Controls.Add(this.pnlBottom);
            this.oPanel2.Controls.Add(this.pnlTriggerType1);
            this.oPanel2.Controls.Add(this.lbTriggerType);
            this.oPanel2.Controls.Add(this.lbOrderArbitrage);
            this.oPanel2.Controls.Add(this.lkTemplate);
            this.oPanel2.Controls.Add(this.sLineStratage);
            this.oPanel2.Dock = DockStyle.Fill;
            this.oPanel2.Location = new Point(0, 259);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Size = new Size(385, 503);
            this.oPanel2.TabIndex = 9;
            // 
            // cmbStratageTemplate
            // 
            this.cmbStratageTemplate.Location = new Point(10, 27);
            this.cmbStratageTemplate.Name = "cmbStratageTemplate";
            this.cmbStratageTemplate.Size = new Size(210, 32);
            this.cmbStratageTemplate.TabIndex = 1;
            this.cmbStratageTemplate.ValueChanged += new EventHandler(this.cmbStratageTemplate_ValueChanged);
            // 
            // pnlTriggerType
            // 
            this.pnlTriggerType.Controls.Add(this.rbTriggerTypeRatio);
            this.pnlTriggerType.Controls.Add(this.rbTriggerTypeAmount);
            this.pnlTriggerType.Location = new Point(80, 89);
            this.pnlTriggerType.Name = "pnlTriggerType";
            this.pnlTriggerType.Size = new Size(238, 25);
            this.pnlTriggerType.TabIndex = 4;
            // 
            // rbTriggerTypeRatio
            // 
            this.rbTriggerTypeRatio.BackColor = Color.Transparent;
            this.rbTriggerTypeRatio.Location = new Point(87, 3);
            this.rbTriggerTypeRatio.Name = "rbTriggerTypeRatio";
            this.rbTriggerTypeRatio.Size = new Size(107, 21);
            this.rbTriggerTypeRatio.TabIndex = 2;
            this.rbTriggerTypeRatio.TabStop = true;
            this.rbTriggerTypeRatio.UseVisualStyleBackColor = false;
            this.rbTriggerTypeRatio.CheckedChanged += new EventHandler(this.rbTriggerTypeRatio_CheckedChanged);
            // 
            // rbTriggerTypeAmount
            // 
            this.rbTriggerTypeAmount.BackColor = Color.Transparent;
            this.rbTriggerTypeAmount.Location = new Point(2, 3);
            this.rbTriggerTypeAmount.Name = "rbTriggerTypeAmount";
            this.rbTriggerTypeAmount.Size = new Size(90, 21);
            this.rbTriggerTypeAmount.TabIndex = 1;
            this.rbTriggerTypeAmount.TabStop = true;
            this.rbTriggerTypeAmount.UseVisualStyleBackColor = false;
            this.rbTriggerTypeAmount.CheckedChanged += new EventHandler(this.rbTriggerTypeAmount_CheckedChanged);
            // 
            // pnlTriggerType2
            // 
            this.pnlTriggerType2.Controls.Add(this.nudSecondFlagTriggerPercent);
            this.pnlTriggerType2.Controls.Add(this.nudTriggerValue2);
            this.pnlTriggerType2.Controls.Add(this.lbTriggerValueSuf3);
            this.pnlTriggerType2.Controls.Add(this.lbTriggerValuePre3);
            this.pnlTriggerType2.Controls.Add(this.lbTriggerValueSuf2);
            this.pnlTriggerType2.Controls.Add(this.lbTriggerValuePre2);
            this.pnlTriggerType2.Location = new Point(70, 115);
            this.pnlTriggerType2.Name = "pnlTriggerType2";
            this.pnlTriggerType2.Size = new Size(292, 73);
            this.pnlTriggerType2.TabIndex = 5;
            // 
            // nudSecondFlagTriggerPercent
            // 
            this.nudSecondFlagTriggerPercent.DecimalPlaces = 2;
            this.nudSecondFlagTriggerPercent.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSecondFlagTriggerPercent.LabelWidth = 0;
            this.nudSecondFlagTriggerPercent.Location = new Point(102, 42);
            this.nudSecondFlagTriggerPercent.MaxAllow = true;
            this.nudSecondFlagTriggerPercent.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudSecondFlagTriggerPercent.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSecondFlagTriggerPercent.Name = "nudSecondFlagTriggerPercent";
            this.nudSecondFlagTriggerPercent.Size = new Size(77, 30);
            this.nudSecondFlagTriggerPercent.TabIndex = 2;
            this.nudSecondFlagTriggerPercent.Value = new decimal(new int[] { 10000, 0, 0, 131072 });
            this.nudSecondFlagTriggerPercent.WatermarkWidth = 0;
            // 
            // nudTriggerValue2
            // 
            this.nudTriggerValue2.DecimalPlaces = 2;
            this.nudTriggerValue2.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTriggerValue2.LabelWidth = 0;
            this.nudTriggerValue2.Location = new Point(49, 5);
            this.nudTriggerValue2.MaxAllow = true;
            this.nudTriggerValue2.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudTriggerValue2.MinAllow = false;
            this.nudTriggerValue2.Name = "nudTriggerValue2";
            this.nudTriggerValue2.Size = new Size(91, 30);
            this.nudTriggerValue2.TabIndex = 1;
            this.nudTriggerValue2.Value = new decimal(new int[] { 100, 0, 0, 131072 });
            this.nudTriggerValue2.WatermarkWidth = 0;
            // 
            // lbTriggerValueSuf3
            // 
            this.lbTriggerValueSuf3.Location = new Point(179, 49);
            this.lbTriggerValueSuf3.Name = "lbTriggerValueSuf3";
            this.lbTriggerValueSuf3.Size = new Size(106, 20);
            this.lbTriggerValueSuf3.TabIndex = 6;
            // 
            // lbTriggerValuePre3
            // 
            this.lbTriggerValuePre3.Location = new Point(7, 49);
            this.lbTriggerValuePre3.Name = "lbTriggerValuePre3";
            this.lbTriggerValuePre3.Size = new Size(121, 20);
            this.lbTriggerValuePre3.TabIndex = 4;
            // 
            // lbTriggerValueSuf2
            // 
            this.lbTriggerValueSuf2.Location = new Point(142, 9);
            this.lbTriggerValueSuf2.Name = "lbTriggerValueSuf2";
            this.lbTriggerValueSuf2.Size = new Size(153, 21);
            this.lbTriggerValueSuf2.TabIndex = 3;
            // 
            // lbTriggerValuePre2
            // 
            this.lbTriggerValuePre2.Location = new Point(7, 9);
            this.lbTriggerValuePre2.Name = "lbTriggerValuePre2";
            this.lbTriggerValuePre2.Size = new Size(56, 26);
            this.lbTriggerValuePre2.TabIndex = 0;
            // 
            // rblstOrderArbitrage
            // 
            this.rblstOrderArbitrage.BorderStyle = BorderStyle.None;
            this.rblstOrderArbitrage.ColumnWidth = 85;
            this.rblstOrderArbitrage.Fillet = false;
            this.rblstOrderArbitrage.FlatPadding = new Padding(3, 3, 3, 0);
            this.rblstOrderArbitrage.ForeColor = Color.FromArgb(221, 221, 221);
            this.rblstOrderArbitrage.FormattingEnabled = true;
            this.rblstOrderArbitrage.ItemHeight = 25;
            this.rblstOrderArbitrage.Location = new Point(78, 57);
            this.rblstOrderArbitrage.Name = "rblstOrderArbitrage";
            this.rblstOrderArbitrage.Size = new Size(271, 25);
            this.rblstOrderArbitrage.TabIndex = 3;
            this.rblstOrderArbitrage.SelectedValueChanged += new EventHandler(this.rblstOrderArbitrage_SelectedValueChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.nudEntrustIntervalEx);
            this.pnlBottom.Controls.Add(this.nudEachFinishedPercent);
            this.pnlBottom.Controls.Add(this.pnlPrice);
            this.pnlBottom.Controls.Add(this.pnlMarketPriceType);
            this.pnlBottom.Controls.Add(this.cmbPriceType);
            this.pnlBottom.Controls.Add(this.lbEntrustIntervalExSuf2);
            this.pnlBottom.Controls.Add(this.lbEntrustIntervalExPre2);
            this.pnlBottom.Controls.Add(this.lbEachFinishedPercentSuf1);
            this.pnlBottom.Controls.Add(this.lbEachFinishedPercentPre1);
            this.pnlBottom.Controls.Add(this.lbTurnSort);
            this.pnlBottom.Location = new Point(0, 188);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(362, 330);
            this.pnlBottom.TabIndex = 6;
            // 
            // nudEntrustIntervalEx
            // 
            this.nudEntrustIntervalEx.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEntrustIntervalEx.LabelWidth = 0;
            this.nudEntrustIntervalEx.Location = new Point(107, 34);
            this.nudEntrustIntervalEx.MaxAllow = true;
            this.nudEntrustIntervalEx.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudEntrustIntervalEx.Name = "nudEntrustIntervalEx";
            this.nudEntrustIntervalEx.Size = new Size(110, 30);
            this.nudEntrustIntervalEx.TabIndex = 2;
            this.nudEntrustIntervalEx.WatermarkWidth = 0;
            // 
            // nudEachFinishedPercent
            // 
            this.nudEachFinishedPercent.DecimalPlaces = 2;
            this.nudEachFinishedPercent.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEachFinishedPercent.LabelWidth = 0;
            this.nudEachFinishedPercent.Location = new Point(178, 4);
            this.nudEachFinishedPercent.MaxAllow = true;
            this.nudEachFinishedPercent.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudEachFinishedPercent.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEachFinishedPercent.Name = "nudEachFinishedPercent";
            this.nudEachFinishedPercent.Size = new Size(82, 30);
            this.nudEachFinishedPercent.TabIndex = 1;
            this.nudEachFinishedPercent.Value = new decimal(new int[] { 10000, 0, 0, 131072 });
            this.nudEachFinishedPercent.WatermarkWidth = 0;
            // 
            // pnlPrice
            // 
            this.pnlPrice.Controls.Add(this.nudCancelIntervals);
            this.pnlPrice.Controls.Add(this.chkCancelIntervals);
            this.pnlPrice.Controls.Add(this.chkPriceOffset);
            this.pnlPrice.Controls.Add(this.cmbLimitPriceType);
            this.pnlPrice.Controls.Add(this.lbPriceOffsetUnit);
            this.pnlPrice.Controls.Add(this.nudPriceOffset);
            this.pnlPrice.Controls.Add(this.rbtlstEntrustTime);
            this.pnlPrice.Controls.Add(this.lbEntrustTime);
            this.pnlPrice.Controls.Add(this.nudLimitPrice);
            this.pnlPrice.Location = new Point(0, 197);
            this.pnlPrice.Name = "pnlPrice";
            this.pnlPrice.Size = new Size(362, 132);
            this.pnlPrice.TabIndex = 5;
            // 
            // nudCancelIntervals
            // 
            this.nudCancelIntervals.DataRangeType = NumericRangeType.Integer;
            this.nudCancelIntervals.Enabled = false;
            this.nudCancelIntervals.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCancelIntervals.LabelUnitWidth = 24;
            this.nudCancelIntervals.Location = new Point(10, 71);
            this.nudCancelIntervals.MaxAllow = true;
            this.nudCancelIntervals.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.nudCancelIntervals.Name = "nudCancelIntervals";
            this.nudCancelIntervals.Size = new Size(201, 32);
            this.nudCancelIntervals.TabIndex = 5;
            this.nudCancelIntervals.WatermarkWidth = 0;
            // 
            // chkCancelIntervals
            // 
            this.chkCancelIntervals.AutoSize = false;
            this.chkCancelIntervals.FontSizeType = FontSizeType.Normal;
            this.chkCancelIntervals.Location = new Point(217, 75);
            this.chkCancelIntervals.MinimumSize = new Size(16, 18);
            this.chkCancelIntervals.Name = "chkCancelIntervals";
            this.chkCancelIntervals.Size = new Size(57, 21);
            this.chkCancelIntervals.TabIndex = 6;
            this.chkCancelIntervals.UseVisualStyleBackColor = false;
            this.chkCancelIntervals.CheckedChanged += new EventHandler(this.chkCancelIntervals_CheckedChanged);
            // 
            // chkPriceOffset
            // 
            this.chkPriceOffset.AutoSize = false;
            this.chkPriceOffset.FontSizeType = FontSizeType.Normal;
            this.chkPriceOffset.Location = new Point(217, 9);
            this.chkPriceOffset.MinimumSize = new Size(16, 18);
            this.chkPriceOffset.Name = "chkPriceOffset";
            this.chkPriceOffset.Size = new Size(57, 21);
            this.chkPriceOffset.TabIndex = 2;
            this.chkPriceOffset.UseVisualStyleBackColor = false;
            this.chkPriceOffset.CheckedChanged += new EventHandler(this.chkPriceOffset_CheckedChanged);
            // 
            // cmbLimitPriceType
            // 
            this.cmbLimitPriceType.DictionaryNo = 400021;
            this.cmbLimitPriceType.Location = new Point(10, 38);
            this.cmbLimitPriceType.Name = "cmbLimitPriceType";
            this.cmbLimitPriceType.Size = new Size(229, 32);
            this.cmbLimitPriceType.TabIndex = 3;
            this.cmbLimitPriceType.ValueChanged += new EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbLimitPriceType_ValueChanged);
            // 
            // lbPriceOffsetUnit
            // 
            this.lbPriceOffsetUnit.Location = new Point(152, 9);
            this.lbPriceOffsetUnit.Name = "lbPriceOffsetUnit";
            this.lbPriceOffsetUnit.Size = new Size(64, 28);
            this.lbPriceOffsetUnit.TabIndex = 16;
            // 
            // nudPriceOffset
            // 
            this.nudPriceOffset.Enabled = false;
            this.nudPriceOffset.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPriceOffset.LabelUnitWidth = 24;
            this.nudPriceOffset.Location = new Point(10, 5);
            this.nudPriceOffset.MaxAllow = true;
            this.nudPriceOffset.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudPriceOffset.Name = "nudPriceOffset";
            this.nudPriceOffset.Size = new Size(139, 32);
            this.nudPriceOffset.TabIndex = 1;
            this.nudPriceOffset.WatermarkWidth = 0;
            this.nudPriceOffset.ValueChanged += new EventHandler(this.nudPriceOffset_ValueChanged);
            // 
            // rbtlstEntrustTime
            // 
            this.rbtlstEntrustTime.BorderStyle = BorderStyle.None;
            this.rbtlstEntrustTime.ColumnWidth = 85;
            this.rbtlstEntrustTime.Fillet = false;
            this.rbtlstEntrustTime.FlatPadding = new Padding(3, 3, 3, 0);
            this.rbtlstEntrustTime.ForeColor = Color.FromArgb(221, 221, 221);
            this.rbtlstEntrustTime.FormattingEnabled = true;
            this.rbtlstEntrustTime.ItemHeight = 25;
            this.rbtlstEntrustTime.Location = new Point(78, 103);
            this.rbtlstEntrustTime.Name = "rbtlstEntrustTime";
            this.rbtlstEntrustTime.Size = new Size(259, 25);
            this.rbtlstEntrustTime.TabIndex = 7;
            // 
            // lbEntrustTime
            // 
            this.lbEntrustTime.Location = new Point(15, 100);
            this.lbEntrustTime.Name = "lbEntrustTime";
            this.lbEntrustTime.Padding = new Padding(0, 9, 0, 0);
            this.lbEntrustTime.Size = new Size(77, 26);
            this.lbEntrustTime.TabIndex = 12;
            // 
            // nudLimitPrice
            // 
            this.nudLimitPrice.DecimalPlaces = 2;
            this.nudLimitPrice.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLimitPrice.LabelUnitWidth = 24;
            this.nudLimitPrice.LabelWidth = 0;
            this.nudLimitPrice.Location = new Point(245, 38);
            this.nudLimitPrice.MaxAllow = true;
            this.nudLimitPrice.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudLimitPrice.Name = "nudLimitPrice";
            this.nudLimitPrice.Size = new Size(115, 32);
            this.nudLimitPrice.TabIndex = 4;
            this.nudLimitPrice.WatermarkWidth = 0;
            this.nudLimitPrice.ValueChanged += new EventHandler(this.nudLimitPrice_ValueChanged);
            // 
            // pnlMarketPriceType
            // 
            this.pnlMarketPriceType.Controls.Add(this.cmbKC);
            this.pnlMarketPriceType.Controls.Add(this.cmbSH);
            this.pnlMarketPriceType.Controls.Add(this.cmbSZ);
            this.pnlMarketPriceType.Location = new Point(0, 96);
            this.pnlMarketPriceType.Name = "pnlMarketPriceType";
            this.pnlMarketPriceType.Size = new Size(285, 101);
            this.pnlMarketPriceType.TabIndex = 4;
            // 
            // cmbKC
            // 
            this.cmbKC.AllowEmpty = false;
            this.cmbKC.DictionaryNo = 610088;
            this.cmbKC.Location = new Point(10, 70);
            this.cmbKC.Name = "cmbKC";
            this.cmbKC.Size = new Size(264, 32);
            this.cmbKC.TabIndex = 3;
            this.cmbKC.ValueChanged += new EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbKC_ValueChanged);
            // 
            // cmbSH
            // 
            this.cmbSH.AllowEmpty = false;
            this.cmbSH.DictionaryNo = 610088;
            this.cmbSH.Location = new Point(10, 4);
            this.cmbSH.Name = "cmbSH";
            this.cmbSH.Size = new Size(264, 32);
            this.cmbSH.TabIndex = 1;
            this.cmbSH.ValueChanged += new EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbSH_ValueChanged);
            // 
            // cmbSZ
            // 
            this.cmbSZ.AllowEmpty = false;
            this.cmbSZ.DictionaryNo = 610088;
            this.cmbSZ.Location = new Point(10, 37);
            this.cmbSZ.Name = "cmbSZ";
            this.cmbSZ.Size = new Size(264, 32);
            this.cmbSZ.TabIndex = 2;
            this.cmbSZ.ValueChanged += new EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmbSZ_ValueChanged);
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.Location = new Point(10, 67);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Size = new Size(264, 32);
            this.cmbPriceType.TabIndex = 3;
            this.cmbPriceType.ValueChanged += new EventHandler(this.cmbPriceType_ValueChanged);
            // 
            // lbEntrustIntervalExSuf2
            // 
            this.lbEntrustIntervalExSuf2.Location = new Point(218, 38);
            this.lbEntrustIntervalExSuf2.Name = "lbEntrustIntervalExSuf2";
            this.lbEntrustIntervalExSuf2.Size = new Size(101, 20);
            this.lbEntrustIntervalExSuf2.TabIndex = 14;
            // 
            // lbEntrustIntervalExPre2
            // 
            this.lbEntrustIntervalExPre2.Location = new Point(76, 38);
            this.lbEntrustIntervalExPre2.Name = "lbEntrustIntervalExPre2";
            this.lbEntrustIntervalExPre2.Size = new Size(39, 19);
            this.lbEntrustIntervalExPre2.TabIndex = 12;
            // 
            // lbEachFinishedPercentSuf1
            // 
            this.lbEachFinishedPercentSuf1.Location = new Point(258, 8);
            this.lbEachFinishedPercentSuf1.Name = "lbEachFinishedPercentSuf1";
            this.lbEachFinishedPercentSuf1.Size = new Size(42, 16);
            this.lbEachFinishedPercentSuf1.TabIndex = 11;
            // 
            // lbEachFinishedPercentPre1
            // 
            this.lbEachFinishedPercentPre1.Location = new Point(76, 8);
            this.lbEachFinishedPercentPre1.Name = "lbEachFinishedPercentPre1";
            this.lbEachFinishedPercentPre1.Size = new Size(105, 18);
            this.lbEachFinishedPercentPre1.TabIndex = 9;
            // 
            // lbTurnSort
            // 
            this.lbTurnSort.Location = new Point(14, -2);
            this.lbTurnSort.Name = "lbTurnSort";
            this.lbTurnSort.Padding = new Padding(0, 9, 0, 0);
            this.lbTurnSort.Size = new Size(77, 26);
            this.lbTurnSort.TabIndex = 8;
            // 
            // pnlTriggerType1
            // 
            this.pnlTriggerType1.AutoSize = true;
            this.pnlTriggerType1.Controls.Add(this.nudTriggerValue1);
            this.pnlTriggerType1.Controls.Add(this.lbTriggerValueSuf1);
            this.pnlTriggerType1.Controls.Add(this.lbTriggerValuePre1);
            this.pnlTriggerType1.Location = new Point(70, 115);
            this.pnlTriggerType1.Name = "pnlTriggerType1";
            this.pnlTriggerType1.Size = new Size(279, 40);
            this.pnlTriggerType1.TabIndex = 5;
            // 
            // nudTriggerValue1
            // 
            this.nudTriggerValue1.DecimalPlaces = 2;
            this.nudTriggerValue1.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTriggerValue1.LabelUnitWidth = 24;
            this.nudTriggerValue1.LabelWidth = 0;
            this.nudTriggerValue1.Location = new Point(57, 5);
            this.nudTriggerValue1.MaxAllow = true;
            this.nudTriggerValue1.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudTriggerValue1.MinAllow = false;
            this.nudTriggerValue1.Name = "nudTriggerValue1";
            this.nudTriggerValue1.Size = new Size(99, 32);
            this.nudTriggerValue1.TabIndex = 3;
            this.nudTriggerValue1.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            this.nudTriggerValue1.WatermarkWidth = 0;
            // 
            // lbTriggerValueSuf1
            // 
            this.lbTriggerValueSuf1.Location = new Point(153, 9);
            this.lbTriggerValueSuf1.Name = "lbTriggerValueSuf1";
            this.lbTriggerValueSuf1.Size = new Size(112, 18);
            this.lbTriggerValueSuf1.TabIndex = 2;
            // 
            // lbTriggerValuePre1
            // 
            this.lbTriggerValuePre1.Location = new Point(3, 9);
            this.lbTriggerValuePre1.Name = "lbTriggerValuePre1";
            this.lbTriggerValuePre1.Size = new Size(68, 18);
            this.lbTriggerValuePre1.TabIndex = 0;
            // 
            // lbTriggerType
            // 
            this.lbTriggerType.Location = new Point(14, 82);
            this.lbTriggerType.Name = "lbTriggerType";
            this.lbTriggerType.Padding = new Padding(0, 9, 0, 0);
            this.lbTriggerType.Size = new Size(77, 26);
            this.lbTriggerType.TabIndex = 7;
            // 
            // lbOrderArbitrage
            // 
            this.lbOrderArbitrage.Location = new Point(14, 56);
            this.lbOrderArbitrage.Name = "lbOrderArbitrage";
            this.lbOrderArbitrage.Padding = new Padding(0, 9, 0, 0);
            this.lbOrderArbitrage.Size = new Size(73, 26);
            this.lbOrderArbitrage.TabIndex = 6;
            // 
            // lkTemplate
            // 
            this.lkTemplate.ActiveLinkColor = Color.FromArgb(32, 114, 202);
            this.lkTemplate.ForeColor = Color.FromArgb(32, 114, 202);
            this.lkTemplate.LinkColor = Color.FromArgb(32, 114, 202);
            this.lkTemplate.Location = new Point(214, 27);
            this.lkTemplate.Name = "lkTemplate";
            this.lkTemplate.Padding = new Padding(9, 6, 0, 0);
            this.lkTemplate.Size = new Size(57, 28);
            this.lkTemplate.TabIndex = 2;
            this.lkTemplate.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lkTemplate_LinkClicked);
            // 
            // sLineStratage
            // 
            this.sLineStratage.BackColorStyle = OUserControl.UserctrlBackColorEnums.Transparent;
            this.sLineStratage.FontSizeType = FontSizeType.Normal;
            this.sLineStratage.IsLineVisible = true;
            this.sLineStratage.LabelInterval = 0;
            this.sLineStratage.LineInterval = 0;
            this.sLineStratage.LineLabelInterval = 0;
            this.sLineStratage.LineSize = new Size(1, 5);
            this.sLineStratage.LineStyle = LineType.Solid;
            this.sLineStratage.Location = new Point(10, 5);
            this.sLineStratage.Margin = new Padding(5, 6, 5, 6);
            this.sLineStratage.MaximumSize = new Size(1300, 23);
            this.sLineStratage.MinimumSize = new Size(100, 23);
            this.sLineStratage.Name = "sLineStratage";
            this.sLineStratage.Size = new Size(264, 23);
            this.sLineStratage.SkinType = SkinType.Default;
            this.sLineStratage.TabIndex = 1;
            this.sLineStratage.TabStop = false;
            // 
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.btnSet);
            this.pnlBtn.Controls.Add(this.btnOrder);
            this.pnlBtn.Controls.Add(this.btnReset);
            this.pnlBtn.Controls.Add(this.btnAddTemplate);
            this.pnlBtn.Dock = DockStyle.Bottom;
            this.pnlBtn.Location = new Point(0, 762);
            this.pnlBtn.Name = "pnlBtn";
            this.pnlBtn.Size = new Size(385, 48);
            this.pnlBtn.TabIndex = 10;
            // 
            // btnSet
            // 
            this.btnSet.ButtonStyle = OButtonStyle.Setting;
            this.btnSet.Location = new Point(16, 12);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new Size(18, 20);
            this.btnSet.TabIndex = 1;
            this.btnSet.TabStop = false;
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // btnOrder
            // 
            this.btnOrder.ButtonStyleEx = FlatButtonStyleEx.Main;
            this.btnOrder.DialogName = null;
            this.btnOrder.Location = new Point(304, 9);
            this.btnOrder.MenuName2 = null;
            this.btnOrder.MenuName3 = null;
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new Size(76, 30);
            this.btnOrder.TabIndex = 4;
            this.btnOrder.Click += new EventHandler(this.btnOrder_Click);
            // 
            // btnReset
            // 
            this.btnReset.ButtonStyleEx = FlatButtonStyleEx.Normal;
            this.btnReset.DialogName = null;
            this.btnReset.Location = new Point(222, 9);
            this.btnReset.MenuName2 = null;
            this.btnReset.MenuName3 = null;
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(76, 30);
            this.btnReset.TabIndex = 3;
            this.btnReset.TabStop = false;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // btnAddTemplate
            // 
            this.btnAddTemplate.ButtonStyleEx = FlatButtonStyleEx.Normal;
            this.btnAddTemplate.DialogName = null;
            this.btnAddTemplate.Location = new Point(89, 9);
            this.btnAddTemplate.MenuName2 = null;
            this.btnAddTemplate.MenuName3 = null;
            this.btnAddTemplate.Name = "btnAddTemplate";
            this.btnAddTemplate.Size = new Size(128, 30);
            this.btnAddTemplate.TabIndex = 2;
            this.btnAddTemplate.Click += new EventHandler(this.btnAddTemplate_Click);
            // 
            // BatchConvertOrderPanel
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.oPanel2);
            this.Controls.Add(this.pnlBtn);
            this.Controls.Add(this.oPanel1);
            this.IsCycleTab = true;
            this.Name = "BatchConvertOrderPanel";
            this.Size = new Size(385, 810);
            this.SizeChanged += new EventHandler(this.BatchConvertOrderPanel_SizeChanged);
            this.oPanel1.ResumeLayout(false);
            this.oPanel2.ResumeLayout(false);
            this.oPanel2.PerformLayout();
            this.pnlTriggerType.ResumeLayout(false);
            this.pnlTriggerType.PerformLayout();
            this.pnlTriggerType2.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlPrice.ResumeLayout(false);
            this.pnlMarketPriceType.ResumeLayout(false);
            this.pnlTriggerType1.ResumeLayout(false);
            this.pnlBtn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
    #endregion
}
