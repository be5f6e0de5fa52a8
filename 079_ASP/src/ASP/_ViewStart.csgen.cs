#pragma warning disable 1591

namespace ASP
{
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.WebFramework.Mvc;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/_viewstart.cshtml")]
    public class _Areas_Admin_Views__viewstart_cshtml : System.Web.Mvc.ViewStartPage
    {
        public _Areas_Admin_Views__viewstart_cshtml()
        {
        }
        public override void Execute()
        {

    Layout = "/Areas/Admin/Views/Shared/_Layout.cshtml";

        }
    }
}
#pragma warning restore 1591
