#pragma warning disable 1591

namespace ASP
{
    #line 48 "Website\Themes\Responsive\Views\Widgets\RecommendedProducts\Standard.cshtml"
    using Jalnotec.Widgets.ProductWidgets.Controllers;
    
    #line default
    #line hidden
    
    #line 47 "Website\Themes\Responsive\Views\Widgets\RecommendedProducts\Standard.cshtml"
    using Jalnotec.Widgets.ViewModels;
    
    #line default
    #line hidden
    
    #line 1 "Website\Themes\Responsive\Views\Widgets\RecommendedProducts\Standard.cshtml"
    using Jalnotec.Core.Interfaces.Data;
    
    #line default
    #line hidden
    
    #line 2 "Website\Themes\Responsive\Views\Widgets\RecommendedProducts\Standard.cshtml"
    using Jalnotec.Core.WebFramework;
    
    #line default
    #line hidden
    
    #line 3 "Website\Themes\Responsive\Views\Widgets\RecommendedProducts\Standard.cshtml"
    using Jalnotec.Core.Widgets;
    
    #line default
    #line hidden
    
    #line 4 "Website\Themes\Responsive\Views\Widgets\RecommendedProducts\Standard.cshtml"
    using Jalnotec.Customers.Services;
    
    #line default
    #line hidden
    
    #line 7 "Website\Themes\Responsive\Views\Widgets\RecommendedProducts\Standard.cshtml"
    using Jalnotec.Pricing.WebApi.V1.ApiModels;
    
    #line default
    #line hidden
    
    #line 10 "Website\Themes\Responsive\Views\Widgets\RecommendedProducts\Standard.cshtml"
    using Jalnotec.Widgets.ProductWidgets.Models;
    
    #line default
    #line hidden
    
    #line 46 "Website\Themes\Responsive\Views\Widgets\RecommendedProducts\Standard.cshtml"
    using Jalnotec.WebFramework.Mvc;
    
    #line default
    #line hidden
    
    #line 49 "Website\Themes\Responsive\Views\Widgets\RecommendedProducts\Standard.cshtml"
    using Jalnotec.WebFramework.Mvc.ViewModelConfiguration;
    
    #line default
    #line hidden
    
    #line 5 "Website\Themes\Responsive\Views\Widgets\RecommendedProducts\Standard.cshtml"
    using Jalnotec.Websites.Services;
    
    #line default
    #line hidden
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using WebMatrix.Data;
    using WebMatrix.WebData;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/RecommendedProducts/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_RecommendedProducts_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_RecommendedProducts_Standard_cshtml()
        {
        }
    
