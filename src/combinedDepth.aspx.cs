using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.Practices.EnterpriseLibrary.Data;

public partial class CombinedDepth : FT.BasePage
{
    private string[] arrScripDtls;
    protected bool IsMobileRequest;
    protected bool IsTabletRequest;

    private string strToken = string.Empty;
    private string strMktId = string.Empty;
    private string strIntrumentId = string.Empty;

    protected string strActualScripDtls = string.Empty;
    protected string strActualScripDesc = string.Empty;
    protected string strUnderlyingScripDtls = string.Empty;
    protected string strUnderlyingScripDesc = string.Empty;
    protected string strUnderlyingScripDtls1 = string.Empty;
    protected string strUnderlyingScripDesc1 = string.Empty;
    protected string strCSS = string.Empty;

    /// <summary>
    /// Reads the pipe-delimited SD details and loads the combined depth for up to two underlyings.
    /// Each underlying's panel is hidden when it has no row or when its exchange is not in the
    /// user's allowed list.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            IsMobileRequest = FT.Utility.IsMobileDevice();
            IsTabletRequest = FT.Utility.IsTabletDevice();

            //-------------------
            //1) Include this to get CSS
            strCSS = FT.Utility.IncludeCSS("Info");
            //-------------------

            if (!Page.IsPostBack && Request.QueryString.Count > 0)
            {

                // This runs only on the first GET that has a query string, so on a postback every
                // scrip field keeps its empty default.
                if (Request.QueryString["SD"] != null)
                {
                    strActualScripDtls = Request.QueryString["SD"].Trim();
                }
                if (Request.QueryString["ScripDescription"] != null)
                {
                    strActualScripDesc = Request.QueryString["ScripDescription"];
                }

                if (strActualScripDtls.Length > 0)
                {
                    // Split always returns at least one element, so the checks below rely on
                    // FindValue for positions that are missing.
                    arrScripDtls = strActualScripDtls.Split('|');
                    if (arrScripDtls != null && arrScripDtls.Length > 0)
                    {
                        strToken = FT.TradingBL.CommonMethods.FindValue(arrScripDtls, ((int)FT.TradingBL.CommonMethods.ScripDetailsOrdinalPosition.Token).ToString());
                        strMktId = FT.TradingBL.CommonMethods.FindValue(arrScripDtls, ((int)FT.TradingBL.CommonMethods.ScripDetailsOrdinalPosition.Mkt).ToString());
                        strIntrumentId = FT.TradingBL.CommonMethods.FindValue(arrScripDtls, ((int)FT.TradingBL.CommonMethods.ScripDetailsOrdinalPosition.InstrumentId).ToString());

                        // The lookup needs a token and a market, but the instrument id may still
                        // be empty.
                        if (strToken.Length > 0 && strMktId.Length > 0)
                        {
                  
                            // The connection string comes from the logged-in user's session, so
                            // this needs a logged-in user.
                            Database db = DatabaseFactory.CreateDatabase(FT.SessionManager.GetLoggedinUser.UserInfo.OMConString, true);

                            // Parameters are passed by position in this order: token, market,
                            // instrument.
                            DataSet ds = db.ExecuteDataSet("stp_GetCombinedDepth", strToken, strMktId, strIntrumentId);

                            if (ds != null && ds.Tables.Count > 0)
                            {
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    DataRow dr = ds.Tables[0].Rows[0];
                                    strUnderlyingScripDtls = dr["sScripDetails"].ToString();
                                    strUnderlyingScripDesc = dr["sScripDescription"].ToString();

                                    // The array is reused, and strMktId is overwritten with the
                                    // underlying's market from here on.
                                    arrScripDtls = strUnderlyingScripDtls.Split('|');

                                    //Check if exchange is allowed
                                    strMktId = FT.TradingBL.CommonMethods.FindValue(arrScripDtls, ((int)FT.TradingBL.CommonMethods.ScripDetailsOrdinalPosition.Mkt).ToString());
                                    if (!FT.TradingBL.CommonMethods.IsLoginAllowed(FT.SessionManager.GetLoggedinUser.ExchangesAllowed, strMktId))
                                    {
                                        // Hide this panel when the user may not trade on the
                                        // underlying's exchange.
                                        divBest5Underlying.Style.Add("Display", "None");                                        
                                    }
                                }
                                else
                                {
                                    divBest5Underlying.Style.Add("Display", "None");
                                }

                                // The second result set is optional, and only its absence hides
                                // the second panel here.
                                if (ds.Tables.Count > 1)
                                {
                                    if (ds.Tables[1].Rows.Count > 0)
                                    {
                                        DataRow dr = ds.Tables[1].Rows[0];
                                        strUnderlyingScripDtls1 = dr["sScripDetails1"].ToString();
                                        strUnderlyingScripDesc1 = dr["sScripDescription1"].ToString();

                                        arrScripDtls = strUnderlyingScripDtls1.Split('|');

                                        //Check if exchange is allowed
                                        strMktId = FT.TradingBL.CommonMethods.FindValue(arrScripDtls, ((int)FT.TradingBL.CommonMethods.ScripDetailsOrdinalPosition.Mkt).ToString());
                                        if (!FT.TradingBL.CommonMethods.IsLoginAllowed(FT.SessionManager.GetLoggedinUser.ExchangesAllowed, strMktId))
                                        {
                                            divBest5Underlying2.Style.Add("Display", "None");
                                        }
                                       
                                    }
                                }
                                else
                                {                                 
                                     divBest5Underlying2.Style.Add("Display", "None");                 
                                }
                            }
                            else
                            {
                                // With no data set or no tables, both underlying panels are
                                // hidden.
                                divBest5Underlying.Style.Add("Display", "None");                                
                                divBest5Underlying2.Style.Add("Display", "None");
                                
                            }
                        }
                    }
                }
            }

        }
        catch (Exception ex)
        {
            // The exception is logged and swallowed, so the page renders with whatever fields were
            // set before it.
            FT.GenericBL.ErrorLog.WriteLog("BestFive.aspx", "Page_Load", FT.GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }
    }
}
