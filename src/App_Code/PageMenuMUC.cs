using System.Configuration;
using System.Web.UI.WebControls;
/// <summary>Page menu for phones.</summary>
public class PageMenuMUC : System.Web.UI.UserControl
{
    protected BulletedList blPageMenu;
    /// <summary>Shows the links of the setting strMenuName: "text|url;text|url".</summary>
    public void CreatePageMenu(string strMenuName)
    {
        foreach (string strLink in ConfigurationManager.AppSettings[strMenuName].Split(';'))
            blPageMenu.Items.Add(new ListItem(strLink.Split('|')[0], strLink.Split('|')[1]));
    }
}
