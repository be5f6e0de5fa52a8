namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPath("~/Themes/Responsive/Views/Directives/Catalog/CrossSellCarousel.cshtml")]
    public class _Themes_Responsive_Views_Directives_Catalog_CrossSellCarousel_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_Catalog_CrossSellCarousel_cshtml()
        {
        }

        public override void Execute()
        {
            WriteLiteral("{% comment %}\r\n");
            WriteLiteral("    example-usage:\r\n");
            WriteLiteral("\r\n");
            WriteLiteral("    <braretia-cross-sell-carousel\r\n");
            WriteLiteral("        product=\"productDto\"\r\n");
            WriteLiteral("        product-cross-sell=\"true\">\r\n");
            WriteLiteral("    </braretia-cross-sell-carousel>\r\n");
            WriteLiteral("\r\n");
            WriteLiteral("    (no parameters will generate web cross sells)\r\n");
            WriteLiteral("{% endcomment %}\r\n");
            WriteLiteral("<div>\r\n");
            WriteLiteral("    <!-- wrapping div is used due to a get around a bug in angular 1.3 that prevents you from using ng-if on the root node of a template\r\n");
            WriteLiteral("        when the directive has replace = true. https://github.com/angular/angular.js/issues/9837 -->\r\n");
            WriteLiteral("    <div class=\"row\" role=\"cross-sells\" ng-if=\"vm.showCrossSellCarousel()\" ng-cloak>\r\n");
            WriteLiteral("        <div class=\"medium-12 large-12 columns\">\r\n");
            WriteLiteral("            <div class=\"carousel-wrapper tst_crossSellProduct_carousel\">\r\n");
            WriteLiteral("                <div class=\"cs-carousel\">\r\n");
            WriteLiteral("\r\n");
            WriteLiteral("                    <ul class=\"items slides tst_crossSellProduct_slides\">\r\n");
            WriteLiteral("                        <li id=\"tst_crossSellProduct_{{::crossSellProduct.id}}\" class=\"medium-3 large-3 columns braretia-productContainer tst_crossSellProduct_productContainer\" ng-repeat=\"crossSellProduct in vm.crossSellProducts track by crossSellProduct.id\">\r\n");
            WriteLiteral("                            <div class=\"item-wrap\">\r\n");
            WriteLiteral("\r\n");
            WriteLiteral("                                <div class=\"carousel-item-equalize\">\r\n");
            WriteLiteral("                                    <div class=\"thumb-wrap\">\r\n");
            WriteLiteral("                                        <div class=\"item-thumb\">\r\n");
            WriteLiteral("                                            <a ng-href=\"{{::crossSellProduct.productDetailUrl}}\">\r\n");
            WriteLiteral("                                                <img ng-src=\"{{::crossSellProduct.mediumImagePath}}\" alt=\"{{::crossSellProduct.altText}}\" increment-images-loaded/>\r\n");
            WriteLiteral("                                            </a>\r\n");
            WriteLiteral("                                        </div>\r\n");
            WriteLiteral("                                    </div>\r\n");
            WriteLiteral("                                    <braretia-product-brand product=\"crossSellProduct\" carousel-includes-brands=\"vm.carouselIncludesBrands\"></braretia-product-brand>\r\n");
            WriteLiteral("\r\n");
            WriteLiteral("                                    <div class=\"item-name\">\r\n");
            WriteLiteral("                                        <a ng-href=\"{{::crossSellProduct.productDetailUrl}}\">{{::crossSellProduct.shortDescription}}</a>\r\n");
            WriteLiteral("                                    </div>\r\n");
            WriteLiteral("\r\n");
            WriteLiteral("                                    <div class=\"product-info\">\r\n");
            WriteLiteral("                                        <div class=\"item-num\">\r\n");
            WriteLiteral("                                            <span class=\"item-num-sku\">{{::crossSellProduct.erpNumber}}</span>\r\n");
            WriteLiteral("                                            <span class=\"item-num-mfg\" ng-if=\"::(!!crossSellProduct.manufacturerItem)\">[% translate 'MFG #' %]: {{::crossSellProduct.manufacturerItem}}</span>\r\n");
            WriteLiteral("                                            <span class=\"item-num-my\" ng-if=\"::(!!crossSellProduct.customerName)\">[% translate 'My Part #' %]: {{::crossSellProduct.customerName}}</span>\r\n");
            WriteLiteral("                                        </div>\r\n");
            WriteLiteral("\r\n");
            WriteLiteral("                                        <div class=\"price\" ng-if=\"!vm.failedToGetRealTimePrices\">\r\n");
            WriteLiteral("                                            <braretia-product-price product=\"crossSellProduct\" id-key=\"\" ng-if=\"::crossSellProduct.canShowPrice\"></braretia-product-price>\r\n");
            WriteLiteral("                                            <span class=\"um displayUnitOfMeasure\" ng-if=\"vm.showUnitOfMeasureLabel(crossSellProduct)\">\r\n");
            WriteLiteral("                                                <span class=\"um-sep\">/</span>\r\n");
            WriteLiteral("                                                <span class=\"selected-uom\">{{crossSellProduct.unitOfMeasureDescription || crossSellProduct.unitOfMeasureDisplay}}</span>\r\n");
            WriteLiteral("                                            </span>\r\n");
            WriteLiteral("                                            <braretia-product-price-saving product=\"crossSellProduct\" currency-symbol=\"crossSellProduct.currencySymbol\"></braretia-product-price-saving>\r\n");
            WriteLiteral("                                            <div ng-if=\"vm.showQuantityBreakPricing(crossSellProduct)\">\r\n");
            WriteLiteral("                                                <braretia-quantity-break-pricing product-id=\"crossSellProduct.id\" block=\"crossSell\" break-prices=\"crossSellProduct.pricing.unitRegularBreakPrices\"></braretia-quantity-break-pricing>\r\n");
            WriteLiteral("                                            </div>\r\n");
            WriteLiteral("                                        </div>\r\n");
            WriteLiteral("                                        <div class=\"price\" ng-if=\"vm.failedToGetRealTimePrices\">\r\n");
            WriteLiteral("                                            <div>[% siteMessage 'RealTimePricing_PriceLoadFailed' %]</div>\r\n");
            WriteLiteral("                                        </div>\r\n");
            WriteLiteral("                                        <div class=\"um-pack\" ng-if=\"::crossSellProduct.canShowUnitOfMeasure\">\r\n");
            WriteLiteral("                                            <div class=\"um\">\r\n");
            WriteLiteral("                                                <label ng-if=\"::vm.showUnitOfMeasure(crossSellProduct)\">[% translate 'U/M' %]:</label>\r\n");
            WriteLiteral("                                                <braretia-unit-of-measure-select-list product=\"crossSellProduct\" alternate-units-of-measure=\"{{::vm.productSettings.alternateUnitsOfMeasure}}\" display-pack=\"true\" change-unit-of-measure=\"vm.changeUnitOfMeasure(crossSellProduct)\"></braretia-unit-of-measure-select-list>\r\n");
            WriteLiteral("                                            </div>\r\n");
            WriteLiteral("                                        </div>\r\n");
            WriteLiteral("                                    </div>\r\n");
            WriteLiteral("\r\n");
            WriteLiteral("                                    <div class=\"actions-block\">\r\n");
            WriteLiteral("                                        <div class=\"item-qty\" ng-if=\"crossSellProduct.canAddToCart\">\r\n");
            WriteLiteral("                                            <input type=\"text\" ng-model=\"crossSellProduct.qtyOrdered\" ng-init=\"crossSellProduct.qtyOrdered = crossSellProduct.minimumOrderQty || 1\" class=\"qty numerictextbox tst_crossSellProduct_qtyOrdered\" />\r\n");
            WriteLiteral("                                        </div>\r\n");
            WriteLiteral("                                        <div class=\"action\">\r\n");
            WriteLiteral("                                            <button class=\"btn primary btn-add-cart tst_crossSellProduct_addToCart\" ng-click=\"vm.addToCart(crossSellProduct)\" ng-if=\"crossSellProduct.canAddToCart\" ng-disabled=\"!crossSellProduct.qtyOrdered || crossSellProduct.qtyOrdered == 0 || vm.addingToCart\">[% translate 'Add to Cart' %]</button>\r\n");
            WriteLiteral("                                        </div>\r\n");
            WriteLiteral("                                        <a href=\"javascript:void(0);\" class=\"btn secondary btn-add-list braretia-addToWishlistPopup tst_crossSellProduct_addToWishlist\" ng-click=\"vm.openWishListPopup(crossSellProduct)\" ng-if=\"crossSellProduct.canAddToWishlist\">[% translate 'Add to List' %]</a>\r\n");
            WriteLiteral("                                    </div>\r\n");
            WriteLiteral("                                </div>\r\n");
            WriteLiteral("                            </div>\r\n");
            WriteLiteral("                        </li>\r\n");
            WriteLiteral("                    </ul>\r\n");
            WriteLiteral("                </div>\r\n");
            WriteLiteral("\r\n");
            WriteLiteral("                <a href=\"#\" class=\"carousel-control-nav carousel-control-prev flex-prev\"><span></span></a>\r\n");
            WriteLiteral("                <a href=\"#\" class=\"carousel-control-nav carousel-control-next flex-next\"><span></span></a>\r\n");
            WriteLiteral("            </div>\r\n");
            WriteLiteral("\r\n");
            WriteLiteral("        </div>\r\n");
            WriteLiteral("    </div>\r\n");
            WriteLiteral("</div>");
        }
    }
}
