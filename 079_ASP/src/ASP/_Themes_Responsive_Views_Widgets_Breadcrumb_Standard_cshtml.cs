using Jalnotec.Core.Interfaces.Data;

#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0"), System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/Breadcrumb/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_Breadcrumb_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_Breadcrumb_Standard_cshtml()
        {
        }
        public override void Execute()
        {

WriteLiteral("<ul");

WriteLiteral(" class=\"widget-breadcrumb breadcrumbs [[Model.CssClass]]\"");

WriteLiteral(">\r\n    [% for parent in Model.Drop.Parents -%]\r\n    <li");

WriteLiteral(" class=\"[[parent.CssClass]]\"");

WriteLiteral(">\r\n        <a");

WriteLiteral(" href=\"[[parent.Url]]\"");

WriteLiteral(">\r\n            [[parent.Title]]\r\n        </a>\r\n    </li>\r\n    [% endfor -%]\r\n    <li");

WriteLiteral(" class=\"hide-for-small current\"");

WriteLiteral(">\r\n        [[CurrentPage.Title]]\r\n    </li>\r\n</ul>");

        }
    }
}
#pragma warning restore 1591
