namespace ASP {
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.WebFramework.Mvc;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/RecentlyPurchased/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_RecentlyPurchased_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object> {
        #line hidden
        public _Themes_Responsive_Views_Widgets_RecentlyPurchased_Standard_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<div");

WriteLiteral(" class=\"widget-recently-purchased [[Model.CssClass]]\"");

WriteLiteral(" ng-controller=\"RecentlyPurchasedController as vm\"");

WriteLiteral(" ng-show=\"vm.showOrders && vm.products.length > 0\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n        <h3>[[Model.Title]]</h3>\r\n        <div");

WriteLiteral(" class=\"medium hidden-for-small-only\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n                <tbody>\r\n                    <tr>\r\n                        <th");

WriteLiteral(" class=\"col-name\"");

WriteLiteral(">[% translate \'Item\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-price\"");

WriteLiteral(">[% translate \'Price\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-actions\"");

WriteLiteral(">[% translate \'Add to Cart\' %]</th>\r\n                    </tr>\r\n                    <tr");

WriteLiteral(" class=\"tst_recentlyPurchasedWidget_product\"");

WriteLiteral(" ng-repeat=\"product in vm.products\"");

WriteLiteral(" ng-show=\"product.id\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" class=\"col-name\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"item-thumb\"");

WriteLiteral(">\r\n                                <a");

WriteLiteral(" ng-href=\"{{product.productDetailUrl}}\"");

WriteLiteral(">\r\n                                    <img");

WriteLiteral(" ng-src=\"{{product.smallImagePath}}\"");

WriteLiteral(" alt=\"{{product.altText}}\"");

WriteLiteral(" increment-images-loaded/>\r\n                                </a>\r\n                            </div>\r\n" +
"                            <a");

WriteLiteral(" id=\"tst_recentlyPurchasedWidget_product_{{::product.id}}\"");

WriteLiteral(" ng-href=\"{{product.productDetailUrl}}\"");

WriteLiteral(" ng-bind=\"product.shortDescription\"");

WriteLiteral("></a>\r\n                            <div");

WriteLiteral(" class=\"item-num\"");

WriteLiteral(">\r\n                                <span");

WriteLiteral(" class=\"item-num-sku\"");

WriteLiteral(">{{::product.erpNumber}}</span>\r\n                                <span");

WriteLiteral(" class=\"item-num-mfg\"");

WriteLiteral(" ng-if=\"::(!!product.manufacturerItem)\"");

WriteLiteral(">[% translate \'MFG #\' %]: {{::product.manufacturerItem}}</span>\r\n                  " +
"              <span");

WriteLiteral(" class=\"item-num-my\"");

WriteLiteral(" ng-if=\"::(!!product.customerName)\"");

WriteLiteral(">[% translate \'My Part #\' %]: {{::product.customerName}}</span>\r\n                 " +
"           </div>\r\n                        </td>\r\n                        <td");

WriteLiteral(" class=\"col-price\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" ng-if=\"!vm.failedToGetRealTimePrices\"");

WriteLiteral(">\r\n                                <braretia-product-price");

WriteLiteral(" product=\"product\"");

WriteLiteral(" id-key=\"{{\'rp-widget_\' + vm.products.indexOf(product)}}\"");

WriteLiteral("></braretia-product-price>\r\n                                <span");

WriteLiteral(" class=\"um displayUnitOfMeasure\"");

WriteLiteral(" ng-if=\"vm.showUnitOfMeasureLabel(product)\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" class=\"um-sep\"");

WriteLiteral(">/</span>\r\n                                    <span");

WriteLiteral(" class=\"selected-uom\"");

WriteLiteral(">{{product.unitOfMeasureDescription || product.unitOfMeasureDisplay}}</span>\r\n     " +
"                           </span>\r\n                                <br />\r\n              " +
"                  <braretia-product-price-saving");

WriteLiteral(" product=\"product\"");

WriteLiteral(" currency-symbol=\"product.currencySymbol\"");

WriteLiteral("></braretia-product-price-saving>\r\n                                <div");

WriteLiteral(" class=\"d-block\"");

WriteLiteral(" ng-show=\"product.canShowPrice && !product.quoteRequired\"");

WriteLiteral(">\r\n                                    <braretia-quantity-break-pricing");

WriteLiteral(" product-id=\"product.id\"");

WriteLiteral(" break-prices=\"product.pricing.unitRegularBreakPrices\"");

WriteLiteral(" block=\"{{\'_\' + vm.products.indexOf(product)}}\"");

WriteLiteral("></braretia-quantity-break-pricing>\r\n                                </div>\r\n                   " +
"         </div>\r\n                            <div");

WriteLiteral(" ng-if=\"vm.failedToGetRealTimePrices\"");

WriteLiteral(">\r\n                                <div>[% siteMessage \'RealTimePricing_PriceLoadFai" +
"led\' %]</div>\r\n                            </div>\r\n                        </td>\r\n            " +
"            <td");

WriteLiteral(" class=\"col-actions\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" ng-if=\"product.canEnterQuantity\"");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" id=\"tst_recentlyPurchasedWidget_product_{{::product.id}}_qty\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"qty\"");

WriteLiteral(" ng-model=\"product.qtyOrdered\"");

WriteLiteral(" class=\"qty numerictextbox\"");

WriteLiteral(" />\r\n                            </div>\r\n                            <button");

WriteLiteral(" id=\"tst_recentlyPurchasedWidget_product_{{::product.id}}_addToCart\"");

WriteLiteral(" ng-if=\"product.canAddToCart\"");

WriteLiteral(" href=\"javascript:;\"");

WriteLiteral(" class=\"btn primary add-to-cart\"");

WriteLiteral(" ng-click=\"vm.addToCart(product)\"");

WriteLiteral(" ng-disabled=\"vm.addingToCart\"");

WriteLiteral(">[% translate \'Add to Cart\' %]</button>\r\n                        </td>\r\n        " +
"            </tr>\r\n                </tbody>\r\n            </table>\r\n        </div>\r\n        <" +
"ul");

WriteLiteral(" class=\"purchased-list show-for-small-only\"");

WriteLiteral(">\r\n            <li");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-repeat=\"product in vm.products\"");

