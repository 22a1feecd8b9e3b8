using System.IO;
using System.Web;
namespace FT.TradingBL
{
    /// <summary>Stand-in for the broker's back office: lines "userid,ptn" in App_Data/Accounts.txt.</summary>
    public class AccountStore
    {
        /// <summary>Changes the PTN of the user when the old PTN matches; message says what was done.</summary>
        public static bool ChangePTN(string strUserID, string strOldPTN, string strNewPTN, ref string message)
        {
            string strPath = HttpContext.Current.Server.MapPath("~/App_Data/Accounts.txt");
            string[] strLines = File.ReadAllLines(strPath);
            int i = System.Array.IndexOf(strLines, strUserID + "," + strOldPTN);
            if (i >= 0)
            {
                strLines[i] = strUserID + "," + strNewPTN;
                File.WriteAllLines(strPath, strLines);
                message = "Your PTN has been changed.";
                return true;
            }
            message = "The user ID or the old PTN is not correct.";
            return false;
        }
    }
}
