// Stand-in for the trading sign-in service: SignIn.axd signs the caller in, allowed the query's ExchangesAllowed.
using System.Configuration;
using System.Web;
using System.Web.SessionState;

namespace FT
{
    public class SignIn : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            SessionManager.GetLoggedinUser = new LoggedinUser
            {
                ExchangesAllowed = context.Request.QueryString["ExchangesAllowed"],
                UserInfo = new UserInfo { OMConString = ConfigurationManager.ConnectionStrings["OM"].ConnectionString }
            };
            context.Response.Write("Signed in");
        }
    }
}
