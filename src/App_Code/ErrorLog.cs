using System;
using System.IO;
using System.Web;
namespace FT.GenericBL
{
    /// <summary>Writes errors to App_Data/ErrorLog.txt.</summary>
    public class ErrorLog
    {
        /// <summary>Appends the page, method and message, and the stack trace when strStatus is "Y".</summary>
        public static void WriteLog(string strPage, string strMethod, string strStatus, Exception ex)
        {
            string strLog = DateTime.Now + " " + strPage + " " + strMethod + ": " + ex.Message + Environment.NewLine;
            if (strStatus == "Y")
                strLog += ex.StackTrace + Environment.NewLine;
            File.AppendAllText(HttpContext.Current.Server.MapPath("~/App_Data/ErrorLog.txt"), strLog);
        }
    }
}
