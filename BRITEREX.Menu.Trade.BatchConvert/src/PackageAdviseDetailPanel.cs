/*
 * Shows advise records for a set of instrument ids in a tree list and lets the user cancel them.
 * In OnLoad, a cache tree controller is bound to the tree with filterData as its row filter.
 * DataInit swaps the instrument set and reloads the tree, so it needs OnLoad to have run first.
 * The cancel buttons and their context-menu twins sort the chosen records into lists and pass them
 * to the presenter. The presenter reports back through FailHanlder, ViewCursorSet and
 * ShowCancelResult, each of which moves itself onto the UI thread and does nothing once the
 * control is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.ThemeWF.Skin;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    [ToolboxItem(true)]
    public class PackageAdviseDetailPanel : OUserControl, IPackageAdviseDetailPanel
    {
        #region 变量定义

        /// <summary>
        /// Instrument ids that filterData accepts. It starts as {-1}, which is also what DataInit
        /// puts in place of null or empty input, so a first empty DataInit call counts as unchanged
        /// and does not reload.
        /// </summary>
        private int[] localInsIdArray = new[] { -1 };
        /// <summary>
        /// Backing field for CanOperate; this class reads it only through that property.
        /// </summary>
        private bool localCanOperate = true;
        /// <summary>
        /// Read only by the selection and focus handlers, which decide from it whether btnCancel
        /// and btnAllCancel are enabled.
        /// </summary>
        private bool _btnCanOperator = true;
        /// <summary>
        /// Taken from the global context in OnLoad.
        /// </summary>
        private IClientCacheReader localCacheReader = null;
        /// <summary>
        /// Feeds treeAdvise from the advise cache; it is created in OnLoad and stays null until
        /// then.
        /// </summary>
        private OAdviseCacheTreeController<IPackageAdviseModel, PackageAdviseDetailModel, PackageAdviseGroupModel> localCacheView = null;
        /// <summary>
        /// Set by skinSet during OnLoad and applied to the InsName cell of root rows in
        /// treeAdvise_CustomDrawNodeCell.
        /// </summary>
        private Font localSystemFont = null;//界面字体
        /// <summary>
        /// Stays null in design mode, because the constructor only creates the presenter at run
        /// time.
        /// </summary>
        private IPackageAdviseDetailPanelPresenter localPres = null;
        /// <summary>
        /// Statuses '0' to '5'; filterData hides any record whose status is not in this set.
        /// </summary>
        private readonly char[] localAdviseStatus = new[] { '0', '1', '2', '3', '4', '5' };
        /// <summary>
        /// Statuses '0', '1' and '2'; only records in these states are collected by the all-cancel
        /// handler.
        /// </summary>
        private char[] localAdviseStatusCancel = new[] { '0', '1', '2' };
        #endregion
        #region 属性定义


        #region CanOperate

        /// <summary>
        /// 数据是否可操作
        /// </summary>
        [Category("杂项")]
        [Description("界面数据是否可操作")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool CanOperate
        {
            get { return localCanOperate; }
            set
            {
                // Setting the same value returns early; nothing else reacts to a change.
                if (localCanOperate == value) return;
                localCanOperate = value;
            }
        }

        #endregion

        /// <summary>
        /// 按鈕是否可操作
        /// </summary>
        [Category("杂项")]
        [Description("界面按钮是否可操作")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool BtnCanOperator
        {
            get { return _btnCanOperator; }
            set
            {
                // Changing this does not refresh the buttons by itself; their enabled state is
                // recomputed only on the next selection or focus change.
                if (_btnCanOperator == value) return;
                _btnCanOperator = value;
            }
        }
        /// <summary>
        /// 数据源
        /// </summary>
        public List<IPackageAdviseModel> DataSource
        {
            get
            {
                // The as-cast gives null when the tree's data source is not a
                // List<IPackageAdviseModel>, and that null is what the cancel handlers pass to the
                // presenter.
                return treeAdvise.DataSource as List<IPackageAdviseModel>;

            }
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public PackageAdviseDetailPanel()
        {
            // The presenter is made only at run time and before InitializeComponent, so the
            // designer can create the control without presenter logic.
            if (!FormHelper.IsDesignMode())
                localPres = new PackageAdviseDetailPanlePresenter(this);
            InitializeComponent();
        }
        #endregion



        #region 重写方法
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // In design mode nothing below runs, so localCacheView stays null.
            if (FormHelper.IsDesignMode()) return;
            skinSet();

            localCacheReader = GContext.Get<IClientCacheReader>();

            // The comparer returns Reverse when the first AdviseId is larger and Positive
            // otherwise: ids 7 then 5 give Reverse, while 5 then 7, or 5 then 5, give Positive.
            localCacheView = new OAdviseCacheTreeController<IPackageAdviseModel, PackageAdviseDetailModel, PackageAdviseGroupModel>
                (treeAdvise, filterData, (first, second) => (first.AdviseId > second.AdviseId) ? SortResult.Reverse : SortResult.Positive, 3000);
            // InsertDataReverse is set before CacheViewLoad so the option is already in place when
            // the controller first loads.
            localCacheView.InsertDataReverse = true;
            localCacheView.CacheViewLoad();

            // With single selection, treeAdvise.Selection holds at most the focused node, so
            // btnCancel_Click acts on one root row at a time.
            treeAdvise.OptionsSelection.MultiSelect = false;
        }

        #endregion

        #region 委托调用

        /// <summary>
        /// Can be called from any thread: the call is posted back to itself on the UI thread, then
        /// the exception is shown over the parent form.
        /// </summary>
        public void FailHanlder(Exception ex)
        {
            if (IsDisposed || Disposing)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Exception>(FailHanlder), ex);
                return;
            }
            OMsgBoxUtility.ShowException(FindForm(), ex, true);
        }
        /// <summary>
        /// Applies the same cursor to the tree and the button panel, through the same disposal
        /// check and UI-thread re-post as FailHanlder.
        /// </summary>
        public void ViewCursorSet(Cursor cursor)
        {
            if (IsDisposed || Disposing)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Cursor>(ViewCursorSet), cursor);
                return;
            }
            treeAdvise.Cursor = cursor;
            pnlButton.Cursor = cursor;
        }

        /// <summary>
        /// The result dialog opens when any item's ErrorNo differs from CommonConst.NoError, or
        /// when the tip setting is on; if every item succeeded and the tip is off, the method only
        /// sets OrderMode.
        /// </summary>
        public void ShowCancelResult(List<AdviseCancelResult> cancelResult)
        {
            if (IsDisposed || Disposing)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<List<AdviseCancelResult>>(ShowCancelResult), cancelResult);
                return;
            }
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Advise;

            if (cancelResult.Exists(temp => temp.ErrorNo != CommonConst.NoError) || PackageParamIntance.Intance.EntrustCancelNeedTip)
            {
                // The third argument repeats the error check, so the dialog can tell an
                // all-success result from one with failures.
                TreeResultDialog<AdviseCancelResult> dialog = new TreeResultDialog<AdviseCancelResult>(cancelResult, "委托撤销结果", cancelResult.Exists(temp => temp.ErrorNo != CommonConst.NoError));
                dialog.TreeListCustomDrawNodeCellEvent += dialog_TreeListCustomDrawNodeCellEvent;
                dialog.Noun = "交易";
                dialog.Unit = "笔";
                dialog.Active = "撤销";
                dialog.ShowDialog(FindForm());
                // NeedTip is read before Dispose, while the dialog's state is still in place.
                bool needTip = dialog.NeedTip;
                dialog.Dispose();

                // The setting is written and saved only when it is still on and the user turned
                // the tip off in the dialog, which avoids a needless Save.
                if (!needTip && PackageParamIntance.Intance.EntrustCancelNeedTip)
                {
                    PackageParamIntance.Intance.EntrustCancelNeedTip = false;
                    PackageParamIntance.Intance.Save();
                }
            }
        }

        /// <summary>
        /// In the result dialog, rows that have children show "···" in the InsName column in the
        /// regular font; other columns and leaf rows keep default drawing.
        /// </summary>
        private void dialog_TreeListCustomDrawNodeCellEvent(object arg1, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs arg2)
        {

            if (arg2.Node.HasChildren)
            {
                switch (arg2.Column.FieldName)
                {
                    case "InsName":
                        arg2.CellText = "···";
                        arg2.Appearance.ForeColor = OSkinManager.ColorAdapter.字体_常规;
                        arg2.Appearance.Font = OSkinManager.FontPools.Arail9;
                        break;
                    default:
                        return;
                }
            }
        }
        #endregion


        #region 界面事件
        /// <summary>
        /// btnAllCancel follows _btnCanOperator alone. btnCancel is enabled only if the flag is
        /// true and a root node (one with no parent) is selected, so selecting a child row disables
        /// it.
        /// </summary>
        private void treeAdvise_SelectionChanged(object sender, System.EventArgs e)
        {
            btnAllCancel.Enabled = _btnCanOperator;
            foreach (TreeListNode node in treeAdvise.Selection)
            {

                if (node.ParentNode == null && _btnCanOperator)
                {
                    btnCancel.Enabled = true;
                    return;
                }
            }
            btnCancel.Enabled = false;
        }
        /// <summary>
        /// Uses the same rule as treeAdvise_SelectionChanged, so the buttons stay correct when only
        /// the focused node changes.
        /// </summary>
        private void treeAdvise_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            btnAllCancel.Enabled = _btnCanOperator;
            foreach (TreeListNode node in treeAdvise.Selection)
            {

                if (node.ParentNode == null && _btnCanOperator)
                {
                    btnCancel.Enabled = true;
                    return;
                }
            }
            btnCancel.Enabled = false;
        }
        private void oContextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The single-cancel menu item is shown only while btnCancel is enabled; the all-cancel
            // item is always visible.
            cancelToolStripMenuItem.Visible = btnCancel.Enabled;
        }
        private void cancel_Click(object sender, System.EventArgs e)
        {
            // Forwards to the button handler with null arguments, which that handler never reads.
            btnCancel_Click(null, null);
        }
        private void allCancel_Click(object sender, System.EventArgs e)
        {
            btnAllCancel_Click(null, null);
        }
        /// <summary>
        /// Walks only the top-level nodes. Relate type 4 goes to the by-instruction list. Types 1
        /// and 2 go to the by-entrust list, either as the node's own detail record or as the detail
        /// records of its children. Other relate types are skipped, and every record must have
        /// AdviseType 1 and a status in localAdviseStatusCancel.
        /// </summary>
        private void btnAllCancel_Click(object sender, System.EventArgs e)
        {
            if (treeAdvise.Nodes.Count == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "没有数据可操作！");
                return;
            }
            List<PackageAdviseDetailModel> adviceCancelByOrder = new List<PackageAdviseDetailModel>();
            List<IPackageAdviseModel> adviceCancelByAdvice = new List<IPackageAdviseModel>();
            foreach (TreeListNode node in treeAdvise.Nodes)
            {
                IPackageAdviseModel model = treeAdvise.GetDataRecordByNode(node) as IPackageAdviseModel;
                if (model != null)
                {
                    // This check reads AdviseRelateType and AdviseType from AdviseCache, not from
                    // the model itself.
                    if (model.AdviseCache.AdviseRelateType == 4)
                    {
                        // 撤销策略单
                        if (model.AdviseCache.AdviseType == 1 && localAdviseStatusCancel.Contains(model.AdviseStatus))
                            adviceCancelByAdvice.Add(model);
                    }
                    else if (model.AdviseCache.AdviseRelateType == 2 || model.AdviseCache.AdviseRelateType == 1)
                    {
                        // A failed cast means the root is a group row, so its child nodes supply
                        // the detail records instead.
                        PackageAdviseDetailModel realModel = model as PackageAdviseDetailModel;
                        if (realModel == null)
                        {
                            foreach (TreeListNode childrenNode in node.Nodes)
                            {
                                PackageAdviseDetailModel adv = treeAdvise.GetDataRecordByNode(childrenNode) as PackageAdviseDetailModel;
                                if (adv == null) continue;
                                // 撤销委托单
                                if (adv.AdviseCache.AdviseType == 1 && localAdviseStatusCancel.Contains(adv.AdviseStatus))
                                    adviceCancelByOrder.Add(adv);
                            }
                            // Skips the direct add below, because the group row's own record is
                            // not a detail model.
                            continue;
                        }
                        if (realModel.AdviseCache.AdviseType == 1 && localAdviseStatusCancel.Contains(realModel.AdviseStatus))
                            adviceCancelByOrder.Add(realModel);
                    }
                }
            }
            // The tip is shown when nothing qualifies, for example when every root is already in
            // status '3' or later.
            if (adviceCancelByAdvice.Count == 0 && adviceCancelByOrder.Count == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "没有可撤销的委托单！");
                return;
            }

            // OrderMode is set before the confirmation, so it is already changed even if the user
            // answers no.
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Advise;
            if (PackageParamIntance.Intance.EntrustCancelNeedConfirm)
            {
                if (!OMsgBoxUtility.ShowConfirmYesNo(FindForm(), "确认要撤销吗？")) return;
            }

            // Both lists are sent: strategy advices by their instruction, the others by advice.
            if (adviceCancelByAdvice.Count != 0)
                localPres.AdviseCancelByIns(adviceCancelByAdvice, false, DataSource);
            // The by-instruction request is sent first, then the by-entrust request, both in the
            // same click.
            if (adviceCancelByOrder.Count != 0)
                localPres.AdviseCancelByEntrust(adviceCancelByOrder, DataSource, BatchConvertOrderMode.Advise);
        }
        /// <summary>
        /// Considers only selected root nodes with status '0' or '1', or status '2' when the
        /// model's own AdviseType is 1. Relate type 4 with cache AdviseType 1 is cancelled by
        /// instruction. Relate type 4 with any other cache AdviseType goes to adviceNewByAdvice,
        /// which is sent with true. Relate types 1 and 2 are cancelled by entrust.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (treeAdvise.Nodes.Count == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "没有数据可操作！");
                return;
            }
            List<PackageAdviseDetailModel> adviceCancelByOrder = new List<PackageAdviseDetailModel>();
            List<IPackageAdviseModel> adviceCancelByAdvice = new List<IPackageAdviseModel>();
            List<IPackageAdviseModel> adviceNewByAdvice = new List<IPackageAdviseModel>();
            foreach (TreeListNode node in treeAdvise.Selection)
            {
                IPackageAdviseModel model = treeAdvise.GetDataRecordByNode(node) as IPackageAdviseModel;
                if (model != null && node.ParentNode == null)
                {
                    if (model.AdviseStatus == '0' || model.AdviseStatus == '1'
                        || (model.AdviseStatus == '2' && model.AdviseType == 1))
                    {
                        if (model.AdviseCache.AdviseRelateType == 4
                           && model.AdviseCache.AdviseType == 1)
                            // 撤销策略单
                            adviceCancelByAdvice.Add(model);
                        else if (model.AdviseCache.AdviseRelateType == 4
                            && model.AdviseCache.AdviseType != 1)
                            // 撤销或禁止策略单
                            adviceNewByAdvice.Add(model);
                        else if (model.AdviseCache.AdviseRelateType == 2 
                            || model.AdviseCache.AdviseRelateType == 1)
                        {
                            PackageAdviseDetailModel realModel = model as PackageAdviseDetailModel;
                            if (realModel != null)
                                // 撤销委托单
                                adviceCancelByOrder.Add(realModel);
                            else
                            {
                                // Unlike the all-cancel handler, children of a group row are added
                                // here without checking their own type or status.
                                foreach (TreeListNode childrenNode in node.Nodes)
                                {
                                    PackageAdviseDetailModel adv = treeAdvise.GetDataRecordByNode(childrenNode) as PackageAdviseDetailModel;
                                    if (adv != null)
                                        // 撤销委托单
                                        adviceCancelByOrder.Add(adv);
                                }
                            }
                        }
                    }
                }
            }
            // The tip appears when the selection is a child row or a root in a state that cannot
            // be cancelled.
            if (adviceCancelByAdvice.Count == 0 && adviceCancelByOrder.Count == 0 && adviceNewByAdvice.Count == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "没有可撤销的委托单！");
                return;
            }

            // OrderMode is set before the confirmation, matching btnAllCancel_Click.
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Advise;
            if (PackageParamIntance.Intance.EntrustCancelNeedConfirm)
            {
                if (!OMsgBoxUtility.ShowConfirmYesNo(FindForm(), "确认要撤销吗？")) return;
            }

            // When the by-instruction list is not empty, the method returns after sending it, so
            // the other two lists are not sent in that click; with a single selected root, only
            // one list can be filled anyway.
            if (adviceCancelByAdvice.Count != 0)
            {
                localPres.AdviseCancelByIns(adviceCancelByAdvice, false, DataSource);
                return;
            }
            if (adviceCancelByOrder.Count != 0)
                localPres.AdviseCancelByEntrust(adviceCancelByOrder, DataSource, BatchConvertOrderMode.Advise);

            // The same presenter call as above, but with true as the second argument, for type 4
            // records whose cache AdviseType is not 1.
            if (adviceNewByAdvice.Count != 0)
                localPres.AdviseCancelByIns(adviceNewByAdvice, true, DataSource);
        }
        private void treeAdvise_TreeListImageCellCustomImage(object sender, TreeListImageCellCustomImageArgs e)
        {

        }
        /// <summary>
        /// Styles cells by row kind. For root rows, the status column gets its colour from
        /// AdviseStatus. Group models show "···" in Trader, Memo and InsName. Child rows show "···"
        /// in the listed detail columns. Root rows draw InsName in the skin font.
        /// </summary>
        private void treeAdvise_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            if (e == null) { return; }

            IPackageAdviseModel model = treeAdvise.GetDataRecordByNode(e.Node) as IPackageAdviseModel;
            //获取不到记录 结束编辑
            if (model == null) return;
            if (e.Column.FieldName == "AdviseStatusStr")
            {
                // Child rows keep the default status colour; only roots are coloured.
                if (e.Node.ParentNode != null)
                    return;
                // A status not listed below keeps the default colour.
                switch (model.AdviseStatus)
                {
                    case CommonConst.AdviseStatus有效:
                    case CommonConst.AdviseStatus已出价:
                        e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                        break;
                    case CommonConst.AdviseStatus已完成:
                        e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_完成;
                        break;
                    case CommonConst.AdviseStatus已失效:
                    case CommonConst.AdviseStatus禁用:
                    case CommonConst.AdviseStatus错误:
                    case CommonConst.AdviseStatus撤消中:
                        e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝;
                        break;
                }
                return;
            }
            // Group rows are handled before the parent check, so a group model never reaches the
            // root or child branches below.
            if (model is PackageAdviseGroupModel)
            {
                switch (e.Column.FieldName)
                {
                    case "Trader":
                    case "Memo":
                    case "InsName":
                        e.Appearance.ForeColor = OSkinManager.ColorAdapter.字体_常规;
                        break;
                    default:
                        return;
                }
                // Reached only for Trader, Memo and InsName; every other column returned in the
                // default case above.
                e.CellText = "···";
                e.Appearance.ForeColor = OSkinManager.ColorAdapter.字体_常规;
                return;
            }
            // A non-group record with a parent is a child row, and it shows "···" where those
            // values would repeat the root's.
            if (e.Node.ParentNode != null)
            {
                switch (e.Column.FieldName)
                {
                    case "InsName":
                    case "AdviseRelateTypeName":
                    case "AdviseDirectionName":
                    case "TotalVolume":
                    case "TotalFilledPosition":
                    case "FilledPrice":
                    case "FilledTime":
                    case "TriggerMethodName":
                    case "AdviseCauseName":
                        e.CellText = "···";
                        break;
                }
            }
            else
            {
                switch (e.Column.FieldName)
                {
                    case "InsName":
                        // localSystemFont is null if OnLoad has not run skinSet.
                        e.Appearance.Font = localSystemFont;
                        break;
                }
            }
        }

        #endregion
        #region 公共方法

        /// <summary>
        /// 界面初始化
        /// </summary>
        public void DataInit(int[] insIdArray)
        {

            // Null or empty input becomes {-1}, the same value as the initial field, meaning no
            // instruments.
            if ((insIdArray == null || insIdArray.Length == 0))
            {
                insIdArray = new[] { -1 };
            }
            //合约数据没有变化，则忽略初始化
            if (HelperClass.IntArrayEqual(insIdArray, localInsIdArray))
                return;

            // filterData reads this field, so it is replaced before the controller reloads from
            // the cache.
            localInsIdArray = insIdArray;
            localCacheView.RefreshFromCache();
        }
        /// <summary>
        /// 刷新数据
        /// </summary>

        public void RefreshData()
        {
            // The wait cursor is set here, before the presenter starts refreshing.
            ViewCursorSet(Cursors.WaitCursor);
            localPres.RefreshData();
        }

        /// <summary>
        /// 关闭界面
        /// </summary>

        public void Close()
        {
            // Disposes the controller but keeps the reference, so later DataInit calls still reach
            // the disposed object.
            if (localCacheView != null)
                localCacheView.Dispose();
        }
        #endregion



        #region 私有方法
        /// <summary>
        /// 皮肤设置
        /// </summary>
        private void skinSet()
        {
            // Called once from OnLoad; the font feeds treeAdvise_CustomDrawNodeCell.
            localSystemFont = OSkinManager.FontPools.Arail9;
        }
        /// <summary>
        /// 过滤数据
        /// </summary>
        private bool filterData(IAdviseCache cache)
        {
            // A record is kept only if all checks pass: its InsId is in localInsIdArray, its
            // relate type is 1 to 4, its trade interface type is 163 or 164, and its status is in
            // localAdviseStatus. With the initial {-1}, only records whose InsId is -1 can pass.
            if (!localInsIdArray.Contains(cache.InsId)) return false;
            if (cache.AdviseRelateType != 2
                && cache.AdviseRelateType != 4
                && cache.AdviseRelateType != 1
                && cache.AdviseRelateType != 3)
            {
                return false;
            }
            if (cache.TradeInterfaceType != 163 && cache.TradeInterfaceType != 164) return false;
            return localAdviseStatus.Contains(cache.AdviseStatus);
        }
        #endregion

        #region 组件生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when disposing, then defers to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.treeAdvise = new BRITEREX.BizControlWF.GridControls.OTreeList();
            this.oContextMenuStrip1 = new BRITEREX.BaseControlWF.OContextMenuStrip();
            this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allCancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.btnAllCancel = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.pnlButton = new BRITEREX.BaseControlWF.OPanel();
            ((System.ComponentModel.ISupportInitialize)(this.treeAdvise)).BeginInit();
            this.oContextMenuStrip1.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeAdvise
            // 
            this.treeAdvise.ContextMenuStrip = this.oContextMenuStrip1;
            this.treeAdvise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeAdvise.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeAdvise.KeyFieldName = "AdviseId";
            this.treeAdvise.Location = new System.Drawing.Point(0, 0);
            this.treeAdvise.Name = "treeAdvise";
            this.treeAdvise.OptionsBehavior.AutoNodeHeight = false;
            this.treeAdvise.OptionsBehavior.Editable = false;
            this.treeAdvise.OptionsBehavior.EnableFiltering = true;
            this.treeAdvise.OptionsPrint.AutoRowHeight = false;
            this.treeAdvise.OptionsPrint.AutoWidth = false;
            this.treeAdvise.OptionsPrint.PrintHorzLines = false;
            this.treeAdvise.OptionsPrint.PrintVertLines = false;
            this.treeAdvise.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeAdvise.OptionsView.AutoWidth = false;
            this.treeAdvise.OptionsView.EnableAppearanceEvenRow = true;
            this.treeAdvise.OptionsView.EnableAppearanceOddRow = true;
            this.treeAdvise.OptionsView.ShowIndicator = false;
            this.treeAdvise.ParentFieldName = "AdviseGoupId";
            this.treeAdvise.Size = new System.Drawing.Size(800, 563);
            this.treeAdvise.TabIndex = 0;
            this.treeAdvise.TreeListName = "";
            this.treeAdvise.UseDisabledStatePainter = false;
            this.treeAdvise.TreeListImageCellCustomImage += new System.EventHandler<BRITEREX.BizControlWF.GridControls.TreeListImageCellCustomImageArgs>(this.treeAdvise_TreeListImageCellCustomImage);
            this.treeAdvise.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeAdvise_FocusedNodeChanged);
            this.treeAdvise.SelectionChanged += treeAdvise_SelectionChanged;
            this.treeAdvise.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeAdvise_CustomDrawNodeCell);
            // 
            // oContextMenuStrip1
            // 
            this.oContextMenuStrip1.DropShadowEnabled = false;
            this.oContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cancelToolStripMenuItem,
            this.allCancelToolStripMenuItem});
            this.oContextMenuStrip1.Name = "oContextMenuStrip1";
            this.oContextMenuStrip1.Size = new System.Drawing.Size(125, 48);
            this.oContextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.oContextMenuStrip1_Opening);
            // 
            // cancelToolStripMenuItem
            // 
            this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
            this.cancelToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.cancelToolStripMenuItem.Text = "撤 消";
            this.cancelToolStripMenuItem.Click += new System.EventHandler(this.cancel_Click);
            // 
            // allCancelToolStripMenuItem
            // 
            this.allCancelToolStripMenuItem.Name = "allCancelToolStripMenuItem";
            this.allCancelToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.allCancelToolStripMenuItem.Text = "全部撤消";
            this.allCancelToolStripMenuItem.Click += new System.EventHandler(this.allCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.个股价格;
            this.btnCancel.Location = new System.Drawing.Point(638, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 28);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "撤 消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAllCancel
            // 
            this.btnAllCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.个股价格;
            this.btnAllCancel.Location = new System.Drawing.Point(716, 5);
            this.btnAllCancel.Name = "btnAllCancel";
            this.btnAllCancel.Size = new System.Drawing.Size(76, 28);
            this.btnAllCancel.TabIndex = 1;
            this.btnAllCancel.Text = "全部撤消";
            this.btnAllCancel.Click += new System.EventHandler(this.btnAllCancel_Click);
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 0);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.外围;
            this.oSeparateLabel1.Size = new System.Drawing.Size(800, 1);
            this.oSeparateLabel1.TabIndex = 9;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // pnlButton
            // 
            this.pnlButton.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.控件状态;
            this.pnlButton.Controls.Add(this.oSeparateLabel1);
            this.pnlButton.Controls.Add(this.btnAllCancel);
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 563);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(800, 37);
            this.pnlButton.TabIndex = 1;
            // 
            // PackageAdviseDetailPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeAdvise);
            this.Controls.Add(this.pnlButton);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PackageAdviseDetailPanel";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.treeAdvise)).EndInit();
            this.oContextMenuStrip1.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Rows are keyed by AdviseId and nested by AdviseGoupId (set in InitializeComponent). This
        /// is the parent/child structure that the cancel handlers and cell drawing test with
        /// ParentNode.
        /// </summary>
        private BRITEREX.BizControlWF.GridControls.OTreeList treeAdvise;
        private BRITEREX.BaseControlWF.OContextMenuStrip oContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cancelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allCancelToolStripMenuItem;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnCancel;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnAllCancel;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BaseControlWF.OPanel pnlButton;
        #endregion

        #endregion

    }
}
