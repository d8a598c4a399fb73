/*
 * Reads the order file named in the import box into a DataTable, checks that it has the columns
 * the chosen template type needs, turns its rows into import entities and appends the resulting
 * view entities to the order model list. Excel files are read through FormHelper, while CSV files
 * are rebuilt so that their first row becomes the column headers. Every rejection shows a tip and
 * returns false, and true is returned only after the model list has been extended. Rows with
 * problems are shown in a dialog instead of being imported, and then nothing from the file is
 * added.
 */
using BRITEREX.BaseControlWF;
using BRITEREX.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BRITEREX.Log;
using System.Reflection;
using System.Linq;
using BRITEREX.Menu.Trade.BatchConvert.Properties;
using BRITEREX.Common.EntityLib;
using HSUCF.Controls;
using BRITEREX.BaseControlWF.OUTGrid;
using BRITEREX.BizControlWF.GridControls.OverDevEx;
using DevExpress.XtraGrid.Columns;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public partial class BatchConvertOrderPanel : OUserControl, IBatchConvertOrderView
    {
        #region IBatchConvertView 成员

        /// <summary>
        /// 获取导入列
        /// </summary>
        /// <returns></returns>
        [System.Reflection.ObfuscationAttribute(Feature = "renaming", ApplyToMembers = false)]
        private Boolean GetImportInfo() {
            List<BatchConvertViewEntity> entities = new List<BatchConvertViewEntity>();
            DataSet ds = new DataSet();
            // FileInfo is used here only to get the full path whose extension picks the reader.
            FileInfo finfo = new FileInfo(ltbImportFile.Value);
            string extension = Path.GetExtension(finfo.FullName);

            // ToLower makes the match case-insensitive, so ".XLSX" also works. Any other extension
            // leaves ds as an empty DataSet, which the Tables.Count check below rejects as a file
            // without data.
            if (extension.ToLower() == ".xls" || extension.ToLower() == ".xlsx") {
                ds = FormHelper.ImportDataSetFromExcel(this.ltbImportFile.Value, 0);
            }
            else if (extension.ToLower() == ".csv") {
                ds = new DataSet();
                DataTable dt0 = FormHelper.InportDataTableFormCsv(this.ltbImportFile.Value);
                DataTable dt = new DataTable();
                // The raw CSV table has generic columns, so the cells of its first row become the
                // column names. The header cells must be distinct, because a DataTable refuses
                // duplicate column names.
                for (int i = 0; i < dt0.Columns.Count; i++)
                {
                    dt.Columns.Add(dt0.Rows[0][i].ToString());
                }
                // The loop starts at 1 to skip the header row. For example, a three-row CSV gives
                // two data rows.
                for (int i = 1; i < dt0.Rows.Count; i++)
                {
                    dt.Rows.Add(dt0.Rows[i].ItemArray);
                }
                ds.Tables.Add(dt);
            }

            string templateType = this.cmbTemplateType.Value;
            if (ds.Tables.Count == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "文件中不存在数据", true);
                this.ltbImportFile.Value = string.Empty;
                return false;
            }
            DataTable dtable = ds.Tables[0];
            // Every template type needs these two columns. The switch below adds the columns that
            // each type needs.
            if (!dtable.Columns.Contains("交易账号") || !dtable.Columns.Contains("证券代码"))
            {
                OMsgBoxUtility.ShowTips(FindForm(), BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipImportColumnsError, true);
                this.ltbImportFile.Value = string.Empty;
                return false;
            }

            ImportModel importModel = ImportModel.数量;
            // templateType must be a one-character string, since Convert.ToChar(string) rejects
            // any other length. Values other than '1' to '4' skip every case, and the final else
            // branch rejects them.
            switch (Convert.ToChar(templateType))
            {
                //选择类型，是按"数量"
                case '1':
                    importModel = ImportModel.数量;
                    if (!dtable.Columns.Contains("价格") || !dtable.Columns.Contains("委托数量"))
                    {
                        OMsgBoxUtility.ShowTips(FindForm(), BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipImportColumnsError, true);
                        this.ltbImportFile.Value = string.Empty;
                        return false;
                    }
                    break;
                //选择类型，是按"金额"
                case '2':
                    importModel = ImportModel.金额;
                    if (!dtable.Columns.Contains("价格") || !dtable.Columns.Contains("委托金额"))
                    {
                        OMsgBoxUtility.ShowTips(FindForm(), BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipImportColumnsError, true);
                        this.ltbImportFile.Value = string.Empty;
                        return false;
                    }
                    break;
                //选择类型，是按"目标数量"
                case '3':
                    // Target quantity needs only 委托数量, without 价格, unlike type '1'.
                    importModel = ImportModel.目标数量;
                    if (!dtable.Columns.Contains("委托数量"))
                    {
                        OMsgBoxUtility.ShowTips(FindForm(), BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipImportColumnsError, true);
                        this.ltbImportFile.Value = string.Empty;
                        return false;
                    }
                    break;
                //选择类型，是按"目标金额"
                case '4':
                    importModel = ImportModel.目标金额;
                    if (!dtable.Columns.Contains("委托金额"))
                    {
                        OMsgBoxUtility.ShowTips(FindForm(), BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipImportColumnsError, true);
                        this.ltbImportFile.Value = string.Empty;
                        return false;
                    }
                    break;
            }

            //按股数转成金额
            if (templateType == "1" || templateType == "3")
            {
                List<ImportOrderEntity> impEntities = new List<ImportOrderEntity>();

                // Any exception thrown while rows are converted is reported as a file operation
                // tip rather than passed on to the caller.
                try
                {
                    impEntities = ExcelFuncForImportOrder(ds.Tables[0]);
                    // The limit is more than 1000 rows, so a file with exactly 1000 rows is
                    // accepted.
                    if (impEntities.Count > 1000)
                    {
                        OMsgBoxUtility.ShowTips(FindForm(), BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipImport1000More, true);
                        this.ltbImportFile.Value = string.Empty;
                        return false;
                    }
                }
                catch
                {
                    OMsgBoxUtility.ShowTips(FindForm(), BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipImportFileOperat , true);
                    this.ltbImportFile.Value = string.Empty;
                    return false;
                }

                if (impEntities.Count == 0)
                {
                    OMsgBoxUtility.ShowTips(FindForm(), BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipImportEmpty, true);
                    this.ltbImportFile.Value = string.Empty;
                    return false;
                }

                // The row check below runs after DoImportList, so it reads each entity's ErrorInfo
                // as it stands after this call.
                DoImportList(importModel, impEntities, ref entities);

                // A row is rejected if it carries an error or has neither a price nor a quantity.
                // A row with only one of the two passes.
                if (impEntities.Exists(o => !string.IsNullOrEmpty(o.ErrorInfo) || (string.IsNullOrEmpty(o.Price) && string.IsNullOrEmpty(o.HopeQty))))
                {

                    // The partial result is cleared so that no rows from a file with bad rows
                    // reach the model list.
                    entities.Clear();
                    // The quantity entities go in the second argument and the third stays null. On
                    // this path the file box is not cleared.
                    ShowDialog(ImportModel.数量, impEntities, null);
                    return false;
                }
            }
            //按金额转成股数
            else if (templateType == "2" || templateType == "4")
            {
                List<ImportOrderEntity> impEntities = new List<ImportOrderEntity>();
                try
                {
                    impEntities = ExcelFuncForImportOrder(ds.Tables[0]);
                    if (impEntities.Count > 1000)
                    {
                        OMsgBoxUtility.ShowTips(FindForm(), BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipImport1000More, true);
                        this.ltbImportFile.Value = string.Empty;
                        return false;
                    }
                }
                catch
                {
                    OMsgBoxUtility.ShowTips(FindForm(), BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipImportFileOperat, true);
                    this.ltbImportFile.Value = string.Empty;
                    return false;
                }

                if (impEntities.Count == 0)
                {
                    OMsgBoxUtility.ShowTips(FindForm(), BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipImportEmpty, true);
                    this.ltbImportFile.Value = string.Empty;
                    return false;
                }

                DoImportList(importModel, impEntities, ref entities);

                // On the amount path, every row must have a HopeTotal value. Price and quantity
                // are not checked here.
                if (impEntities.Exists(o => !string.IsNullOrEmpty(o.ErrorInfo) || string.IsNullOrEmpty(o.HopeTotal)))
                {
                    entities.Clear();

                    // The amount entities go in the third argument, the reverse of the quantity
                    // path.
                    ShowDialog(ImportModel.金额, null, impEntities);
                    return false;
                }
            }
            else
            {
                // Reached only when the template value is outside '1' to '4'.
                OMsgBoxUtility.ShowTips(FindForm(), BRITEREX.Menu.Trade.BatchConvert.Properties.Resources.TipImportColumnsError, true);
                this.ltbImportFile.Value = string.Empty;
                return false;
            }

            List<BatchConvertViewEntity> list = new List<BatchConvertViewEntity>();
            foreach (BatchConvertViewEntity entity in entities)
            {
                list.Add(entity);
            }

            // The new rows are added after the items already in ModelList, so the list grows with
            // each successful import.
            _orderInEntity.ModelList.AddRange(list);
            return true;
        }
        #endregion
    }
}
