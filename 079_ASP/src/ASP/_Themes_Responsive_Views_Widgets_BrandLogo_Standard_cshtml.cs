using Jalnotec.Core.Interfaces.Data;

#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0"), System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/BrandLogo/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_BrandLogo_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_BrandLogo_Standard_cshtml()
        {
        }
        public override void Execute()
        {

WriteLiteral("<div");

WriteLiteral(" ng-controller=\"BrandLogoController as vm\"");

WriteLiteral(" ng-cloak");

WriteLiteral(" class=\"widget-brandLogo\"");

WriteLiteral(">\r\n    <img");

WriteLiteral(" ng-if=\"vm.logoLargeImagePath\"");

WriteLiteral(" ng-src=\"{{vm.logoLargeImagePath}}\"");

WriteLiteral(" alt=\"{{vm.logoAltText}}\"");

WriteLiteral(" />\r\n    <h1");

WriteLiteral(" ng-if=\"!vm.logoLargeImagePath\"");

WriteLiteral(" ng-bind=\"vm.brandName\"");

WriteLiteral("></h1>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
