namespace BRITEREX.Menu.Trade.BatchConvert
{
public partial class BatchConvertPreviewPanel : global::BRITEREX.BaseControlWF.OUserControl, IBatchConvertPreView
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void InitializeComponent()
{
this.components = new System.ComponentModel.Container();
this.tcStock = new global::BRITEREX.BaseControlWF.OTabControl();
this.tabSell = new System.Windows.Forms.TabPage();
this.ckbAllSell = new global::BRITEREX.BaseControlWF.OCheckBox();
this.grdcSell = new global::BRITEREX.BizControlWF.GridControls.OGridControl();
this.grdvSell = new global::BRITEREX.BizControlWF.GridControls.OGridView();
this.tabBuy = new System.Windows.Forms.TabPage();
this.ckbAllBuy = new global::BRITEREX.BaseControlWF.OCheckBox();
this.grdcBuy = new global::BRITEREX.BizControlWF.GridControls.OGridControl();
this.grdvBuy = new global::BRITEREX.BizControlWF.GridControls.OGridView();
this.oPanel2 = new global::BRITEREX.BaseControlWF.OPanel();
this.oPanel3 = new global::BRITEREX.BaseControlWF.OPanel();
this.ckbExcludeSTLimit = new global::BRITEREX.BaseControlWF.OCheckBox();
this.ckbExcludeDownLimit = new global::BRITEREX.BaseControlWF.OCheckBox();
this.ckbExcludeUpLimit = new global::BRITEREX.BaseControlWF.OCheckBox();
this.ckbExcludeStopLimit = new global::BRITEREX.BaseControlWF.OCheckBox();
this.btnReCalculate = new global::BRITEREX.BaseControlWF.OFlatButtonH20();
this.btnAddStock = new global::BRITEREX.BaseControlWF.OFlatButtonH20();
this.oPanel4 = new global::BRITEREX.BaseControlWF.OPanel();
this.oPanel5 = new global::BRITEREX.BaseControlWF.OPanel();
this.resultToolTipSell = new global::BRITEREX.BaseControlWF.OToolTip(this.components);
this.resultToolTipBuy = new global::BRITEREX.BaseControlWF.OToolTip(this.components);
this.totalPanel1 = new global::BRITEREX.EquityCommon.TotalPanel();
this.oPanel1 = new global::BRITEREX.BaseControlWF.OPanel();
((System.ComponentModel.ISupportInitialize)(this.tcStock)).BeginInit();
this.tcStock.SuspendLayout();
this.tabSell.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.grdcSell)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.grdvSell)).BeginInit();
this.tabBuy.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.grdcBuy)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.grdvBuy)).BeginInit();
this.oPanel2.SuspendLayout();
this.oPanel3.SuspendLayout();
this.oPanel4.SuspendLayout();
this.oPanel5.SuspendLayout();
this.oPanel1.SuspendLayout();
this.SuspendLayout();
// 
// tcStock
// 
this.tcStock.Controls.Add(this.tabSell);
this.tcStock.Controls.Add(this.tabBuy);
this.tcStock.Dock = global::System.Windows.Forms.DockStyle.Fill;
this.tcStock.Font = new global::System.Drawing.Font("Arial", 9F);
this.tcStock.Location = new global::System.Drawing.Point(0, 0);
this.tcStock.Margin = new global::System.Windows.Forms.Padding(0);
this.tcStock.MenuName2 = null;
this.tcStock.MenuName3 = null;
this.tcStock.Multiline = true;
this.tcStock.Name = "tcStock";
this.tcStock.SelectedIndex = 0;
this.tcStock.Size = new global::System.Drawing.Size(942, 590);
this.tcStock.TabIndex = 0;
// 
// tabSell
// 
this.tabSell.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
this.tabSell.Controls.Add(this.ckbAllSell);
this.tabSell.Controls.Add(this.grdcSell);
this.tabSell.Location = new global::System.Drawing.Point(0, 27);
this.tabSell.Margin = new global::System.Windows.Forms.Padding(3, 5, 3, 5);
this.tabSell.Name = "tabSell";
this.tabSell.Size = new global::System.Drawing.Size(942, 563);
this.tabSell.TabIndex = 0;
this.tabSell.Text = "卖出";
// 
// ckbAllSell
// 
this.ckbAllSell.AutoSize = false;
this.ckbAllSell.Checked = true;
this.ckbAllSell.CheckState = global::System.Windows.Forms.CheckState.Checked;
this.ckbAllSell.Location = new global::System.Drawing.Point(9, 3);
this.ckbAllSell.MinimumSize = new global::System.Drawing.Size(16, 18);
this.ckbAllSell.Name = "ckbAllSell";
this.ckbAllSell.Size = new global::System.Drawing.Size(16, 18);
this.ckbAllSell.TabIndex = 118;
this.ckbAllSell.UseVisualStyleBackColor = false;
this.ckbAllSell.CheckedChanged += new global::System.EventHandler(this.ckbAllSell_CheckedChanged);
// 
// grdcSell
// 
this.grdcSell.BottomLineColor = global::System.Drawing.Color.Black;
this.grdcSell.Dock = global::System.Windows.Forms.DockStyle.Fill;
this.grdcSell.Font = new global::System.Drawing.Font("Arial", 9F);
this.grdcSell.HeaderLineColor = global::System.Drawing.Color.Transparent;
this.grdcSell.HeaderLineColor2 = global::System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
this.grdcSell.IsDrawBottomLine = false;
this.grdcSell.Location = new global::System.Drawing.Point(0, 0);
this.grdcSell.MainView = this.grdvSell;
this.grdcSell.Margin = new global::System.Windows.Forms.Padding(0);
this.grdcSell.Name = "grdcSell";
this.grdcSell.Size = new global::System.Drawing.Size(942, 563);
this.grdcSell.TabIndex = 0;
this.grdcSell.UseDisabledStatePainter = false;
this.grdcSell.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvSell});
this.grdcSell.LocationChanged += new global::System.EventHandler(this.grdcSell_LocationChanged);
this.grdcSell.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.grdcSell_MouseMove);
// 
// grdvSell
// 
this.grdvSell.GridControl = this.grdcSell;
this.grdvSell.GridViewName = "BRITEREX.Menu.Trade.BatchConvert.BatchConvertListPanel";
this.grdvSell.IsCustomSort = false;
this.grdvSell.Name = "grdvSell";
this.grdvSell.OFindControlView = null;
this.grdvSell.OptionsSelection.MultiSelect = false;
this.grdvSell.RefreshDataAction = null;
this.grdvSell.RowMouseLeave += new global::System.EventHandler<global::BRITEREX.BizControlWF.GridControls.OGridViewRowMouseArgs>(this.grdvSell_RowMouseLeave);
this.grdvSell.ImageCellCustomImage += new global::System.EventHandler<global::BRITEREX.BizControlWF.GridControls.ImageCellCustomImageArgs>(this.grdvSell_ImageCellCustomImage);
this.grdvSell.ShowingEditor += new global::System.ComponentModel.CancelEventHandler(this.grdvSell_ShowingEditor);
this.grdvSell.ShownEditor += new global::System.EventHandler(this.grdvSell_ShownEditor);
this.grdvSell.CellValueChanged += new global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdvSell_CellValueChanged);
this.grdvSell.CellValueChanging += new global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdvSell_CellValueChanging);
this.grdvSell.CustomColumnDisplayText += new global::DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grdv_CustomColumnDisplayText);
// 
// tabBuy
// 
this.tabBuy.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
this.tabBuy.Controls.Add(this.ckbAllBuy);
this.tabBuy.Controls.Add(this.grdcBuy);
this.tabBuy.Location = new global::System.Drawing.Point(0, 27);
this.tabBuy.Margin = new global::System.Windows.Forms.Padding(3, 5, 3, 5);
this.tabBuy.Name = "tabBuy";
this.tabBuy.Size = new global::System.Drawing.Size(942, 563);
this.tabBuy.TabIndex = 1;
this.tabBuy.Text = "买入";
// 
// ckbAllBuy
// 
this.ckbAllBuy.AutoSize = false;
this.ckbAllBuy.Checked = true;
this.ckbAllBuy.CheckState = global::System.Windows.Forms.CheckState.Checked;
this.ckbAllBuy.Location = new global::System.Drawing.Point(9, 3);
this.ckbAllBuy.MinimumSize = new global::System.Drawing.Size(16, 18);
this.ckbAllBuy.Name = "ckbAllBuy";
this.ckbAllBuy.Size = new global::System.Drawing.Size(16, 18);
this.ckbAllBuy.TabIndex = 119;
this.ckbAllBuy.UseVisualStyleBackColor = false;
this.ckbAllBuy.CheckedChanged += new global::System.EventHandler(this.ckbAllBuy_CheckedChanged);
// 
// grdcBuy
// 
this.grdcBuy.BottomLineColor = global::System.Drawing.Color.Black;
this.grdcBuy.Dock = global::System.Windows.Forms.DockStyle.Fill;
this.grdcBuy.HeaderLineColor = global::System.Drawing.Color.Transparent;
this.grdcBuy.HeaderLineColor2 = global::System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
this.grdcBuy.IsDrawBottomLine = false;
this.grdcBuy.IsDrawHeaderLine = true;
this.grdcBuy.IsDrawHeaderLine2 = true;
this.grdcBuy.Location = new global::System.Drawing.Point(0, 0);
this.grdcBuy.MainView = this.grdvBuy;
this.grdcBuy.Margin = new global::System.Windows.Forms.Padding(0);
this.grdcBuy.Name = "grdcBuy";
this.grdcBuy.Size = new global::System.Drawing.Size(942, 563);
this.grdcBuy.TabIndex = 0;
this.grdcBuy.UseDisabledStatePainter = false;
this.grdcBuy.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvBuy});
this.grdcBuy.LocationChanged += new global::System.EventHandler(this.grdcBuy_LocationChanged);
this.grdcBuy.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.grdcBuy_MouseMove);
// 
// grdvBuy
// 
this.grdvBuy.GridControl = this.grdcBuy;
this.grdvBuy.GridViewName = "BRITEREX.Menu.Trade.BatchConvert.BatchConvertListPanel";
this.grdvBuy.IsCustomSort = false;
this.grdvBuy.Name = "grdvBuy";
this.grdvBuy.OFindControlView = null;
this.grdvBuy.OptionsSelection.MultiSelect = false;
this.grdvBuy.RefreshDataAction = null;
this.grdvBuy.RowMouseLeave += new global::System.EventHandler<global::BRITEREX.BizControlWF.GridControls.OGridViewRowMouseArgs>(this.grdvBuy_RowMouseLeave);
this.grdvBuy.ImageCellCustomImage += new global::System.EventHandler<global::BRITEREX.BizControlWF.GridControls.ImageCellCustomImageArgs>(this.grdvBuy_ImageCellCustomImage);
this.grdvBuy.ShowingEditor += new global::System.ComponentModel.CancelEventHandler(this.grdvBuy_ShowingEditor);
this.grdvBuy.ShownEditor += new global::System.EventHandler(this.grdvBuy_ShownEditor);
this.grdvBuy.CellValueChanged += new global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdvBuy_CellValueChanged);
this.grdvBuy.CellValueChanging += new global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdvBuy_CellValueChanging);
this.grdvBuy.CustomColumnDisplayText += new global::DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grdv_CustomColumnDisplayText);
// 
// oPanel2
// 
this.oPanel2.AutoSize = true;
this.oPanel2.BackColorStyle = global::BRITEREX.BaseControlWF.PnlBackColorEnum.PnlBackColor_White_StepDown;
this.oPanel2.Controls.Add(this.oPanel3);
this.oPanel2.Font = new global::System.Drawing.Font("Arial", 9F);
this.oPanel2.LayoutBottom = 0;
this.oPanel2.LayoutLeft = 0;
this.oPanel2.LayoutMargin = new global::System.Windows.Forms.Padding(0);
this.oPanel2.LayoutRight = 0;
this.oPanel2.LayoutTop = 0;
this.oPanel2.Location = new global::System.Drawing.Point(167, 0);
this.oPanel2.Margin = new global::System.Windows.Forms.Padding(0);
this.oPanel2.Name = "oPanel2";
this.oPanel2.Size = new global::System.Drawing.Size(369, 26);
this.oPanel2.TabIndex = 1;
// 
// oPanel3
// 
this.oPanel3.BackColorStyle = global::BRITEREX.BaseControlWF.PnlBackColorEnum.None;
this.oPanel3.Controls.Add(this.ckbExcludeSTLimit);
this.oPanel3.Controls.Add(this.ckbExcludeDownLimit);
this.oPanel3.Controls.Add(this.ckbExcludeUpLimit);
this.oPanel3.Controls.Add(this.ckbExcludeStopLimit);
this.oPanel3.Location = new global::System.Drawing.Point(3, 5);
this.oPanel3.Margin = new global::System.Windows.Forms.Padding(0);
this.oPanel3.Name = "oPanel3";
this.oPanel3.Size = new global::System.Drawing.Size(361, 21);
this.oPanel3.TabIndex = 7;
// 
// ckbExcludeSTLimit
// 
this.ckbExcludeSTLimit.CheckBoxColorStyle = global::BRITEREX.BaseControlWF.OCheckBoxColorStyle.CheckBoxWhite;
this.ckbExcludeSTLimit.Location = new global::System.Drawing.Point(264, 0);
this.ckbExcludeSTLimit.Margin = new global::System.Windows.Forms.Padding(0);
this.ckbExcludeSTLimit.MinimumSize = new global::System.Drawing.Size(16, 18);
this.ckbExcludeSTLimit.Name = "ckbExcludeSTLimit";
this.ckbExcludeSTLimit.Size = new global::System.Drawing.Size(94, 21);
this.ckbExcludeSTLimit.TabIndex = 3;
this.ckbExcludeSTLimit.Text = "剔除当日ST";
this.ckbExcludeSTLimit.UseVisualStyleBackColor = false;
this.ckbExcludeSTLimit.CheckedChanged += new global::System.EventHandler(this.ckbExcludeSTLimit_CheckedChanged);
// 
// ckbExcludeDownLimit
// 
this.ckbExcludeDownLimit.CheckBoxColorStyle = global::BRITEREX.BaseControlWF.OCheckBoxColorStyle.CheckBoxWhite;
this.ckbExcludeDownLimit.Location = new global::System.Drawing.Point(177, 0);
this.ckbExcludeDownLimit.Margin = new global::System.Windows.Forms.Padding(0);
this.ckbExcludeDownLimit.MinimumSize = new global::System.Drawing.Size(16, 18);
this.ckbExcludeDownLimit.Name = "ckbExcludeDownLimit";
this.ckbExcludeDownLimit.Size = new global::System.Drawing.Size(91, 21);
this.ckbExcludeDownLimit.TabIndex = 2;
this.ckbExcludeDownLimit.Text = "剔除当日跌停";
this.ckbExcludeDownLimit.UseVisualStyleBackColor = false;
this.ckbExcludeDownLimit.CheckedChanged += new global::System.EventHandler(this.ckbExcludeDownLimit_CheckedChanged);
// 
// ckbExcludeUpLimit
// 
this.ckbExcludeUpLimit.CheckBoxColorStyle = global::BRITEREX.BaseControlWF.OCheckBoxColorStyle.CheckBoxWhite;
this.ckbExcludeUpLimit.Location = new global::System.Drawing.Point(90, 0);
this.ckbExcludeUpLimit.Margin = new global::System.Windows.Forms.Padding(0);
this.ckbExcludeUpLimit.MinimumSize = new global::System.Drawing.Size(16, 18);
this.ckbExcludeUpLimit.Name = "ckbExcludeUpLimit";
this.ckbExcludeUpLimit.Size = new global::System.Drawing.Size(91, 21);
this.ckbExcludeUpLimit.TabIndex = 1;
this.ckbExcludeUpLimit.Text = "剔除当日涨停";
this.ckbExcludeUpLimit.UseVisualStyleBackColor = false;
this.ckbExcludeUpLimit.CheckedChanged += new global::System.EventHandler(this.ckbExcludeUpLimit_CheckedChanged);
// 
// ckbExcludeStopLimit
// 
this.ckbExcludeStopLimit.CheckBoxColorStyle = global::BRITEREX.BaseControlWF.OCheckBoxColorStyle.CheckBoxWhite;
this.ckbExcludeStopLimit.Location = new global::System.Drawing.Point(3, 0);
this.ckbExcludeStopLimit.Margin = new global::System.Windows.Forms.Padding(0);
this.ckbExcludeStopLimit.MinimumSize = new global::System.Drawing.Size(16, 18);
this.ckbExcludeStopLimit.Name = "ckbExcludeStopLimit";
this.ckbExcludeStopLimit.Size = new global::System.Drawing.Size(91, 21);
this.ckbExcludeStopLimit.TabIndex = 0;
this.ckbExcludeStopLimit.Text = "剔除当日停牌";
this.ckbExcludeStopLimit.UseVisualStyleBackColor = false;
this.ckbExcludeStopLimit.CheckedChanged += new global::System.EventHandler(this.ckbExcludeStopLimit_CheckedChanged);
// 
// btnReCalculate
// 
this.btnReCalculate.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
this.btnReCalculate.DialogName = null;
this.btnReCalculate.EButtonType = global::BRITEREX.BaseControlWF.EButtonTypeH20.H20BtnMiniFunction;
this.btnReCalculate.Location = new global::System.Drawing.Point(8, 1);
this.btnReCalculate.MenuName2 = null;
this.btnReCalculate.MenuName3 = null;
this.btnReCalculate.Name = "btnReCalculate";
this.btnReCalculate.Size = new global::System.Drawing.Size(68, 20);
this.btnReCalculate.TabIndex = 13;
this.btnReCalculate.Text = "重算行权";
this.btnReCalculate.Click += new global::System.EventHandler(this.btnReCalculate_Click);
// 
// btnAddStock
// 
this.btnAddStock.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
this.btnAddStock.DialogName = null;
this.btnAddStock.EButtonType = global::BRITEREX.BaseControlWF.EButtonTypeH20.H20BtnMiniFunction;
this.btnAddStock.Location = new global::System.Drawing.Point(81, 1);
this.btnAddStock.MenuName2 = null;
this.btnAddStock.MenuName3 = null;
this.btnAddStock.Name = "btnAddStock";
this.btnAddStock.Size = new global::System.Drawing.Size(68, 20);
this.btnAddStock.TabIndex = 14;
this.btnAddStock.Text = "新增股票";
this.btnAddStock.Click += new global::System.EventHandler(this.btnAddStock_Click);
// 
// oPanel4
// 
this.oPanel4.Controls.Add(this.oPanel2);
this.oPanel4.Controls.Add(this.oPanel5);
this.oPanel4.Controls.Add(this.tcStock);
this.oPanel4.Dock = global::System.Windows.Forms.DockStyle.Fill;
this.oPanel4.Location = new global::System.Drawing.Point(0, 0);
this.oPanel4.Name = "oPanel4";
this.oPanel4.Size = new global::System.Drawing.Size(942, 590);
this.oPanel4.TabIndex = 120;
// 
// oPanel5
// 
this.oPanel5.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
this.oPanel5.BackColorStyle = global::BRITEREX.BaseControlWF.PnlBackColorEnum.PnlBackColor_White_StepDown;
this.oPanel5.Controls.Add(this.btnReCalculate);
this.oPanel5.Controls.Add(this.btnAddStock);
this.oPanel5.Location = new global::System.Drawing.Point(786, 2);
this.oPanel5.Name = "oPanel5";
this.oPanel5.Size = new global::System.Drawing.Size(152, 22);
this.oPanel5.TabIndex = 119;
// 
// resultToolTipSell
// 
this.resultToolTipSell.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
this.resultToolTipSell.TagEx = null;
// 
// resultToolTipBuy
// 
this.resultToolTipBuy.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
this.resultToolTipBuy.TagEx = null;
// 
// totalPanel1
// 
this.totalPanel1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
this.totalPanel1.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
this.totalPanel1.Location = new global::System.Drawing.Point(0, 3);
this.totalPanel1.Name = "totalPanel1";
this.totalPanel1.Size = new global::System.Drawing.Size(942, 35);
this.totalPanel1.TabIndex = 119;
this.totalPanel1.TotalGroupInfo1.LabelFont2 = global::BRITEREX.EquityCommon.TotalFontStyle.Normal;
this.totalPanel1.TotalGroupInfo1.LabelForeColorStyle2 = global::BRITEREX.BaseControlWF.LblForeColorEnum.yellow;
this.totalPanel1.TotalGroupInfo1.LabelText1 = "买入总量(股):";
this.totalPanel1.TotalGroupInfo1.LabelText2 = null;
this.totalPanel1.TotalGroupInfo1.TotalGroupVisible = true;
this.totalPanel1.TotalGroupInfo2.LabelFont2 = global::BRITEREX.EquityCommon.TotalFontStyle.Normal;
this.totalPanel1.TotalGroupInfo2.LabelForeColorStyle2 = global::BRITEREX.BaseControlWF.LblForeColorEnum.yellow;
this.totalPanel1.TotalGroupInfo2.LabelText1 = "卖出总量(股):";
this.totalPanel1.TotalGroupInfo2.LabelText2 = null;
this.totalPanel1.TotalGroupInfo2.TotalGroupVisible = true;
this.totalPanel1.TotalGroupInfo3.LabelFont2 = global::BRITEREX.EquityCommon.TotalFontStyle.Normal;
this.totalPanel1.TotalGroupInfo3.LabelForeColorStyle2 = global::BRITEREX.BaseControlWF.LblForeColorEnum.White;
this.totalPanel1.TotalGroupInfo3.LabelText1 = "净买入:";
this.totalPanel1.TotalGroupInfo3.LabelText2 = null;
this.totalPanel1.TotalGroupInfo3.TotalGroupVisible = true;
this.totalPanel1.TotalGroupInfo4.LabelText2 = null;
this.totalPanel1.TotalGroupInfo4.TotalGroupVisible = false;
this.totalPanel1.TotalGroupInfo5.LabelText2 = null;
this.totalPanel1.TotalGroupInfo5.TotalGroupVisible = false;
this.totalPanel1.TotalGroupInfo6.LabelFont2 = global::BRITEREX.EquityCommon.TotalFontStyle.Normal;
this.totalPanel1.TotalGroupInfo6.LabelForeColorStyle2 = global::BRITEREX.BaseControlWF.LblForeColorEnum.White;
this.totalPanel1.TotalGroupInfo6.LabelText2 = null;
this.totalPanel1.TotalGroupInfo6.LabelText3 = "买入金额(万元):";
this.totalPanel1.TotalGroupInfo6.TotalGroupVisible = true;
this.totalPanel1.TotalGroupInfo7.LabelFont2 = global::BRITEREX.EquityCommon.TotalFontStyle.Normal;
this.totalPanel1.TotalGroupInfo7.LabelForeColorStyle2 = global::BRITEREX.BaseControlWF.LblForeColorEnum.White;
this.totalPanel1.TotalGroupInfo7.LabelText1 = null;
this.totalPanel1.TotalGroupInfo7.LabelText2 = null;
this.totalPanel1.TotalGroupInfo7.LabelText3 = "卖出金额(万元):";
this.totalPanel1.TotalGroupInfo7.TotalGroupVisible = true;
this.totalPanel1.TotalGroupInfo8.LabelText1 = null;
this.totalPanel1.TotalGroupInfo8.LabelText2 = null;
this.totalPanel1.TotalGroupInfo8.LabelText3 = null;
this.totalPanel1.TotalGroupInfo8.TotalGroupVisible = false;
// 
// oPanel1
// 
this.oPanel1.Controls.Add(this.totalPanel1);
this.oPanel1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
this.oPanel1.Location = new global::System.Drawing.Point(0, 590);
this.oPanel1.Name = "oPanel1";
this.oPanel1.Size = new global::System.Drawing.Size(942, 38);
this.oPanel1.TabIndex = 120;
// 
// BatchConvertPreviewPanel
// 
this.AutoScaleDimensions = new global::System.Drawing.SizeF(8F, 17F);
this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
this.Controls.Add(this.oPanel4);
this.Controls.Add(this.oPanel1);
this.Font = new global::System.Drawing.Font("Arial", 9F);
this.Name = "BRITEREX.Menu.Trade.BatchConvert.BatchConvertPreviewPanel";
this.Size = new global::System.Drawing.Size(942, 628);
((System.ComponentModel.ISupportInitialize)(this.tcStock)).EndInit();
this.tcStock.ResumeLayout(false);
this.tabSell.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.grdcSell)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.grdvSell)).EndInit();
this.tabBuy.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.grdcBuy)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.grdvBuy)).EndInit();
this.oPanel2.ResumeLayout(false);
this.oPanel3.ResumeLayout(false);
this.oPanel3.PerformLayout();
this.oPanel4.ResumeLayout(false);
this.oPanel4.PerformLayout();
this.oPanel5.ResumeLayout(false);
this.oPanel1.ResumeLayout(false);
this.ResumeLayout(false);
}
	}
}
