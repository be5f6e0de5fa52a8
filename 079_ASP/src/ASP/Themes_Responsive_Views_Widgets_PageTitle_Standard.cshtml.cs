using System.Web;
using System.Web.Mvc;
using System.Web.WebPages;
namespace ASP {
    #line 3 "../../Themes/Responsive/Views/Widgets/PageTitle/Standard.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 4 "../../Themes/Responsive/Views/Widgets/PageTitle/Standard.cshtml"
    using Jalnotec.Core.Plugins.Utilities;
    
    #line default
    #line hidden
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/PageTitle/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_PageTitle_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object> {
        public _Themes_Responsive_Views_Widgets_PageTitle_Standard_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<h1");

WriteLiteral(" class=\"page-title [[Model.CssClass]]\"");

WriteLiteral(">[[CurrentPage.Title]]</h1>");

        }
    }
}
#pragma warning restore 1591
