#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using Jalnotec.WebFramework.Mvc;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/RecentlyViewed/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_RecentlyViewed_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_RecentlyViewed_Standard_cshtml()
        {
        }

        public override void Execute()
        {


WriteLiteral("[[Model.Drop.DisabledMessage]]\r\n");


WriteLiteral("<div");

WriteLiteral(" class=\"widget-recently-viewed [[Model.CssClass]]\"");

WriteLiteral(" ng-controller=\"RecentlyViewedController as vm\"");

WriteLiteral(" carousel-element-id=\"[[Model.Drop.RecentlyViewedCarouselId]]\"");

WriteLiteral("\r\n     ng-init=\"vm.isProductDetailPage=[[Model.Drop.IsProductDetailPage]];vm.simplified=[[Model.Drop.Simplified]]\"");

WriteLiteral(" ng-cloak>\r\n    <h3");

WriteLiteral(" ng-if=\"vm.showRecentlyViewedCarousel()\"");

WriteLiteral(">[[Model.Title]]</h3>\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" role=\"cross-sells\"");

WriteLiteral(" ng-if=\"vm.showRecentlyViewedCarousel()\"");

WriteLiteral(" ng-cloak>\r\n        <div");

WriteLiteral(" class=\"medium-12 large-12 columns\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"carousel-wrapper\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"rp-carousel csCarousel_recentlyViewed\"");

WriteLiteral(">\r\n                    <ul");

WriteLiteral(" class=\"items slides\"");

WriteLiteral(">\r\n                        <li");

WriteLiteral(" class=\"medium-3 large-3 columns braretia-productContainer\"");

WriteLiteral(" ng-repeat=\"product in ::vm.products track by product.id\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"item-wrap\"");

WriteLiteral(">\r\n\r\n                                <div");

WriteLiteral(" class=\"rp-carousel-item-equalize\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"thumb-wrap\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"item-thumb\"");

WriteLiteral(">\r\n                                            <a");

WriteLiteral(" ng-href=\"{{::product.productDetailUrl}}\"");

WriteLiteral(">\r\n                                                <img");

WriteLiteral(" ng-src=\"{{::product.mediumImagePath}}\"");

WriteLiteral(" alt=\"{{::product.altText}}\"");

WriteLiteral(" increment-images-loaded/>\r\n                                            </a>\r\n                                        </div>\r\n                                    </div>\r\n\r\n                                    <braretia-product-brand");

WriteLiteral(" product=\"product\"");

WriteLiteral("></braretia-product-brand>\r\n\r\n                                    <div");

WriteLiteral(" class=\"item-name\"");

WriteLiteral(">\r\n                                        <a");

WriteLiteral(" ng-href=\"{{::product.productDetailUrl}}\"");

WriteLiteral(">{{::product.shortDescription}}</a>\r\n                                    </div>\r\n\r\n                                    <div");

WriteLiteral(" class=\"product-info\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"item-num\"");

WriteLiteral(">\r\n                                            <span");

WriteLiteral(" class=\"item-num-sku\"");

WriteLiteral(">{{::product.erpNumber}}</span>\r\n                                            <span");

WriteLiteral(" class=\"item-num-mfg\"");

WriteLiteral(" ng-if=\"::(!!product.manufacturerItem)\"");

WriteLiteral(">[% translate \'MFG #\' %]: {{::product.manufacturerItem}}</span>\r\n                                            <span");

WriteLiteral(" class=\"item-num-my\"");

WriteLiteral(" ng-if=\"::(!!product.customerName)\"");

WriteLiteral(">[% translate \'My Part #\' %]: {{::product.customerName}}</span>\r\n                                        </div>\r\n\r\n                                        <div");

WriteLiteral(" ng-if=\"!vm.simplified\"");

WriteLiteral(" class=\"price\"");

WriteLiteral(">\r\n                                            <braretia-product-price");

WriteLiteral(" product=\"product\"");

WriteLiteral(" id-key=\"\"");

WriteLiteral(" ng-if=\"::product.canShowPrice\"");

WriteLiteral("></braretia-product-price>\r\n                                            <span");

WriteLiteral(" class=\"um displayUnitOfMeasure\"");

WriteLiteral(" ng-if=\"vm.showUnitOfMeasureLabel(product)\"");

WriteLiteral(">\r\n                                                <span");

WriteLiteral(" class=\"um-sep\"");

WriteLiteral(">/</span>\r\n                                                <span");

WriteLiteral(" class=\"selected-uom\"");

WriteLiteral(">{{product.unitOfMeasureDescription || product.unitOfMeasureDisplay}}</span>\r\n                                            </span>\r\n                                            <braretia-product-price-saving");

WriteLiteral(" product=\"product\"");

WriteLiteral(" currency-symbol=\"product.currencySymbol\"");

WriteLiteral("></braretia-product-price-saving>\r\n                                            <div");

WriteLiteral(" ng-if=\"vm.showQuantityBreakPricing(product)\"");

WriteLiteral(">\r\n                                                <braretia-quantity-break-pricing");

WriteLiteral(" product-id=\"product.id\"");

WriteLiteral(" block=\"recentlyViewed\"");

WriteLiteral(" break-prices=\"product.pricing.unitRegularBreakPrices\"");

WriteLiteral("></braretia-quantity-break-pricing>\r\n                                            </div>\r\n                                        </div>\r\n                                        <div");

WriteLiteral(" class=\"price\"");

WriteLiteral(" ng-if=\"!vm.simplified && vm.failedToGetRealTimePrices\"");

WriteLiteral(">\r\n                                            <div>[% siteMessage \'RealTimePricing_PriceLoadFailed\' %]</div>\r\n                                        </div>\r\n                                        <div");

WriteLiteral(" class=\"um-pack\"");

WriteLiteral(" ng-if=\"::!vm.simplified && product.canShowUnitOfMeasure\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"um\"");

WriteLiteral(">\r\n                                                <label");

WriteLiteral(" ng-if=\"::vm.showUnitOfMeasure(product)\"");

WriteLiteral(">[% translate \'U/M\' %]:</label>\r\n                                                <braretia-unit-of-measure-select-list");

WriteLiteral(" product=\"product\"");

WriteLiteral(" alternate-units-of-measure=\"{{::vm.productSettings.alternateUnitsOfMeasure}}\"");

WriteLiteral(" display-pack=\"true\"");

WriteLiteral(" change-unit-of-measure=\"vm.changeUnitOfMeasure(product)\"");

WriteLiteral("></braretia-unit-of-measure-select-list>\r\n                                            </div>\r\n                                        </div>\r\n                                    </div>\r\n\r\n                                    <div");

WriteLiteral(" ng-if=\"!vm.simplified\"");

WriteLiteral(" class=\"actions-block\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(" ng-if=\"::product.canAddToCart\"");

WriteLiteral(">\r\n                                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"product.qtyOrdered\"");

WriteLiteral(" ng-init=\"product.qtyOrdered = product.minimumOrderQty || 1\"");

WriteLiteral(" class=\"qty numerictextbox\"");

WriteLiteral("/>\r\n                                        </div>\r\n                                        <div");

WriteLiteral(" class=\"action\"");

WriteLiteral(">\r\n                                            <button");

WriteLiteral(" class=\"btn primary btn-add-cart\"");

WriteLiteral(" ng-click=\"vm.addToCart(product)\"");

WriteLiteral(" ng-if=\"::product.canAddToCart\"");

WriteLiteral(" ng-disabled=\"!product.qtyOrdered || product.qtyOrdered == 0 || vm.addingToCart\"");

WriteLiteral(">[% translate \'Add to Cart\' %]</button>\r\n                                        </div>\r\n                                        <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"btn secondary btn-add-list braretia-addToWishlistPopup\"");

WriteLiteral(" ng-click=\"vm.openWishListPopup(product)\"");

WriteLiteral(" ng-if=\"::product.canAddToWishlist\"");

WriteLiteral(">[% translate \'Add to List\' %]</a>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </li>\r\n                    </ul>\r\n                </div>\r\n\r\n                <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" class=\"carousel-control-nav_recentlyViewed carousel-control-prev flex-prev\"");

WriteLiteral("><span></span></a>\r\n                <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" class=\"carousel-control-nav_recentlyViewed carousel-control-next flex-next\"");

WriteLiteral("><span></span></a>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
