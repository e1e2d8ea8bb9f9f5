public partial class CombinedDepth
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divBest5Underlying;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divBest5Underlying2;
}
