namespace ASP
{
    using System.CodeDom.Compiler;
    using Jalnotec.WebFramework.Mvc;
    using System.Web.WebPages;
    
    
    [PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/ItemLink/Standard.cshtml")]
    [GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class _Themes_Responsive_Views_Widgets_ItemLink_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_ItemLink_Standard_cshtml()
        {
        }

        public override void Execute()
        {
            WriteLiteral("[% if Model.LinkedContentExists -%]\r\n<a");

            WriteLiteral(" id=\"itemLink_[[Model.Id]]\"");

            WriteLiteral(" class=\"widget-itemlink [[Model.CssClass]]\"");

            WriteLiteral(" href=\"[[Model.LinkedContentUrl]]\"");

            WriteLiteral(">\r\n    [% if Model.ImageUrl != null and Model.ImageUrl != \"\" -%]\r\n    <img");

            WriteLiteral(" src=\"[[Model.ImageUrl]]\"");

            WriteLiteral(" title=\"[[Model.LinkedContentTitle]]\"");

            WriteLiteral(" alt=\"[[Model.LinkedContentTitle]]\"");

            WriteLiteral("/>\r\n    [% else -%]\r\n    [[Model.LinkedContentTitle]]\r\n    [% endif -%]\r\n</a>\r\n" +
"[% else -%]\r\n    [% if IsViewingMode == false -%]\r\n    <p>There was no page fo" +
"und with the name \'[[Model.LinkedContentName]]\', edit this item or sign in to r" +
"esolve the issue</p>\r\n    [% endif -%]\r\n[% endif -%]");

        }
    }
}
#pragma warning restore 1591
