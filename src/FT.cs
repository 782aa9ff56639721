/*
 * Groups unrelated helpers: a per-category file logger, a connection string read once from
 * configuration, and a formatter that turns bank response fields into a status message.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;

namespace FT
{
    public class BasePageUI : System.Web.UI.Page
    {
    }

    public static class LogWriter
    {
        // Appends a dated line to <category>.log in the application's folder.
        public static void WriteLog(string strPage, string strMethod, string strMessage, string strCategory)
        {
            // AppendAllText creates a missing file; fields are joined with plain spaces, so spaces
            // inside a message are not escaped.
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strCategory + ".log"),
                string.Join(" ", DateTime.Now, strPage, strMethod, strMessage) + Environment.NewLine);
        }
    }
}

namespace FT.GenericBL
{
    public static class GenericConfigManager
    {
        /// <summary>
        /// A missing "PG" entry makes this initializer throw the first time the class is used.
        /// </summary>
        public static readonly string PG_CONN_STRING = ConfigurationManager.ConnectionStrings["PG"].ConnectionString;
    }
}

namespace FT.iNetNet
{
    public static class CommonMethods
    {
        // An empty bank id: no bank request was found.
        public static string ProcessBankResponse(string strPage, string strBankId, NameValueCollection frResponse, string strReferrer)
        {
            string strStatus = "Transaction " + frResponse["mer_txn"];
            if (strBankId == string.Empty)
            {
                return strStatus + " not found";
            }
            // Only an exact, case-sensitive "Ok" counts; e.g. mer_txn "42" with f_code "OK" gives
            // "Transaction 42 failed".
            return strStatus + (frResponse["f_code"] == "Ok" ? " successful" : " failed");
        }
    }
}
