namespace ASP
{
    #line 1 "../../../Themes/Responsive/Views/Widgets/Zone/Standard.cshtml"
    
    #line default
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/Zone/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_Zone_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_Zone_Standard_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("[% if CurrentPage.ContentKey > -1 -%]\r\n    [% if Model.Displaying" +
"Template -%]\r\n        <div");

WriteLiteral(" class=\"cms-zone-placeholder\"");

WriteLiteral(">Template Zone: [[Model.ZoneName]]</div>\r\n    [% else -%]\r\n      " +
"  [% templateZone %]\r\n    [% endif -%]\r\n[% endif -%]");

        }
    }
}
#pragma warning restore 1591
