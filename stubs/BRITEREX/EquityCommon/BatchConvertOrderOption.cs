// Stand-in for the host framework's trading options of the basket screens (BRITEREX.EquityCommon
// .BatchConvertOrderOption): one set of options per key (a menu number), kept as XML under
// IAppPath.ConfigPath.
using System;
using System.IO;
using System.Xml.Serialization;
using BRITEREX.Common;
using BRITEREX.GlobalContext;

namespace BRITEREX.EquityCommon
{
    /// <summary>
    /// What a row whose sellable amount or cash falls short does: order what is available, or
    /// not order the row. The screens name the two outcomes in several ways; each name is kept.
    /// </summary>
    public enum AvailableShortageOrderParam
    {
        Fill = 1,
        全部下单 = 1,
        可卖实买 = 1,
        委托可用 = 1,
        部分委托 = 1,
        NoFill = 2,
        不下单 = 2,
        此条不下单 = 2,
        不委托 = 2,
    }

    [Serializable]
    public class BatchConvertOrderOption
    {
        public BatchConvertOrderOption()
        {
            ConfirmBeforeOrder = true;
            TipAfterOrder = true;
            GotoMonitorAfterOrder = false;
            OddDefaultCal = StockNumberMode.Integer;
            AvailableShortageDefaultCal = AvailableShortageOrderParam.Fill;
        }

        /// <summary>The key the options are kept under (a menu number).</summary>
        public string Key { get; set; }

        /// <summary>Show the confirm list before an order is sent.</summary>
        public bool ConfirmBeforeOrder { get; set; }

        /// <summary>Show the result list after an order.</summary>
        public bool TipAfterOrder { get; set; }

        /// <summary>Switch to the monitor tab after an order.</summary>
        public bool GotoMonitorAfterOrder { get; set; }

        /// <summary>How a quantity is rounded to the lot.</summary>
        public StockNumberMode OddDefaultCal { get; set; }

        /// <summary>What a row short of sellable amount or cash does.</summary>
        public AvailableShortageOrderParam AvailableShortageDefaultCal { get; set; }

        /// <summary>The options kept under the key, or the defaults when none were saved.</summary>
        public static BatchConvertOrderOption Read(string key)
        {
            string path = FilePath(key);
            BatchConvertOrderOption option = null;
            if (File.Exists(path))
            {
                try
                {
                    using (FileStream stream = File.OpenRead(path))
                    {
                        option = (BatchConvertOrderOption)new XmlSerializer(typeof(BatchConvertOrderOption)).Deserialize(stream);
                    }
                }
                catch (InvalidOperationException)
                {
                    option = null;
                }
            }
            option = option ?? new BatchConvertOrderOption();
            option.Key = key;
            return option;
        }

        public static BatchConvertOrderOption Read(int menuNo)
        {
            return Read(menuNo.ToString());
        }

        /// <summary>Writes the options under their key.</summary>
        public void Save()
        {
            string path = FilePath(Key);
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(typeof(BatchConvertOrderOption)).Serialize(stream, this);
            }
        }

        /// <summary>A copy (the option form edits a copy until OK).</summary>
        public BatchConvertOrderOption Clone()
        {
            return (BatchConvertOrderOption)MemberwiseClone();
        }

        private static string FilePath(string key)
        {
            string folder = GContext.Get<IAppPath>().ConfigPath;
            return Path.Combine(folder, "BatchConvertOrderOption_" + (string.IsNullOrEmpty(key) ? "default" : key) + ".xml");
        }
    }
}
