using System.Configuration;
namespace FT.GenericBL
{
    /// <summary>Settings of the site, from the appSettings of web.config.</summary>
    public class ConfigManager
    {
        public static string CAPTCHA_ACTIVE_STATUS = ConfigurationManager.AppSettings["CAPTCHA_ACTIVE_STATUS"];
        public static string VK_ACTIVE_STATUS = ConfigurationManager.AppSettings["VK_ACTIVE_STATUS"];
        public static string VK_CAPTION = ConfigurationManager.AppSettings["VK_CAPTION"];
        public static int PTN_LENGTH = int.Parse(ConfigurationManager.AppSettings["PTN_LENGTH"]);
    }
    /// <summary>Settings of the generic classes, from web.config.</summary>
    public class GenericConfigManager
    {
        public static string EXCEPTION_STACKTRACE_STATUS = ConfigurationManager.AppSettings["EXCEPTION_STACKTRACE_STATUS"];
    }
}
