using System.Web;
/// <summary>Helpers of the pages.</summary>
public class Utility
{
    static string UserAgent { get { return HttpContext.Current.Request.UserAgent ?? ""; } }
    /// <summary>Whether the User-Agent is a phone's.</summary>
    public static bool IsMobileDevice()
    {
        return UserAgent.Contains("Mobi");
    }
    /// <summary>Whether the User-Agent is a tablet's.</summary>
    public static bool IsTabletDevice()
    {
        return UserAgent.Contains("iPad") || UserAgent.Contains("Tablet");
    }
    /// <summary>The link to the stylesheet css/strName.css.</summary>
    public static string IncludeCSS(string strName)
    {
        return "<link rel=\"stylesheet\" href=\"css/" + strName + ".css\" />";
    }
}
/// <summary>Common methods of the pages.</summary>
public class CommonMethods
{
    /// <summary>Whether the cache holds strCacheName.</summary>
    public static bool CacheCheck(string strCacheName)
    {
        return HttpContext.Current.Cache[strCacheName] != null;
    }
}
