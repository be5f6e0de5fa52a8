namespace ASP
{
    using System.Web;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;

    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Plugins.HtmlHelpers;
    using Jalnotec.Core.Translation;
    using Jalnotec.Core.Services;

    using Jalnotec.WebFramework.N.HtmlHelpers;
    
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Widgets;
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Globalization;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Interfaces.Plugins.Content;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Translation.Services.Results;
    using Jalnotec.Core.Translation.Services.Parameters;
    using Jalnotec.Pricing.Services.Results;
    using Jalnotec.Pricing.Services.Parameters;
    using Jalnotec.Core.Plugins.Pricing.DataMerge;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Data.Entities;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Brands/ProductBrand.cshtml")]
    public class _Themes_Responsive_Views_Directives_Brands_ProductBrand_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
public _Themes_Responsive_Views_Directives_Brands_ProductBrand_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("[% capture ProductBrand %]\r\n<img");

WriteLiteral(" ng-if=\"product.brand.logoSmallImagePath && showLogo === \'true\'\"");

WriteLiteral(" ng-src=\"{{product.brand.logoSmallImagePath}}\"");

WriteLiteral(" alt=\"{{ product.brand.logoImageAltText || product.brand.name }}\"");

WriteLiteral(" />\r\n<span");

WriteLiteral(" ng-if=\"!product.brand.logoSmallImagePath || showLogo !== \'true\'\"");

WriteLiteral(" ng-bind=\"product.brand.name\"");

WriteLiteral("></span>\r\n[% endcapture %]\r\n\r\n<div");

WriteLiteral(" ng-if=\"product.brand\"");

WriteLiteral(" class=\"product-brand\"");

WriteLiteral(" id=\"tst_product_brand_{{::product.id}}\"");

WriteLiteral(">\r\n    <a");

WriteLiteral(" ng-if=\"product.brand.detailPagePath\"");

WriteLiteral(" ng-href=\"{{product.brand.detailPagePath}}\"");

WriteLiteral(" title=\"{{product.brand.name}}\"");

WriteLiteral(">\r\n        [[ProductBrand]]\r\n    </a>\r\n    <div");

WriteLiteral(" ng-if=\"!product.brand.detailPagePath\"");

WriteLiteral(">\r\n        [[ProductBrand]]\r\n    </div>\r\n</div>\r\n<div");

WriteLiteral(" ng-if=\"!product.brand && carouselIncludesBrands\"");

WriteLiteral(" class=\"product-brand\"");

WriteLiteral(">\r\n    <br />\r\n</div>");

        }
    }
}
#pragma warning restore 1591
