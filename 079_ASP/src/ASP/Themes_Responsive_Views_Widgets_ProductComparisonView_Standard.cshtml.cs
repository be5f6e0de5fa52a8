#pragma warning disable 1591

namespace ASP
{
    #line hidden

    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/ProductComparisonView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_ProductComparisonView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_ProductComparisonView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-show=\"vm.ready\"");

WriteLiteral(" ng-controller=\"CompareProductsController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" class=\"back-btn\"");

WriteLiteral(">\r\n        <a");

WriteLiteral(" class=\"btn tertiary btn-return\"");

WriteLiteral(" id=\"tst_productComparison_goBack\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" ng-click=\"vm.goBack()\"");

WriteLiteral(">[% translate \'Return to previous page\' %]</a>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" ng-if=\"vm.productsToCompare.length == 0\"");

WriteLiteral(">\r\n        <br/>\r\n        <span>[% siteMessage \'ProductCompare_NoProducts\' %]</span>\r\n    </div" +
">\r\n\r\n    <div");

WriteLiteral(" class=\"pc-controls\"");

WriteLiteral(" ng-if=\"vm.productsToCompare && vm.productsToCompare.length > 0\"");

WriteLiteral(">\r\n        <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(">{{vm.productsToCompare.length}}</span> <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(" id=\"tst_productComparison_itemsPager\"");

WriteLiteral(">{{\'[% translate \'Items_pager\' EscapeSingleQuotes %]\'.toLowerCase() }}</span>\r" +
"\n        </h3>\r\n        <button");

WriteLiteral(" class=\"btn tertiary btn-remove\"");

WriteLiteral(" id=\"tst_productComparison_removeAll\"");

WriteLiteral(" ng-click=\"vm.removeAllComparedProducts()\"");

WriteLiteral(">[% translate \'Remove All\' %]</button>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" role=\"compare-grid\"");

WriteLiteral(" ng-if=\"vm.productsToCompare && vm.productsToCompare.length > 0\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"carousel-wrapper tst_productComparison_carousel\"");

WriteLiteral(">\r\n\r\n            <!-- product carousel without attributes -->\r\n            <braretia-" +
"compare-products-carousel");

WriteLiteral(" add-to-cart=\"vm.addToCart(product)\"");

WriteLiteral(" remove-compared-product=\"vm.removeComparedProduct(productId)\"");

WriteLiteral("\r\n                                           products-to-compare=\"vm.productsToCompa" +
"re\"");

WriteLiteral(" open-wish-list-popup=\"vm.openWishListPopup(product)\"");

WriteLiteral("\r\n                                           product-settings=\"vm.productSettings\"");

WriteLiteral(" carousel-includes-brands=\"vm.carouselIncludesBrands\"");

WriteLiteral(">\r\n            </braretia-compare-products-carousel>\r\n\r\n            <!-- large view " +
"only - lower part of carousel shows attribute values -->\r\n            <div");

WriteLiteral(" class=\"pc-attr-container hide-for-small braretia-large-attr-container\"");

WriteLiteral(">\r\n                <ul");

WriteLiteral(" class=\"pc-attr-list\"");

WriteLiteral(">\r\n                    <li");

WriteLiteral(" class=\"pc-attr\"");

WriteLiteral(" ng-repeat=\"attributeType in vm.relevantAttributeTypes\"");

WriteLiteral(">\r\n                        <span>{{attributeType.label}}</span>\r\n                     " +
"   <div");

WriteLiteral(" class=\"pc-attr-carousel-container braretia-carousel\"");

WriteLiteral(">\r\n                            <ul");

WriteLiteral(" class=\"pc-attr-carousel items slides\"");

WriteLiteral(">\r\n                                <li");

WriteLiteral(" class=\"pc-value columns\"");

WriteLiteral(" ng-repeat=\"product in vm.productsToCompare\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" id=\"tst_productComparison_{{::product.id}}_{{::attributeType.name}}\"");

WriteLiteral(" ng-bind=\"vm.getAttributeValuesForProduct(product, attributeType.id).join(\', \')\"" +
"");

WriteLiteral(" data-productid=\"{{product.id}}\"");

WriteLiteral("></span>\r\n                                </li>\r\n                            </ul>\r\n    " +
"                    </div>\r\n                    </li>\r\n                </ul>\r\n     " +
"       </div>\r\n\r\n            <!-- small view only - show expanding list of attributes and" +
" products with no carousel -->\r\n            <div");

WriteLiteral(" class=\"pc-attr-container hide-for-medium-up braretia-small-attr-container\"");

WriteLiteral(">\r\n                <h3>[% translate \'Select by Attribute\' %]</h3>\r\n            " +
"    <ul");

WriteLiteral(" class=\"pc-attr-list\"");

WriteLiteral(">\r\n                    <li");

WriteLiteral(" class=\"pc-attr\"");

WriteLiteral(" ng-repeat=\"attributeType in vm.relevantAttributeTypes\"");

WriteLiteral(">\r\n                        <span>{{attributeType.label}}</span>\r\n                     " +
"   <div");

WriteLiteral(" class=\"pc-attr-carousel-container\"");

WriteLiteral(">\r\n                            <ul");

WriteLiteral(" class=\"pc-attr-carousel\"");

WriteLiteral(">\r\n                                <li");

WriteLiteral(" class=\"pc-value columns\"");

WriteLiteral(" ng-repeat=\"productAttributeValue in vm.getUniqueAttributeTypeValuesForAllProduc" +
"ts(attributeType.id)\"");

WriteLiteral(">\r\n                                    <span>{{productAttributeValue}}</span>\r\n     " +
"                               <ul");

WriteLiteral(" class=\"item-list\"");

WriteLiteral(">\r\n                                        <li");

WriteLiteral(" class=\"row item-block\"");

WriteLiteral(" ng-repeat=\"product in vm.getProductsThatContainAttributeTypeIdAndAttributeVal" +
"ue(attributeType.id, productAttributeValue)\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"item-details\"");

WriteLiteral(" data-productid=\"{{product.id}}\"");

WriteLiteral(">\r\n                                                <braretia-product-brand");

WriteLiteral(" product=\"product\"");

WriteLiteral(" carousel-includes-brands=\"vm.carouselIncludesBrands\"");

WriteLiteral("></braretia-product-brand>\r\n                                                <div");

WriteLiteral(" class=\"item-name\"");

WriteLiteral(">\r\n                                                    <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(">{{product.shortDescription}}</a>\r\n                                           " +
"     </div>\r\n                                                <div");

WriteLiteral(" class=\"item-num\"");

WriteLiteral(">\r\n                                                    <span");

WriteLiteral(" class=\"item-num-sku\"");

WriteLiteral(">{{product.erpNumber}}</span>\r\n                                                " +
"</div>\r\n                                            </div>\r\n                       " +
"                 </li>\r\n                                    </ul>\r\n                 " +
"               </li>\r\n                            </ul>\r\n                        </di" +
"v>\r\n                    </li>\r\n                </ul>\r\n            </div>\r\n            " +
"<a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" class=\"carousel-control-nav carousel-control-prev flex-prev\"");

WriteLiteral(">\r\n                <span></span>\r\n            </a>\r\n            <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" class=\"carousel-control-nav carousel-control-next flex-next\"");

WriteLiteral(">\r\n                <span></span>\r\n            </a>\r\n        </div>\r\n    </di" +
"v>\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"productComparison_carousel\"");

WriteLiteral(">\r\n    <div class=\"pc-carousel top-carousel braretia-carousel\">\r\n        <ul cl" +
"ass=\"items slides tst_productComparison_slides\">\r\n            <li class=\"columns i" +
"sc-productContainer tst_productComparison_productContainer\" id=\"tst_productComparison" +
"_{{::product.id}}\" ng-repeat=\"product in vm.productsToCompare\">\r\n                " +
"<div class=\"item-wrap pc-active-item\">\r\n                    <div class=\"carousel-i" +
"tem-equalize\">\r\n                        <div class=\"remove\">\r\n                      " +
"      <a class=\"btn btn-remove removeProductFromComparison\" data-productid=\"{{prod" +
"uct.id}}\">\r\n                                <i class=\"foundicon-remove\"></i>\r\n      " +
"                      </a>\r\n                        </div>\r\n                        " +
"<div class=\"thumb-wrap\">\r\n                            <div class=\"item-thumb\">\r\n  " +
"                              <a ng-href=\"{{::product.productDetailUrl}}\">\r\n       " +
"                             <img ng-src=\"{{::product.mediumImagePath}}\" alt=\"{{::product" +
".altText}}\" increment-images-loaded />\r\n                                </a>\r\n  " +
"                          </div>\r\n                        </div>\r\n                 " +
"       <braretia-product-brand product=\"product\" carousel-includes-brands=\"vm.carouselInclud" +
"esBrands\"></braretia-product-brand>\r\n                        <div class=\"item-name\">\r\n " +
"                           <a ng-href=\"{{::product.productDetailUrl}}\">{{::product.shortD" +
"escription}}</a>\r\n                        </div>\r\n                        <div clas" +
"s=\"product-info\">\r\n                            <div class=\"item-num\">\r\n             " +
"                   <span class=\"item-num-sku\">{{::product.erpNumber}}</span>\r\n        " +
"                    </div>\r\n\r\n                            <div ng-if=\"product.canShow" +
"Price && !product.pricing.failedToGetRealTimePrices\">\r\n                               " +
" <div class=\"price\">\r\n                                    <braretia-product-price product=\"product" +
"\" id-key=\"\" ng-if=\"product.canShowPrice\"></braretia-product-price>\r\n                        " +
"            <span class=\"um displayUnitOfMeasure\">\r\n                                   " +
"     / <span class=\"braretia-uomDisplay\">{{product.unitOfMeasureDescription || product.unitOfM" +
"easureDisplay}}</span>\r\n                                    </span>\r\n                     " +
"               <braretia-product-price-saving product=\"product\" currency-symbol=\"product.curr" +
"encySymbol\"></braretia-product-price-saving>\r\n                                </div>\r\n\r\n     " +
"                           <div ng-if=\"vm.showQuantityBreakPricing(product)\" data-dropdown>\r" +
"\n                                    <braretia-quantity-break-pricing product-id=\"product.id\" br" +
"eak-prices=\"product.pricing.unitRegularBreakPrices\"></braretia-quantity-break-pricing>\r\n       " +
"                         </div>\r\n                            </div>\r\n\r\n                   " +
"         <div class=\"price\" ng-if=\"product.pricing.failedToGetRealTimePrices\">\r\n        " +
"                        <div>[% siteMessage \'RealTimePricing_PriceLoadFailed\' %]</div>\r\n      " +
"                      </div>\r\n                            <div ng-if=\"product && !vm.pro" +
"ductSettings.canSeePrices\">\r\n                                <div>[% siteMessage \'Pricing_S" +
"ignInForPrice\' %]</div>\r\n                            </div>\r" +
"\n\r\n                            <div class=\"um-pack\" ng-if=\"product.canShowUnitOfMea" +
"sure\">\r\n                                <div class=\"um\">\r\n                                " +
"    <label ng-if=\"vm.showUnitOfMeasure(product)\">[% translate \'U/M\' %]:</label>\r\n     " +
"                               <braretia-unit-of-measure-select-list product=\"product\" altern" +
"ate-units-of-measure=\"{{vm.productSettings.alternateUnitsOfMeasure}}\" display-pack=\"true\"" +
" change-unit-of-measure=\"vm.changeUnitOfMeasure(product)\"></braretia-unit-of-measure-select-lis" +
"t>\r\n                                </div>\r\n                            </div>\r\n       " +
"                 </div>\r\n\r\n                        <div class=\"actions-block\">\r\n    " +
"                        <div class=\"item-qty\" ng-show=\"product.canAddToCart\">\r\n         " +
"                       <input type=\"text\" ng-model=\"product.qtyOrdered\" ng-init=\"product.q" +
"tyOrdered = product.minimumOrderQty || 1\" class=\"qty numerictextbox tst_productComparison" +
"_qtyOrdered\" />\r\n                            </div>\r\n                            <div c" +
"lass=\"action\">\r\n                                <button class=\"btn primary btn-add-cart tst" +
"_productComparison_addToCart\" ng-click=\"vm.addToCart({ product: product })\" ng-if=\"prod" +
"uct.canAddToCart\" ng-disabled=\"!product.qtyOrdered || product.qtyOrdered == 0 || vm.adding" +
"ToCart\">[% translate \'Add to Cart\' %]</button>\r\n                            </div>\r\n     " +
"                       <a href=\"javascript:void(0);\" class=\"btn secondary btn-add-list braretia" +
"-addToWishlistPopup tst_productComparison_addToWishlist\" ng-click=\"vm.openWishListPopup(" +
"{ product: product })\" ng-if=\"product.canAddToWishlist\">[% translate \'Add to List\' %]</a>\r" +
"\n                        </div>\r\n                    </div>\r\n                </div>\r" +
"\n            </li>\r\n        </ul>\r\n    </div>\r\n</script>");

        }
    }
}
#pragma warning restore 1591
