using System;
using System.IO;
using BRITEREX.Common;
using BRITEREX.GlobalContext;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 组合调仓上次记录: the last fund, asset unit / portfolio and import folder chosen on the
    /// order tab, saved as a whole to BatchConvertOrderLastRecord.xml in the config folder, like
    /// StratageTemplateRecord.
    /// </summary>
    public class BatchConvertOrderLastRecord
    {
        private static BatchConvertOrderLastRecord _instance = null;

        #region 属性
        public string LastFund { get; set; }            //上次产品
        public string LastAssetCombi { get; set; }      //上次资产单元/组合
        public string LastFilePath { get; set; }        //上次导入文件夹
        #endregion

        public BatchConvertOrderLastRecord()
        {
            LastFund = "全部";
            LastAssetCombi = string.Empty;
            LastFilePath = string.Empty;
        }

        public static BatchConvertOrderLastRecord Instance
        {
            get
            {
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

        public void Save()
        {
            try
            {
                using (StreamWriter writer = File.CreateText(FilePath))
                {
                    writer.Write(FormHelper.ObjectSerializeXml(this));
                }
            }
            catch (Exception ex)
            {
                GContext.Get<ILogManager>().LogException("BatchConvertOrderLastRecord", "保存上次记录时，发生异常。", ex);
            }
        }

        private static string FilePath
        {
            get { return Path.Combine(GContext.Get<IAppPath>().ConfigPath, "BatchConvertOrderLastRecord.xml"); }
        }
    }
}