    public override void Execute()
    {
WriteLiteral("<div");

WriteLiteral(" class=\"widget-webcrosssells [[Model.CssClass]] [% if Model.Drop.IsMobileApp %] widget-mobil" +
"eAppProductCarousel [% endif %]\"");

WriteLiteral("\r\n     ng-controller=\"ProductRecommendationsCarouselController as vm\"");

WriteLiteral("\r\n     product-carousel-type=\"[[Model.CarouselType]]\"");

WriteLiteral("\r\n     related-product-type=\"[[Model.RelatedProductsRelationship]]\"");

WriteLiteral("\r\n     is-product-detail-page=\"[[Model.Drop.IsProductDetailPage]]\"");

WriteLiteral("\r\n     number-of-products-to-display=\"[[Model.NumberOfProductsToDisplay]]\"");

WriteLiteral("\r\n     seed-with-manually-assigned=\"[[Model.Drop.SeedWithManuallyAssigned]]\"");

WriteLiteral("\r\n     enable-dynamic-recommendations=\"[[Model.Drop.EnableDynamicRecommendations]]\"");

WriteLiteral("\r\n     product-carousel-id=\"[[Model.Drop.ProductCarouselId]]\"");

WriteLiteral("\r\n     selected-category-ids=\"[[Model.Drop.SelectedCategoryIds]]\"");

WriteLiteral("\r\n     is-catalog-page=\"[[Model.Drop.IsCatalogPage]]\"");

WriteLiteral("\r\n     is-brand-detail-page=\"[[Model.Drop.IsBrandDetailPage]]\"");

WriteLiteral("\r\n     widget-position=\"[[Model.Position]]\"");

WriteLiteral(">\r\n    <h3");

WriteLiteral(" ng-if=\"vm.showCarousel()\"");

WriteLiteral(" ng-cloak>[[Model.Title]]</h3>\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" role=\"cross-sells\"");

WriteLiteral(" ng-if=\"vm.showCarousel()\"");

WriteLiteral(" ng-cloak>\r\n        <div");

WriteLiteral(" class=\"medium-12 large-12 columns\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"carousel-wrapper tst_productCarousel_carousel\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"cs-carousel\"");

WriteLiteral(">\r\n                    <ul");

WriteLiteral(" class=\"items slides tst_productCarousel_slides\"");

WriteLiteral(">\r\n                        <li");

WriteLiteral(" id=\"tst_productCarousel_{{product.id}}\"");

WriteLiteral(" class=\"medium-3 large-3 columns braretia-productContainer tst_productCarousel_productC" +
"ontainer\"");

WriteLiteral(" ng-repeat=\"product in vm.products track by $id(product)\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"item-wrap\"");

WriteLiteral(">\r\n\r\n                                <div");

WriteLiteral(" class=\"carousel-item-equalize\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"thumb-wrap\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"item-thumb\"");

WriteLiteral(">\r\n                                            <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" ng-click=\"vm.sendProductRecommendationTrackForPDP(product)\"");

WriteLiteral(">\r\n                                                <img");

WriteLiteral(" ng-src=\"{{product.mediumImagePath}}\"");

WriteLiteral(" alt=\"{{product.altText}}\"");

WriteLiteral(" increment-images-loaded />\r\n                                            </a>\r\n                              " +
"          </div>\r\n                                    </div>\r\n\r\n                    " +
"                <braretia-product-brand");

WriteLiteral(" product=\"product\"");

WriteLiteral(" carousel-includes-brands=\"vm.carouselIncludesBrands\"");

WriteLiteral("></braretia-product-brand>\r\n\r\n                                    <div");

WriteLiteral(" class=\"item-name\"");

WriteLiteral(">\r\n                                        <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" ng-click=\"vm.sendProductRecommendationTrackForPDP(product)\"");

WriteLiteral(">{{product.shortDescription}}</a>\r\n                                    </div>\r\n\r\n            " +
"                        <div");

WriteLiteral(" class=\"product-info\"");

WriteLiteral(">\r\n                                        [% if Model.DisplayPartNumbers %]\r\n " +
"                                       <div");

WriteLiteral(" class=\"item-num\"");

WriteLiteral(">\r\n                                            <span");

WriteLiteral(" class=\"item-num-sku\"");

WriteLiteral(">{{product.erpNumber}}</span>\r\n                                            <span" +
"");

WriteLiteral(" class=\"item-num-mfg\"");

WriteLiteral(" ng-if=\"(!!product.manufacturerItem)\"");

WriteLiteral(">[% translate \'MFG #\' %]: {{product.manufacturerItem}}</span>\r\n                 " +
"                           <span");

WriteLiteral(" class=\"item-num-my\"");

WriteLiteral(" ng-if=\"(!!product.customerName)\"");

WriteLiteral(">[% translate \'My Part #\' %]: {{product.customerName}}</span>\r\n                 " +
"                       </div>\r\n                                        [% endif %]\r\n    " +
"                                    [% if Model.DisplayPrice %]\r\n                             " +
"           <div");

WriteLiteral(" class=\"price\"");

WriteLiteral(" ng-if=\"!vm.failedToGetRealTimePrices\"");

WriteLiteral(">\r\n                                            <braretia-product-price");

WriteLiteral(" product=\"product\"");

WriteLiteral(" id-key=\"{{vm.productCarouselType}}\"");

WriteLiteral(" ng-if=\"product.canShowPrice\"");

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

WriteLiteral(" block=\"crossSell\"");

WriteLiteral(" break-prices=\"product.pricing.unitRegularBreakPrices\"");

WriteLiteral("></braretia-quantity-break-pricing>\r\n                                            </div>\r\n " +
"                                       </div>\r\n                                        " +
"<div");

WriteLiteral(" class=\"price\"");

WriteLiteral(" ng-if=\"vm.failedToGetRealTimePrices\"");

WriteLiteral(">\r\n                                            <div>[% siteMessage \'RealTimePricing_P" +
"riceLoadFailed\' %]</div>\r\n                                        </div>\r\n                " +
"                        <div");

WriteLiteral(" class=\"um-pack\"");

WriteLiteral(" ng-if=\"product.canShowUnitOfMeasure\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"um\"");

WriteLiteral(">\r\n                                                <label");

WriteLiteral(" ng-if=\"vm.showUnitOfMeasure(product)\"");

WriteLiteral(">[% translate \'U/M\' %]:</label>\r\n                                                <braretia" +
"-unit-of-measure-select-list");

WriteLiteral(" product=\"product\"");

WriteLiteral(" alternate-units-of-measure=\"{{vm.productSettings.alternateUnitsOfMeasure}}\"");

WriteLiteral(" display-pack=\"true\"");

WriteLiteral("\r\n                                                                                 change-unit-of-measure=\"vm.changeUnitOfMeasure(product)\"");

WriteLiteral("></braretia-unit-of-measure-select-list>\r\n                                            </div>\r\n       " +
"                                 </div>\r\n                                        [% e" +
"ndif %]\r\n                                    </div>\r\n                                   " +
" <div");

WriteLiteral(" class=\"actions-block\"");

WriteLiteral(">\r\n                                        [% if Model.DisplayAddToCart %]\r\n            " +
"                            <div");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(" ng-if=\"product.canAddToCart\"");

WriteLiteral(">\r\n                                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"product.qtyOrdered\"");

WriteLiteral(" ng-init=\"product.qtyOrdered = product.minimumOrderQty || 1\"");

WriteLiteral(" class=\"qty numerictextbox tst_productCarousel_qtyOrdered\"");

WriteLiteral(" />\r\n                                        </div>\r\n                             " +
"           <div");

WriteLiteral(" class=\"action\"");

WriteLiteral(">\r\n                                            <button");

WriteLiteral(" class=\"btn primary btn-add-cart tst_productCarousel_addToCart\"");

WriteLiteral(" ng-click=\"vm.addToCart(product)\"");

WriteLiteral(" ng-if=\"product.canAddToCart\"");

WriteLiteral(" ng-disabled=\"!product.qtyOrdered || product.qtyOrdered == 0 || vm.addingToCart\"");

WriteLiteral(">[% translate \'Add to Cart\' %]</button>\r\n                                     " +
"   </div>\r\n                                        [% endif %]\r\n                      " +
"                  [% if Model.DisplayAddToMyLists %]\r\n                                   " +
"     <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"btn secondary btn-add-list braretia-addToWishlistPopup tst_productCarousel_addT" +
"oWishlist\"");

WriteLiteral(" ng-click=\"vm.openWishListPopup(product)\"");

WriteLiteral(" ng-if=\"product.canAddToWishlist\"");

WriteLiteral(">[% translate \'Add to List\' %]</a>\r\n                                        [% end" +
"if %]\r\n                                    </div>\r\n                                </d" +
"iv>\r\n                            </div>\r\n                        </li>\r\n            " +
"        </ul>\r\n                </div>\r\n\r\n                <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" class=\"carousel-control-nav carousel-control-prev flex-prev\"");

WriteLiteral("><span></span></a>\r\n                <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" class=\"carousel-control-nav carousel-control-next flex-next\"");

WriteLiteral("><span></span></a>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
