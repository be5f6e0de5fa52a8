using Jalnotec.Core.Interfaces.Data;

#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0"), System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/BrandImage/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_BrandImage_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_BrandImage_Standard_cshtml()
        {
        }
        public override void Execute()
        {

WriteLiteral("<div");

WriteLiteral(" ng-controller=\"BrandImageController as vm\"");

WriteLiteral(" class=\"tst_brandImageWidget\"");

WriteLiteral(" ng-cloak>\r\n    <img");

WriteLiteral(" loading=\"lazy\"");

WriteLiteral(" ng-if=\"vm.brand.featuredImagePath\"");

WriteLiteral(" ng-src=\"{{vm.brand.featuredImagePath}}\"");

WriteLiteral(" alt=\"{{vm.brand.featuredImageAltText}}\"");

WriteLiteral(" />\r\n</div>");

        }
    }
}
#pragma warning restore 1591
