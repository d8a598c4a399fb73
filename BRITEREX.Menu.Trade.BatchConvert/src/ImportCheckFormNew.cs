/*
 * Lists imported order rows that failed checking, picking the quantity list or the amount list by
 * the import mode. The caller sets InType and fills AmountList or BalanceList after construction
 * and before showing the form. On Load the grid binds to the list that matches the mode, and
 * Remark cells of rows with ErrorInfo are drawn in the skin's error color.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.Menu.Trade.BatchConvert.Properties;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public partial class ImportCheckFormNew : FlatForm
    {
        #region 构造函数
        public ImportCheckFormNew()
        {
            InitializeComponent();
            // Both lists start empty, so a caller that fills only one still leaves the other
            // non-null.
            _amountList = new List<ImportOrderEntity>();
            _balanceList = new List<ImportOrderEntity>();
        }
        #endregion

        private void ImportCheckForm_Load(object sender, EventArgs e)
        {
            this.txtMsg.Text = Resources.TipImportDataError;
            // If InType matches neither mode, no source is bound and the grid shows nothing.
            if (_InType == ImportModel.数量)
            {
                this.grdShow.DataSource = this._amountList;//获得错误明细
            }
            else if (_InType == ImportModel.金额)
            {
                this.grdShow.DataSource = this._balanceList;//获得错误明细
            }
           
            this.grdShow.RefreshDataSource();
        }

        private void grdvShow_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (_InType == ImportModel.数量)
            {
                // Rows that are not ImportOrderEntity become null and keep their default
                // appearance.
                ImportOrderEntity order = this.grdvShow.GetRow(e.RowHandle) as ImportOrderEntity;
                if (order == null)
                {
                    return;
                }

                // Only the Remark cell is recolored; the row's other cells keep the default color.
                if (order.ErrorInfo != null && e.Column.FieldName == "Remark")
                {
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.错误字体;
                }
            }
            else if (_InType == ImportModel.金额)
            {
                ImportOrderEntity order = this.grdvShow.GetRow(e.RowHandle) as ImportOrderEntity;
                if (order == null)
                {
                    return;
                }

                if (order.ErrorInfo != null && e.Column.FieldName == "Remark")
                {
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.错误字体;
                }
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
