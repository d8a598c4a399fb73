/*
 * Shows the batch-convert package list in a grid bound to the presenter's ViewModelList, with
 * start, pause, cancel and modify buttons underneath. InitPub must run first: it creates the
 * presenter with the current OrderMode, binds the grid and registers two 3000 ms auto-run
 * handlers. SetValue recomputes each package's status and progress, and RefreshViewData redraws
 * the grid. Presenter callbacks may come from other threads, so the Show*Result, ViewStatusSet,
 * ViewCursorSet and OperatingRemove methods re-post themselves to the UI thread with BeginInvoke.
 * Button enablement is derived from the ticked rows in buttonStatusSet and reported to subscribers
 * through the focused-row event, while the cancel events bracket each cancel request.
 */
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.ThemeWF.Skin;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using HSUCF.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 打包单列表
    /// </summary>
    [ToolboxItem(true)]
    public class PackageListPanel : OUserControl, IPackageListPanel
    {
        #region 私有字段

        /// <summary>
        /// Created only in InitPub; every member that calls into it throws NullReferenceException
        /// if InitPub has not run yet.
        /// </summary>
        private IPackageListPanelPresenter localPres;

        /// <summary>
        /// Serial numbers of packages with a request in flight, added after each start, pause or
        /// cancel request and removed by OperatingRemove. Being a List it keeps duplicates:
        /// starting the same package twice adds its number twice, and one OperatingRemove drops
        /// only one copy.
        /// </summary>
        private List<int> localOperatingKeys = new List<int>();

        /// <summary>
        /// Backing delegates for the explicit event accessors; each stays null while nobody
        /// subscribes, which is why every raise site tests for null first.
        /// </summary>
        private Action<object, PackageListFocusedRowChangedEventArgs> localFocusedRowChangeEvent;

        private Action<object, PackageListCancelingEventArgs> localPackageListCancelingEvent;

        private Action<object, PackageListCanceledEventArgs> localPackageListCanceledEvent;

        /// <summary>
        /// Handed to the presenter once in InitPub, so a later change does not reach an existing
        /// presenter. It is still read live by buttonStatusSet and btnInsChange_Click, and it is
        /// copied into PackageParamIntance.OrderMode before the tip and confirm settings are read.
        /// </summary>
        private BatchConvertOrderMode localOrderMode;
        /// <summary>
        /// Set when FocusedRowAtLast is asked before any data has loaded; ViewStatusSet carries out
        /// the request once the status reaches partial or complete loading.
        /// </summary>
        private bool localNeedFocusedRowAtLast = false;

        /// <summary>
        /// Last status passed to ViewStatusSet; FocusedRowAtLast reads it to decide whether it can
        /// move the focus now or must defer.
        /// </summary>
        private DataInitStatus localInitStatus;
        /// <summary>
        /// Values reported in the focused-row event args. RefreshViewData and OperatingRemove
        /// snapshot both around buttonStatusSet and raise the event only when one of them differs.
        /// </summary>
        private bool localCanOperate = true;
        private bool _btnCanOperator = true;


        /// <summary>
        /// Instruction status that at least one entry in a package's InsCacheList must carry before
        /// either packageInsCancel overload will send a cancel.
        /// </summary>
        const char cnsPackageTradeInsType = '3';


        private char[] localPackageTradeInsStatus = new char[] { '3', '6', '7' };
        private char[] localUnStrategyStatus = new char[] { '9', 'a', 'b', 'c', 'd' };

        #endregion

        /// <summary>
        /// 获取或设置投资
        /// </summary>
        [Category("杂项")]
        [Description("是否是投资建议")]
        [Browsable(true)]
        public BatchConvertOrderMode OrderMode
        {
            get
            {
                return localOrderMode;
            }
            set
            {
                if (localOrderMode != value)
                {
                    localOrderMode = value;
                }
            }
        }

        /// <summary>
        /// 焦点行改变事件
        /// </summary>
        [Category("杂项")]
        [Description("焦点行改变事件")]
        [Browsable(true)]
        public event Action<object, PackageListFocusedRowChangedEventArgs> FocusedRowChangeEvent
        {
            add
            {
                localFocusedRowChangeEvent += value;
            }
            remove
            {
                localFocusedRowChangeEvent -= value;
            }
        }

        /// <summary>
        /// 调仓方案撤销事件
        /// </summary>
        [Category("杂项")]
        [Description("调仓方案撤销事件")]
        [Browsable(true)]
        public event Action<object, PackageListCancelingEventArgs> PackageListCancelingEvent
        {
            add
            {
                localPackageListCancelingEvent += value;
            }
            remove
            {
                localPackageListCancelingEvent -= value;
            }
        }

        /// <summary>
        /// 调仓方案撤销完成事件
        /// </summary>
        [Category("杂项")]
        [Description("调仓方案撤销完成事件")]
        [Browsable(true)]
        public event Action<object, PackageListCanceledEventArgs> PackageListCanceledEvent
        {
            add
            {
                localPackageListCanceledEvent += value;
            }
            remove
            {
                localPackageListCanceledEvent -= value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PackageListPanel()
        {
            InitializeComponent();
            if (FormHelper.IsDesignMode())
            {
                return;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (FormHelper.IsDesignMode())
            {
                return;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void InitPub()
        {
            // The presenter receives this view and the mode as it stands now, so set OrderMode
            // before calling InitPub.
            localPres = new PackageListPanelPresenter(this, localOrderMode);
            // Binds the grid and starts the asynchronous load and the periodic refresh handlers.
            controlDataInit();
        }

        /// <summary>
        /// 单个撤销失败，解除界面锁定
        /// </summary>
        /// <param name="insModel"></param>
        public void SetViewByInsCancelFial(PackageListInsModel insModel)
        {
            // A late callback can arrive after the control is closed; touching or posting to a
            // disposed control fails, so the call is dropped instead.
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            // Re-posts the same call with the same argument to the UI thread and returns without
            // waiting; the grid and the event subscribers are touched only on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<PackageListInsModel>(SetViewByInsCancelFial), insModel);
                return;
            }

            //撤销方案完成事件
            if (localPackageListCanceledEvent != null)
            {
                // The canceled event is raised on failure as well, so subscribers that locked the
                // view on cancel can unlock it. IsFocusedRow compares the focused row and the
                // model by reference.
                PackageListCanceledEventArgs pageeventArgs = new PackageListCanceledEventArgs()
                {
                    InsModel = insModel,
                    IsFocusedRow = gvPackage.GetFocusedRow() == insModel
                };
                localPackageListCanceledEvent(this, pageeventArgs);
            }
        }

        /// <summary>
        /// 异常处理
        /// </summary>
        /// <param name="ex"></param>
        public void FialHanlder(Exception ex)
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<Exception>(FialHanlder), ex);
                return;
            }

            // The owning form is passed so the exception box is parented to it rather than to the
            // desktop.
            OMsgBoxUtility.ShowException(this.FindForm(), ex);

        }

        /// <summary>
        /// 设置光标形状
        /// </summary>
        /// <param name="cursor"></param>
        public void ViewCursorSet(Cursor cursor)
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            //在不不是创建控件线程调用时候，需要异步调用此函数调用Begin..issue:关闭线程报错
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<Cursor>(ViewCursorSet), cursor);
                return;
            }

            // The cursor is applied to both the grid and the button panel so the wait state covers
            // the whole control.
            gcPackage.Cursor = cursor;
            pnlButton.Cursor = cursor;
        }

        /// <summary>
        /// 设置界面状态
        /// </summary>
        /// <param name="status"></param>
        public void ViewStatusSet(DataInitStatus status)
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<DataInitStatus>(ViewStatusSet), status);
                return;
            }
            // Stored before the switch because FocusedRowAtLast checks this field; if it were
            // stored afterwards, a deferred request would just defer itself again.
            localInitStatus = status;
            switch (status)
            {
                // Partial and complete loading take the same path: either finish a deferred
                // focus-to-last request, which refreshes the grid itself, or only refresh the
                // grid.
                case DataInitStatus.部分加载:
                    if (localNeedFocusedRowAtLast)
                    {
                        FocusedRowAtLast();
                    }
                    else
                    {
                        gvPackage.RefreshData();
                    }
                    break;
                case DataInitStatus.加载完成:
                    if (localNeedFocusedRowAtLast)
                    {
                        FocusedRowAtLast();
                    }
                    else
                    {
                        gvPackage.RefreshData();
                    }
                    break;
                case DataInitStatus.未加载:
                    break;
                case DataInitStatus.加载中:
                    break;
                default:
                    break;
            }

            // The focus handler only reads the focused row, so null arguments are enough. Calling
            // it after every status change resyncs the buttons and subscribers; with no focused
            // row it does nothing.
            gvPackage_FocusedRowChanged(null, null);
        }

        /// <summary>
        /// 刷新界面数据
        /// </summary>
        [BRITEREX.TaskWF.AutoRunGroup(BRITEREX.TaskWF.AutoRunGroup.InitData)]
        public void RefreshViewData()
        {
            // Runs from the auto-run timer registered in controlDataInit and re-posts itself when
            // called off the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(RefreshViewData));
                return;
            }
            // Redraws the rows so that status and progress recomputed by SetValue become visible.
            gvPackage.RefreshData();

            //判断当前按钮状态
            bool canOperate = this.localCanOperate;
            bool btnCanOperate = this._btnCanOperator;
            PackageListInsModel packageInsModel = gvPackage.GetFocusedRow() as PackageListInsModel;
            if (packageInsModel == null)
            {
                // With no focused row, buttons are not recomputed and no event is raised on this
                // tick.
                return;
            }
            buttonStatusSet();
            // Example: if buttonStatusSet leaves both flags as they were, subscribers hear nothing
            // on this tick, even though the buttons themselves may have been re-enabled or
            // disabled.
            if (canOperate != this.localCanOperate || btnCanOperate != this._btnCanOperator)
            {
                if (localFocusedRowChangeEvent != null)
                {
                    PackageListFocusedRowChangedEventArgs pageeventArgs = new PackageListFocusedRowChangedEventArgs()
                    {
                        CanOperate = localCanOperate,
                        BtnCanOperator = _btnCanOperator,
                        PacakageListViewMode = packageInsModel
                    };
                    localFocusedRowChangeEvent(gcPackage, pageeventArgs);
                }
            }
        }

        /// <summary>
        /// 设置相关状态值
        /// </summary>
        [BRITEREX.TaskWF.AutoRunGroup(BRITEREX.TaskWF.AutoRunGroup.OnlyRefreshData)]
        public void SetValue()
        {
            // Iterates over a copy so that rows the presenter adds or removes during the
            // recalculation do not break the foreach enumerator.
            List<PackageListInsModel> lst = new List<PackageListInsModel>();
            lst.AddRange(localPres.ViewModelList);
            foreach (PackageListInsModel item in lst)
            {
                // Each model recomputes its own status and progress; the grid shows the new values
                // on RefreshViewData's next refresh.
                item.GetPackageStatus();
                item.GetProGress();
            }
        }
        #region IPackageListPanel 成员

        /// <summary>单个撤销回调</summary>
        public void ShowInsCancelResult(List<InsCancelResultModel> result, PackageListInsModel package)
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            //在不不是创建控件线程调用时候，需要异步调用此函数调用Begin..issue:关闭线程报错
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<List<InsCancelResultModel>, PackageListInsModel>(ShowInsCancelResult), result, package);
                return;
            }
            // Assigned before PackageParamIntance.Intance is read or saved below.
            PackageParamIntance.OrderMode = this.localOrderMode;
            // The dialog appears if any item failed or if the user still wants tips. Example: all
            // ErrorNo values zero and EntrustCancelNeedTip off means no dialog, and control goes
            // straight to the canceled event.
            if (result.Exists(temp => temp.ErrorNo != 0) || PackageParamIntance.Intance.EntrustCancelNeedTip)
            {
                // The third argument is true only when every result has ErrorNo zero.
                using (var ss = new EntrustOrInsResult<InsCancelResultModel>(result
                   , "方案撤销", !result.Exists(temp => temp.ErrorNo != 0)))
                {
                    ss.Active = "撤销";
                    ss.Unit = "笔";
                    ss.Noun = "方案";

                    // If any result carries error number 309003, an extra line is added saying
                    // that cancel requests made outside trading hours go to the exchange in the
                    // next trading session.
                    if (result.Exists(delegate (InsCancelResultModel temp)
                    {
                        return temp.ErrorNo == 309003;
                    }))
                    {
                        ss.CustomRow = 1;
                        ss.CustomLableText1 = "非交易时段的撤单申请，将于下个交易时段发送交易所。";
                    }

                    ss.ShowDialog(this.FindForm());
                    // result1 is false when the user ticked the no-more-tips box.
                    var result1 = !ss.IsNoTipsAgainChecked;
                    ss.Dispose();

                    // The setting is saved only when it actually flips from on to off. When a
                    // failure forces the dialog while tips are already off, ticking the box saves
                    // nothing.
                    if (!result1 && PackageParamIntance.Intance.EntrustCancelNeedTip)
                    {
                        PackageParamIntance.Intance.EntrustCancelNeedTip = false;
                        PackageParamIntance.Intance.Save();
                    }
                }
            }



            //撤销方案完成事件
            if (localPackageListCanceledEvent != null)
            {
                // Raised after the modal dialog closes, so subscribers react only once the user
                // has dismissed the result.
                PackageListCanceledEventArgs pageeventArgs = new PackageListCanceledEventArgs()
                {
                    InsModel = package,
                    IsFocusedRow = gvPackage.GetFocusedRow() == package
                };
                localPackageListCanceledEvent(this, pageeventArgs);
            }
        }

        /// <summary>多笔撤销回调</summary>
        public void ShowInsCancelResult(List<InsCancelResultModel> result, List<PackageListInsModel> packages)
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }
            //在不不是创建控件线程调用时候，需要异步调用此函数调用Begin..issue:关闭线程报错
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<List<InsCancelResultModel>, List<PackageListInsModel>>(ShowInsCancelResult), result, packages);
                return;
            }
            PackageParamIntance.OrderMode = this.localOrderMode;
            // Same tip rule as the single-package overload; the results are shown as a whole and
            // are not matched to individual packages.
            if (result.Exists(temp => temp.ErrorNo != 0) || PackageParamIntance.Intance.EntrustCancelNeedTip)
            {
                using (var ss = new EntrustOrInsResult<InsCancelResultModel>(result
                   , "方案撤销", !result.Exists(temp => temp.ErrorNo != 0)))
                {
                    ss.Active = "撤销";
                    ss.Unit = "笔";
                    ss.Noun = "方案";

                    if (result.Exists(delegate (InsCancelResultModel temp)
                    {
                        return temp.ErrorNo == 309003;
                    }))
                    {
                        ss.CustomRow = 1;
                        ss.CustomLableText1 = "非交易时段的撤单申请，将于下个交易时段发送交易所。";
                    }

                    ss.ShowDialog(this.FindForm());
                    var result1 = !ss.IsNoTipsAgainChecked;
                    ss.Dispose();

                    if (!result1 && PackageParamIntance.Intance.EntrustCancelNeedTip)
                    {
                        PackageParamIntance.Intance.EntrustCancelNeedTip = false;
                        PackageParamIntance.Intance.Save();
                    }
                }
            }

            //撤销方案完成事件
            if (localPackageListCanceledEvent != null)
            {
                // One canceled event per package, each with its own focused-row test. At most one
                // of them reports IsFocusedRow as true, unless the list holds the same model
                // twice.
                foreach (PackageListInsModel package in packages)
                {
                    PackageListCanceledEventArgs pageeventArgs = new PackageListCanceledEventArgs()
                    {
                        InsModel = package,
                        IsFocusedRow = gvPackage.GetFocusedRow() == package
                    };
                    localPackageListCanceledEvent(this, pageeventArgs);
                }
            }
        }

        /// <summary>停止策略回调</summary>
        public void ShowStrategyCancelResult(List<StrategyCancelResult> result, PackageListInsModel package)
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            //在不不是创建控件线程调用时候，需要异步调用此函数调用Begin..issue:关闭线程报错
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<List<StrategyCancelResult>, PackageListInsModel>(ShowStrategyCancelResult), result, package);
                return;
            }
            // When every stop result succeeded, the package's instructions are cancelled right
            // away without confirmation. Because needConfirm is false there, no canceling event is
            // raised, and this method returns before its own canceled event and button update.
            if (!result.Exists(temp => temp.ErrorNo != 0))
            {
                this.packageInsCancel(package, false);
                return;
            }
            // Reached only when at least one stop failed; the result dialog is then always shown
            // and has no tip setting to turn off.
            using (var ss = new EntrustOrInsResult<StrategyCancelResult>(result
               , "交易方案停用", true))
            {
                ss.Active = "撤销";
                ss.Noun = "交易方案";
                ss.Unit = "个";
                // One custom line of text is added below the results.
                ss.CustomRow = 1;
                ss.CustomLableText1 = string.Format("{0}将于下个交易时段自动撤销", ""); ;

                ss.ShowDialog(this.FindForm());
                ss.Dispose();
            }

            //撤销方案完成事件
            if (localPackageListCanceledEvent != null)
            {
                // Raised only on the failure path; the success path hands off to packageInsCancel
                // instead.
                PackageListCanceledEventArgs pageeventArgs = new PackageListCanceledEventArgs()
                {
                    InsModel = package,
                    IsFocusedRow = gvPackage.GetFocusedRow() == package
                };
                localPackageListCanceledEvent(this, pageeventArgs);
            }

            // Buttons are re-evaluated after the dialog, from the ticked rows.
            this.buttonStatusSet();
        }

        /// <summary>启动方案回调</summary>
        public void ShowStrategyAcitivateResult(List<StrategyAcitivateyResult> result)
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            //在不不是创建控件线程调用时候，需要异步调用此函数调用Begin..issue:关闭线程报错
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<List<StrategyAcitivateyResult>>(ShowStrategyAcitivateResult), result);
                return;
            }
            PackageParamIntance.OrderMode = this.localOrderMode;
            // Start and pause share one tip setting, StratageNeedTip. Turning it off from either
            // dialog silences both of them when every item succeeded.
            if (result.Exists(temp => temp.ErrorNo != 0) || PackageParamIntance.Intance.StratageNeedTip)
            {
                // The third argument is true only when every start result has ErrorNo zero.
                using (var ss = new EntrustOrInsResult<StrategyAcitivateyResult>(result, "交易方案启动", !result.Exists(temp => temp.ErrorNo != 0)))
                {
                    ss.Active = "启动";
                    ss.Noun = "交易方案";
                    ss.Unit = "个";

                    ss.ShowDialog(this.FindForm());
                    var result1 = !ss.IsNoTipsAgainChecked;
                    ss.Dispose();

                    if (!result1 && PackageParamIntance.Intance.StratageNeedTip)
                    {
                        PackageParamIntance.Intance.StratageNeedTip = false;
                        PackageParamIntance.Intance.Save();
                    }
                }
            }

            // Buttons are re-evaluated from the ticked rows once the dialog, if any, has closed.
            buttonStatusSet();
        }

        /// <summary>暂停方案回调</summary>
        public void ShowStrategyPauseResult(List<StrategyPauseResult> result)
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            //在不不是创建控件线程调用时候，需要异步调用此函数调用Begin..issue:关闭线程报错
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<List<StrategyPauseResult>>(ShowStrategyPauseResult), result);
                return;
            }

            // The pause dialog follows the same rule as start: shown on any failure or while tips
            // are on, with the setting saved only when it flips off.
            PackageParamIntance.OrderMode = this.localOrderMode;
            if (result.Exists(temp => temp.ErrorNo != 0) || PackageParamIntance.Intance.StratageNeedTip)
            {
                using (var ss = new EntrustOrInsResult<StrategyPauseResult>(result, "交易方案暂停", !result.Exists(temp => temp.ErrorNo != 0)))
                {
                    ss.Active = "暂停";
                    ss.Noun = "交易方案";
                    ss.Unit = "个";
                    ss.ShowDialog(this.FindForm());
                    var result1 = !ss.IsNoTipsAgainChecked;
                    ss.Dispose();

                    if (!result1 && PackageParamIntance.Intance.StratageNeedTip)
                    {
                        PackageParamIntance.Intance.StratageNeedTip = false;
                        PackageParamIntance.Intance.Save();
                    }
                }
            }

            // Buttons are re-evaluated from the ticked rows after the pause result.
            this.buttonStatusSet();
        }

        /// <summary>找不到方案时提示</summary>
        public void ShowStrategyNotFind(string ErrorMsg)
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            //在不不是创建控件线程调用时候，需要异步调用此函数调用Begin..issue:关闭线程报错
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(ShowStrategyNotFind), ErrorMsg);
                return;
            }

            OMsgBoxUtility.ShowTips(this.FindForm(), ErrorMsg);
        }

        /// <summary>解除方案操作占用</summary>
        public void OperatingRemove(int keyId)
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            //在不不是创建控件线程调用时候，需要异步调用此函数调用Begin..issue:关闭线程报错
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<int>(OperatingRemove), keyId);
                return;
            }
            // List.Remove drops the first matching occurrence and does nothing for an unknown key.
            localOperatingKeys.Remove(keyId);
            PackageListInsModel packageInsModel = gvPackage.GetFocusedRow() as PackageListInsModel;
            if (packageInsModel == null)
            {
                return;
            }
            // Buttons and the focused-row event are refreshed only when the released package is
            // the focused one. Releasing any other package changes nothing visible here.
            if (packageInsModel.InsBatchSerialNo == keyId)
            {
                //判断当前按钮状态
                bool canOperate = this.localCanOperate;
                bool btnCanOperate = this._btnCanOperator;
                buttonStatusSet();
                if (canOperate != this.localCanOperate || btnCanOperate != this._btnCanOperator)
                {
                    if (localFocusedRowChangeEvent != null)
                    {
                        PackageListFocusedRowChangedEventArgs pageeventArgs = new PackageListFocusedRowChangedEventArgs()
                        {
                            CanOperate = localCanOperate,
                            BtnCanOperator = _btnCanOperator,
                            PacakageListViewMode = packageInsModel
                        };
                        localFocusedRowChangeEvent(gcPackage, pageeventArgs);
                    }
                }

            }
        }

        /// <summary>
        /// 显示错误信息
        /// </summary>
        /// <param name="message">错误信息</param>
        public void ShowErrorMessage(string message)
        {
            // An empty or null message shows nothing. Unlike the callbacks above, this method does
            // not marshal, so callers must already be on the UI thread; ShowSuccessMessage follows
            // the same rule.
            if (string.IsNullOrEmpty(message))
            {
                return;
            }
            OMsgBoxUtility.ShowError(this.FindForm(), message);
        }

        /// <summary>
        /// 显示成功信息
        /// </summary>
        /// <param name="message">成功信息</param>
        public void ShowSuccessMessage(string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return;
            }
            OMsgBoxUtility.ShowSuccess(this.FindForm(), message);
        }
        #endregion 

        #region 私有函数
        /// <summary>
        /// 自定义单元格渲染
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPackage_ImageCellCustomImage(object sender, ImageCellCustomImageArgs e)
        {
            if (e == null)
            {
                return;
            }
            PackageListInsModel packageInsModel = gvPackage.GetRow(e.RowHandle) as PackageListInsModel;
            if (packageInsModel == null)
            {
                return;
            }
            if (packageInsModel.CalculateSuccess)
            {

            }
        }

        /// <summary>
        /// 单元格值变化后事件--修改勾选状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPackage_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only the Selected checkbox column toggles selection; edits to any other column are
            // ignored here.
            if (e.Column.FieldName != "Selected")
            {
                return;
            }
            // Assumes the grid is bound to a List of models, which controlDataInit sets up.
            List<PackageListInsModel> models = gvPackage.DataSource as List<PackageListInsModel>;
            if (models.Count == 0)
            {
                return;
            }
            PackageListInsModel packageInsModel = gvPackage.GetRow(e.RowHandle) as PackageListInsModel;
            if (packageInsModel == null)
            {
                return;
            }
            //修改至已完成的回退
            if (packageInsModel.PackageStatus == PackageStatus.完成 || packageInsModel.PackageStatus == PackageStatus.已撤)
            {
                return;
            }
            // The model's flag is flipped directly, and buttonStatusSet then recomputes enablement
            // from the new selection.
            packageInsModel.Selected = !packageInsModel.Selected;
            //设置按钮状态
            this.buttonStatusSet();
        }

        /// <summary>显示单元格编辑框事件限制</summary>
        private void gvPackage_ShowingEditor(object sender, CancelEventArgs e)
        {
            PackageListInsModel packageInsModel = gvPackage.GetFocusedRow() as PackageListInsModel;
            if (packageInsModel == null)
            {
                return;
            }
            // Stops the editor from opening on completed or cancelled rows, so their checkbox
            // cannot be changed; this matches the guard in CellValueChanging.
            if (packageInsModel.PackageStatus == PackageStatus.完成 || packageInsModel.PackageStatus == PackageStatus.已撤)
            {
                e.Cancel = true;//不可编辑
            }
        }

        /// <summary>
        /// 自定义单元格渲染
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPackage_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            PackageListInsModel packageInsModel = gvPackage.GetRow(e.RowHandle) as PackageListInsModel;

            // Styling applies only to rows whose CalculateSuccess is true, and then only to the
            // status text column.
            if (packageInsModel == null || !packageInsModel.CalculateSuccess)
            {
                return;
            }
            if (e.Column.FieldName != "PackageStautsStr")
            {
                return;
            }

            e.Appearance.Font = OSkinManager.FontPools.MicrosoftYaHei10;
            // Statuses map to four colour groups: in progress, complete, stopped or cancelled, and
            // abnormal. A status not listed, such as 申报, keeps the default colour but still gets
            // the larger font.
            switch (packageInsModel.PackageStatus)
            {
                case PackageStatus.申报中:
                case PackageStatus.启动中:
                case PackageStatus.运行:
                case PackageStatus.暂停中:
                case PackageStatus.暂停:
                case PackageStatus.未生效:
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                    break;
                case PackageStatus.完成:
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_完成;
                    break;
                case PackageStatus.撤销中:
                case PackageStatus.已撤:
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝;
                    break;
                case PackageStatus.异常:
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_异常;
                    break;
            }
        }


        /// <summary>
        /// 自定义回调行过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPackage_CustomRowFilter(object sender, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e)
        {

            PackageListInsModel packageInsModel = this.gvPackage.GetRow(gvPackage.GetRowHandle(e.ListSourceRow)) as PackageListInsModel;
            if (packageInsModel == null)
            {
                return;
            }
            if (!packageInsModel.InsCacheList.Exists(temp => localPackageTradeInsStatus.Contains(temp.InsStatus)))
            {
                e.Handled = false;
                e.Visible = false;
            }
        }


        /// <summary>
        /// 焦点行方案信息变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPackage_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            PackageListInsModel packageInsModel = gvPackage.GetFocusedRow() as PackageListInsModel;
            if (packageInsModel == null)
            {
                return;
            }
            // Buttons are recomputed before the event so that the flags passed in the args reflect
            // the new row. The sender here is this control, while RefreshViewData and
            // OperatingRemove pass the grid, so subscribers cannot rely on the sender's type.
            buttonStatusSet();
            if (localFocusedRowChangeEvent != null)
            {
                PackageListFocusedRowChangedEventArgs pageeventArgs = new PackageListFocusedRowChangedEventArgs()
                {
                    CanOperate = localCanOperate,
                    BtnCanOperator = _btnCanOperator,
                    PacakageListViewMode = packageInsModel
                };
                localFocusedRowChangeEvent(this, pageeventArgs);
            }

        }

        /// <summary>
        /// 策略执行参数详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPackage_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Clicking the strategy type cell opens the parameter dialog read-only; a package with
            // no strategies gets a tip instead.
            if (e.Column.FieldName == "StratageTypeName")
            {
                PackageListInsModel package = gvPackage.GetRow(e.RowHandle) as PackageListInsModel;
                if (package == null || package.StrategyCacheList.Count <= 0)
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), "该打包单无策略，无参数可查看.");
                    return;
                }
                using (var detailDialog = new StratageParamDetailDialog(package.StrategyCacheList, package.InsCacheList, package.StratageTypeId, StratageParamStatus.Preview))
                {
                    detailDialog.ShowDialog(this.FindForm());
                }
            }
        }

        /// <summary>
        /// 方案启动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsAcitivatey_Click(object sender, EventArgs e)
        {
            // Throws if the grid has no List bound. An empty list returns silently, before any tip
            // is shown.
            List<PackageListInsModel> models = gvPackage.DataSource as List<PackageListInsModel>;
            if (models.Count == 0)
            {
                return;
            }
            List<PackageListInsModel> selectedModels = new List<PackageListInsModel>();
            foreach (PackageListInsModel item in models)
            {
                // Only ticked rows that are neither cancelled nor completed are sent. Ticked rows
                // outside that rule are skipped silently, provided at least one row qualifies.
                if (item.Selected && item.PackageStatus != PackageStatus.已撤
                    && item.PackageStatus != PackageStatus.完成)
                {
                    selectedModels.Add(item);
                }
            }
            if (selectedModels.Count == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), "请勾选正确的打包单.");
                return;
            }
            // Order: send the request, record the in-flight keys, then ask the presenter to reload
            // the instruction cache. OperatingRemove later clears each key.
            localPres.PackageStrategyAcitivate(selectedModels);
            foreach (var item in selectedModels)
            {
                localOperatingKeys.Add(item.InsBatchSerialNo);
            }
            localPres.RefreshInsCacheData();
        }

        /// <summary>
        /// 打包单暂停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsPause_Click(object sender, EventArgs e)
        {
            List<PackageListInsModel> models = gvPackage.DataSource as List<PackageListInsModel>;
            if (models.Count == 0)
            {
                return;
            }
            List<PackageListInsModel> selectedModels = new List<PackageListInsModel>();
            foreach (PackageListInsModel item in models)
            {
                // Pause also excludes packages that have not taken effect yet, which matches
                // buttonStatusSet disabling pause for that status.
                if (item.Selected && item.PackageStatus != PackageStatus.已撤
                    && item.PackageStatus != PackageStatus.完成
                    && item.PackageStatus != PackageStatus.未生效)
                {
                    selectedModels.Add(item);
                }
            }
            if (selectedModels.Count == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), "请勾选正确的打包单.");
                return;
            }
            localPres.PackageStrategyPause(selectedModels);
            foreach (var item in selectedModels)
            {
                localOperatingKeys.Add(item.InsBatchSerialNo);

            }
            localPres.RefreshInsCacheData();
        }

        /// <summary>
        /// 点击撤单按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsStop_Click(object sender, EventArgs e)
        {
            List<PackageListInsModel> models = gvPackage.DataSource as List<PackageListInsModel>;
            if (models.Count == 0)
            {
                return;
            }
            List<PackageListInsModel> selectedModels = new List<PackageListInsModel>();
            foreach (PackageListInsModel item in models)
            {
                if (item.Selected && item.PackageStatus != PackageStatus.已撤
                    && item.PackageStatus != PackageStatus.完成)
                {
                    selectedModels.Add(item);
                }
            }
            if (selectedModels.Count == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), "请勾选正确的打包单.");
                return;
            }
            // The mode is assigned first so that EntrustCancelNeedConfirm is read for this mode;
            // that flag decides whether the batch confirm dialog appears.
            PackageParamIntance.OrderMode = this.localOrderMode;
            this.packageInsCancel(selectedModels, PackageParamIntance.Intance.EntrustCancelNeedConfirm);
            // The cache reload is requested even if the cancel was refused or declined inside
            // packageInsCancel.
            localPres.RefreshInsCacheData();


        }
        /// <summary>方案修改</summary>
        private void btnInsChange_Click(object sender, EventArgs e)
        {
            // Modify works on the focused row, not on the ticked rows.
            PackageListInsModel packageModel = this.gvPackage.GetFocusedRow() as PackageListInsModel;
            if (packageModel == null || packageModel.StrategyCacheList.Count <= 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), "该打包单无策略，无参数可查看.");
                return;
            }
            // Only running, not-yet-effective and paused packages can be edited; every other
            // status gets a tip.
            if (packageModel.PackageStatus != PackageStatus.运行
                && packageModel.PackageStatus != PackageStatus.未生效
                && packageModel.PackageStatus != PackageStatus.暂停)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), "该打包单非正常状态下无法修改.");
                return;
            }
            using (var detailDialog = new StratageParamDetailDialog(packageModel.StrategyCacheList, packageModel.InsCacheList, packageModel.StratageTypeId, StratageParamStatus.Edit))
            {
                // Changes apply only when the dialog returns OK, and TemplateAfterUpdate carries
                // the edited template.
                if (detailDialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    var templateForm = detailDialog.TemplateAfterUpdate;
                    // Normal mode sends a direct strategy change; any other mode takes the advise
                    // path.
                    if (this.OrderMode == BatchConvertOrderMode.Normal)
                    {
                        localPres.PackageStratageChange(packageModel, templateForm, this.FindForm());
                    }
                    else
                    {
                        localPres.PackageStratageChangeAdvise(packageModel, templateForm, this.FindForm());
                    }
                }
            }
        }

        /// <summary>获取焦点行数据 自定义工具条获取焦点行数据</summary>
        public PackageListInsModel GetFocusedRowData()
        {
            return gvPackage.GetFocusedRow() as PackageListInsModel;
        }

        /// <summary>设置操作面板可用状态</summary>
        public void SetOperatePanelEnabled(bool enabled)
        {
            // Disables the whole button row, including modify, regardless of what buttonStatusSet
            // decided.
            this.pnlButton.Enabled = enabled;
        }

        /// <summary>
        /// 焦点定位最后一行
        /// </summary>
        public void FocusedRowAtLast()
        {
            // Before a partial or complete load there may be no rows to focus, so the request is
            // only remembered. Example: called during loading, it sets the flag, and the next
            // ViewStatusSet with a loaded status focuses the last row.
            if (localInitStatus != DataInitStatus.加载完成 && localInitStatus != DataInitStatus.部分加载)
            {
                localNeedFocusedRowAtLast = true;
                return;
            }
            localNeedFocusedRowAtLast = false;
            // The refresh runs first so RowCount includes newly added rows. With 5 rows the focus
            // goes to handle 4.
            gvPackage.RefreshData();
            gvPackage.FocusedRowHandle = gvPackage.RowCount - 1;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // The wait cursor is set before the reload request; this method does not restore it.
            ViewCursorSet(Cursors.WaitCursor);
            localPres.RefreshCacheData();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Close()
        {
            // The presenter is closed, then the two auto-run handlers are removed. A new delegate
            // for the same method on the same instance compares equal to the one that was
            // registered.
            localPres.Close();
            this.RemoveHandler(new Action(RefreshViewData));
            this.RemoveHandler(new Action(SetValue));
        }

        private void controlDataInit()
        {
            // The grid is bound to the presenter's list object itself, so rows the presenter adds
            // show up on the next RefreshData. The binding happens before the async load starts.
            gcPackage.DataSource = localPres.ViewModelList;
            localPres.DataAsyncInit();
            // Both handlers run every 3000 ms; they differ only in the boolean flag passed to
            // registration.
            this.RegisterAutoRunHandler(new Action(RefreshViewData), 3000, true);
            this.RegisterAutoRunHandler(new Action(SetValue), 3000, false);
        }

        private void buttonStatusSet()
        {
            // All three buttons start enabled and each ticked row can only disable some of them,
            // so with nothing ticked all three stay enabled. Example: one running row and one
            // paused row ticked disables start and pause, leaving only cancel.
            bool btnStart = true;
            bool btnPause = true;
            bool btnStop = true;
            // Throws if the grid has no List bound, which is why InitPub must run first.
            List<PackageListInsModel> models = gvPackage.DataSource as List<PackageListInsModel>;
            if (models.Count > 0)
            {
                List<PackageListInsModel> selectedModels = new List<PackageListInsModel>();
                foreach (PackageListInsModel item in models)
                {
                    if (item.Selected)
                    {
                        selectedModels.Add(item);
                    }
                }
                if (selectedModels.Count > 0)
                {
                    foreach (PackageListInsModel item in selectedModels)
                    {
                        // One completed or cancelled row among the ticked rows disables all three
                        // buttons for the whole selection.
                        if (item.PackageStatus == PackageStatus.已撤
                            || item.PackageStatus == PackageStatus.完成)
                        {
                            btnStart = false;
                            btnPause = false;
                            btnStop = false;
                        }
                        else if (item.PackageStatus == PackageStatus.启动中
                            || item.PackageStatus == PackageStatus.暂停中
                            || item.PackageStatus == PackageStatus.申报)
                        {
                            //【启动中,暂停中,申报】的状态不改变按钮状态
                        }
                        else if (item.PackageStatus == PackageStatus.撤销中)
                        {
                            //撤销中：启动、暂停按钮不可用
                            btnStart = false;
                            btnPause = false;
                        }
                        else if (item.PackageStatus == PackageStatus.未生效)
                        {
                            //暂停按钮不可用
                            btnPause = false;
                            //委托单付款未发送前，启动按钮为可用状态
                            if ((this.OrderMode == BatchConvertOrderMode.Advise || this.OrderMode == BatchConvertOrderMode.Decide) && item.AdviseStatus != '2')
                            {
                                // Reached in Advise or Decide mode for a not-yet-effective row
                                // whose AdviseStatus is not '2'; start then stays disabled. In
                                // Normal mode such a row leaves start enabled.
                                btnStart = false;
                            }
                        }
                        else if (item.PackageStatus == PackageStatus.申报中
                            || item.PackageStatus == PackageStatus.运行)
                        {
                            //启动按钮不可用
                            btnStart = false;
                        }
                        else if (item.PackageStatus == PackageStatus.暂停)
                        {
                            //暂停按钮不可用
                            btnPause = false;
                        }
                        else
                        {
                            //启动按钮不可用
                            btnStart = false;
                            //暂停按钮不可用
                            btnPause = false;
                            //撤单按钮不可用
                            btnStop = false;
                        }
                    }
                }
            }
            // The result is written to the buttons even when the list is empty, so the buttons are
            // re-enabled in that case.
            this.btnInsAcitivatey.Enabled = btnStart;
            this.btnInsPause.Enabled = btnPause;
            this.btnInsStop.Enabled = btnStop;
        }

        /// <summary>
        /// 方案撤销
        /// </summary>
        /// <param name="packageIns"></param>
        private void packageInsCancel(PackageListInsModel packageIns, bool needConfirm)
        {
            if (packageIns == null)
            {
                return;
            }
            // Checked before the confirmation, so a package with no qualifying instruction gets a
            // tip without being asked first.
            if (!packageIns.InsCacheList.Exists(temp => temp.InsStatus == cnsPackageTradeInsType))
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), "该打包单不是交易状态的委托，无法撤单.");
                return;
            }

            if (needConfirm && !OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), "方案撤销后将不可恢复，确定撤销该方案吗?"))
            {
                return;
            }

            // The canceling event is tied to the confirm path. A cancel started without
            // confirmation, as from ShowStrategyCancelResult, raises none.
            if (needConfirm && this.localPackageListCancelingEvent != null)
            {
                PackageListCancelingEventArgs pageeventArgs = new PackageListCancelingEventArgs()
                {
                    InsModel = packageIns,
                    IsFocusedRow = gvPackage.GetFocusedRow() == packageIns
                };
                this.localPackageListCancelingEvent(this, pageeventArgs);
            }
            // The request is sent before the key is recorded; OperatingRemove later releases the
            // key.
            localPres.PackageInsCancel(packageIns, this.localOrderMode);
            localOperatingKeys.Add(packageIns.InsBatchSerialNo);
        }

        /// <summary>
        /// 方案撤销
        /// </summary>
        /// <param name="packageIns"></param>
        private void packageInsCancel(List<PackageListInsModel> packageIns, bool needConfirm)
        {
            if (packageIns == null || packageIns.Count == 0)
            {
                return;
            }
            List<CancelPackageEntity> lst = new List<CancelPackageEntity>();
            foreach (var item in packageIns)
            {
                // One package without a qualifying instruction aborts the whole batch, including
                // packages already checked, and nothing is sent.
                if (!item.InsCacheList.Exists(temp => temp.InsStatus == cnsPackageTradeInsType))
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), "打包单 " + item.InsBatchSerialNo + " 不是交易状态的委托，无法撤单.");
                    return;
                }
                // Builds the rows shown in the confirm dialog from the package's display values.
                CancelPackageEntity dd = new CancelPackageEntity();
                dd.InsBatchSerialNo = item.InsBatchSerialNo;
                dd.StratageTypeName = item.StratageTypeName;
                dd.Progress = item.Progress;
                dd.PackageStautsStr = item.PackageStautsStr;
                lst.Add(dd);
            }

            if (needConfirm)
            {
                using (var ss = new ConfirmDialog<CancelPackageEntity>(lst, "方案撤销"))
                {
                    ss.Noun = "方案";
                    ss.Unit = "笔";
                    ss.Active = "撤销";

                    var result = ss.ShowDialog(this.FindForm());
                    var result1 = ss.NeedConfrim;
                    ss.Dispose();

                    // When the user turns off future confirmations, the setting is saved even if
                    // they then press Cancel, because the save comes before the result check.
                    if (!result1)
                    {
                        PackageParamIntance.Intance.EntrustCancelNeedConfirm = false;
                        PackageParamIntance.Intance.Save();
                    }

                    // Cancel stops the batch here, before any event or request.
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }

            if (needConfirm && this.localPackageListCancelingEvent != null)
            {
                foreach (var item in packageIns)
                {
                    PackageListCancelingEventArgs pageeventArgs = new PackageListCancelingEventArgs()
                    {
                        InsModel = item,
                        IsFocusedRow = gvPackage.GetFocusedRow() == item
                    };
                    this.localPackageListCancelingEvent(this, pageeventArgs);
                }
            }
            // The whole batch goes to the presenter in one call, after one canceling event per
            // package.
            localPres.PackageInsCancel(packageIns, this.localOrderMode);
            foreach (var item in packageIns)
            {
                localOperatingKeys.Add(item.InsBatchSerialNo);
            }
        }

        /// <summary>
        /// 方案策略撤销
        /// </summary>
        /// <param name="packageIns"></param>
        private void packageStrategyCancel(PackageListInsModel packageIns)
        {

            if (packageIns == null)
            {
                return;
            }

            if (!packageIns.StrategyCacheList.Exists(temp => !localUnStrategyStatus.Contains(temp.SchemeStatus)))
            {
                packageInsCancel(packageIns, true);
                return;
            }

            if (!OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), "方案撤销后将不可恢复，确定撤销该方案吗?"))
            {
                return;
            }
            if (this.localPackageListCancelingEvent != null)
            {
                PackageListCancelingEventArgs pageeventArgs = new PackageListCancelingEventArgs()
                {
                    InsModel = packageIns,
                    IsFocusedRow = gvPackage.GetFocusedRow() == packageIns
                };
                this.localPackageListCancelingEvent(this, pageeventArgs);
            }

            localPres.PackageStrategyCancel(packageIns);
            localOperatingKeys.Add(packageIns.InsBatchSerialNo);
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose(disposing);
        }


        /// <summary>
        /// Lays out the grid filling the space above a 37-pixel button panel docked at the bottom,
        /// and hooks the grid view's events and the button clicks to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcPackage = new BRITEREX.BizControlWF.GridControls.OGridControl();
            this.gvPackage = new BRITEREX.BizControlWF.GridControls.OGridView();
            this.pnlButton = new BRITEREX.BaseControlWF.OPanel();
            this.btnInsChange = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.btnInsStop = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.btnInsPause = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.btnInsAcitivatey = new BRITEREX.BaseControlWF.OFlatButtonH28();
            ((System.ComponentModel.ISupportInitialize)(this.gcPackage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPackage)).BeginInit();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcPackage
            // 
            this.gcPackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPackage.IsDrawBottomLine = false;
            this.gcPackage.Location = new System.Drawing.Point(0, 0);
            this.gcPackage.MainView = this.gvPackage;
            this.gcPackage.Name = "gcPackage";
            this.gcPackage.Size = new System.Drawing.Size(271, 516);
            this.gcPackage.TabIndex = 0;
            this.gcPackage.UseDisabledStatePainter = false;
            this.gcPackage.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPackage});
            // 
            // gvPackage
            // 
            this.gvPackage.GridControl = this.gcPackage;
            this.gvPackage.GridViewName = "gvPackage";
            this.gvPackage.IsCustomSort = false;
            this.gvPackage.Name = "gvPackage";
            this.gvPackage.OFindControlView = null;
            this.gvPackage.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvPackage.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvPackage.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvPackage.RefreshDataAction = null;
            this.gvPackage.ImageCellCustomImage += new System.EventHandler<BRITEREX.BizControlWF.GridControls.ImageCellCustomImageArgs>(this.gvPackage_ImageCellCustomImage);
            this.gvPackage.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvPackage_RowCellClick);
            this.gvPackage.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvPackage_RowCellStyle);
            this.gvPackage.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvPackage_ShowingEditor);
            this.gvPackage.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPackage_FocusedRowChanged);
            this.gvPackage.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPackage_CellValueChanging);
            // 
            // pnlButton
            // 
            this.pnlButton.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.IsControlColor;
            this.pnlButton.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.pnlButton.Controls.Add(this.btnInsChange);
            this.pnlButton.Controls.Add(this.oSeparateLabel1);
            this.pnlButton.Controls.Add(this.btnInsStop);
            this.pnlButton.Controls.Add(this.btnInsPause);
            this.pnlButton.Controls.Add(this.btnInsAcitivatey);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 516);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(271, 37);
            this.pnlButton.TabIndex = 11;
            // 
            // btnInsChange
            // 
            this.btnInsChange.DialogName = null;
            this.btnInsChange.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.四个汉字;
            this.btnInsChange.Location = new System.Drawing.Point(174, 5);
            this.btnInsChange.MenuName2 = null;
            this.btnInsChange.MenuName3 = null;
            this.btnInsChange.Name = "btnInsChange";
            this.btnInsChange.Size = new System.Drawing.Size(50, 28);
            this.btnInsChange.TabIndex = 4;
            this.btnInsChange.Text = "修改";
            this.btnInsChange.Click += new System.EventHandler(this.btnInsChange_Click);
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 0);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.UsualLine;
            this.oSeparateLabel1.Size = new System.Drawing.Size(271, 1);
            this.oSeparateLabel1.TabIndex = 3;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // btnInsStop
            // 
            this.btnInsStop.DialogName = null;
            this.btnInsStop.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.四个汉字;
            this.btnInsStop.Location = new System.Drawing.Point(121, 5);
            this.btnInsStop.MenuName2 = null;
            this.btnInsStop.MenuName3 = null;
            this.btnInsStop.Name = "btnInsStop";
            this.btnInsStop.Size = new System.Drawing.Size(50, 28);
            this.btnInsStop.TabIndex = 2;
            this.btnInsStop.Text = "撤销";
            this.btnInsStop.Click += new System.EventHandler(this.btnInsStop_Click);
            // 
            // btnInsPause
            // 
            this.btnInsPause.DialogName = null;
            this.btnInsPause.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.四个汉字;
            this.btnInsPause.Location = new System.Drawing.Point(68, 5);
            this.btnInsPause.MenuName2 = null;
            this.btnInsPause.MenuName3 = null;
            this.btnInsPause.Name = "btnInsPause";
            this.btnInsPause.Size = new System.Drawing.Size(50, 28);
            this.btnInsPause.TabIndex = 1;
            this.btnInsPause.Text = "暂停";
            this.btnInsPause.Click += new System.EventHandler(this.btnInsPause_Click);
            // 
            // btnInsAcitivatey
            // 
            this.btnInsAcitivatey.DialogName = null;
            this.btnInsAcitivatey.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.四个汉字;
            this.btnInsAcitivatey.Location = new System.Drawing.Point(15, 5);
            this.btnInsAcitivatey.MenuName2 = null;
            this.btnInsAcitivatey.MenuName3 = null;
            this.btnInsAcitivatey.Name = "btnInsAcitivatey";
            this.btnInsAcitivatey.Size = new System.Drawing.Size(50, 28);
            this.btnInsAcitivatey.TabIndex = 0;
            this.btnInsAcitivatey.Text = "启动";
            this.btnInsAcitivatey.Click += new System.EventHandler(this.btnInsAcitivatey_Click);
            // 
            // PackageListPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcPackage);
            this.Controls.Add(this.pnlButton);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PackageListPanel";
            this.Size = new System.Drawing.Size(271, 553);
            ((System.ComponentModel.ISupportInitialize)(this.gcPackage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPackage)).EndInit();
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private BRITEREX.BizControlWF.GridControls.OGridControl gcPackage;
        private BRITEREX.BizControlWF.GridControls.OGridView gvPackage;
        private BRITEREX.BaseControlWF.OPanel pnlButton;
        private OFlatButtonH28 btnInsStop;
        private OFlatButtonH28 btnInsPause;
        private OFlatButtonH28 btnInsAcitivatey;
        private OSeparateLabel oSeparateLabel1;
        private OFlatButtonH28 btnInsChange;

        #endregion
    }
}
