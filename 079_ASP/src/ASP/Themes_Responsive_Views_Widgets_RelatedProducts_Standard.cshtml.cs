using System.CodeDom.Compiler;

namespace ASP
{
    using System.Web.WebPages;
    using Jalnotec.WebFramework.Mvc;

    [GeneratedCode("RazorGenerator", "2.0.0.0")]
    [PageVirtualPath("~/Themes/Responsive/Views/Widgets/RelatedProducts/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_RelatedProducts_Standard_cshtml : WebViewPage<dynamic>
    {
        public override void Execute()
        {
            WriteLiteral("<div");

            WriteLiteral(" ng-controller=\"RelatedProductsController as vm\"");

            WriteLiteral(" carousel-element-id=\"[[Model.RelatedProductsCarouselId]]\"");

            WriteLiteral("\r\n     ng-init=\"vm.relatedProductType='[[Model.SystemListValue]]'\"");

            WriteLiteral(" class=\"widget-related-products [[Model.CssClass]]\"");

            WriteLiteral(" ng-cloak>\r\n    <div");

            WriteLiteral(" class=\"row\"");

            WriteLiteral(" role=\"cross-sells\"");

            WriteLiteral(" ng-if=\"vm.showRelatedProductsCarousel()\"");

            WriteLiteral(" ng-cloak>\r\n        <h3>[[Model.Title]]</h3>\r\n        <div");

            WriteLiteral(" class=\"medium-12 large-12 columns\"");

            WriteLiteral(">\r\n            <div");

            WriteLiteral(" class=\"carousel-wrapper\"");

            WriteLiteral(">\r\n                <div");

            WriteLiteral(" class=\"rp-carousel csCarousel_{{vm.relatedProductType}}\"");

            WriteLiteral(">\r\n                    <ul");

            WriteLiteral(" class=\"items slides\"");

            WriteLiteral(">\r\n                        <li");

            WriteLiteral(" class=\"medium-3 large-3 columns braretia-productContainer\"");

            WriteLiteral(" ng-repeat=\"relatedProduct in ::vm.relatedProducts track by relatedProduct.id\"");

            WriteLiteral(">\r\n                            <div");

            WriteLiteral(" class=\"item-wrap\"");

            WriteLiteral(">\r\n\r\n                                <div");

            WriteLiteral(" class=\"rp-carousel-item-equalize\"");

            WriteLiteral(">\r\n                                    <div");

            WriteLiteral(" class=\"thumb-wrap\"");

            WriteLiteral(">\r\n                                        <div");

            WriteLiteral(" class=\"item-thumb\"");

            WriteLiteral(">\r\n                                            <a");

            WriteLiteral(" ng-href=\"{{::relatedProduct.productDetailUrl}}\"");

            WriteLiteral(">\r\n                                                <img");

            WriteLiteral(" ng-src=\"{{::relatedProduct.mediumImagePath}}\"");

            WriteLiteral(" alt=\"{{::relatedProduct.altText}}\"");

            WriteLiteral(" increment-images-loaded/>\r\n                                            </a>\r\n                                        </div>\r\n                                    </div>\r\n\r\n                                    <braretia-product-brand");

            WriteLiteral(" product=\"relatedProduct\"");

            WriteLiteral("></braretia-product-brand>\r\n\r\n                                    <div");

            WriteLiteral(" class=\"item-name\"");

            WriteLiteral(">\r\n                                        <a");

            WriteLiteral(" ng-href=\"{{::relatedProduct.productDetailUrl}}\"");

            WriteLiteral(">{{::relatedProduct.shortDescription}}</a>\r\n                                    </div>\r\n\r\n                                    <div");

            WriteLiteral(" class=\"product-info\"");

            WriteLiteral(">\r\n                                        <div");

            WriteLiteral(" class=\"item-num\"");

            WriteLiteral(">\r\n                                            <span");

            WriteLiteral(" class=\"item-num-sku\"");

            WriteLiteral(">{{::relatedProduct.erpNumber}}</span>\r\n                                            <span");

            WriteLiteral(" class=\"item-num-mfg\"");

            WriteLiteral(" ng-if=\"::(!!relatedProduct.manufacturerItem)\"");

            WriteLiteral(">[% translate 'MFG #' %]: {{::relatedProduct.manufacturerItem}}</span>\r\n                                            <span");

            WriteLiteral(" class=\"item-num-my\"");

            WriteLiteral(" ng-if=\"::(!!relatedProduct.customerName)\"");

            WriteLiteral(">[% translate 'My Part #' %]: {{::relatedProduct.customerName}}</span>\r\n                                        </div>\r\n\r\n                                        <div");

            WriteLiteral(" class=\"price\"");

            WriteLiteral(" ng-if=\"!vm.failedToGetRealTimePrices\"");

            WriteLiteral(">\r\n                                            <braretia-product-price");

            WriteLiteral(" product=\"relatedProduct\"");

            WriteLiteral(" id-key=\"\"");

            WriteLiteral(" ng-if=\"::relatedProduct.canShowPrice\"");

            WriteLiteral("></braretia-product-price>\r\n                                            <span");

            WriteLiteral(" class=\"um displayUnitOfMeasure\"");

            WriteLiteral(" ng-if=\"vm.showUnitOfMeasureLabel(relatedProduct)\"");

            WriteLiteral(">\r\n                                                <span");

            WriteLiteral(" class=\"um-sep\"");

            WriteLiteral(">/</span>\r\n                                                <span");

            WriteLiteral(" class=\"selected-uom\"");

            WriteLiteral(">{{relatedProduct.unitOfMeasureDescription || relatedProduct.unitOfMeasureDisplay}}</span>\r\n                                            </span>\r\n                                            <braretia-product-price-saving");

            WriteLiteral(" product=\"relatedProduct\"");

            WriteLiteral(" currency-symbol=\"relatedProduct.currencySymbol\"");

            WriteLiteral("></braretia-product-price-saving>\r\n                                            <div");

            WriteLiteral(" ng-if=\"vm.showQuantityBreakPricing(relatedProduct)\"");

            WriteLiteral(">\r\n                                                <braretia-quantity-break-pricing");

            WriteLiteral(" product-id=\"relatedProduct.id\"");

            WriteLiteral(" block=\"relatedProducts\"");

            WriteLiteral(" break-prices=\"relatedProduct.pricing.unitRegularBreakPrices\"");

            WriteLiteral("></braretia-quantity-break-pricing>\r\n                                            </div>\r\n                                        </div>\r\n                                        <div");

            WriteLiteral(" class=\"price\"");

            WriteLiteral(" ng-if=\"vm.failedToGetRealTimePrices\"");

            WriteLiteral(">\r\n                                            <div>[% siteMessage 'RealTimePricing_PriceLoadFailed' %]</div>\r\n                                        </div>\r\n                                        <div");

            WriteLiteral(" class=\"um-pack\"");

            WriteLiteral(" ng-if=\"::relatedProduct.canShowUnitOfMeasure\"");

            WriteLiteral(">\r\n                                            <div");

            WriteLiteral(" class=\"um\"");

            WriteLiteral(">\r\n                                                <label");

            WriteLiteral(" ng-if=\"::vm.showUnitOfMeasure(relatedProduct)\"");

            WriteLiteral(">[% translate 'U/M' %]:</label>\r\n                                                <braretia-unit-of-measure-select-list");

            WriteLiteral(" product=\"relatedProduct\"");

            WriteLiteral(" alternate-units-of-measure=\"{{::vm.productSettings.alternateUnitsOfMeasure}}\"");

            WriteLiteral(" display-pack=\"true\"");

            WriteLiteral(" change-unit-of-measure=\"vm.changeUnitOfMeasure(relatedProduct)\"");

            WriteLiteral("></braretia-unit-of-measure-select-list>\r\n                                            </div>\r\n                                        </div>\r\n                                    </div>\r\n\r\n                                    <div");

            WriteLiteral(" class=\"actions-block\"");

            WriteLiteral(">\r\n                                        <div");

            WriteLiteral(" class=\"item-qty\"");

            WriteLiteral(" ng-if=\"::relatedProduct.canAddToCart\"");

            WriteLiteral(">\r\n                                            <input");

            WriteLiteral(" type=\"text\"");

            WriteLiteral(" ng-model=\"relatedProduct.qtyOrdered\"");

            WriteLiteral(" ng-init=\"relatedProduct.qtyOrdered = relatedProduct.minimumOrderQty || 1\"");

            WriteLiteral(" class=\"qty numerictextbox\"");

            WriteLiteral("/>\r\n                                        </div>\r\n                                        <div");

            WriteLiteral(" class=\"action\"");

            WriteLiteral(">\r\n                                            <button");

            WriteLiteral(" class=\"btn primary btn-add-cart\"");

            WriteLiteral(" ng-click=\"vm.addToCart(relatedProduct)\"");

            WriteLiteral(" ng-if=\"::relatedProduct.canAddToCart\"");

            WriteLiteral(" ng-disabled=\"!relatedProduct.qtyOrdered || relatedProduct.qtyOrdered == 0 || vm.addingToCart\"");

            WriteLiteral(">[% translate 'Add to Cart' %]</button>\r\n                                        </div>\r\n                                        <a");

            WriteLiteral(" href=\"javascript:void(0);\"");

            WriteLiteral(" class=\"btn secondary btn-add-list braretia-addToWishlistPopup\"");

            WriteLiteral(" ng-click=\"vm.openWishListPopup(relatedProduct)\"");

            WriteLiteral(" ng-if=\"::relatedProduct.canAddToWishlist\"");

            WriteLiteral(">[% translate 'Add to List' %]</a>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </li>\r\n                    </ul>\r\n                </div>\r\n\r\n                <a");

            WriteLiteral(" href=\"#\"");

            WriteLiteral(" class=\"carousel-control-nav_{{vm.relatedProductType}} carousel-control-prev flex-prev\"");

            WriteLiteral("><span></span></a>\r\n                <a");

            WriteLiteral(" href=\"#\"");

            WriteLiteral(" class=\"carousel-control-nav_{{vm.relatedProductType}} carousel-control-next flex-next\"");

            WriteLiteral("><span></span></a>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
