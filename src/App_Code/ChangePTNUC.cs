using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
/// <summary>Change PTN control: the fields, captcha and on-screen keyboard.</summary>
public class ChangePTNUC : System.Web.UI.UserControl
{
    protected TextBox txtUserID, txtOldPTN, txtNewPTN, txtConfirmPTN, txtCaptcha;
    protected Label lblCaptcha;
    protected PlaceHolder phCaptcha;
    protected HtmlGenericControl divVK, spnVKCaption;
    string strUserID, strOldPTN, strNewPTN;

    /// <summary>Shows the keyboard caption when "Y".</summary>
    public string useVKCaption { set { spnVKCaption.Visible = value == "Y"; } }
    /// <summary>Shows the on-screen keyboard when "Y".</summary>
    public string VirtualKeyboard { set { divVK.Visible = value == "Y"; } }
    /// <summary>Shows and checks the captcha when strStatus is "Y".</summary>
    public void SetCaptchaValue(string strStatus)
    {
        phCaptcha.Visible = strStatus == "Y";
    }
    /// <summary>Shows a new captcha code and keeps it in the session.</summary>
    public void SetCaptcha()
    {
        lblCaptcha.Text = new Random().Next(10000, 100000).ToString();
        Session["Captcha"] = lblCaptcha.Text;
    }
    /// <summary>Limits the PTN boxes to the PTN length.</summary>
    public void SetPTNLength()
    {
        txtOldPTN.MaxLength = txtNewPTN.MaxLength = txtConfirmPTN.MaxLength = FT.GenericBL.ConfigManager.PTN_LENGTH;
    }
    /// <summary>Checks the captcha answer against the code in the session.</summary>
    protected void cvCaptcha_ServerValidate(object source, ServerValidateEventArgs args)
    {
        args.IsValid = args.Value == (string)Session["Captcha"];
    }
    /// <summary>Whether the fields and the captcha answer are valid.</summary>
    public bool IsFieldValid()
    {
        return Page.IsValid;
    }
    /// <summary>Takes the typed user ID and PTNs for ChangePTN.</summary>
    public void SetUserCredentials()
    {
        strUserID = txtUserID.Text.Trim();
        strOldPTN = txtOldPTN.Text;
        strNewPTN = txtNewPTN.Text;
    }
    /// <summary>Changes the PTN in the account store; message says what was done.</summary>
    public bool ChangePTN(ref string strSessionID, ref string message)
    {
        return FT.TradingBL.AccountStore.ChangePTN(strUserID, strOldPTN, strNewPTN, ref message);
    }
    /// <summary>Puts the focus on the old PTN.</summary>
    public void SetFocusOnPTN()
    {
        txtOldPTN.Focus();
    }
    /// <summary>Empties the fields.</summary>
    public void ClearFields()
    {
        txtUserID.Text = txtOldPTN.Text = txtNewPTN.Text = txtConfirmPTN.Text = txtCaptcha.Text = "";
    }
}
