/*
 * Shows package advice records from the client cache in a DevExpress tree list and lets the user
 * cancel the selected or all cancellable records. The constructor creates the presenter. OnLoad
 * sets the font, builds the cache tree controller with filterData as its row filter and an
 * AdviseId comparator, starts it, and relabels the columns. DataInit swaps the product ids that
 * filterData reads and asks the controller to refresh. Both cancel handlers sort tree rows into
 * instruction or entrust lists and pass them to the presenter. ViewCursorSet, ShowCancelResult and
 * FailHanlder check InvokeRequired and re-post themselves to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HSUCF.Controls;
using BRITEREX.BaseControlWF;
using BRITEREX.BaseControlWF.ExceptionLibrary;
using BRITEREX.GlobalContext;
using BRITEREX.Service;
using BRITEREX.Cache.EquityCache;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;
using BRITEREX.Cache;
using BRITEREX.EquityCommon;
using BRITEREX.QuotationService;
using BRITEREX.Common;
using BRITEREX.BizControlWF.GridControls;
using System.ComponentModel;
using BRITEREX.BizControlWF;
using BRITEREX.ThemeWF.Skin;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using BRITEREX.Service.EQ.PackageAdvise;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    [ToolboxItem(true)]
    public class PackageDecideDetailPanel : OUserControl, IPackageAdviseDetailPanel
    {
        /// <summary>
        /// Product ids whose advices are shown. It starts as { -1 }, the same default DataInit
        /// substitutes for null or empty input, and DataInit compares against it to skip a refresh
        /// when nothing changed.
        /// </summary>
        private int[] localInsIdArray = new[] { -1 };
        private bool localCanOperate = true;
        /// <summary>
        /// Gates both cancel buttons in the selection and focus handlers. Changing it does not
        /// update the buttons at once. The new value takes effect at the next selection or focus
        /// change.
        /// </summary>
        private bool _btnCanOperator = true;

        private IClientCacheReader localCacheReader;

        /// <summary>
        /// Created only in OnLoad, outside design mode, so it is null before load. Close checks for
        /// that, while DataInit uses it directly.
        /// </summary>
        private OAdviseCacheTreeController<IPackageAdviseModel, PackageAdviseDetailModel, PackageAdviseGroupModel> localCacheView;

        /// <summary>
        /// Set by skinSet and used by CustomDrawNodeCell as the font of InsName cells.
        /// </summary>
        private Font localSystemFont;

        /// <summary>
        /// Stays null in design mode, so every call through it assumes the control is running.
        /// </summary>
        private IPackageAdviseDetailPanelPresenter localPres;

        /// <summary>
        /// Statuses filterData lets into the tree. Any other status character, '6' for example, is
        /// filtered out.
        /// </summary>
        private char[] localAdviseStatus = new[] { '0', '1', '2', '3', '4', '5' };
        /// <summary>
        /// Statuses the all-cancel path treats as cancellable for single-type advices and for the
        /// children of a group.
        /// </summary>
        private char[] localAdviseStatusCancel = new[] { '0', '1', '2' };

        private System.ComponentModel.IContainer components = null;
        private OTreeList treeAdvise;
        private OContextMenuStrip oContextMenuStrip1;
        private ToolStripMenuItem cancelToolStripMenuItem;
        private ToolStripMenuItem allCancelToolStripMenuItem;
        private OFlatButtonH28 btnCancel;
        private OFlatButtonH28 btnAllCancel;
        private OSeparateLabel oSeparateLabel1;
        private OPanel pnlButton;


        /// <summary>界面数据是否可操作</summary>
        [DefaultValue(true)]
        [Category("杂项")]
        [Browsable(true)]
        [Description("界面数据是否可操作")]
        public bool CanOperate
        {
            get { return localCanOperate; }
            set
            {
                if (localCanOperate != value)
                {
                    localCanOperate = value;
                }
            }
        }


        /// <summary>界面按钮是否可操作</summary>
        [DefaultValue(true)]
        [Category("杂项")]
        [Browsable(true)]
        [Description("界面按钮是否可操作")]
        public bool BtnCanOperator
        {
            get { return _btnCanOperator; }
            set
            {
                if (_btnCanOperator != value)
                {
                    _btnCanOperator = value;
                }
            }
        }

        /// <summary>
        /// Yields null when the tree's data source is not a List&lt;IPackageAdviseModel&gt;. The
        /// cancel handlers pass this value straight to the presenter.
        /// </summary>
        public List<IPackageAdviseModel> DataSource
        {
            get { return treeAdvise.DataSource as List<IPackageAdviseModel>; }
        }
        #region 构造函数
        /// <summary>
        /// The presenter receives this panel before InitializeComponent has created the tree and
        /// the buttons.
        /// </summary>
        public PackageDecideDetailPanel()
        {
            // The presenter is not created in the designer, so every localPres call assumes a
            // runtime instance.
            if (!BRITEREX.Common.FormHelper.IsDesignMode())
            {
                localPres = new PackageAdviseDetailPanlePresenter(this);
            }

            InitializeComponent();
        }
        #endregion

        #region 负责绑定列表数据源

        /// <summary>
        /// The order matters here: skinSet runs before the controller starts filling the tree, and
        /// the columns are relabelled only after CacheViewLoad.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {

            base.OnLoad(e);

            if (FormHelper.IsDesignMode())
            {
                return;
            }

            // Runs after the design-mode return, so localSystemFont stays null in the designer.
            skinSet();

            //初始化缓存查询服务
            localCacheReader = GContext.Get<IClientCacheReader>();


            //创建列表缓存控制器
            localCacheView = new OAdviseCacheTreeController<IPackageAdviseModel, PackageAdviseDetailModel, PackageAdviseGroupModel>(
                treeAdvise, // 列表
                filterData, // 过滤函数
                (param1, param2) => { return param1.AdviseId > param2.AdviseId ? SortResult.Current : SortResult.Next; }, // 排序函数
                3000, // 缓存同步间隔
                false // 当然过滤条件是否使用
            );

            ////倒叙插入数据
            localCacheView.InsertDataReverse = true;

            //启动缓存控制器
            localCacheView.CacheViewLoad();

            // With single selection, Selection holds at most one node. The loops over Selection in
            // the handlers below therefore see one node at most.
            treeAdvise.OptionsSelection.MultiSelect = false;

            // Each column is checked before use because the column set depends on the saved layout
            // named by TreeListName. Indexing a missing column yields null.
            if (treeAdvise.Columns[OBrokerMsgFieldConst.PackageStatus] != null)
            {
                treeAdvise.Columns[OBrokerMsgFieldConst.PackageStatus].Caption = BatchConvertConst.IEnumConsoleA + BatchConvertConst.IEnumConsoleQ;
            }
            if (treeAdvise.Columns[OBrokerMsgFieldConst.PackageName] != null)
            {
                treeAdvise.Columns[OBrokerMsgFieldConst.PackageName].Caption = BatchConvertConst.IEnumConsoleA + BatchConvertConst.IEnumConsoleN;
            }

            if (treeAdvise.Columns[OBrokerMsgFieldConst.AdviseId] != null)
            {
                treeAdvise.Columns[OBrokerMsgFieldConst.AdviseId].Caption = BatchConvertConst.IEnumConsoleL;
            }
            if (treeAdvise.Columns[BatchConvertConst.IEnumConsoleK] != null)
            {
                treeAdvise.Columns[BatchConvertConst.IEnumConsoleK].Caption = BatchConvertConst.IEnumConsoleA + BatchConvertConst.IEnumConsoleJ;
            }
            if (treeAdvise.Columns[OBrokerMsgFieldConst.ADescription] != null)
            {
                treeAdvise.Columns[OBrokerMsgFieldConst.ADescription].Caption = Resources.CaptionInsName;
            }
            if (treeAdvise.Columns[BatchConvertConst.IEnumConsoleI] != null)
            {
                // The IEnumConsoleI column is removed, not hidden. Its field name stays in the
                // child-row blanking list of CustomDrawNodeCell, which has no effect once the
                // column is gone.
                treeAdvise.Columns.Remove(treeAdvise.Columns[BatchConvertConst.IEnumConsoleI]);
            }
        }

        /// <summary>
        /// 负责框架级别异常分派，业务应用层不要调用此方法
        /// <param name="ex">异常信息对象</param>
        /// </summary>
        public void FailHanlder(Exception ex)
        {
            //如果退出交易系统，就不显示任何框架级错误
            //这是处于退出刷新时申请数据时出现的异常
            if (IsDisposed || Disposing)
            {
                return;
            }

            if (InvokeRequired)
            {
                // Marshal to the UI thread and return, so the message box is only ever shown from
                // the owning thread.
                BeginInvoke(new Action<Exception>(FailHanlder), ex);

                return;
            }

            OMsgBoxUtility.ShowException(FindForm(), ex);
        }

        /// <summary>
        /// RefreshData passes Cursors.WaitCursor here. The cursor stays on the tree and button
        /// panel until another call to this method sets a different one.
        /// </summary>
        public void ViewCursorSet(Cursor cursor)
        {
            //如果退出交易系统，就不显示任何框架级错误
            //这是处于退出刷新时申请数据时出现的异常
            if (IsDisposed || Disposing)
            {
                return;
            }


            if (InvokeRequired)
            {
                BeginInvoke(new Action<Cursor>(ViewCursorSet), cursor);

                return;
            }

            // Both the tree and the button panel are set, so the wait cursor shows over the whole
            // control and not only over the list.
            treeAdvise.Cursor = cursor;
            pnlButton.Cursor = cursor;
        }

        /// <summary>
        /// The result list comes from the presenter's cancel calls. It is used on the UI thread
        /// only, after the InvokeRequired re-post below.
        /// </summary>
        public void ShowCancelResult(List<AdviseCancelResult> cancelResult)
        {
            if (IsDisposed || Disposing)
            {
                return;
            }


            if (InvokeRequired)
            {
                BeginInvoke(new Action<List<AdviseCancelResult>>(ShowCancelResult), cancelResult);

                return;
            }

            // The order mode is set to Decide again before the dialog opens, matching what the
            // cancel handlers set before they call the presenter.
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Decide;
            // The result dialog is always shown when any item failed. When everything succeeded it
            // is shown only while the user still wants the tip.
            if (cancelResult.Exists(temp => temp.ErrorNo != 0) || PackageParamIntance.Intance.EntrustCancelNeedTip)
            {
                // The last argument is true only when every result has ErrorNo 0. It lets the
                // dialog offer the "don't show again" option.
                TreeResultDialog<AdviseCancelResult> dialog = new TreeResultDialog<AdviseCancelResult>(cancelResult, Resources.PackageCancelMsgTitle, !cancelResult.Exists(temp => temp.ErrorNo != 0));
                // The dialog builds its own tree, so this handler relabels that tree's columns on
                // every cell draw.
                dialog.TreeListCustomDrawNodeCellEvent += dialog_TreeListCustomDrawNodeCellEvent;
                dialog.Noun = Resources.StftCancel;
                dialog.Unit = Resources.LabelRequest;
                dialog.Active = Resources.AggregateAction;
                dialog.ShowDialog(FindForm());

                // Read NeedTip before Dispose, because the dialog's state is not used after it is
                // released.
                bool needTip = dialog.NeedTip;
                dialog.Dispose();

                // Clearing the tip is persisted at once, so all later successful cancels stay
                // silent until the setting is turned back on.
                if (needTip == false && PackageParamIntance.Intance.EntrustCancelNeedTip)
                {
                    PackageParamIntance.Intance.EntrustCancelNeedTip = false;
                    PackageParamIntance.Intance.Save();
                }
            }
        }

        /// <summary>
        /// Runs for every drawn cell of the result dialog. It sets the captions each time and gives
        /// parent rows a blank id cell with the regular font and colour. The Node access after the
        /// null check still dereferences arg2, so a null argument fails there.
        /// </summary>
        void dialog_TreeListCustomDrawNodeCellEvent(object arg1, CustomDrawNodeCellEventArgs arg2)
        {
            if (arg2 != null && arg2.Column != null)
            {
                switch (arg2.Column.FieldName)
                {
                    case OBrokerMsgFieldConst.AdviseId:
                        arg2.Column.Caption = BatchConvertConst.IEnumConsoleA + BatchConvertConst.IEnumConsoleJ;
                        break;
                    case OBrokerMsgFieldConst.PackageName:
                        arg2.Column.Caption = BatchConvertConst.IEnumConsoleA + BatchConvertConst.IEnumConsoleN;
                        break;
                    case OBrokerMsgFieldConst.ADescription:
                        arg2.Column.Caption = Resources.CaptionInsName;
                        break;
                    case BatchConvertConst.IEnumConsoleK:
                        arg2.Column.Caption = BatchConvertConst.IEnumConsoleA + BatchConvertConst.IEnumConsoleJ;
                        break;
                }

            }

            //为父节点数据设置特殊的格式
            if (arg2.Node.HasChildren)
            {
                // The caption cases repeat those above. Only the AdviseId case adds
                // parent-specific formatting.
                switch (arg2.Column.FieldName)
                {
                    case OBrokerMsgFieldConst.AdviseId:
                        arg2.Column.Caption = BatchConvertConst.IEnumConsoleA + BatchConvertConst.IEnumConsoleJ;
                        // Parent rows group their children and carry no instruction number of
                        // their own, so the id cell is drawn blank.
                        arg2.CellText = string.Empty;
                        ((CustomDrawEventArgs)arg2).Appearance.ForeColor = OSkinManager.ColorAdapter.字体_常规;
                        ((CustomDrawEventArgs)arg2).Appearance.Font = OSkinManager.FontPools.Arail9;
                        break;
                    case OBrokerMsgFieldConst.PackageName:
                        arg2.Column.Caption = BatchConvertConst.IEnumConsoleA + BatchConvertConst.IEnumConsoleN;
                        break;
                    case OBrokerMsgFieldConst.ADescription:
                        arg2.Column.Caption = Resources.CaptionInsName;
                        break;
                    case BatchConvertConst.IEnumConsoleK:
                        arg2.Column.Caption = BatchConvertConst.IEnumConsoleA + BatchConvertConst.IEnumConsoleJ;
                        break;
                }

            }
        }

        /// <summary>
        /// btnCancel is enabled as soon as one selected root is found. If no root is selected, or
        /// the flag is false, it ends up disabled.
        /// </summary>
        private void treeAdvise_SelectionChanged(object sender, EventArgs e)
        {
            // Cancel-selected is enabled only when a root node is selected. Child rows cannot be
            // cancelled individually.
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
        /// Repeats the selection logic on focus change. Focusing a node can change the selection
        /// without both events arriving in a known order, so both handlers recompute the button
        /// state.
        /// </summary>
        private void treeAdvise_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Cancel-all depends only on the flag, not on the selection. It stays enabled even
            // when the tree is empty, and the click handler gives a tip in that case.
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

        private void oContextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Hiding the item mirrors the button state, so the context menu offers no action the
            // button would refuse.
            cancelToolStripMenuItem.Visible = btnCancel.Enabled;
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            // Menu clicks reuse the button handlers, and those handlers ignore sender and args, so
            // passing null is fine.
            btnCancel_Click(null, null);
        }

        /// <summary>
        /// Calls the click handler directly, so btnAllCancel.Enabled is not checked on this path.
        /// </summary>
        private void allCancel_Click(object sender, EventArgs e)
        {
            btnAllCancel_Click(null, null);
        }

        /// <summary>
        /// Scans every top-level row, not the selection. JHSB single-type roots go to inses and are
        /// cancelled by instruction. FSZD and ZSCD rows go to entrusts. XZCL rows, which filterData
        /// does show, match neither branch and are never queued.
        /// </summary>
        private void btnAllCancel_Click(object sender, EventArgs e)
        {
            // An empty tree gives a distinct tip before any scan, so the "nothing to cancel" tip
            // below means rows exist but none qualify.
            if (treeAdvise.Nodes.Count == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), Resources.StftNoConvert, true);
                return;
            }

            List<PackageAdviseDetailModel> entrusts = new List<PackageAdviseDetailModel>();
            List<IPackageAdviseModel> inses = new List<IPackageAdviseModel>();

            // Nodes holds only the roots. Children are reached only through node.Nodes in the
            // FSZD/ZSCD group branch.
            foreach (TreeListNode node in treeAdvise.Nodes)
            {
                // The as-cast yields null for records that are not advice models, and those nodes
                // are skipped.
                IPackageAdviseModel model = treeAdvise.GetDataRecordByNode(node) as IPackageAdviseModel;
                if (model != null)
                {
                    // Only top-level nodes are walked, so children of JHSB groups are never
                    // reached here. A JHSB row is queued only when its own cache type is Single
                    // and its status is '0', '1' or '2'.
                    if (model.AdviseCache.AdviseRelateType == (char)PackageRelateAdviseType.JHSB)
                    {
                        if (model.AdviseCache.AdviseType == (char)PackageAdviseType.Single)
                        {
                            // Example: a JHSB Single root with status '1' is queued, while the
                            // same root with status '3' is skipped silently.
                            if (localAdviseStatusCancel.Contains(model.AdviseStatus))
                            {
                                inses.Add(model);
                            }
                        }
                    }
                    else if (model.AdviseCache.AdviseRelateType == (char)PackageRelateAdviseType.FSZD
                        || model.AdviseCache.AdviseRelateType == (char)PackageRelateAdviseType.ZSCD)
                    {

                        PackageAdviseDetailModel det = model as PackageAdviseDetailModel;

                        if (det == null)
                        {
                            // A group row carries no entrust itself, so its cancellable
                            // single-type children are collected instead. The continue stops the
                            // group being tested as a detail below.
                            foreach (TreeListNode item in node.Nodes)
                            {
                                PackageAdviseDetailModel childData = treeAdvise.GetDataRecordByNode(item) as PackageAdviseDetailModel;
                                if (childData != null && childData.AdviseCache.AdviseType == (char)PackageAdviseType.Single
                                    && localAdviseStatusCancel.Contains(childData.AdviseStatus))
                                {
                                    entrusts.Add(childData);
                                }
                            }
                            continue;
                        }
                        // A detail root is queued only when it is single-type and its status is
                        // '0', '1' or '2'. This applies the same test used for group children.
                        if (det.AdviseCache.AdviseType == (char)PackageAdviseType.Single
                            && localAdviseStatusCancel.Contains(det.AdviseStatus))
                        {
                            entrusts.Add(det);
                        }
                    }
                }
            }

            // When rows exist but none qualify, the user gets a different tip from the empty-tree
            // case above.
            if (inses.Count == 0 && entrusts.Count == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), Resources.MsgNoSelectOrder, true);
                return;
            }

            // The mode is set before the confirmation, so it remains Decide even if the user
            // answers No.
            PackageParamIntance.OrderMode = BatchConvertOrderMode.Decide;

            // Confirmation is asked once for the whole batch, after it is known that something
            // qualifies.
            if (PackageParamIntance.Intance.EntrustCancelNeedConfirm &&
                !OMsgBoxUtility.ShowConfirmYesNo(FindForm(), Resources.MsgAle_1))
            {
                return;
            }

            if (inses.Count != 0)
            {
                // JHSB single-type advices go by their instruction; the FSZD/ZSCD entrusts
                // gathered in the same pass are sent below as well.
                localPres.AdviseCancelByIns(inses, false, DataSource);
            }
            if (entrusts.Count != 0)
            {
                localPres.AdviseCancelByEntrust(entrusts, DataSource, BatchConvertOrderMode.Decide);
            }
        }

        /// <summary>
        /// Only selected roots are considered. Each one is sorted into single-type JHSB (inses),
        /// non-single JHSB (insesDetail) or FSZD/ZSCD (entrusts), and the lists are then passed to
        /// the presenter.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (treeAdvise.Nodes.Count == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), Resources.StftNoConvert, true);
                return;
            }

            List<PackageAdviseDetailModel> entrusts = new List<PackageAdviseDetailModel>();
            List<IPackageAdviseModel> inses = new List<IPackageAdviseModel>();
            // Non-single JHSB roots. They are cancelled by instruction with the true flag, unlike
            // inses.
            List<IPackageAdviseModel> insesDetail = new List<IPackageAdviseModel>();

            foreach (TreeListNode node in treeAdvise.Selection)
            {
                IPackageAdviseModel model = treeAdvise.GetDataRecordByNode(node) as IPackageAdviseModel;
                // A selected child row is ignored, so picking a child cancels nothing and gives
                // the no-selection tip.
                if (model != null && node.ParentNode == null)
                {
                    // Status '2' counts as cancellable on a selected root only when the row's own
                    // AdviseType is Single. Statuses '0' and '1' pass for any type.
                    if (model.AdviseStatus == '0'
                        || model.AdviseStatus == '1'
                        || (model.AdviseStatus == '2' && model.AdviseType == (char)PackageAdviseType.Single))
                    {
                        // The status test above reads model.AdviseType, while this classification
                        // reads model.AdviseCache.AdviseType. The two properties are read
                        // separately here.
                        if (model.AdviseCache.AdviseRelateType == (char)PackageRelateAdviseType.JHSB
                            && model.AdviseCache.AdviseType == (char)PackageAdviseType.Single)
                        {
                            inses.Add(model);
                        }
                        else if (model.AdviseCache.AdviseRelateType == (char)PackageRelateAdviseType.JHSB
                           && model.AdviseCache.AdviseType != (char)PackageAdviseType.Single)
                        {
                            insesDetail.Add(model);
                        }
                        else if (model.AdviseCache.AdviseRelateType == (char)PackageRelateAdviseType.FSZD
                            || model.AdviseCache.AdviseRelateType == (char)PackageRelateAdviseType.ZSCD)
                        {

                            // A detail model root is queued as one entrust. Any other model type
                            // is treated as a group and expanded below.
                            PackageAdviseDetailModel det = model as PackageAdviseDetailModel;
                            if (det != null)
                            {
                                entrusts.Add(det);
                            }
                            else
                            {
                                // A FSZD/ZSCD root that is not a detail model is a group. All of
                                // its child details are queued regardless of their status or type,
                                // unlike the all-cancel path, which filters each child.
                                foreach (TreeListNode item in node.Nodes)
                                {
                                    det = treeAdvise.GetDataRecordByNode(item) as PackageAdviseDetailModel;
                                    if (det != null)
                                    {
                                        entrusts.Add(det);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // All three lists are checked, so a selection that is only a non-single JHSB root
            // still goes ahead.
            if (inses.Count == 0 && entrusts.Count == 0 && insesDetail.Count == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), Resources.MsgNoSelectOrder, true);
                return;
            }

            PackageParamIntance.OrderMode = BatchConvertOrderMode.Decide;

            if (PackageParamIntance.Intance.EntrustCancelNeedConfirm &&
                !OMsgBoxUtility.ShowConfirmYesNo(FindForm(), Resources.MsgAle_1))
            {
                return;
            }

            // With single selection only one root is considered, so at most one of the three lists
            // is filled. The early return below therefore drops nothing in that case.
            if (inses.Count != 0)
            {
                localPres.AdviseCancelByIns(inses, false, DataSource);
                return;
            }

            // Entrust cancels and non-single JHSB cancels both go out when both lists are filled.
            // Only the single-type JHSB path returns early.
            if (entrusts.Count != 0)
            {
                localPres.AdviseCancelByEntrust(entrusts, DataSource, BatchConvertOrderMode.Decide);
            }

            if (insesDetail.Count != 0)
            {
                // The true flag marks these as non-single JHSB instruction cancels, in contrast
                // with the false flag passed for inses.
                localPres.AdviseCancelByIns(insesDetail, true, DataSource);
            }

        }

        private void treeAdvise_TreeListImageCellCustomImage(object sender, TreeListImageCellCustomImageArgs e)
        {

        }

        /// <summary>
        /// Formats each cell by row kind. The status column is coloured on roots. Group rows get
        /// the regular colour and a blank id. Detail roots get the system font, and detail children
        /// have the parent's fields blanked.
        /// </summary>
        private void treeAdvise_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            // Nodes whose record is not an advice model keep the tree's default drawing.
            IPackageAdviseModel model = treeAdvise.GetDataRecordByNode(e.Node) as IPackageAdviseModel;
            if (model == null)
            {
                return;
            }

            // This test comes before the group-model test, so group roots also get their status
            // text coloured here and miss the group formatting for this column.
            if (e.Column.FieldName == OBrokerMsgFieldConst.PackageStatus)
            {
                // State colour is applied only on roots. Child rows keep the default colour, and
                // their status text is blanked further down.
                if (e.Node.ParentNode != null)
                {
                    return;
                }
                else
                {
                    // Example: a root with status '4' is drawn in the stopped/rejected colour. Any
                    // status not listed keeps the default foreground.
                    switch (model.AdviseStatus)
                    {
                        case '0':
                        case '1':
                            ((CustomDrawEventArgs)e).Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                            break;
                        case '2':
                            ((CustomDrawEventArgs)e).Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_完成;
                            break;

                        case '3':
                        case '4':
                        case '5':
                        case '6':
                            ((CustomDrawEventArgs)e).Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝;
                            break;
                    }

                }
            }
            else if (model is PackageAdviseGroupModel)
            {
                // Only these four fields are changed for group rows. Other columns draw normally.
                switch (e.Column.FieldName)
                {
                    case OBrokerMsgFieldConst.InsCode:
                    case OBrokerMsgFieldConst.InsName:
                        ((CustomDrawEventArgs)e).Appearance.ForeColor = OSkinManager.ColorAdapter.字体_常规;
                        break;

                    // Group rows have no id of their own, so the id cell is blanked, the same way
                    // the result dialog treats parent rows.
                    case OBrokerMsgFieldConst.AdviseId:
                        e.CellText = string.Empty;
                        ((CustomDrawEventArgs)e).Appearance.ForeColor = OSkinManager.ColorAdapter.字体_常规;
                        break;

                    case OBrokerMsgFieldConst.PackageName:
                        // AdviseType is compared with a relate-type constant here. JHSB rows get
                        // the relation label in the text swapped for the strategy label.
                        if (model.AdviseCache.AdviseRelateType == (char)PackageRelateAdviseType.JHSB)
                        {
                            string record = model.AdviseTypeStr;
                            e.CellText = record.Replace(Resources.LabelRelation, Resources.StftForStrategy);
                        }
                        break;
                }
            }
            else
            {
                //主建委托编号
                if (e.Node.ParentNode == null)
                {
                    // Detail root: the product name uses the system font, and JHSB rows get the
                    // strategy wording in PackageName.
                    switch (e.Column.FieldName)
                    {
                        case OBrokerMsgFieldConst.InsName:
                            ((CustomDrawEventArgs)e).Appearance.Font = localSystemFont;
                            break;
                        case OBrokerMsgFieldConst.PackageName:
                            if (model.AdviseCache.AdviseRelateType == (char)PackageRelateAdviseType.JHSB)
                            {
                                string record = model.AdviseTypeStr;
                                e.CellText = record.Replace(Resources.LabelRelation, Resources.StftForStrategy);
                            }
                            break;
                    }
                }
                else
                {
                    // Detail child: a group's children are detail models, so they reach this
                    // branch and not the group branch.
                    switch (e.Column.FieldName)
                    {

                        // The PackageStatus case here is never reached for child rows, because the
                        // status column returns earlier when the node has a parent.
                        case OBrokerMsgFieldConst.PackageStatus:
                        case OBrokerMsgFieldConst.PackageName:
                        case OBrokerMsgFieldConst.PackageType:
                        case OBrokerMsgFieldConst.InPrice:
                        case OBrokerMsgFieldConst.EntrustVol:
                        case OBrokerMsgFieldConst.InVol:
                        case OBrokerMsgFieldConst.ErrorInfo:
                        case BatchConvertConst.IEnumConsoleI:
                            // Child rows repeat fields that belong to the parent, so those cells
                            // are blanked to show each value once.
                            e.CellText = string.Empty;
                            break;
                        case OBrokerMsgFieldConst.InsName:
                            ((CustomDrawEventArgs)e).Appearance.Font = localSystemFont;
                            break;
                    }
                }
            }
        }


        #endregion

        #region 负责初始化数据

        /// <summary>
        /// 当需要改变数据源的时候调用此方法
        /// </summary>
        /// <param name="insIdArray">产品id数组</param>
        public void DataInit(int[] insIdArray)
        {
            // A null or empty array becomes { -1 }, the same value the field starts with. Clearing
            // the products after startup therefore compares equal and skips a refresh, and
            // filterData then matches only rows whose InsId is -1.
            int[] currentInsIdArray = (null == insIdArray || insIdArray.Length <= 0) ? new[] { -1 } : insIdArray;

            //判断产品Id数组是否有变化
            if (HelperClass.IntArrayEqual(currentInsIdArray, localInsIdArray))
            {
                return;
            }
            // The field is updated before RefreshFromCache so that filterData reads the new ids.
            // Because localCacheView is set only in OnLoad, a changed array must not arrive before
            // load.
            localInsIdArray = currentInsIdArray;

            //刷新缓存
            localCacheView.RefreshFromCache();
        }

        /// <summary>
        /// 刷新数据，用于后台通讯成功之后的自动或手动刷新
        /// </summary>
        public void RefreshData()
        {
            // The cursor is set before the presenter call. The wait cursor stays until a later
            // ViewCursorSet call replaces it.
            ViewCursorSet(Cursors.WaitCursor);

            localPres.RefreshData();
        }

        /// <summary>
        /// 负责释放资源
        /// </summary>
        public void Close()
        {
            // Close may come before OnLoad, or in design mode, where the controller was never
            // created.
            if (localCacheView != null)
            {
                // Releases the cache controller. The field is not cleared afterwards, so a later
                // DataInit that sees new ids would call the disposed controller.
                localCacheView.Dispose();
            }
        }

        /// <summary>
        /// 负责配置皮肤相关
        /// </summary>
        private void skinSet()
        {
            // This must run before any cell is drawn, because CustomDrawNodeCell assigns
            // localSystemFont as the name column's font.
            localSystemFont = OSkinManager.FontPools.Arail9;
        }


        /// <summary>
        /// 用于定义是否显示数据元素（即列表的数据行）
        /// </summary>
        /// <param name="cache">缓存中的元素</param>
        /// <returns></returns>
        private bool filterData(IAdviseCache cache)
        {
            // This is called by the cache controller for every cached item. A row is shown only
            // when its product, relate type, broker interface and status all match; statuses
            // outside '0'..'5' are hidden.
            if (!localInsIdArray.Contains(cache.InsId))
            {
                // Example: with localInsIdArray { -1 }, a cache item with InsId 5 is hidden here
                // before any other test.
                return false;
            }

            if (cache.AdviseRelateType != (char)PackageRelateAdviseType.ZSCD
                && cache.AdviseRelateType != (char)PackageRelateAdviseType.JHSB
                && cache.AdviseRelateType != (char)PackageRelateAdviseType.FSZD
                && cache.AdviseRelateType != (char)PackageRelateAdviseType.XZCL)
            {
                // Four relate types pass. XZCL rows are shown even though neither cancel handler
                // queues them.
                return false;
            }

            if (cache.TradeInterfaceType != (int)AccessBrokerType.FSZD
                && cache.TradeInterfaceType != (int)AccessBrokerType.ZSCD)
            {
                // The broker interface must be FSZD or ZSCD. Example: an item with InsId in the
                // array, JHSB relation, FSZD interface and status '3' is shown, while the same
                // item with status '7' is hidden by the final test.
                return false;
            }

            // Status '6' never passes this filter, although the status colouring also handles it.
            return localAdviseStatus.Contains(cache.AdviseStatus);
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The cache controller is not released here. Close must be called to release it.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the tree fills the control and the 37-pixel button panel is docked at
        /// the bottom. KeyFieldName KeyId and ParentFieldName ParentId let the tree nest a row
        /// under the row whose KeyId equals its ParentId. All event handlers above are wired here.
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
            this.treeAdvise.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeAdvise.KeyFieldName = "KeyId";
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
            this.treeAdvise.ParentFieldName = "ParentId";
            this.treeAdvise.Size = new System.Drawing.Size(800, 563);
            this.treeAdvise.TabIndex = 0;
            this.treeAdvise.TreeListName = "treeAdviseDecide";
            this.treeAdvise.UseDisabledStatePainter = false;
            this.treeAdvise.TreeListImageCellCustomImage += new System.EventHandler<BRITEREX.BizControlWF.GridControls.TreeListImageCellCustomImageArgs>(this.treeAdvise_TreeListImageCellCustomImage);
            this.treeAdvise.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeAdvise_FocusedNodeChanged);
            this.treeAdvise.SelectionChanged += new System.EventHandler(this.treeAdvise_SelectionChanged);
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
            this.cancelToolStripMenuItem.Text = Resources.AggregateAction;
            this.cancelToolStripMenuItem.Click += new System.EventHandler(this.cancel_Click);
            // 
            // allCancelToolStripMenuItem
            // 
            this.allCancelToolStripMenuItem.Name = "allCancelToolStripMenuItem";
            this.allCancelToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.allCancelToolStripMenuItem.Text = "全部撤单";
            this.allCancelToolStripMenuItem.Click += new System.EventHandler(this.allCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Gray;
            this.btnCancel.Location = new System.Drawing.Point(638, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 28);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = Resources.AggregateAction;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAllCancel
            // 
            this.btnAllCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Gray;
            this.btnAllCancel.Location = new System.Drawing.Point(716, 5);
            this.btnAllCancel.Name = "btnAllCancel";
            this.btnAllCancel.Size = new System.Drawing.Size(76, 28);
            this.btnAllCancel.TabIndex = 1;
            this.btnAllCancel.Text = "全部撤单";
            this.btnAllCancel.Click += new System.EventHandler(this.btnAllCancel_Click);
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 0);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.Dark;
            this.oSeparateLabel1.Size = new System.Drawing.Size(800, 1);
            this.oSeparateLabel1.TabIndex = 9;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // pnlButton
            // 
            this.pnlButton.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.Bottom;
            this.pnlButton.Controls.Add(this.oSeparateLabel1);
            this.pnlButton.Controls.Add(this.btnAllCancel);
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 563);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(800, 37);
            this.pnlButton.TabIndex = 1;
            // 
            // PackageDecideDetailPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeAdvise);
            this.Controls.Add(this.pnlButton);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PackageDecideDetailPanel";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.treeAdvise)).EndInit();
            this.oContextMenuStrip1.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
