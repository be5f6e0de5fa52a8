namespace ASP
{
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Cart/CartLines.cshtml")]
    public class _Themes_Responsive_Views_Directives_Cart_CartLines_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_Cart_CartLines_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<ul>\r\n    <li");

WriteLiteral(" id=\"tst_cartLines_{{::cartLine.productId}}_{{cartLine.unitOfMeasure}}\"");

WriteLiteral(" class=\"row item-block checkout-item\"");

WriteLiteral(" ng-repeat=\"cartLine in cart.cartLines | filter: quoteRequiredFilter\"");

WriteLiteral(">\r\n        <braretia-product-thumb");

WriteLiteral(" product=\"cartLine\"");

WriteLiteral("></braretia-product-thumb>\r\n        <div");

WriteLiteral(" class=\"small-10 columns item-details\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"remove\"");

WriteLiteral(" ng-if=\"!cartLine.isPromotionItem && cart.canModifyOrder && editable\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" class=\"btn btn-remove\"");

WriteLiteral(" ng-click=\"vm.removeLine(cartLine)\"");

WriteLiteral(">\r\n                    <i");

WriteLiteral(" class=\"foundicon-remove\"");

WriteLiteral("></i>\r\n                </a>\r\n            </div>\r\n            <span");

WriteLiteral(" ng-if=\"cartLine.isPromotionItem && editable\"");

WriteLiteral(">[% siteMessage \'Cart_PromotionalItem\' %]</span>\r\n\r\n            <braretia-product-brand");

WriteLiteral(" product=\"cartLine\"");

WriteLiteral("></braretia-product-brand>\r\n\r\n            <div");

WriteLiteral(" class=\"item-name\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" ng-href=\"{{cartLine.productUri}}\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" ng-bind=\"cartLine.shortDescription\"");

WriteLiteral("></span>\r\n                </a>\r\n                <span");

WriteLiteral(" ng-if=\"!cartLine.isFixedConfiguration\"");

WriteLiteral(" ng-repeat=\"sectionOption in cartLine.sectionOptions\"");

WriteLiteral(">\r\n                    <br /> <span");

WriteLiteral(" ng-bind=\"sectionOption.sectionName + \':\' + sectionOption.optionName\"");

WriteLiteral("></span>\r\n                </span>\r\n            </div>\r\n\r\n            <braretia-product-name");

WriteLiteral(" product=\"cartLine\"");

WriteLiteral(" no-link=\"true\"");

WriteLiteral("></braretia-product-name>\r\n            <div");

WriteLiteral(" ng-show=\"includeInventory && !cartLine.quoteRequired\"");

WriteLiteral(" class=\"availability\"");

WriteLiteral(">\r\n                <braretia-availability-message");

WriteLiteral(" availability=\"cartLine.availability\"");

WriteLiteral(" failed-to-get-real-time-inventory=\"failedToGetRealTimeInventory\"");

WriteLiteral(" product-settings=\"vm.productSettings\"");

WriteLiteral(" product-id=\"cartLine.productId\"");

WriteLiteral(" unit-of-measure=\"cartLine.unitOfMeasure\"");

WriteLiteral(" track-inventory=\"cartLine.trackInventory\"");

WriteLiteral("></braretia-availability-message>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"row promo-applied\"");

WriteLiteral(" ng-repeat=\"promotion in promotions | filter: {orderLineId : cartLine.id}\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">\r\n                    <em><span");

WriteLiteral(" class=\"tst_cartLine_lineLevelPromo\"");

WriteLiteral(" ng-bind=\"promotion.name\"");

WriteLiteral("></span></em>\r\n                </div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"price\"");

WriteLiteral(" ng-if=\"!cart.cartNotPriced\"");

WriteLiteral(">\r\n                <braretia-product-price");

WriteLiteral(" product=\"cartLine\"");

WriteLiteral("></braretia-product-price>\r\n                <braretia-unit-of-measure-display");

WriteLiteral(" product=\"cartLine\"");

WriteLiteral("> </braretia-unit-of-measure-display>\r\n                <braretia-product-price-saving");

WriteLiteral(" product=\"cartLine\"");

WriteLiteral(" currency-symbol=\"cart.currencySymbol\"");

WriteLiteral("></braretia-product-price-saving>\r\n                <div");

WriteLiteral(" class=\"quantity-pricing\"");

WriteLiteral(">\r\n                    <braretia-quantity-break-pricing");

WriteLiteral(" product-id=\"cartLine.id\"");

WriteLiteral(" break-prices=\"cartLine.breakPrices\"");

WriteLiteral("></braretia-quantity-break-pricing>\r\n                </div>\r\n                <span");

WriteLiteral(" class=\"invalid-price\"");

WriteLiteral(" ng-if=\"!cartLine.isPromotionItem && !cartLine.quoteRequired && !cartLine.allowZeroPricing && cartLine.pricing.unitNetPrice === 0 && cartLine.pricing.unitRegularPrice === 0\"");

WriteLiteral(">\r\n                    [% translate \'Invalid Price\' %]\r\n                </span>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"price\"");

WriteLiteral(" ng-if=\"cart.cartNotPriced\"");

WriteLiteral(">\r\n                <div>[% siteMessage \'RealTimePricing_PriceLoadFailed\' %]</div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"item-opt\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" ng-if=\"showAddToList\"");

WriteLiteral(" class=\"actions-block wishlist-actions-block\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"btn secondary btn-add-list braretia-addToWishlistPopup\"");

WriteLiteral("\r\n                       ng-click=\"vm.openWishListPopup(cartLine)\"");

WriteLiteral(" ng-if=\"::cartLine.canAddToWishlist && !cartLine.isRestricted\"");

WriteLiteral(">[% translate \'Add to List\' %]</a>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(" ng-if=\"!editable || vm.isOutOfStockLine(inventoryCheck, cartLine)\"");

WriteLiteral(">\r\n                    <strong>[% translate \'QTY_quantity\' %]:</strong>\r\n                    <span");

WriteLiteral(" ng-bind=\"cartLine.qtyOrdered\"");

WriteLiteral("></span>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(" ng-if=\"editable && !vm.isOutOfStockLine(inventoryCheck, cartLine)\"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" for=\"cartLineQuantity_{{$index}}\"");

WriteLiteral(">[% translate \'QTY_quantity\' %]:</label>\r\n                    <input");

WriteLiteral(" id=\"cartLineQuantity_{{$index}}\"");

WriteLiteral("\r\n                           type=\"text\"");

WriteLiteral("\r\n                           class=\"numerictextbox qty txt tst_cartLines_quantity\"");

WriteLiteral("\r\n                           ng-class=\"{ \'item-opt__changed\' : inventoryCheck && cartLine.hasInsufficientInventory || cartLine.isRestricted }\"");

WriteLiteral("\r\n                           ng-model=\"cartLine.qtyOrdered\"");

WriteLiteral("\r\n                           ng-keypress=\"vm.quantityKeyPress($event,cartLine)\"");

WriteLiteral("\r\n                           ng-change=\"vm.updateLine(cartLine, true, \'{{cartLine.qtyOrdered}}\')\"");

WriteLiteral("\r\n                           ng-model-options=\"{ updateOn: \'blur\' }\"");

WriteLiteral("\r\n                           ng-disabled=\"!cart.canModifyOrder || cartLine.isPromotionItem || vm.isUpdateInProgress || cart.type == \'Job\'\"");

WriteLiteral(" />\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"item-subtotal\"");

WriteLiteral("><span");

WriteLiteral(" ng-if=\"!cartLine.quoteRequired && !cart.cartNotPriced\"");

WriteLiteral(" ng-bind=\"cartLine.pricing.extendedUnitNetPriceDisplay\"");

WriteLiteral(" data-test-selector=\"tst_cartLine_priceDisplay_{{cartLine.productId}}\"");

WriteLiteral("></span></div>\r\n                <div");

WriteLiteral(" class=\"item-qty-message\"");

WriteLiteral(" ng-show=\"inventoryCheck || cartLine.isRestricted || !cartLine.isActive\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" ng-show=\"inventoryCheck && cartLine.hasInsufficientInventory && !vm.isOutOfStockLine(inventoryCheck, cartLine)\"");

WriteLiteral(" class=\"item-qty-message__avail\"");

WriteLiteral(">\r\n                        {{\'[% siteMessage \'Cart_ToManyQtyRequested\' EscapeSingleQuotes %]\'.replace(\'{0}\', cartLine.qtyOnHand).replace(\'{1}\', vm.getSumQtyPerUom(cartLine.productId, cart.cartLines))}}\r\n                    </span>\r\n                    <span");

WriteLiteral(" data-test-selector=\"tst_cartLine_isRestricted\"");

WriteLiteral(" ng-show=\"cartLine.isRestricted\"");

WriteLiteral(" class=\"item-qty-message__avail\"");

WriteLiteral(">\r\n                        [% translate \'Restricted product\' %]\r\n                    </span>\r\n                    <span");

WriteLiteral(" ng-show=\"!cartLine.isActive\"");

WriteLiteral(" class=\"item-qty-message__avail\"");

WriteLiteral(">\r\n                        [% translate \'Inactive product\' %]\r\n                    </span>\r\n                    <span");

WriteLiteral(" ng-show=\"cartLine.cantBuy\"");

WriteLiteral(" class=\"item-qty-message__avail tst_cartLine_viewOnly\"");

WriteLiteral(">\r\n                        [% translate \'View-only product\' %]\r\n                    </span>\r\n                </div>\r\n            </div>\r\n\r\n            <div>\r\n                <a");

WriteLiteral(" id=\"tst_cartLine_productSubscription\"");

WriteLiteral(" href=\"\"");

WriteLiteral(" class=\"btn primary btn-product-subscription\"");

WriteLiteral("\r\n                   ng-show=\"cartLine.isSubscription && editable\"");

WriteLiteral("\r\n                   ng-click=\"vm.openProductSubscriptionPopup(cartLine)\"");

WriteLiteral("\r\n                   ng-disabled=\"!cart.canModifyOrder || cartLine.isPromotionItem || vm.isUpdateInProgress\"");

WriteLiteral(">\r\n                    [% translate \'Delivery Schedule\' %]\r\n                </a>\r\n            </div>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"large-9 columns item-code-notes\"");

WriteLiteral(" ng-if=\"!editable\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"large-6 columns cost-code\"");

WriteLiteral(" ng-if=\"cart.showCostCode && cartLine.costCode.length > 0\"");

WriteLiteral(">\r\n                    <strong><span");

WriteLiteral(" ng-bind=\"cart.costCodeLabel\"");

WriteLiteral("></span>:</strong>\r\n                    <span");

WriteLiteral(" ng-bind=\"cartLine.costCode\"");

WriteLiteral("></span>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"large-6 columns item-notes\"");

WriteLiteral(" ng-if=\"cart.showLineNotes && cartLine.notes.length > 0\"");

WriteLiteral(">\r\n                    <strong>[% translate \'Item Notes\' %]:</strong>\r\n                    <span");

WriteLiteral(" ng-bind=\"cartLine.notes\"");

WriteLiteral("></span>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" ng-if=\"editable && cart.showLineNotes && !cartLine.isPromotionItem\"");

WriteLiteral(" class=\"actions-panel edit\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" data-test-selector=\"tst_cartLine_lineNotesButton\"");

WriteLiteral(" href=\"\"");

WriteLiteral(" class=\"btn tertiary add-to-cart panel-trigger\"");

WriteLiteral(" data-cartnotes=\"true\"");

WriteLiteral(" ng-click=\"vm.notePanelClicked(cartLine.id)\"");

WriteLiteral(">[% translate \'Line Notes\' %]</a>\r\n            <div");

WriteLiteral(" class=\"item-actions\"");

WriteLiteral(" data-cartnotes=\"true\"");

WriteLiteral(" ng-class=\"{open : (cartLine.id == vm.openLineNoteId)}\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"item-actions-wrap\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"large-9 columns item-code-notes\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" ng-if=\"cart.showCostCode\"");

WriteLiteral(" class=\"large-6 columns cost-code\"");

WriteLiteral(">\r\n                                <label");

WriteLiteral(" for=\"cartLineCostCode_{{$index}}\"");

WriteLiteral(" ng-bind=\"cart.costCodeLabel\"");

WriteLiteral(">:</label>\r\n                                <select");

WriteLiteral(" id=\"cartLineCostCode_{{$index}}\"");

WriteLiteral("\r\n                                        ng-if=\"cart.canEditCostCode\"");

WriteLiteral("\r\n                                        ng-model=\"cartLine.costCode\"");

WriteLiteral("\r\n                                        ng-options=\"code.costCode as code.description for code in cart.costCodes\"");

WriteLiteral("\r\n                                        ng-change=\"vm.updateLine(cartLine, false)\"");

WriteLiteral("></select>\r\n                                <span");

WriteLiteral(" ng-if=\"!cart.canEditCostCode\"");

WriteLiteral(" ng-bind=\"cartLine.costCode\"");

WriteLiteral("></span>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"large-6 columns item-notes\"");

WriteLiteral(">\r\n                                <label");

WriteLiteral(" for=\"cartLineNotes_{{$index}}\"");

WriteLiteral(">[% translate \'Add Item Notes\' %]:</label>\r\n                                <input data-linenote-input");

WriteLiteral(" type=\"text\"");

WriteLiteral("\r\n                                       id=\"cartLineNotes_{{$index}}\"");

WriteLiteral("\r\n                                       name=\"cartLineNotes_{{$index}}\"");

WriteLiteral("\r\n                                       ng-disabled=\"!cart.canModifyOrder\"");

WriteLiteral("\r\n                                       ng-model=\"cartLine.notes\"");

WriteLiteral("\r\n                                       ng-keypress=\"vm.notesKeyPress($event,cartLine)\"");

WriteLiteral("\r\n                                       ng-blur=\"vm.updateLine(cartLine, false)\"");

WriteLiteral(" />\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </li>\r\n</ul>");

        }
    }
}
#pragma warning restore 1591
