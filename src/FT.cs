using System.Text.RegularExpressions;
using System.Web;

namespace FT
{
    public class BasePage : System.Web.UI.Page
    {
    }

    public static class Utility
    {
        private static string UserAgent
        {
            // A missing agent becomes empty so that Contains and Regex do not get null.
            get { return HttpContext.Current.Request.UserAgent ?? string.Empty; }
        }

        public static bool IsMobileDevice()
        {
            // Tablets are ruled out first, since tablet agents can also contain "Mobi".
            return !IsTabletDevice() && UserAgent.Contains("Mobi");
        }

        public static bool IsTabletDevice()
        {
            // This matches Android only when "Mobi" does not follow it, which separates Android
            // tablets from phones.
            return Regex.IsMatch(UserAgent, "iPad|Tablet|Android(?!.*Mobi)");
        }

        public static string IncludeCSS(string strName)
        {
            return "<link rel=\"stylesheet\" href=\"CSS/" + strName + ".css\" />";
        }
    }

    public class UserInfo
    {
        public string OMConString { get; set; }
    }

    public class LoggedinUser
    {
        public UserInfo UserInfo { get; set; }
        public string ExchangesAllowed { get; set; }
    }

    public static class SessionManager
    {
        public static LoggedinUser GetLoggedinUser
        {
            // This gives null when nothing is stored and throws if another type is stored.
            get { return (LoggedinUser)HttpContext.Current.Session["LoggedinUser"]; }
            set { HttpContext.Current.Session["LoggedinUser"] = value; }
        }
    }
}
