namespace ASP
{
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Data;
    using Jalnotec.Core.Interfaces.Plugins.Localization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebFramework;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfiguration;
    using Jalnotec.WebFramework.Widgets.EntityParentLocation;
    using System.Net.Mail;
    using System.Runtime.Caching;
    using System.Security.Cryptography.X509Certificates;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.Core.WebFramework;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/Wishlists/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_Wishlists_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
public _Themes_Responsive_Views_Widgets_Wishlists_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" class=\"widget-wishlists [[Model.CssClass]]\"");

WriteLiteral(" ng-controller=\"MyListsController as vm\"");

WriteLiteral(" ng-show=\"vm.wishListCount > 0 && vm.hasAnyWishListsLine\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" class=\"row dash-wishlists\"");

WriteLiteral(">\r\n        <h3>[[Model.Title]]</h3>\r\n        <a");

WriteLiteral(" id=\"tst_wishlistsWidget_viewAll\"");

WriteLiteral(" href=\"[% urlForPage \'MyListsPage\' %]\"");

WriteLiteral(" ng-show=\"vm.listSettings.allowMultipleWishLists\"");

WriteLiteral(" class=\"btn secondary btn-view-all\"");

WriteLiteral(">[% translate \'View All\' %]</a>\r\n        <div");

WriteLiteral(" class=\"overflow-table medium\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n                <tbody>\r\n                    <tr");

WriteLiteral(" class=\"tst_wishlistsWidget_wishlist\"");

WriteLiteral(" ng-if=\"vm.listSettings.allowMultipleWishLists\"");

WriteLiteral(" ng-repeat=\"wishList in vm.wishListCollection | limitTo: 5\"");

WriteLiteral(">\r\n                        <td><a");

WriteLiteral(" id=\"tst_wishlistsWidget_link_{{wishList.id}}\"");

WriteLiteral(" ng-href=\"[% urlForPage \'MyListDetailPage\' %]?id={{wishList.id}}\"");

WriteLiteral(" ng-bind=\"wishList.name\"");

WriteLiteral("></a></td>\r\n                    </tr>\r\n                    <tr");

WriteLiteral(" ng-if=\"!vm.listSettings.allowMultipleWishLists\"");

WriteLiteral(">\r\n                        <td><a");

WriteLiteral(" ng-href=\"[% urlForPage \'MyListDetailPage\' %]?id={{vm.wishListCollection[0].id}}\"");

WriteLiteral(" ng-bind=\"vm.wishListCollection[0].name\"");

WriteLiteral("></a></td>\r\n                    </tr>\r\n                </tbody>\r\n            </table>" +
"\r\n        </div>\r\n    </div>\r\n</div>");

        } 
    } 
}
#pragma warning restore 1591
