/*
 * Lets the user save a batch order-conversion template file to disk and keeps track of the folder
 * used. On load the start folder comes from BatchConvertOrderLastRecord, or the desktop when none
 * is recorded. Each completed export replaces that folder with the chosen file's folder. Closing
 * the form writes the folder back to the record and saves it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Service;
using BRITEREX.Cache;
using BRITEREX.Cache.DataFile;
using System.IO;
using BRITEREX.EquityCommon;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public partial class OrderImportForm : FlatForm
    {
        /// <summary>
        /// Start folder for the save dialog; set on load, updated after each confirmed save and
        /// stored again when the form closes.
        /// </summary>
        private string _browseInPath;

        public OrderImportForm()
        {
            _browseInPath = string.Empty;
            InitializeComponent();

            Load += new EventHandler(OrderImportForm_Load);
        }

        void OrderImportForm_Load(object sender, EventArgs e)
        {
            //最后一次导入导出的目录，默认为桌面
            if (string.IsNullOrEmpty(BatchConvertOrderLastRecord.Instance.LastFilePath))
            {
                _browseInPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            else
            {
                _browseInPath = BatchConvertOrderLastRecord.Instance.LastFilePath;
            }
        }

        private void btnInBound_Click(object sender, EventArgs e)
        {
            //导出
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = "批量转换委托模板";
            sfd.Filter = "模板文件(*.xls)|*.xls";
            sfd.InitialDirectory = _browseInPath;

            if (sfd.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                string templateName = "TR_BatchOrderConvertX";
                _browseInPath = Path.GetDirectoryName(sfd.FileName);
                var finfo = new FileInfo(sfd.FileName);
                string extendName = Path.GetExtension(finfo.FullName);
                // The extension picks the template: .xls or .xlsx keep the default, .csv switches
                // to the CSV template, and any other extension keeps the default too. For example,
                // "a.CSV" lowercases to ".csv" and gets the CSV template.
                if (extendName.ToLower() == ".xls" || extendName.ToLower() == ".xlsx")
                {
                    templateName = "TR_BatchOrderConvertX";
                }
                else if (extendName.ToLower() == ".csv")
                {
                    templateName = "TR_BatchOrderConvertCSV";
                }

                MemoryStream memStream = BizFiles.GetStream(templateName);
                // FileMode.Create overwrites an existing file with the same name.
                FileStream fileStream = new FileStream(sfd.FileName, FileMode.Create);
                BinaryWriter bw = new BinaryWriter(fileStream);
                bw.Write(memStream.ToArray());
                fileStream.Close();
                memStream.Close();
            }

            sfd.Dispose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Runs on every close, including Cancel, so the folder from this session is always
            // written back.
            BatchConvertOrderLastRecord.Instance.LastFilePath = _browseInPath;
            BatchConvertOrderLastRecord.Instance.Save();
        }
    }
}
