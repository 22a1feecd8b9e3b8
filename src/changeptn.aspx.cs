/*
 * Code-behind for a page where a user changes their PTN through the ChangePTNUC user control.
 * Page_Load sets device flags and CSS, passes captcha and virtual-keyboard settings to the control
 * on non-mobile requests, and sets the PTN length on every request. A submit click validates the
 * control, sets credentials and then runs ChangePtn, which shows the message the control returns.
 * Clear resets the captcha and fields. LoadLoginDivs returns a file's text and keeps it in the
 * application cache for twenty minutes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Web.Caching;
using FT;
using FT.TradingBL;
/// <summary>
/// Change PTN.
/// </summary>
public class ChangePTN : FT.BasePage
{
    protected ChangePTNUC ChangePTNUC;
    protected System.Web.UI.WebControls.Button btnSubmit;
    protected System.Web.UI.WebControls.Button btnClear;
    protected System.Web.UI.HtmlControls.HtmlGenericControl divPwdSubmit;
    protected System.Web.UI.WebControls.Label lblLogonMsg;
    protected System.Web.UI.WebControls.ValidationSummary chgptnValidationSummary;
    protected System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
    protected System.Web.UI.HtmlControls.HtmlGenericControl divChangePTN;
    protected PageMenuMUC PMUC;
    protected System.Web.UI.WebControls.Label lblInfoMsg;
    protected System.Web.UI.HtmlControls.HtmlGenericControl divInfoMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected string strCSS = string.Empty;
    string strCaptcha = FT.GenericBL.ConfigManager.CAPTCHA_ACTIVE_STATUS;
    protected string strVirtualKeyboard = FT.GenericBL.ConfigManager.VK_ACTIVE_STATUS;
    /// <summary>
    /// Gets the Profile property.
    /// </summary>
    /// <value>The Profile.</value>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        // The cast throws InvalidCastException if the context profile is not a DefaultProfile.
        get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }
    /// <summary>
    /// Gets the ApplicationInstance property.
    /// </summary>
    protected new ASP.global_asax ApplicationInstance
    {
        get { return ((ASP.global_asax)(this.Context.ApplicationInstance)); }
    }
    protected bool IsMobileRequest = false;
    protected bool IsTabletRequest = false;
    /// <summary>
    /// Handles the Page Load event.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Device flags are computed first because every later step in Page_Load branches on
        // IsMobileRequest.
        IsMobileRequest = Utility.IsMobileDevice();
        IsTabletRequest = Utility.IsTabletDevice();
        strCSS = Utility.IncludeCSS("Common");
        // Captcha and virtual-keyboard settings reach the control only for non-mobile requests, on
        // every load including postbacks.
        if (!IsMobileRequest)
        {
            ChangePTNUC.SetCaptchaValue(strCaptcha);
            ChangePTNUC.useVKCaption = FT.GenericBL.ConfigManager.VK_CAPTION;
            ChangePTNUC.VirtualKeyboard = strVirtualKeyboard;
        }

        // A new captcha is set only on the first non-mobile load. Postbacks keep the existing
        // captcha and clear the previous result message.
        if (!Page.IsPostBack)
        {
            if (!IsMobileRequest)
            {
                ChangePTNUC.SetCaptcha();
            }
        }
        else
        {
            lblLogonMsg.Text = "";
        }
        // Runs for both mobile and non-mobile requests.
        ChangePTNUC.SetPTNLength();
        if (IsMobileRequest)
        {
            // Only mobile requests build the links menu.
            PMUC.CreatePageMenu("Links");
        }
    }

    #region Event Handlers

    /// <summary>
    /// Handles the Click event of the btnSubmit control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        // If validation fails, nothing further happens here and no message is set by this handler.
        if (ChangePTNUC.IsFieldValid())
        {
            // Credentials are set before the change is attempted. Focus returns to the PTN field
            // afterwards on both outcomes, since ChangePtn catches its own exceptions.
            ChangePTNUC.SetUserCredentials();
            ChangePtn();
            ChangePTNUC.SetFocusOnPTN();
        }
    }
    /// <summary>
    /// Handles the Click event of the btnClear control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void btnClear_Click(object sender, System.EventArgs e)
    {
        try
        {
            // The captcha is regenerated before the fields are emptied, and the last result
            // message is cleared.
            ChangePTNUC.SetCaptcha();
            ChangePTNUC.ClearFields();
            lblLogonMsg.Text = "";
        }
        catch (Exception ex)
        {

            FT.GenericBL.ErrorLog.WriteLog("ChangePTN.aspx", "btnClear_Click", FT.GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }
    }
    #endregion
    /// <summary>
    /// To ChangePTN.
    /// </summary>
    private void ChangePtn()
    {
        try
        {
            string strSessionID = String.Empty;
            string message = String.Empty;
            // The control fills the message through the ref parameter. The session ID it also
            // fills is not read afterwards.
            bool isSuccessful = ChangePTNUC.ChangePTN(ref  strSessionID, ref  message);
            // Success and failure are shown the same way: the message div is made visible and the
            // label gets the control's message.
            if (isSuccessful)
            {
                divMsg.Style.Add("display", "block");

                lblLogonMsg.Text = message;

            }
            else
            {
                divMsg.Style.Add("display", "block");
                lblLogonMsg.Text = message;
            }
        }
        catch (Exception ex)
        {
            // After an exception is logged, no message is shown and the div keeps its previous
            // display state.
            FT.GenericBL.ErrorLog.WriteLog("ChangePTN.aspx", "ChangePtn", FT.GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }

    }

    protected string LoadLoginDivs(string strFilePath, string strCacheName)
    {

        StreamReader reader = null;
        string strDivs = "";
        try
        {
            // On a cache miss the file is read only if it exists. A missing file returns an empty
            // string and caches nothing, so the next call checks the disk again.
            if (!CommonMethods.CacheCheck(strCacheName))
            {
                if (File.Exists(HttpContext.Current.Server.MapPath(strFilePath)))
                {
                    string filePath = HttpContext.Current.Server.MapPath(strFilePath);
                    reader = new StreamReader(filePath);
                    strDivs = reader.ReadToEnd();
                    // Absolute expiry twenty minutes from now, with no sliding. Cache.Add leaves
                    // any existing entry under that name in place.
                    HttpContext.Current.Cache.Add(strCacheName, strDivs, null, DateTime.Now.AddMinutes(20), Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);

                }
            }
            else
                strDivs = (string)HttpContext.Current.Cache[strCacheName];


        }
        catch (Exception ex)
        {
            FT.GenericBL.ErrorLog.WriteLog("ChangePTN.aspx", "LoadLoginDivs", FT.GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }
        finally
        {
            // Closing in finally releases the file handle even if reading or caching throws.
            if (reader != null)
            {
                reader.Close();

                reader.Dispose();
            }

        }
        // Empty when the file is missing or an exception was logged.
        return strDivs;
    }
}
