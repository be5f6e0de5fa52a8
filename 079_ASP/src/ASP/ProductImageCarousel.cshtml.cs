using System.Web.Mvc;
using System.Web.WebPages;

using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Mvc;

namespace ASP
{
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Security;
    using System.Web.Routing;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.Extensions;
    using Jalnotec.WebFramework.Extensions;
    using Newtonsoft.Json;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Catalog/ProductImageCarousel.cshtml")]
    public class _Themes_Responsive_Views_Directives_Catalog_ProductImageCarousel_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_Catalog_ProductImageCarousel_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div>\r\n    <div");

WriteLiteral(" id=\"{{vm.prefix}}-img-carousel-wrapper\"");

WriteLiteral(" class=\"images-carousel-wrapper\"");

WriteLiteral(" ng-if=\"vm.productImages.length > 1\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" id=\"{{vm.prefix}}-img-carousel\"");

WriteLiteral(" class=\"img-carousel\"");

WriteLiteral(">\r\n            <ul");

WriteLiteral(" class=\"items slides\"");

WriteLiteral(">\r\n                <li");

WriteLiteral(" id=\"tst_productDetailPage_{{vm.prefix}}Thumbnail_{{image.sortOrder}}\"");

WriteLiteral(" class=\"medium-2 large-2 columns braretia-imageContainer\"");

WriteLiteral(" ng-class=\"{'active': image.mediumImagePath === vm.selectedImage.mediumImagePath}\"");

WriteLiteral("\r\n                    ng-repeat=\"image in vm.productImages\"");

WriteLiteral(" ng-click=\"vm.selectImage(image)\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"item-wrap\"");

WriteLiteral(">\r\n                        <img");

WriteLiteral(" ng-if=\"image.imageType === 'Static'\"");

WriteLiteral(" class=\"tst_productDetailPage_thumbnail\"");

WriteLiteral(" ng-src=\"{{image.smallImagePath ? image.smallImagePath : image.mediumImagePath}}\"");

WriteLiteral(" alt=\"{{image.altText}}\"");

WriteLiteral(" increment-images-loaded />\r\n                        <img");

WriteLiteral(" ng-if=\"vm.imageProvider === 'SIRV' && image.imageType === '360'\"");

WriteLiteral(" ng-src=\"{{image.mediumImagePath.split('?')[0] + '?thumb'}}\"");

WriteLiteral(" alt=\"{{image.altText}}\"");

WriteLiteral(" increment-images-loaded />\r\n                    </div>\r\n                </li>\r\n            </ul>\r\n        </div>\r\n        <span>\r\n            <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" class=\"{{vm.prefix}}-carousel-control-nav img-carousel-control-prev flex-prev\"");

WriteLiteral("><span></span></a>\r\n            <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" class=\"{{vm.prefix}}-carousel-control-nav img-carousel-control-next flex-next\"");

WriteLiteral("><span></span></a>\r\n        </span>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