WriteLiteral(" ng-show=\"product.id\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"col-name\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"item-thumb\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" ng-href=\"{{product.productDetailUrl}}\"");

WriteLiteral(">\r\n                            <img");

WriteLiteral(" ng-src=\"{{product.smallImagePath}}\"");

WriteLiteral(" alt=\"{{product.altText}}\"");

WriteLiteral(" increment-images-loaded />\r\n                        </a>\r\n                    </div>\r" +
"\n                    <a");

WriteLiteral(" ng-href=\"{{product.productDetailUrl}}\"");

WriteLiteral(" ng-bind=\"product.shortDescription\"");

WriteLiteral("></a>\r\n                    <div");

WriteLiteral(" class=\"item-num\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"item-num-sku\"");

WriteLiteral(">{{::product.erpNumber}}</span>\r\n                        <span");

WriteLiteral(" class=\"item-num-mfg\"");

WriteLiteral(" ng-if=\"::(!!product.manufacturerItem)\"");

WriteLiteral(">[% translate \'MFG #\' %]: {{::product.manufacturerItem}}</span>\r\n                 " +
"       <span");

WriteLiteral(" class=\"item-num-my\"");

WriteLiteral(" ng-if=\"::(!!product.customerName)\"");

WriteLiteral(">[% translate \'My Part #\' %]: {{::product.customerName}}</span>\r\n                  " +
"  </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"col-actions\"");

WriteLiteral(">\r\n                    <braretia-product-price");

WriteLiteral(" product=\"product\"");

WriteLiteral(" id-key=\"rp-widget\"");

WriteLiteral("></braretia-product-price>\r\n                    <span");

WriteLiteral(" class=\"um\"");

WriteLiteral(" ng-if=\"vm.showUnitOfMeasureLabel(product)\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"um-sep\"");

WriteLiteral(">/</span>\r\n                        <span");

WriteLiteral(" class=\"selected-uom\"");

WriteLiteral(">{{product.unitOfMeasureDescription || product.unitOfMeasureDisplay}}</span>\r\n     " +
"               </span>\r\n                    <br />\r\n                    <braretia-product-price-" +
"saving");

WriteLiteral(" product=\"product\"");

WriteLiteral(" currency-symbol=\"product.currencySymbol\"");

WriteLiteral("></braretia-product-price-saving>\r\n                    <div");

WriteLiteral(" class=\"d-block\"");

WriteLiteral(" ng-show=\"product.canShowPrice && !product.quoteRequired\"");

WriteLiteral(">\r\n                        <braretia-quantity-break-pricing");

WriteLiteral(" product-id=\"product.id\"");

WriteLiteral(" break-prices=\"product.pricing.unitRegularBreakPrices\"");

WriteLiteral("></braretia-quantity-break-pricing>\r\n                    </div>\r\n                    <d" +
"iv");

WriteLiteral(" class=\"actions\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" ng-if=\"product.canEnterQuantity\"");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"qty\"");

WriteLiteral(" ng-model=\"product.qtyOrdered\"");

WriteLiteral(" class=\"qty numerictextbox\"");

WriteLiteral(" />\r\n                        </div>\r\n                        <button");

WriteLiteral(" ng-if=\"product.canAddToCart\"");

WriteLiteral(" class=\"btn primary add-to-cart\"");

WriteLiteral(" ng-click=\"vm.addToCart(product)\"");

WriteLiteral(" ng-disabled=\"vm.addingToCart\"");

WriteLiteral(">[% translate \'Add to Cart\' %]</button>\r\n                    </div>\r\n               " +
" </div>\r\n            </li>\r\n        </ul>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
