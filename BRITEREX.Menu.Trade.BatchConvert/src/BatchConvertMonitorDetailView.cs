/*
 * Shows, in a WinForms grid, the position rows from the client equity stock cache whose InsId is
 * in a settable id list, and lets the user place, cancel or rebuild orders from them. The
 * constructor binds the grid through a cache view controller whose filter reads localInsArray, so
 * callers change what is shown by calling InsIdInit. The owner supplies the batch model through
 * InsListModel and the two order options. The buttons and the context menu turn grid rows into
 * order view entities and open the order or strategy dialogs. Cancelling gathers matching entrusts
 * from the spot entrust cache and hands them to CancelEntrustCom, whose callbacks are raised again
 * as this control's events. Close is the only place the cache view is disposed; Dispose(bool)
 * releases only the designer components.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using System.ComponentModel;
using System.Drawing;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    [ToolboxItem(true)]
    public class BatchConvertMonitorDetailView : OUserControl, IPackageStockDetailPanel
    {
        /// <summary>
        /// Carries no data; the cancel-before callback raises PackageStockCancelingEvent with a
        /// fresh instance.
        /// </summary>
        public class PackageStockCancelingEventArgs
        {
        }

        public class PackageStockCanceledEventArgs
        {
            /// <summary>
            /// Filled with the mark string that CancelEntrustCom passes back to
            /// cancel_CancelEntrustOrder.
            /// </summary>
            public string Mark { get; set; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PackageListInsModel InsListModel
        {
            set { localInsListModel = value; }
        }

        [Description("获取或设置加载数据过滤 菜单编号")]
        [Category("业务控件扩展属性")]
        public string MenuIdList
        {
            get { return _menuIdList; }
            set { _menuIdList = value; }
        }

        private OCacheViewController<PackageStockDetailModel, IEquityInsStockCache> _insStockCacheView;

        /// <summary>
        /// Ids that the cache filter lets through. {-1} is the default and the value used for an
        /// empty selection, so only items whose InsId equals -1 pass.
        /// </summary>
        private int[] localInsArray = new int[1] { -1 };

        private BatchConvertOrderMode localOrderMode;

        private Action<object, PackageStockCancelingEventArgs> localCancelingEvent = null;

        private Action<object, PackageStockCanceledEventArgs> localCanceledEvent = null;

        /// <summary>
        /// Null until the owner assigns InsListModel; only CreateNewStratage and the cancel mark
        /// check it for null.
        /// </summary>
        private PackageListInsModel localInsListModel;

        private string _menuIdList=string.Empty;

        private bool localCanOperate = true;

        [Category("杂项")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("是否是投资建议")]
        public BatchConvertOrderMode OrderMode
        {
            get { return localOrderMode; }
            set
            {
                // Plain assignment with no side effects, unlike CanOperate.
                if (localOrderMode != value)
                {
                    localOrderMode = value;
                }
            }
        }


        [Category("杂项")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("界面数据是否可下达委托")]
        public bool CanOperate
        {
            get
            {
                return localCanOperate;
            }
            set
            {
                // The button state is synced only on a real change, so the designer default (true)
                // has to match the button's initial enabled state.
                if (localCanOperate != value)
                {
                    localCanOperate = value;
                    btnAllOrder.Enabled = localCanOperate;
                }
            }
        }

        /// <summary>
        /// Chosen by CreateNewStratage when StratageTypeId is BatchConvert; any other type uses
        /// StockConvertOption.
        /// </summary>
        public BatchConvertOrderOption BatchConvertOption
        {
            get;
            set;
        }

        public BatchConvertOrderOption StockConvertOption
        {
            get;
            set;
        }

        [Category("杂项")]
        [Description("委托撤销事件")]
        public event Action<object, PackageStockCancelingEventArgs> PackageStockCancelingEvent
        {
            // The custom accessors keep handlers in private delegates so the cancel callbacks can
            // test them for null before invoking.
            add { localCancelingEvent += value; }
            remove { localCancelingEvent -= value; }
        }

        [Category("杂项")]
        [Description("委托撤销完成事件")]
        public event Action<object, PackageStockCanceledEventArgs> PackageStockCanceledEvent
        {
            add { localCanceledEvent += value; }
            remove { localCanceledEvent -= value; }
        }

        public BatchConvertMonitorDetailView()
        {
            InitializeComponent();
            // The cache view is not created at design time, so _insStockCacheView stays null
            // there; Close checks for this.
            if (!FormHelper.IsDesignMode())
            {
                GetCacheView();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        private void GetCacheView()
        {
            // The filter lambda gets the row model and checks its CacheItem, so every cache update
            // is judged against the current localInsArray.
            _insStockCacheView = new OCacheViewController<PackageStockDetailModel, IEquityInsStockCache>(grdcBatchConvert, GContext.Get<IClientCacheReader>().EquityInsStock, (PackageStockDetailModel paramIn) => filter(paramIn.CacheItem));
            _insStockCacheView.CacheViewLoad();
            // Set after the initial load, then the grid is told to redraw from its data source.
            _insStockCacheView.FixSelectedRow = true;
            grdcBatchConvert.RefreshDataSource();
        }

        /// <summary>
        /// Returns false for a null or IsNull item, or one whose InsId is not in localInsArray.
        /// Example: with localInsArray {3, 8}, an item with InsId 8 is shown and one with InsId 5
        /// is hidden.
        /// </summary>
        private bool filter(IEquityInsStockCache cache)
        {
            if (cache == null || cache.IsNull())
            {
                return false;
            }
            //没有组合信息不更新
            if (!localInsArray.Contains(cache.InsId))
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// Returns at most one element, the focused row's StockCache, or an empty list when no row
        /// has focus. The menu handlers rely on an empty list to stop early.
        /// </summary>
        private List<IEquityInsStockCache> getSelectionStock()
        {
            List<IEquityInsStockCache> listStock = new List<IEquityInsStockCache>();
            PackageStockDetailModel modelStock = grdvBatchConvert.GetFocusedRow() as PackageStockDetailModel;
            if (modelStock == null)
            {
                return listStock;
            }
            IEquityInsStockCache mode = modelStock.StockCache;
            listStock.Add(mode);
            return listStock;
        }
        /// <summary>
        /// Collects CacheItem from every row currently bound to the grid, so it reflects whatever
        /// passed the filter.
        /// </summary>
        private List<IEquityInsStockCache> stockCacheGetAll()
        {
            List<IEquityInsStockCache> listStock = new List<IEquityInsStockCache>();
            List<PackageStockDetailModel> data = grdcBatchConvert.DataSource as List<PackageStockDetailModel>;
            foreach (PackageStockDetailModel tempStock in data)
            {
                listStock.Add(tempStock.CacheItem);
            }
            return listStock;
        }

        /// <summary>
        /// Null or empty input becomes {-1}, which hides all real rows. The cache view is refreshed
        /// only when HelperClass.IntArrayEqual says the new array differs. Example: passing {5, 7}
        /// twice refreshes only the first time.
        /// </summary>
        public void InsIdInit(int[] insIdArray)
        {
            int[] arr = insIdArray;
            if (insIdArray == null || insIdArray.Length == 0)
            {
                arr = new int[1] { -1 };
            }
            if (!HelperClass.IntArrayEqual(arr, localInsArray))
            {
                localInsArray = arr;
                _insStockCacheView.RefreshFromCache();
            }
        }

        /// <summary>
        /// Sends every row whose status is 未下达, 已过期, 已撤, 失败, 未生效 or 异常. Other statuses are dropped,
        /// and a tip is shown when none are left.
        /// </summary>
        public void EntrustOrder()
        {
            List<IEquityInsStockCache> listStock = stockCacheGetAll();
            List<PackageBatchOrderViewEntity> listOrder = PackageBatchOrderViewEntity.ConverToViewData(listStock);
            listOrder = listOrder.FindAll(p => p.StrategyStatus == ClientStrategyStatus.未下达 || p.StrategyStatus == ClientStrategyStatus.已过期 || p.StrategyStatus == ClientStrategyStatus.已撤 || p.StrategyStatus == ClientStrategyStatus.失败 || p.StrategyStatus == ClientStrategyStatus.未生效 || p.StrategyStatus == ClientStrategyStatus.异常);
            if (listOrder.Count == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "没有可下单的数据!", true);
                return;
            }
            if (listStock.Count != 0)
            {
                // The dialog is modal and disposed on return; the order mode and strategy type
                // come from this control's state.
                using (PackageBatchOrderDialog frm = new PackageBatchOrderDialog(listOrder, localOrderMode, localInsListModel.StratageTypeId))
                {
                    frm.ShowDialog(FindForm());
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order (model present, strategy scan present, instrument scan
        /// present, package status 已撤), and each failure shows its own tip and stops.
        /// </summary>
        private void CreateNewStratage()
        {
            if (localInsListModel == null)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "没有找到该库存对应的组合批量转换信息!", true);
                return;
            }
            if (localInsListModel.StrategyCacheList.Count <= 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "没有扫描到信息,请持仓计划扫描!", true);
                return;
            }
            if (localInsListModel.InsCacheList.Count <= 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "没有扫描到信息,请产品扫描!", true);
                return;
            }
            if (localInsListModel.PackageStatus != PackageStatus.已撤)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "批量转换当前状态无法建立新批，建议批量撤销后再执行!", true);
                return;
            }
            List<IEquityInsStockCache> listStock = stockCacheGetAll();
            List<StratageOrderViewEntity> listOrder = StratageOrderViewEntity.ConverToViewData(listStock);
            List<StratageOrderViewEntity> buyDataList = new List<StratageOrderViewEntity>();
            List<StratageOrderViewEntity> sellDataList = new List<StratageOrderViewEntity>();
            // Keeps only rows in status 已撤, 失败 or 已过期 with a positive EntrustAmount. EntrustDirect
            // 1 counts as buy and any other value as sell.
            listOrder.ForEach(delegate(StratageOrderViewEntity x)
            {
                if (x.StrategyStatus == ClientStrategyStatus.已撤 || x.StrategyStatus == ClientStrategyStatus.失败 || x.StrategyStatus == ClientStrategyStatus.已过期)
                {
                    if (x.EntrustAmount > 0)
                    {
                        if (x.EntrustDirect == 1)
                        {
                            buyDataList.Add(x);
                        }
                        else
                        {
                            sellDataList.Add(x);
                        }
                    }
                }
            });
            // Both sides are required, so a batch with only buys or only sells is refused.
            if (buyDataList.Count <= 0 || sellDataList.Count <= 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "没有在策略中查到买卖信息!", true);
                return;
            }
            // listOrder is rebuilt as all buys followed by all sells, in their original order
            // within each side.
            listOrder.Clear();
            listOrder.AddRange(buyDataList);
            listOrder.AddRange(sellDataList);
            // The mode depends only on the first instrument's display type: 期权 gives Decide, 基金
            // gives Advise, and anything else gives Package.
            BatchConvertOrderMode omode = (localInsListModel.InsCacheList[0].InsDisplayType == (int)QifaEqInstrumentType.期权 ? BatchConvertOrderMode.Decide : (localInsListModel.InsCacheList[0].InsDisplayType == (int)QifaEqInstrumentType.基金 ? BatchConvertOrderMode.Advise : BatchConvertOrderMode.Package));

            var currOption = localInsListModel.StratageTypeId == ClientStratageType.BatchConvert ? BatchConvertOption : StockConvertOption;

            using (StratageCreateNewForm frm = new StratageCreateNewForm(listOrder, omode, localInsListModel.StratageTypeId, localInsListModel, currOption))
            {
                frm.ShowDialog(FindForm());
            }
        }

        public void RefreshData()
        {
            // Only switches the bottom panel to the wait cursor, going through ViewCursorSet so it
            // may be called from any thread.
            ViewCursorSet(Cursors.WaitCursor);
        }

        /// <summary>
        /// Disposes the cache view; the designer Dispose does not, so owners must call this when
        /// the panel goes away.
        /// </summary>
        public void Close()
        {
            if (_insStockCacheView!=null)
            {
                _insStockCacheView.Dispose();
            }
        }
        #region 撤单

        /// <summary>
        /// Forwards the cancel component's "before" notification with new, empty args.
        /// </summary>
        private void cancel_CancelOrderBefore(object sender)
        {
            if (localCancelingEvent != null)
            {
                PackageStockCancelingEventArgs args = new PackageStockCancelingEventArgs();
                localCancelingEvent(sender, args);
            }
        }

        /// <summary>
        /// Wraps the mark from the cancel component in PackageStockCanceledEventArgs and raises
        /// PackageStockCanceledEvent.
        /// </summary>
        private void cancel_CancelEntrustOrder(object sender, string mark)
        {
            if (localCanceledEvent != null)
            {
                PackageStockCanceledEventArgs args = new PackageStockCanceledEventArgs();
                args.Mark = mark;
                localCanceledEvent(sender, args);
            }
        }

        #endregion

        #region 菜单操作

        /// <summary>
        /// Does the same as EntrustOrder but only for the focused row, using the same status list.
        /// </summary>
        private void 委托下达ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<IEquityInsStockCache> listStock = getSelectionStock();
            List<PackageBatchOrderViewEntity> listOrder = PackageBatchOrderViewEntity.ConverToViewData(listStock);
            listOrder = listOrder.FindAll(p => p.StrategyStatus == ClientStrategyStatus.未下达 || p.StrategyStatus == ClientStrategyStatus.已过期 || p.StrategyStatus == ClientStrategyStatus.已撤 || p.StrategyStatus == ClientStrategyStatus.失败 || p.StrategyStatus == ClientStrategyStatus.未生效 || p.StrategyStatus == ClientStrategyStatus.异常);
            if (listOrder.Count == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "没有可下单的数据!", true);
                return;
            }
            if (listStock.Count != 0)
            {
                using (PackageBatchOrderDialog frm = new PackageBatchOrderDialog(listOrder, localOrderMode, localInsListModel.StratageTypeId))
                {
                    frm.ShowDialog(FindForm());
                }
            }
        }

        private void 委托撤单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<IEquityInsStockCache> listStock = getSelectionStock();
            if (listStock.Count == 0)
            {
                return;
            }

            // An entrust matches the focused stock when CombiId, InsId, InsStockId, ReportCode and
            // MarketNo are all equal, and its EntrustSerialNo is collected for cancelling.
            List<ISpotEntrustCache> listEntrust = GContext.Get<IClientCacheReader>().SpotEntrust.GetAll();
            List<int> listEntrustNo = new List<int>();
            foreach (ISpotEntrustCache tempEntrust in listEntrust)
            {
                if (listStock.Exists((IEquityInsStockCache tempStock) => tempStock.CombiId == tempEntrust.CombiId && tempStock.InsId == tempEntrust.InsId && tempStock.InsStockId == tempEntrust.InsStockId && tempStock.ReportCode == tempEntrust.ReportCode && tempStock.MarketNo == tempEntrust.MarketNo))
                {
                    listEntrustNo.Add(tempEntrust.EntrustSerialNo);
                }
            }
            if (listEntrustNo.Count == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "没有可撤单的委托数据!", true);
                return;
            }
            // The Advise and Decide modes are passed as true here and again in the cancel call
            // below; Package mode passes false.
            CancelEntrustCom cancel = new CancelEntrustCom(base.FindForm(), this.OrderMode== BatchConvertOrderMode.Advise || this.OrderMode== BatchConvertOrderMode.Decide);
            // The mark is the batch serial number, or empty when no batch model was assigned.
            string strMark = localInsListModel == null ? string.Empty : localInsListModel.InsBatchSerialNo.ToString();
            // The static order mode is assigned before the Intance settings are read below, and
            // before the no-more-tip handler reads them.
            PackageParamIntance.OrderMode = localOrderMode;
            cancel.CancelEntrustOrder += cancel_CancelEntrustOrder;
            cancel.CancelOrderBefore += cancel_CancelOrderBefore;
            cancel.NoMoreTipChangedEvent += cancel_NoMoreTipChangedEvent;
            // Whether to confirm and whether to show a tip come from the saved settings;
            // cancel_NoMoreTipChangedEvent can later turn either off.
            cancel.isShowConfirm = PackageParamIntance.Intance.EntrustCancelNeedConfirm;
            cancel.isShowTip = PackageParamIntance.Intance.EntrustCancelNeedTip;

            cancel.EntrustNoCancelEntrust(false, listEntrustNo, this.OrderMode == BatchConvertOrderMode.Advise || this.OrderMode == BatchConvertOrderMode.Decide, true, strMark);
        }

        /// <summary>
        /// Acts only when args is false. It clears the setting named by type and saves only if that
        /// setting was still true, so repeated events cause no extra saves. Any other type string
        /// is ignored.
        /// </summary>
        private void cancel_NoMoreTipChangedEvent(string type, bool args)
        {
            if (!args)
            {
                PackageParamIntance.OrderMode = localOrderMode;
                if (type == "EntrustCancelNeedConfirm")
                {
                    if (PackageParamIntance.Intance.EntrustCancelNeedConfirm)
                    {
                        PackageParamIntance.Intance.EntrustCancelNeedConfirm = false;
                        PackageParamIntance.Intance.Save();
                    }
                }
                else if (type == "EntrustCancelNeedTip")
                {
                    if (PackageParamIntance.Intance.EntrustCancelNeedTip)
                    {
                        PackageParamIntance.Intance.EntrustCancelNeedTip = false;
                        PackageParamIntance.Intance.Save();
                    }
                }
            }
        }
        #endregion

        #region 控件事件
        private void btnAllOrder_Click(object sender, EventArgs e)
        {
            EntrustOrder();
        }

        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            CreateNewStratage();
        }

        /// <summary>
        /// No menu opens without a focused row. When the control cannot place orders, the
        /// place-order item is hidden but cancel stays available.
        /// </summary>
        private void cmsTool_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            PackageStockDetailModel modelStock = grdvBatchConvert.GetFocusedRow() as PackageStockDetailModel;
            if (modelStock == null)
            {
                e.Cancel = true;
                return;
            }
            委托下达ToolStripMenuItem.Visible = localCanOperate;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            using (PackageParamDialog frmSet = new PackageParamDialog())
            {
                // The settings panel name depends on the mode: Advise uses the fund panel, Decide
                // the option panel, and every other mode the stock panel.
                frmSet.MenuPanelName = this.OrderMode == BatchConvertOrderMode.Advise ? "Trade_BatchConvertFundSetting" : (this.OrderMode == BatchConvertOrderMode.Decide ? "Trade_BatchConvertOptionSetting" : "Trade_BatchConvertStockSetting");
                frmSet.OrderMode = localOrderMode;
                frmSet.ClearComboxVisible = false;
                frmSet.ShowDialog(FindForm());
            }
        }
        #endregion

        #region 辅助方法

        /// <summary>
        /// Returns at once when the control is disposed or disposing. Calls from other threads are
        /// queued to the UI thread with BeginInvoke, which does not wait, and the exception is
        /// shown there.
        /// </summary>
        public void FailHanlder(Exception ex)
        {
            if (IsDisposed || Disposing)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Exception>(FailHanlder), new object[1]
                    {
                        ex
                    });
                return;
            }
            OMsgBoxUtility.ShowException(FindForm(), ex, true);
        }

        /// <summary>
        /// Same disposal guard and BeginInvoke marshalling as FailHanlder; the cursor is applied
        /// only to the bottom panel.
        /// </summary>
        public void ViewCursorSet(Cursor cursor)
        {
            if (IsDisposed || Disposing)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Cursor>(ViewCursorSet), new object[1]
                    {
                        cursor
                    });
                return;
            }
            pnlBottom.Cursor = cursor;
        }

        /// <summary>
        /// Uses the blocking Invoke instead of BeginInvoke because the caller needs the bool answer
        /// from the rule check, which runs on the UI thread against this form. Unlike the other
        /// helpers, there is no disposal check.
        /// </summary>
        public bool RiskConfirm(List<RuleInfo> rule, int count)
        {
            if (InvokeRequired)
            {
                return (bool)Invoke(new Func<List<RuleInfo>, int, bool>(RiskConfirm), new object[2]
                    {
                        rule,
                        count
                    });
            }
            return RuleJudge.Judge(rule, count, false, TriggerRuleSource.Manual, FindForm());
        }

        /// <summary>
        /// Marshals to the UI thread like the other helpers. The bottom panel is enabled again only
        /// when the result is null or empty; a non-empty result leaves it unchanged.
        /// </summary>
        public void ShowResult(List<PackageStockDetailEntrustResult> result)
        {
            if (IsDisposed || Disposing)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<List<PackageStockDetailEntrustResult>>(ShowResult), new object[1]
                    {
                        result
                    });
                return;
            }
            if (result == null || result.Count == 0)
            {
                pnlBottom.Enabled = true;
            }
        }
        #endregion

        #region 组件设计器生成的代码

        private IContainer components = null;

        private OPanel pnlBottom;

        private OGridControl grdcBatchConvert;

        private OGridView grdvBatchConvert;

        private OFlatButtonH30 btnAllOrder;

        private OButton btnSet;

        private OContextMenuStrip cmsTool;

        private ToolStripMenuItem 委托下达ToolStripMenuItem;

        private ToolStripMenuItem 委托撤单ToolStripMenuItem;

        private OFlatButtonH30 btnCreateNew;

        /// <summary>
        /// Disposes only the designer container, which owns cmsTool; the cache view is released
        /// through Close.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the bottom panel holding the New, Place All and settings buttons, docks the grid
        /// above it, and attaches the two-item context menu. Handlers wired here: both button
        /// clicks, the settings click, the menu Opening check and each menu item's Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlBottom = new OPanel();
            this.btnAllOrder = new OFlatButtonH30();
            this.btnSet = new OButton();
            this.grdcBatchConvert = new OGridControl();
            this.cmsTool = new OContextMenuStrip(this.components);
            this.委托下达ToolStripMenuItem = new ToolStripMenuItem();
            this.委托撤单ToolStripMenuItem = new ToolStripMenuItem();
            this.grdvBatchConvert = new OGridView();
            this.btnCreateNew = new OFlatButtonH30();
            this.pnlBottom.SuspendLayout();
            ((ISupportInitialize)(this.grdcBatchConvert)).BeginInit();
            this.cmsTool.SuspendLayout();
            ((ISupportInitialize)(this.grdvBatchConvert)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColorStyle = (PnlBackColorEnum)3;
            this.pnlBottom.Controls.Add(this.btnCreateNew);
            this.pnlBottom.Controls.Add(this.btnAllOrder);
            this.pnlBottom.Controls.Add(this.btnSet);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 458);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(1159, 35);
            this.pnlBottom.TabIndex = 0;
            // 
            // btnAllOrder
            // 
            this.btnAllOrder.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAllOrder.DialogName = null;
            this.btnAllOrder.EButtonType = (EButtonTypeH30)7;
            this.btnAllOrder.Font = new Font(DefaultFont.FontFamily, 10f);
            this.btnAllOrder.Location = new Point(1064, 3);
            this.btnAllOrder.MenuName2 = null;
            this.btnAllOrder.MenuName3 = null;
            this.btnAllOrder.Name = "btnAllOrder";
            this.btnAllOrder.Size = new Size(76, 30);
            this.btnAllOrder.TabIndex = 8;
            this.btnAllOrder.Text = "全部下达";
            this.btnAllOrder.Click += new EventHandler(this.btnAllOrder_Click);
            // 
            // btnSet
            // 
            this.btnSet.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSet.ButtonStyle = (OButtonStyle)45;
            this.btnSet.Font = new Font(DefaultFont.FontFamily, 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.btnSet.Location = new Point(952, 6);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new Size(25, 24);
            this.btnSet.TabIndex = 7;
            this.btnSet.TabStop = false;
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // grdcBatchConvert
            // 
            this.grdcBatchConvert.ContextMenuStrip = this.cmsTool;
            this.grdcBatchConvert.Dock = DockStyle.Fill;
            this.grdcBatchConvert.Location = new Point(0, 0);
            this.grdcBatchConvert.MainView = this.grdvBatchConvert;
            this.grdcBatchConvert.Name = "grdcBatchConvert";
            this.grdcBatchConvert.Size = new Size(1159, 458);
            this.grdcBatchConvert.TabIndex = 1;
            this.grdcBatchConvert.UseDisabledStatePainter = false;
            this.grdcBatchConvert.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvBatchConvert});
            // 
            // cmsTool
            // 
            this.cmsTool.DropShadowEnabled = false;
            this.cmsTool.Font = new Font(DefaultFont.FontFamily, 9f);
            this.cmsTool.ImageScalingSize = new Size(20, 20);
            this.cmsTool.Items.AddRange(new ToolStripItem[] {
            this.委托下达ToolStripMenuItem,
            this.委托撤单ToolStripMenuItem});
            this.cmsTool.Name = "cmsTool";
            this.cmsTool.Size = new Size(139, 52);
            this.cmsTool.Opening += new CancelEventHandler(this.cmsTool_Opening);
            // 
            // 委托下达ToolStripMenuItem
            // 
            this.委托下达ToolStripMenuItem.Name = "委托下达ToolStripMenuItem";
            this.委托下达ToolStripMenuItem.Size = new Size(138, 24);
            this.委托下达ToolStripMenuItem.Text = "委托下达";
            this.委托下达ToolStripMenuItem.Click += new EventHandler(this.委托下达ToolStripMenuItem_Click);
            // 
            // 委托撤单ToolStripMenuItem
            // 
            this.委托撤单ToolStripMenuItem.Name = "委托撤单ToolStripMenuItem";
            this.委托撤单ToolStripMenuItem.Size = new Size(138, 24);
            this.委托撤单ToolStripMenuItem.Text = "委托撤单";
            this.委托撤单ToolStripMenuItem.Click += new EventHandler(this.委托撤单ToolStripMenuItem_Click);
            // 
            // grdvBatchConvert
            // 
            this.grdvBatchConvert.GridControl = this.grdcBatchConvert;
            this.grdvBatchConvert.IsCustomSort = false;
            this.grdvBatchConvert.Name = "grdvBatchConvert";
            this.grdvBatchConvert.OFindControlView = null;
            this.grdvBatchConvert.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdvBatchConvert.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.grdvBatchConvert.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.grdvBatchConvert.RefreshDataAction = null;
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCreateNew.DialogName = null;
            this.btnCreateNew.EButtonType = (EButtonTypeH30)4;
            this.btnCreateNew.Font = new Font(DefaultFont.FontFamily, 10f);
            this.btnCreateNew.Location = new Point(983, 3);
            this.btnCreateNew.MenuName2 = null;
            this.btnCreateNew.MenuName3 = null;
            this.btnCreateNew.Name = "btnCreateNew";
            this.btnCreateNew.Size = new Size(76, 30);
            this.btnCreateNew.TabIndex = 9;
            this.btnCreateNew.Text = "新建";
            this.btnCreateNew.Click += new EventHandler(this.btnCreateNew_Click);
            // 
            // BatchConvertMonitorDetailView
            // 
            this.AutoScaleDimensions = new SizeF(8f, 17f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grdcBatchConvert);
            this.Controls.Add(this.pnlBottom);
            this.Font = new Font(DefaultFont.FontFamily, 9f);
            this.Margin = new Padding(0);
            this.Name = "BatchConvertMonitorDetailView";
            this.Size = new Size(1159, 493);
            this.pnlBottom.ResumeLayout(false);
            ((ISupportInitialize)(this.grdcBatchConvert)).EndInit();
            this.cmsTool.ResumeLayout(false);
            ((ISupportInitialize)(this.grdvBatchConvert)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
