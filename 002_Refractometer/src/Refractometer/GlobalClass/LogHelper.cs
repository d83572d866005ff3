/*
 * Routes all logging through one log4net logger. SetConfig loads the XML configuration and keeps
 * watching the file, so edits to it are applied again while the program runs.
 */
using System;
using System.IO;
using log4net;

namespace Refractometer.GlobalClass
{
    /// <summary>
    /// 日志(log4net,配置见 log4net.config)
    /// </summary>
    public static class LogHelper
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(LogHelper));

        public static void SetConfig(FileInfo configFile)
        {
            log4net.Config.XmlConfigurator.ConfigureAndWatch(configFile);
        }

        public static void WriteLog(string info)
        {
            Log.Info(info);
        }

        public static void WriteErrorLog(string info, Exception ex)
        {
            Log.Error(info, ex);
        }
    }
}
