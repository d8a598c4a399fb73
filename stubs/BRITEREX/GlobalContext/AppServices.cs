// Stand-in for the host framework's session, path and log services (BRITEREX.GlobalContext:
// IAppSession, IAppPath, ILogManager) with the host's simple implementations.
using System;
using System.Collections.Generic;
using System.IO;

namespace BRITEREX.GlobalContext
{
    public class OperatorInfo
    {
        public int OperatorNo { get; set; }
        public string OperatorName { get; set; }
        public int CompanyId { get; set; }
        public bool CombiEnable { get; set; }
    }

    public class BizDateInfo
    {
        /// <summary>Shanghai business date, yyyyMMdd.</summary>
        public int ShBizDate { get; set; }
        public int BusinessDate { get; set; }
    }

    public interface IAppSession
    {
        string OperatorNo { get; }
        OperatorInfo OperatorInfo { get; }
        BizDateInfo BizDate { get; }
    }

    public interface IAppPath
    {
        /// <summary>Writable folder for settings files.</summary>
        string ConfigPath { get; }
    }

    public interface ILogManager
    {
        void LogException(string module, string message, Exception ex);
    }

    public class AppSession : IAppSession
    {
        public AppSession(string operatorNo, string operatorName, int companyId, int businessDate)
        {
            OperatorNo = operatorNo;
            OperatorInfo = new OperatorInfo { OperatorNo = int.Parse(operatorNo), OperatorName = operatorName, CompanyId = companyId, CombiEnable = true };
            BizDate = new BizDateInfo { ShBizDate = businessDate, BusinessDate = businessDate };
        }

        public string OperatorNo { get; private set; }
        public OperatorInfo OperatorInfo { get; private set; }
        public BizDateInfo BizDate { get; private set; }
    }

    public class AppPath : IAppPath
    {
        public AppPath(string configPath)
        {
            Directory.CreateDirectory(configPath);
            ConfigPath = configPath;
        }

        public string ConfigPath { get; private set; }
    }

    /// <summary>Writes each logged exception to log.txt in the given folder.</summary>
    public class LogManager : ILogManager
    {
        private readonly string _file;

        public LogManager(string folder)
        {
            _file = Path.Combine(folder, "log.txt");
        }

        public void LogException(string module, string message, Exception ex)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}: {3}", DateTime.Now, module, message, ex);
            lock (_file)
            {
                File.AppendAllText(_file, line + Environment.NewLine);
            }
        }
    }
}
