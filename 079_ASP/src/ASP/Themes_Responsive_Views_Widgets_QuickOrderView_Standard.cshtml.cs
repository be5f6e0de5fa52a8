using System.Collections.Generic;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.WebPages;


using Jalnotec.WebFramework.Mvc;
using Jalnotec.Websites.WidgetFramework;

namespace ASP {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/QuickOrderView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_QuickOrderView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic> {
        
        public _Themes_Responsive_Views_Widgets_QuickOrderView_Standard_cshtml() {
        }

        public override void Execute() {
    
WriteLiteral("<div");

WriteLiteral(" class=\"quick-order-view [[Model.CssClass]]\"");

WriteLiteral(" ng-controller=\"QuickOrderPageController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" class=\"large-12 columns\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral("></div>\r\n        <div");

WriteLiteral(" class=\"qo-top\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"qo-search\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" id=\"tst_quickOrder_uploadAnOrder\"");

WriteLiteral(" ng-href=\"[% urlForPage \'OrderUploadPage\' %]\"");

WriteLiteral(" class=\"page-top-link\"");

WriteLiteral(" ng-show=\"vm.orderSettings.canOrderUpload\"");

WriteLiteral(">[% translate \'Upload an Order\' %]</a>\r\n                <p");

WriteLiteral(" class=\"qo-search-desc\"");

WriteLiteral(">\r\n                    [% siteMessage \'QuickOrder_Instructions\' %]\r\n                </" +
"p>\r\n                <div");

WriteLiteral(" class=\"qo-form\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"qo-search-input\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" id=\"qo-search-view\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"textfield\"");

WriteLiteral(" ng-init=\"vm.autocompleteOptions.placeholder = \'[% translate \'Enter keyword or item #" +
"\' EscapeSingleQuotes %]\'\"");

WriteLiteral(" class=\"qo-searchbox\"");

WriteLiteral("\r\n                               kendo-auto-complete");

WriteLiteral(" k-options=\"vm.autocompleteOptions\"");

WriteLiteral(" ng-model=\"vm.searchTerm\"");

WriteLiteral(" braretia-enter=\"vm.onEnterKeyPressedInAutocomplete()\"");

WriteLiteral(" />\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"qo-qty\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" for=\"quickOrderQuantity\"");

WriteLiteral(">[% translate \'QTY_quantity\' %]</label>\r\n                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"quickOrderQuantity\"");

WriteLiteral(" value=\"1\"");

WriteLiteral(" class=\"qty numerictextbox tst_quickOrderPage_qtyOrdered\"");

WriteLiteral(" ng-model=\"vm.product.qtyOrdered\"");

WriteLiteral(" />\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"qo-um\"");

WriteLiteral(" ng-if=\"vm.alternateUnitsOfMeasureFromSettings\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" for=\"quickOrderUnitOfMeasureSelector\"");

WriteLiteral(">[% translate \'U/M\' %]</label>\r\n                        <select");

WriteLiteral(" id=\"quickOrderUnitOfMeasureSelector\"");

WriteLiteral(" ng-model=\"vm.selectedUnitOfMeasure\"");

WriteLiteral(" ng-change=\"vm.changeUnitOfMeasure(vm.product)\"");

WriteLiteral(" name=\"unitOfMeasure\"");

WriteLiteral(" class=\"uom-selector tst_quickOrderPage_unitOfMeasure\"");

WriteLiteral(">\r\n                            <option");

WriteLiteral(" ng-if=\"vm.product.productUnitOfMeasures.length > 0\"");

WriteLiteral(" ng-init=\"vm.selectedUnitOfMeasure = vm.product.selectedUnitOfMeasure\"");

WriteLiteral(" ng-repeat=\"uom in vm.product.productUnitOfMeasures\"");

WriteLiteral(" value=\"{{uom.unitOfMeasure}}\"");

WriteLiteral("\r\n                                    ng-selected=\"{{vm.product.selectedUnitOfMeasure == uom.unitOfMeasure}}\"");

WriteLiteral(">\r\n                                {{uom.description ? uom.description : " +
"uom.unitOfMeasureDisplay}} {{uom.qtyPerBaseUnitOfMeasure !== 1 ? \"/\" + uom.qtyPerBa" +
"seUnitOfMeasure : \"\"}}\r\n                            </option>\r\n                " +
"        </select>\r\n                    </div>\r\n                    <button");

WriteLiteral(" id=\"tst_quickOrderPage_addToQuickOrder\"");

WriteLiteral(" class=\"btn primary btn-add-to-quick-order\"");

WriteLiteral(" ng-click=\"vm.addProduct(vm.product)\"");

WriteLiteral(" ng-disabled=\"!vm.product.id || !vm.product.qtyOrdered || vm.product.qtyOrdered =" +
"= 0\"");

WriteLiteral(">[% translate \'Add to Order\' %]</button>\r\n                    <span");

WriteLiteral(" id=\"errorMessage\"");

WriteLiteral(" ng-show=\"vm.errorMessage\"");

WriteLiteral(">{{vm.errorMessage}}</span>\r\n                </div>\r\n            </div>\r\n         " +
"   <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(" ng-show=\"vm.products.length > 0\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" id=\"tst_quickOrder_addAll\"");

WriteLiteral(" class=\"btn primary btn-add-all-checkout\"");

WriteLiteral(" ng-click=\"vm.addAllToCart(\'[% urlForPage \'CartPage\' %]\')\"");

WriteLiteral(" ng-disabled=\"!vm.allQtysIsValid()\"");

WriteLiteral(">[% translate \'Add All to Cart & Check Out\' %]</button>\r\n                <button");

WriteLiteral(" ng-if=\"vm.canAddAllToList\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" ng-click=\"vm.addAllToList()\"");

WriteLiteral(" ng-disabled=\"!vm.allQtysIsValid()\"");

WriteLiteral(">[% translate \'Add All to List\' %]</button>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"qo-tbl\"");

WriteLiteral(" ng-show=\"vm.products.length > 0\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"qo-items\"");

WriteLiteral(" id=\"tst_quickOrder_{{product.id}}\"");

WriteLiteral(" ng-repeat=\"product in vm.products\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"qo-item\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"remove\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" class=\"btn btn-remove\"");

WriteLiteral(" ng-click=\"vm.removeProduct(product)\"");

WriteLiteral("><i");

WriteLiteral(" class=\"foundicon-remove\"");

WriteLiteral("></i></a>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"item-num\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"item-num-sku\"");

WriteLiteral(">{{product.erpNumber}}</span>\r\n                        <span");

WriteLiteral(" class=\"item-num-mfg\"");

WriteLiteral(" ng-show=\"product.manufacturerItem\"");

WriteLiteral(">[% translate \'MFG #\' %]:{{product.manufacturerItem}}</span>\r\n                    " +
"    <span");

WriteLiteral(" class=\"item-num-my\"");

WriteLiteral(" ng-show=\"product.customerName\"");

WriteLiteral(">[% translate \'My Part #\' %]:{{product.customerName}}</span>\r\n                    </d" +
"iv>\r\n                    <braretia-product-brand");

WriteLiteral(" product=\"product\"");

WriteLiteral("></braretia-product-brand>\r\n                    <div");

WriteLiteral(" class=\"item-name\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" ng-href=\"{{product.productDetailUrl}}\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">{{product.shortDescription}}</a>\r\n                    </div>\r\n                  " +
"  <div");

WriteLiteral(" class=\"price\"");

WriteLiteral(" ng-show=\"!product.pricing.failedToGetRealTimePrices\"");

WriteLiteral(">\r\n                        <braretia-product-price");

WriteLiteral(" product=\"product\"");

WriteLiteral("></braretia-product-price>\r\n                        <span");

WriteLiteral(" class=\"um displayUnitOfMeasure\"");

WriteLiteral(" ng-if=\"vm.showUnitOfMeasureLabel(product)\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"um-sep\"");

WriteLiteral(">/</span>\r\n                            <span");

WriteLiteral(" class=\"selected-uom\"");

WriteLiteral(">{{product.unitOfMeasureDescription || product.unitOfMeasureDisplay}}</spa" +
"n>\r\n                        </span>\r\n                        <braretia-product-" +
"price-saving");

WriteLiteral(" product=\"product\"");

WriteLiteral(" currency-symbol=\"product.currencySymbol\"");

WriteLiteral("></braretia-product-price-saving>\r\n                        <span");

WriteLiteral(" class=\"pack-size\"");

WriteLiteral(">[% translate \'Pack\' %]: {{product.packDescription}}</span>\r\n                      " +
"  <div");

WriteLiteral(" ng-show=\"product.canShowPrice && !product.quoteRequired\"");

WriteLiteral(">\r\n                            <braretia-quantity-break-pricing");

WriteLiteral(" product-id=\"product.uuid\"");

WriteLiteral(" break-prices=\"product.pricing.unitRegularBreakPrices\"");

WriteLiteral("></braretia-quantity-break-pricing>\r\n                        </div>\r\n           " +
"         </div>\r\n                    <div");

WriteLiteral(" class=\"price\"");

WriteLiteral(" ng-show=\"product.pricing.failedToGetRealTimePrices\"");

WriteLiteral(">\r\n                        <div>[% siteMessage \'RealTimePricing_PriceLoadFailed\' " +
"%]</div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"qo-opt\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"um-pack\"");

WriteLiteral(">\r\n                            <braretia-unit-of-measure-select-list");

WriteLiteral(" product=\"product\"");

WriteLiteral("\r\n                                                             alternate-units-of-measure=\"{{vm.settings.al" +
"ternateUnitsOfMeasure}}\"");

WriteLiteral("\r\n                                                             show-pack=\"false" +
"\"");

WriteLiteral("\r\n                                                             change-unit-of-me" +
"asure=\"vm.changeUnitOfMeasureInList(product)\"");

WriteLiteral("></braretia-unit-of-measure-select-list>\r\n                        </div>\r\n          " +
"              <div");

WriteLiteral(" class=\"qo-qty\"");

WriteLiteral(">\r\n                            <label>[% translate \'QTY_quantity\' %]:</label>\r\n  " +
"                          <input");

WriteLiteral(" id=\"tst_quickOrder_{{product.id}}_quantity\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" value=\"1\"");

WriteLiteral(" class=\"qty numerictextbox\"");

WriteLiteral("\r\n                                   ng-model=\"product.qtyOrdered\"");

WriteLiteral(" ng-model-options=\"{ updateOn: \'blur\' }\"");

WriteLiteral(" ng-change=\"vm.quantityInput(product)\"");

WriteLiteral(" ng-keypress=\"vm.quantityKeyPress($event,product)\"");

WriteLiteral(" />\r\n                        </div>\r\n                        <div");

WriteLiteral(" ng-show=\"!product.quoteRequired && !product.pricing.requiresRealTimePrice\"");

WriteLiteral(" class=\"qo-subtotal\"");

WriteLiteral(">{{product.pricing.extendedUnitNetPriceDisplay}}</div>\r\n                        <" +
"div");

WriteLiteral(" ng-show=\"product.pricing.failedToGetRealTimePrices\"");

WriteLiteral(" class=\"qo-subtotal\"");

WriteLiteral(">\r\n                            <div>[% siteMessage \'RealTimePricing_PriceLoadFai" +
"led\' %]</div>\r\n                        </div>\r\n                    </div>\r\n              " +
"      <div");

WriteLiteral(" class=\"actions-block\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"btn secondary btn-add-list braretia-addToWishlistPopup\"");

WriteLiteral(" ng-click=\"vm.openWishListPopup(product)\"");

WriteLiteral(" ng-if=\"::product.canAddToWishlist\"");

WriteLiteral(">[% translate \'Add to List\' %]</a>\r\n                    </div>\r\n                " +
"</div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"qo-total\"");

WriteLiteral("><span");

WriteLiteral(" class=\"tot-lbl\"");

WriteLiteral(">[% translate \'Total\' %]:</span> <span");

WriteLiteral(" id=\"tst_quickOrder_totalPrice\"");

WriteLiteral(" class=\"tot-amount\"");

WriteLiteral(">{{vm.grandTotal()}}</span></div>\r\n        </div>\r\n        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"messageConfigurableProduct\"");

WriteLiteral(" value=\"[% siteMessage \'QuickOrder_CannotOrderConfigurable\' %]\"");

WriteLiteral(" />\r\n        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"messageStyledProduct\"");

WriteLiteral(" value=\"[% siteMessage \'QuickOrder_CannotOrderStyled\' %]\"");

WriteLiteral(" />\r\n        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"messageUnavailable\"");

WriteLiteral(" value=\"[% siteMessage \'QuickOrder_ProductIsUnavailable\' %]\"");

WriteLiteral(" />\r\n        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"messageNotFound\"");

WriteLiteral(" value=\"[% siteMessage \'Product_NotFound\' %]\"");

WriteLiteral(" />\r\n        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"enterProductName\"");

WriteLiteral(" value=\"[% siteMessage \'Enter_Product_Name\' %]\"");

WriteLiteral(" />\r\n    </div>\r\n</div>");

        }
    }
}
