namespace ASP {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/CartView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_CartView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object> {
        public _Themes_Responsive_Views_Widgets_CartView_Standard_cshtml() {
        }
        public override void Execute() {
WriteLiteral("[% capture ContinueShoppingButton %]\r\n<div");

WriteLiteral(" class=\"hide-for-medium-up return-link\"");

WriteLiteral(">\r\n    <a");

WriteLiteral(" ng-show=\"vm.cart.displayContinueShoppingLink\"");

WriteLiteral(" ng-click=\"vm.continueShopping($event)\"");

WriteLiteral(" href=\"[% urlForPage \'HomePage\' %]\"");

WriteLiteral(">[% translate \'Continue Shopping\' %]</a>\r\n</div>\r\n[% endcapture %]\r\n\r\n[% capture" +
" CheckoutButtons %]\r\n<a");

WriteLiteral(" ng-if=\"vm.cart.properties[\'isPunchout\']\"");

WriteLiteral(" ng-href=\"/api/v1/punchout/porequisition\"");

WriteLiteral(" braretia-full-redirect");

WriteLiteral(" class=\"btn primary btn-checkout\"");

WriteLiteral(">[% translate \'Checkout\' %]</a>\r\n<a");

WriteLiteral(" ng-if=\"vm.cart.canCheckOut && !vm.invalidPriceAtCheckout && !vm.cart.properties[\'isP" +
"unchout\']\"");

WriteLiteral(" class=\"btn primary btn-checkout tst_cartPage_checkout\"");

WriteLiteral("\r\n   ng-href=\"{{vm.cart.canBypassCheckoutAddress ? \'[% urlForPage \'ReviewAndPayPage" +
"\' %]\' : \'[% urlForPage \'CheckoutAddressPage\' %]\'}}{{vm.cartIdParam}}\"");

WriteLiteral(">[% translate \'Checkout\' %]</a>\r\n<a");

WriteLiteral(" ng-if=\"(!vm.cart.canCheckOut || vm.invalidPriceAtCheckout) && !vm.cart.properties[\'" +
"isPunchout\'] && !vm.cart.canRequisition\"");

WriteLiteral(" class=\"btn primary btn-checkout tst_cartPage_checkoutDisabled disabled\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(">[% translate \'Checkout\' %]</a>\r\n<a");

WriteLiteral(" ng-if=\"vm.cart.canRequestQuote\"");

WriteLiteral(" href=\"[% urlForPage \'RfqRequestQuotePage\' %]\"");

WriteLiteral(" class=\"btn primary btn-request-quote tst_cartPage_submitQuote\"");

WriteLiteral("\r\n   ng-bind=\"vm.cart.isSalesperson ? \'[% translate \'Create a Quote\' EscapeSingl" +
"eQuotes %]\' : \'[% translate \'Request a Quote\' EscapeSingleQuotes %]\'\"");

WriteLiteral(" ng-disabled=\"vm.cart.isAwaitingApproval\"");

WriteLiteral("></a>\r\n<a");

WriteLiteral(" ng-if=\"vm.cart.properties[\'isPunchout\']\"");

WriteLiteral(" ng-href=\"/api/v1/punchout/porequisition?operation=cancel\"");

WriteLiteral(" braretia-full-redirect");

WriteLiteral(" class=\"btn primary btn-checkout\"");

WriteLiteral(">[% translate \'Cancel PunchOut\' %]</a>\r\n<a");

WriteLiteral(" ng-if=\"vm.cart.canSaveOrder\"");

WriteLiteral(" href=\"javascript: void(0);\"");

WriteLiteral(" class=\"btn secondary btn-save-order tst_cartPage_saveOrder\"");

WriteLiteral(" ng-click=\"vm.saveCart(\'[% urlForPage \'SavedOrderDetailPage\' %]\', \'[% urlForPage " +
"\'SignInPage\' %]\')\"");

WriteLiteral(">[% translate \'Save Order\' %]</a>\r\n<a");

WriteLiteral(" ng-if=\"vm.canAddAllToList\"");

WriteLiteral(" href=\"javascript: void(0);\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" data-test-selector=\"tst_cartPage_addAllToList\"");

WriteLiteral(" ng-click=\"vm.addAllToList()\"");

WriteLiteral(">[% translate \'Add All to List\' %]</a>\r\n<a");

WriteLiteral(" ng-if=\"!vm.canAddAllToList\"");

WriteLiteral(" class=\"btn primary btn-checkout tst_cartPage_addAllToListDisabled disabled\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(">[% translate \'Add All to List\' %]</a>\r\n<a");

WriteLiteral(" ng-if=\"vm.cart.canRequisition\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" class=\"btn primary btn-submit-requisition tst_cartPage_submitRequisition\"");

WriteLiteral(" ng-class=\"{\'disabled\': vm.requisitionSubmitting}\"");

WriteLiteral(" ng-click=\"vm.submitRequisition(\'[% urlForPage \'RequisitionConfirmationPage\' %]\')\"");

WriteLiteral(">[% translate \'Submit Requisition\' %]</a>\r\n<a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"btn secondary btn-clear-all tst_cartPage_removeAll\"");

WriteLiteral(" ng-click=\"vm.emptyCart(\'[% urlForPage \'CartPage\' %]\')\"");

WriteLiteral(">[% translate \'Remove All\' %]</a>\r\n[% endcapture %]\r\n\r\n<div");

WriteLiteral(" ng-controller=\"CartController as vm\"");

WriteLiteral(" ng-cloak");

WriteLiteral(" ng-show=\"vm.cart\"");

WriteLiteral(">\r\n    [[ContinueShoppingButton]]\r\n    <div");

WriteLiteral(" ng-show=\"vm.cart.cartLines.length > 0 && vm.currentNavigationMode === \'Vmi\' && vm.s" +
"ession.isAuthenticated && !vm.session.isGuest\"");

WriteLiteral(" class=\"messaging--error warn-message\"");

WriteLiteral(">\r\n        <i");

WriteLiteral(" class=\"icon icon-warning\"");

WriteLiteral("></i>[% siteMessage \'Cart_View_On_Vmi\' %]\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n        <h3");

WriteLiteral(" ng-if=\"vm.cart.cartLines.length > 0 && !vm.enableWarehousePickup\"");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-bind=\"vm.cart.totalCountDisplay\"");

WriteLiteral("></span> <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">[% translate \'Items\' %]</span>\r\n        </h3>\r\n        <div");

WriteLiteral(" class=\"cart-left\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" ng-show=\"vm.cart.hasInsufficientInventory && vm.fulfillmentMethod === \'PickUp\'\"");

WriteLiteral(" class=\"messaging--error warn-message\"");

WriteLiteral(" id=\"tst_cartPage_hasInsufficientPickupInventory_message\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" class=\"icon icon-warning\"");

WriteLiteral("></i>[% siteMessage \'Cart_InsufficientPickupInventory\' %]\r\n            </div>\r\n     " +
"       <braretia-delivery-method");

WriteLiteral(" ng-if=\"vm.enableWarehousePickup && vm.cart.cartLines.length > 0\"");

WriteLiteral(" session=\"vm.session\"");

WriteLiteral(" fulfillment-method=\"vm.fulfillmentMethod\"");

WriteLiteral(" pick-up-warehouse=\"vm.pickUpWarehouse\"");

WriteLiteral(" update-session-on-change=\"true\"");

WriteLiteral(" prefix=\"cart\"");

WriteLiteral(" show-pick-up-title=\"true\"");

WriteLiteral("></braretia-delivery-method>\r\n            <h3");

WriteLiteral(" ng-if=\"vm.cart.cartLines.length > 0 && vm.enableWarehousePickup\"");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-bind=\"vm.cart.totalCountDisplay\"");

WriteLiteral("></span> <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">[% translate \'Items\' %]</span>\r\n            </h3>\r\n            <div");

WriteLiteral(" id=\"tst_cartPage_cartIsEmpty\"");

WriteLiteral(" ng-if=\"vm.cart.cartLines.length == 0\"");

WriteLiteral(" class=\"cart-empty\"");

WriteLiteral(">\r\n                <h3>[% siteMessage \'Cart_NoOrderLines\' %]</h3>\r\n            </div>\r" +
"\n            <div");

WriteLiteral(" ng-if=\"vm.cart.cartLines.length > 0\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" id=\"tst_cartPage_approvingMessage\"");

WriteLiteral(" ng-if=\"vm.cart.isAwaitingApproval\"");

WriteLiteral(" class=\"app-for\"");

WriteLiteral(">\r\n                    <h3>[% translate \'Approving Order For\' %]: <em");

WriteLiteral(" ng-bind=\"vm.cart.initiatedByUserName\"");

WriteLiteral("></em></h3>\r\n                </div>\r\n                <div");

WriteLiteral(" ng-if=\"vm.cart.quoteRequiredCount > 0\"");

WriteLiteral(" class=\"quote-items-note messaging\"");

WriteLiteral(">\r\n                    [% siteMessage \'Rfq_QuoteRequiredMsg\' %]\r\n                </div>" +
"\r\n                <div");

WriteLiteral(" ng-show=\"vm.cart.hasInsufficientInventory && vm.fulfillmentMethod === \'Ship\'\"");

WriteLiteral(" class=\"messaging--error\"");

WriteLiteral(" id=\"tst_cartPage_hasInsufficientInventory_message\"");

WriteLiteral(">\r\n                    [% siteMessage \'Cart_InsufficientInventoryAtCheckout\' %]\r\n    " +
"            </div>\r\n                <div");

WriteLiteral(" ng-show=\"vm.cart.cartNotPriced\"");

WriteLiteral(" class=\"messaging--error\"");

WriteLiteral(">\r\n                    [% siteMessage \'Cart_NoPriceAvailableAtCheckout\' %]\r\n        " +
"        </div>\r\n                <div");

WriteLiteral(" ng-show=\"vm.cart.failedToGetRealTimeInventory\"");

WriteLiteral(" class=\"messaging--error\"");

WriteLiteral(">\r\n                    [% siteMessage \'Cart_NoInventoryAvailableAtCheckout\' %]\r\n     " +
"           </div>\r\n                <div");

WriteLiteral(" data-test-selector=\"tst_cartPage_productsCannotBePurchasedError\"");

WriteLiteral(" ng-show=\"vm.productsCannotBePurchased\"");

WriteLiteral(" class=\"messaging--error\"");

WriteLiteral(">\r\n                    [% siteMessage \'Cart_ProductsCannotBePurchased\' %]\r\n           " +
"     </div>\r\n                <div");

WriteLiteral(" ng-show=\"!vm.cart.cartNotPriced && vm.invalidPriceAtCheckout\"");

WriteLiteral(" class=\"messaging--error\"");

WriteLiteral(">\r\n                    [% siteMessage \'Cart_InvalidPriceAtCheckout\' %]\r\n             " +
"   </div>\r\n                <div");

WriteLiteral(" class=\"hide-for-medium-up btns hide-for-print\"");

WriteLiteral(">\r\n                    [[CheckoutButtons]]\r\n                </div>\r\n                <" +
"div");

WriteLiteral(" id=\"cartgrid\"");

WriteLiteral(">\r\n                    <braretia-cart-lines");

WriteLiteral(" cart=\"vm.cart\"");

WriteLiteral(" editable=\"true\"");

WriteLiteral("\r\n                                    include-quote-required=\"true\"");

WriteLiteral("\r\n                                    include-inventory=\"vm.showInventoryAvailabil" +
"ity\"");

WriteLiteral("\r\n                                    failed-to-get-real-time-inventory=\"vm.failedTo" +
"GetRealTimeInventory\"");

WriteLiteral("\r\n                                    inventory-check=\"true\"");

WriteLiteral("\r\n                                    promotions=\"vm.promotions\"");

WriteLiteral("\r\n                                    is-cart-page=\"true\"");

WriteLiteral("\r\n                                    show-add-to-list=\"true\"");

WriteLiteral("\r\n                                    class=\"item-list cart-items\"");

WriteLiteral(">\r\n                    </braretia-cart-lines>\r\n                </div>\r\n            </d" +
"iv>\r\n            <div");

WriteLiteral(" class=\"btns hide-for-small\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" id=\"tst_cartPage_continueShopping\"");

WriteLiteral(" ng-show=\"vm.cart.displayContinueShoppingLink\"");

WriteLiteral(" href=\"[% urlForPage \'HomePage\' %]\"");

WriteLiteral(" ng-click=\"vm.continueShopping($event)\"");

WriteLiteral(" class=\"btn secondary btn-continue-shopping\"");

WriteLiteral(">[% translate \'Continue Shopping\' %]</a>\r\n            </div>\r\n        </div>\r\n      " +
"  <div");

WriteLiteral(" ng-if=\"vm.cart.cartLines.length > 0\"");

WriteLiteral(" class=\"cart-right\"");

WriteLiteral(">\r\n            <braretia-cart-total-display");

WriteLiteral(" ng-if=\"!vm.cart.cartNotPriced\"");

WriteLiteral(" cart=\"vm.cart\"");

WriteLiteral(" promotions=\"vm.promotions\"");

WriteLiteral(" order-taxes=\"vm.cart.customerOrderTaxes\"");

WriteLiteral(" is-cart-page=\"true\"");

WriteLiteral("></braretia-cart-total-display>\r\n            <div");

WriteLiteral(" class=\"btns hide-for-print\"");

WriteLiteral(" id=\"tst_cartPage_buttons\"");

WriteLiteral(">\r\n                [[CheckoutButtons]]\r\n            </div>\r\n        </div>\r\n    <" +
"/div>\r\n    [[ContinueShoppingButton]]\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Cart-CartLines\"");

WriteLiteral(">\r\n    [% partialView \'Cart-CartLines\' %]\r\n</script>\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Cart-CartTotalDisplay\"");

WriteLiteral(">\r\n    [% partialView \'Cart-CartTotalDisplay\' %]\r\n</script>\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Catalog-CrossSellCarousel\"");

WriteLiteral(">\r\n    [% partialView \'Catalog-CrossSellCarousel\' %]\r\n</script>");

        }
    }
}
