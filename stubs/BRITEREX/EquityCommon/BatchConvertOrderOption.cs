// Stand-in for the host framework's basket order settings (BRITEREX.EquityCommon.BatchConvertOrderOption,
// data part): kept per key (menu) as XML in the config folder.
using System;
using System.IO;
using System.Xml.Serialization;
using BRITEREX.Common;
using BRITEREX.GlobalContext;

namespace BRITEREX.EquityCommon
{
    /// <summary>What to do with a row whose sellable amount or cash falls short. The code names
    /// each choice several ways; the names of one choice share its value.</summary>
    public enum AvailableShortageOrderParam
    {
        /// <summary>Order what is available.</summary>
        Fill = 0,
        全部下单 = Fill,
        可卖实买 = Fill,
        委托可用 = Fill,
        部分委托 = Fill,
        /// <summary>Leave the row out.</summary>
        NoFill = 1,
        不下单 = NoFill,
        此条不下单 = NoFill,
        不委托 = NoFill
    }

    public class BatchConvertOrderOption
    {
        public BatchConvertOrderOption()
        {
            OddDefaultCal = StockNumberMode.Integer;
            AvailableShortageDefaultCal = AvailableShortageOrderParam.Fill;
            ConfirmBeforeOrder = true;
            TipAfterOrder = true;
        }

        public string Key { get; set; }
        /// <summary>How amounts are rounded to lots.</summary>
        public StockNumberMode OddDefaultCal { get; set; }
        public AvailableShortageOrderParam AvailableShortageDefaultCal { get; set; }
        public bool ConfirmBeforeOrder { get; set; }
        public bool TipAfterOrder { get; set; }
        public bool GotoMonitorAfterOrder { get; set; }

        private static string PathOf(string key)
        {
            return Path.Combine(GContext.Get<IAppPath>().ConfigPath, "BatchConvertOrderOption_" + key + ".xml");
        }

        /// <summary>The settings saved under the key, or the defaults when none are.</summary>
        public static BatchConvertOrderOption Read(string key)
        {
            string path = PathOf(key);
            if (!File.Exists(path))
            {
                return new BatchConvertOrderOption { Key = key };
            }
            using (FileStream stream = File.OpenRead(path))
            {
                BatchConvertOrderOption option = (BatchConvertOrderOption)new XmlSerializer(typeof(BatchConvertOrderOption)).Deserialize(stream);
                option.Key = key;
                return option;
            }
        }

        public static BatchConvertOrderOption Read(int menuNo)
        {
            return Read(menuNo.ToString());
        }

        public void Save()
        {
            // Written aside and then swapped in, so a reader never meets a half-written file.
            string path = PathOf(Key);
            string temp = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
            using (FileStream stream = File.Create(temp))
            {
                new XmlSerializer(typeof(BatchConvertOrderOption)).Serialize(stream, this);
            }
            if (File.Exists(path))
            {
                File.Replace(temp, path, null);
            }
            else
            {
                File.Move(temp, path);
            }
        }
    }

    public class FundAssetPairEQ
    {
        public int FundID { get; set; }
        public int AssetID { get; set; }
        public int CombiID { get; set; }
    }
}
