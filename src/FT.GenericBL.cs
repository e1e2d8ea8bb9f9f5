using System;
using System.Configuration;
using System.IO;
using System.Web;

namespace FT.GenericBL
{
    public static class GenericConfigManager
    {
        /// <summary>
        /// A missing key gives false through Convert.ToBoolean; a value that is not "true" or
        /// "false" throws when the class first loads.
        /// </summary>
        public static readonly bool EXCEPTION_STACKTRACE_STATUS = Convert.ToBoolean(ConfigurationManager.AppSettings["EXCEPTION_STACKTRACE_STATUS"]);
    }

    public static class ErrorLog
    {
        public static void WriteLog(string strPage, string strMethod, bool blnStackTraceStatus, Exception ex)
        {
            string strFolder = Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data");
            Directory.CreateDirectory(strFolder);
            string strLine = string.Join("\t", DateTime.Now.ToString("s"), strPage, strMethod, ex.Message, blnStackTraceStatus ? ex.StackTrace : string.Empty);
            // Newlines inside the message and stack trace become spaces, so each error stays on
            // one tab-separated line.
            File.AppendAllText(Path.Combine(strFolder, "ErrorLog.txt"), strLine.Replace(Environment.NewLine, " ") + Environment.NewLine);
        }
    }
}
