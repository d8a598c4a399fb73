using System;
using System.IO;
using BRITEREX.Common;
using BRITEREX.GlobalContext;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 组合调仓上次记录（上次的产品、单元和导入目录），保存在配置目录的 BatchConvertOrderLastRecord.xml 中
    /// </summary>
    public class BatchConvertOrderLastRecord
    {
        private static BatchConvertOrderLastRecord _instance = null;

        #region 属性
        /// <summary>
        /// 上次的产品（"全部" 为第一项）
        /// </summary>
        public string LastFund { get; set; }

        /// <summary>
        /// 上次的单元/组合
        /// </summary>
        public string LastAssetCombi { get; set; }

        /// <summary>
        /// 上次导入导出的目录
        /// </summary>
        public string LastFilePath { get; set; }
        #endregion

        public static BatchConvertOrderLastRecord Instance
        {
            get
            {
                // Read once from the config folder; a missing or unreadable file gives an empty
                // record, and the next Save writes a new one.
                if (null == _instance)
                {
                    try
                    {
                        _instance = FormHelper.XmlDeserializeObject<BatchConvertOrderLastRecord>(File.ReadAllText(FilePath));
                    }
                    catch
                    {
                        _instance = new BatchConvertOrderLastRecord();
                    }
                }
                return _instance;
            }
        }

        private static string FilePath
        {
            get { return Path.Combine(GContext.Get<IAppPath>().ConfigPath, "BatchConvertOrderLastRecord.xml"); }
        }

        public void Save()
        {
            try
            {
                using (StreamWriter mesbs = File.CreateText(FilePath))
                {
                    mesbs.Write(FormHelper.ObjectSerializeXml(this));
                }
            }
            catch (Exception ex)
            {
                GContext.Get<ILogManager>().LogException("BatchConvertOrderLastRecord", "保存上次记录时，发生异常。", ex);
            }
        }
    }
}
