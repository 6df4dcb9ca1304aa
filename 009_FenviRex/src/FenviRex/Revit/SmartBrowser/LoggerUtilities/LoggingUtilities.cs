using System;
using System.IO;
using FenviRex.Utilities.AppDomainUtils;

namespace FenviRex.Revit.SmartBrowser.LoggerUtilities
{
    public static class LoggingUtilities
    {
        /// <summary>Appends a dated line to SmartBrowser.log in the per-user data folder; a failed write is ignored.</summary>
        public static void WriteToLogFileMessage(string message, string details)
        {
            try
            {
                string path = Path.Combine(ApplicationData.GetFolderInApplicationDataAndToolFolder("Logs"), "SmartBrowser.log");
                File.AppendAllText(path, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {message} {details}".TrimEnd() + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
