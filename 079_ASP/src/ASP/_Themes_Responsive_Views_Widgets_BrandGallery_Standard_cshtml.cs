using Jalnotec.Core.Interfaces.Data;

#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0"), System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/BrandGallery/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_BrandGallery_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_BrandGallery_Standard_cshtml()
        {
        }
        public override void Execute()
        {

WriteLiteral("<div");

WriteLiteral(" class=\"ma-brand-gallery [[Model.CssClass]]\"");

WriteLiteral(">\r\n    <h3>[[Model.Title]]</h3>\r\n    <div");

WriteLiteral(" class=\"brand-list\"");

WriteLiteral(">\r\n        [% for brand in Model.Drop.BrandList -%]\r\n        <div");

WriteLiteral(" class=\"elements-[[Model.MaximumNumberOfBrandsPerRow]] brand-item\"");

WriteLiteral("><a");

WriteLiteral(" href=\"[[brand.Url]]\"");

WriteLiteral("><img");

WriteLiteral(" loading=\"lazy\"");

WriteLiteral(" alt=\"[[brand.LogoAltText]]\"");

WriteLiteral(" style=\"max-height: [[Model.MaximumBrandImageHeight]]px;\"");

WriteLiteral(" src=\"[[brand.LogoPath]]\"");

WriteLiteral("/></a></div>\r\n        [% endfor -%]\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
