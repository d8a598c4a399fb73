/*
 * Lets the user browse, rename and delete stored strategy templates of one type. The grid is bound
 * to a template list taken from the StratageTemplateRecord singleton, and a side panel shows the
 * focused template. The constructor builds the presenter and the matching view in Init. OnLoad
 * binds the grid and keeps clones of every template in _cloneTemplateList. Those clones are used
 * to undo a rename that would duplicate another template's name. Deleting removes the entity from
 * the record's list, refreshes the grid and calls Save on the record. Failures the presenter
 * reports off the UI thread are marshalled back with BeginInvoke before a message box is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.Service.EQ.AC;
using BRITEREX.Service.EQ;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using BRITEREX.BaseControlWF;
using DevExpress.Utils;
using BRITEREX.BizControlWF.GridControls;
using System.Runtime.InteropServices;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 策略模板更新
    /// </summary>
    public class StratageTemplateUpdateForm : FlatForm, IBatchConvertOrderView
    {
        private IBatchConvertPresenter _pres;
        /// <summary>
        /// 模板类型
        /// </summary>
        private StratageTemplateType _templateType;

        /// <summary>
        /// 批量交易策略模板界面
        /// </summary>
        private IStratageTemplateView _view;

        /// <summary>
        /// 数据源
        /// </summary>
        List<StratageTemplateEntity> _entityList;

        /// <summary>
        /// 备份list
        /// </summary>
        List<StratageTemplateEntity> _cloneTemplateList;

        public StratageTemplateUpdateForm(StratageTemplateType templateType)
        {
            // Both lists start empty. OnLoad replaces _entityList with the record's list and fills
            // _cloneTemplateList.
            this._entityList = new List<StratageTemplateEntity>();
            this._cloneTemplateList = new List<StratageTemplateEntity>();
            InitializeComponent();
            this._templateType = templateType;
            this.Init();
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void Init()
        {
            // The presenter receives this form as its IBatchConvertOrderView, which is how
            // FailHandle gets called back.
            _pres = new BatchConvertOrderViewPresenter(this);

            // 初始化面板
            if (this._templateType == StratageTemplateType.BatchConvert)
            {
                StratageTemplateBatchConvertView view = new StratageTemplateBatchConvertView();

                _view = view;
                this.PanelDockToShow(view, this.oPanel2);
            }
            else if (this._templateType == StratageTemplateType.StockConvert)
            {
                StratageTemplateStockConvertView view = new StratageTemplateStockConvertView();

                _view = view;
                this.PanelDockToShow(view, this.oPanel2);
            }

            // 设置view初始值
            _view.SetValue(null);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The snapshot is cleared first, so a repeated OnLoad does not leave duplicate clones.
            this._cloneTemplateList.Clear();

            if (this._templateType == StratageTemplateType.BatchConvert)
            {
                // The grid is bound to the list the record returns, so grid edits and record Save
                // work on the same entities.
                _entityList = StratageTemplateRecord.Instance.BatchConvertTemplates;
            }
            else if (this._templateType == StratageTemplateType.StockConvert)
            {
                _entityList = StratageTemplateRecord.Instance.StockConvertTemplates;
            }
            // 设置数据源
            this.grdcStratage.DataSource = _entityList;

            // Each clone keeps the name a template had when the form loaded. The rename check
            // looks clones up by StratageId.
            this._entityList.ForEach(delegate(StratageTemplateEntity template)
            {
                this._cloneTemplateList.Add(template.Clone() as StratageTemplateEntity);
            });

            grdcStratage.RefreshDataSource();
        }

        /// <summary>
        /// Does nothing unless the user confirms. The entity is removed from the record's list for
        /// the current type, and the grid is refreshed. Save is then called, so the deletion is
        /// kept beyond this form. The matching clone stays in _cloneTemplateList, but nothing reads
        /// it once its row is gone.
        /// </summary>
        private void DelFunc(StratageTemplateEntity selectEntity)
        {
            if (OMsgBoxUtility.ShowConfirmOK(this.FindForm(), "确认要删除当前模板？", 0))
            {

                if (this._templateType == StratageTemplateType.BatchConvert)
                {
                    StratageTemplateRecord.Instance.BatchConvertTemplates.Remove(selectEntity);
                    _entityList = StratageTemplateRecord.Instance.BatchConvertTemplates;
                }
                else if (this._templateType == StratageTemplateType.StockConvert)
                {
                    StratageTemplateRecord.Instance.StockConvertTemplates.Remove(selectEntity);
                    _entityList = StratageTemplateRecord.Instance.StockConvertTemplates;
                }
                this.grdcStratage.RefreshDataSource();
                StratageTemplateRecord.Instance.Save();
            }
        }

        #region Methods

        /// <summary>
        /// 面板Parent容器呈现面板
        /// <param name="panel">呈现的面板</param>
        /// <param name="container">面板的Parent容器</param>
        /// </summary>
        void PanelDockToShow(OUserControl panel, Control container)
        {
            // The finally block releases the paint lock even if adding the view throws. The lock
            // is applied only when the form has a parent.
            try
            {
                if (this.Parent != null)
                {
                    LockWindowUpdate(this.Parent.Handle);
                }

                panel.Dock = System.Windows.Forms.DockStyle.Fill;
                container.Controls.Add(panel);
            }
            finally
            {
                if (this.Parent != null)
                {
                    LockWindowUpdate(IntPtr.Zero);
                }
            }
        }

        #endregion

        #region Events

        [DllImport("User32.dll")]
        static extern bool LockWindowUpdate(IntPtr hWndLock);

        /// <summary>
        /// 当前行改变
        /// </summary>
        private void grdvStratage_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // If the focused row is not a StratageTemplateEntity, the as-cast yields null, and the
            // view receives null just as it does in Init.
            StratageTemplateEntity selectEntity = grdvStratage.GetFocusedRow() as StratageTemplateEntity;
            this._view.SetValue(selectEntity);
        }

        /// <summary>
        /// 点击table里的操作
        /// </summary>
        private void grdvStratage_OperatCellClick(object sender, OperatorCellClickEventArgs e)
        {
            StratageTemplateEntity selectEntity = this.grdvStratage.GetRow(e.RowHandle) as StratageTemplateEntity;
            // Only the "Del" operator column has an action; clicks in other operator columns are
            // ignored.
            if (e.Column.FieldName == "Del")
            {
                this.DelFunc(selectEntity);
            }
        }

        /// <summary>
        /// 表格内的单元格内容值改变
        /// </summary>
        private void grdvStratage_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            int handle = e.RowHandle;
            // StratageId is the key that links a grid row to both the live list and the clone
            // snapshot.
            int selectedStratageId = Convert.ToInt32(this.grdvStratage.GetRowCellValue(handle, "StratageId"));
            switch (e.Column.FieldName)
            {
                case "StratageName":
                    // Only the "StratageName" column is checked. For example, if id 1 is "A" and
                    // id 2 is "B" and the user renames id 2 to "A", Find returns id 1. A tip is
                    // then shown and id 2's name is set back to "B".
                    foreach (var item in _entityList)
                    {
                        if (item.StratageId == selectedStratageId)
                        {
                            StratageTemplateEntity findTemplate = _entityList.Find(delegate(StratageTemplateEntity template)
                            {
                                // Only other templates count, so keeping a template's own name is
                                // accepted. The name match is an exact string comparison.
                                return template.StratageId != selectedStratageId && template.StratageName == e.Value.ToString();
                            });

                            if (findTemplate != null)
                            {
                                OMsgBoxUtility.ShowTips(this.FindForm(), "选择的模板已经存在，请重新选择！", true);

                                StratageTemplateEntity clone = _cloneTemplateList.Find(delegate(StratageTemplateEntity template)
                                {
                                    return template.StratageId == selectedStratageId;
                                });
                                // The restored name comes from the load-time snapshot. A rename to
                                // a duplicate name therefore also discards any earlier rename of
                                // that template made in this session.
                                item.StratageName = clone.StratageName;
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// 错误处理（该方法在线程中执行）
        /// </summary>
        /// <param name="ex"></param>
        void IBatchConvertOrderView.FailHandle(Exception ex)
        {
            // BeginInvoke queues InnerFailHandle on the UI thread and returns without waiting for
            // the message box.
            this.BeginInvoke(new Action<Exception>(InnerFailHandle), ex);
        }

        /// <summary>
        /// 内部错误处理
        /// </summary>
        /// <param name="ex"></param>
        private void InnerFailHandle(Exception ex)
        {
            OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
        }

        #endregion

        #region 释放资源
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.grdcStratage = new BRITEREX.BizControlWF.GridControls.OGridControl();
            this.grdvStratage = new BRITEREX.BizControlWF.GridControls.OGridView();
            this.oPanel2 = new BRITEREX.BaseControlWF.OPanel();
            this.oSplitContainer1 = new BRITEREX.BaseControlWF.OSplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.grdcStratage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvStratage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oSplitContainer1)).BeginInit();
            this.oSplitContainer1.Panel1.SuspendLayout();
            this.oSplitContainer1.Panel2.SuspendLayout();
            this.oSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdcStratage
            // 
            this.grdcStratage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdcStratage.IsDrawBottomLine = false;
            this.grdcStratage.Location = new System.Drawing.Point(0, 0);
            this.grdcStratage.MainView = this.grdvStratage;
            this.grdcStratage.Name = "grdcStratage";
            this.grdcStratage.Size = new System.Drawing.Size(320, 567);
            this.grdcStratage.TabIndex = 0;
            this.grdcStratage.UseDisabledStatePainter = false;
            this.grdcStratage.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvStratage});
            // 
            // grdvStratage
            // 
            this.grdvStratage.GridControl = this.grdcStratage;
            this.grdvStratage.GridViewName = "grdvStratage";
            this.grdvStratage.IsCustomSort = false;
            this.grdvStratage.Name = "grdvStratage";
            this.grdvStratage.OFindControlView = null;
            this.grdvStratage.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdvStratage.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.grdvStratage.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.grdvStratage.RefreshDataAction = null;
            this.grdvStratage.OperatCellClick += new System.EventHandler<BRITEREX.BizControlWF.GridControls.OperatorCellClickEventArgs>(this.grdvStratage_OperatCellClick);
            this.grdvStratage.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdvStratage_FocusedRowChanged);
            this.grdvStratage.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdvStratage_CellValueChanged);
            // 
            // oPanel2
            // 
            this.oPanel2.AutoSize = true;
            this.oPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oPanel2.Location = new System.Drawing.Point(0, 0);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Size = new System.Drawing.Size(381, 567);
            this.oPanel2.TabIndex = 3;
            // 
            // oSplitContainer1
            // 
            this.oSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.oSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oSplitContainer1.DoubleBuffered = true;
            this.oSplitContainer1.Location = new System.Drawing.Point(0, 33);
            this.oSplitContainer1.Name = "oSplitContainer1";
            // 
            // oSplitContainer1.Panel1
            // 
            this.oSplitContainer1.Panel1.Controls.Add(this.grdcStratage);
            // 
            // oSplitContainer1.Panel2
            // 
            this.oSplitContainer1.Panel2.Controls.Add(this.oPanel2);
            this.oSplitContainer1.percentPanel1 = new double?(0D);
            this.oSplitContainer1.Size = new System.Drawing.Size(705, 567);
            this.oSplitContainer1.SpliterPanelState = HSUCF.Controls.SplitContainer.hsSpliterPanelState.Panel1IsFixed;
            this.oSplitContainer1.SplitterDistance = 320;
            this.oSplitContainer1.TabIndex = 4;
            this.oSplitContainer1._minSize = 0;
            // 
            // StratageTemplateUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 600);
            this.Controls.Add(this.oSplitContainer1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "StratageTemplateUpdateForm";
            this.Text = "批量交易策略模板更新";
            ((System.ComponentModel.ISupportInitialize)(this.grdcStratage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvStratage)).EndInit();
            this.oSplitContainer1.Panel1.ResumeLayout(false);
            this.oSplitContainer1.Panel2.ResumeLayout(false);
            this.oSplitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oSplitContainer1)).EndInit();
            this.oSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private BRITEREX.BizControlWF.GridControls.OGridControl grdcStratage;
        private BRITEREX.BizControlWF.GridControls.OGridView grdvStratage;
        private BRITEREX.BaseControlWF.OPanel oPanel2;
        private BRITEREX.BaseControlWF.OSplitContainer oSplitContainer1;

        #endregion
    }
}
