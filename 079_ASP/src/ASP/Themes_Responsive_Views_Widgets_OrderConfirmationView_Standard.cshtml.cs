namespace ASP
{
  using System.Collections.Generic;
  using System.Web;
  using System.Web.Helpers;
  using System.Web.Security;
  using System.Web.UI;
  using System.Web.WebPages;

  [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
  [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/OrderConfirmationView/Standard.cshtml")]
  public class _Themes_Responsive_Views_Widgets_OrderConfirmationView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
  {
    public _Themes_Responsive_Views_Widgets_OrderConfirmationView_Standard_cshtml()
    {
    }
    public override void Execute()
    {

WriteLiteral("<div");

WriteLiteral(" class=\"large-12 columns\"");

WriteLiteral(" ng-controller=\"OrderConfirmationController as vm\"");

WriteLiteral(" ng-cloak>\r\n\r\n    <div");

WriteLiteral(" class=\"checkout-head\"");

WriteLiteral(">\r\n        <h1>[% translate \'Checkout\' %]</h1>\r\n        <div");

WriteLiteral(" class=\"checkout-crumbs\"");

WriteLiteral(">\r\n            <div>[% translate \'Billing & Shipping\' %]</div>\r\n            <div");

WriteLiteral(" class=\"crumb-sep\"");

WriteLiteral(">&gt;</div>\r\n            <div>[% translate \'Review and Pay\' %]</div>\r\n            <div");

WriteLiteral(" class=\"crumb-sep\"");

WriteLiteral(">&gt;</div>\r\n            <div");

WriteLiteral(" class=\"crumb-current\"");

WriteLiteral(">[% translate \'Confirmation\' %]</div>\r\n        </div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"quote-items-note messaging\"");

WriteLiteral(" ng-if=\"vm.showRfqMessage\"");

WriteLiteral(">\r\n        <p>[% siteMessage \'Rfq_Requires_Quote_InCartMessage\' %]</p>\r\n        <a");

WriteLiteral(" href=\"[% urlForPage \'RfqRequestQuotePage\' %]\"");

WriteLiteral(" class=\"btn primary btn-yes-rfq\"");

WriteLiteral(">[% translate \'Yes, Request a Quote\' %]</a>\r\n        <a");

WriteLiteral(" href=\"[% urlForPage \'HomePage\' %]\"");

WriteLiteral(" class=\"btn primary btn-no\"");

WriteLiteral(">[% translate \'No, Continue Shopping\' %]</a>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(" ng-if=\"!vm.showRfqMessage\"");

WriteLiteral(">\r\n        <a");

WriteLiteral(" href=\"[% urlForPage \'HomePage\' %]\"");

WriteLiteral(" class=\"btn primary btn-continue-shopping\"");

WriteLiteral(">[% translate \'Continue Shopping\' %]</a>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"cm\"");

WriteLiteral(">[% zone \'TopContent\' %]</div>\r\n\r\n    <div");

WriteLiteral(" class=\"oc-num-date row\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"large-6 columns\"");

WriteLiteral(">\r\n            <h2>[% translate \'Order Number\' %]: <span");

WriteLiteral(" id=\"tst_orderConfirmation_orderNumber\"");

WriteLiteral(">{{vm.cart.erpOrderNumber || vm.cart.orderNumber}}</span></h2>\r\n            <h2");

WriteLiteral(" ng-if=\"vm.order.statusDisplay\"");

WriteLiteral(">[% translate \'Status\' %]: <span");

WriteLiteral(" id=\"tst_orderConfirmation_orderStatus\"");

WriteLiteral(" ng-bind=\"vm.order.statusDisplay\"");

WriteLiteral("></span></h2>\r\n            <h2>[% translate \'Order Date\' %]: <span");

WriteLiteral(" ng-bind=\"vm.cart.orderDate | date:\'shortDate\'\"");

WriteLiteral("></span></h2>\r\n            <h2");

WriteLiteral(" ng-if=\"vm.cart.poNumber.length > 0\"");

WriteLiteral(">[% translate \'PO #\' %]: <span");

WriteLiteral(" ng-bind=\"vm.cart.poNumber\"");

WriteLiteral("></span></h2>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"large-6 columns message-box\"");

WriteLiteral(" ng-if=\"vm.isGuestUser && vm.settings.allowCreateAccount\"");

WriteLiteral(">\r\n            <div>[% siteMessage \'OrderConfirmation_AddAccountMessage\' %]</div>\r\n            <br/>\r\n            <a");

WriteLiteral(" href=\"[% urlForPage \'CreateAccountPage\' %]\"");

WriteLiteral(" class=\"btn primary btn-continue-shopping\"");

WriteLiteral(">[% translate \'Create Account\' %]</a>\r\n        </div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"row order-bill-ship\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"large-4 columns bill-info\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                <h3>[% translate \'Billing Information\' %]</h3>\r\n            </div>\r\n            <braretia-address-display");

WriteLiteral(" address=\"vm.cart.billTo\"");

WriteLiteral(" show-email=\"true\"");

WriteLiteral("></braretia-address-display>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"large-4 columns ship-info\"");

WriteLiteral(" ng-if=\"vm.order.fulfillmentMethod === \'Ship\' || !vm.order.fulfillmentMethod\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                <h3>[% translate \'Shipping Information\' %]</h3>\r\n            </div>\r\n            <braretia-address-display");

WriteLiteral(" address=\"vm.cart.shipTo\"");

WriteLiteral(" show-email=\"true\"");

WriteLiteral("></braretia-address-display>\r\n        </div>\r\n        <div");

WriteLiteral(" id=\"tst_orderConfirmation_pickupLocationInfo\"");

WriteLiteral(" class=\"large-4 columns pick-up-info\"");

WriteLiteral(" ng-if=\"vm.order.fulfillmentMethod === \'PickUp\'\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                <h3>[% translate \'Pick Up Location\' %]</h3>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"warehouse-info\"");

WriteLiteral(">\r\n                <h4");

WriteLiteral(" ng-bind=\"vm.order.stCompanyName\"");

WriteLiteral("></h4>\r\n                <p");

WriteLiteral(" ng-bind=\"vm.order.stAddress1\"");

WriteLiteral("></p>\r\n                <p");

WriteLiteral(" ng-bind=\"vm.order.stAddress2\"");

WriteLiteral("></p>\r\n                <p");

WriteLiteral(" ng-bind=\"vm.order.shipToCity + (vm.order.shipToCity ? \', \' : \'\') + vm.order.shipToState + \' \' + vm.order.shipToPostalCode\"");

WriteLiteral("></p>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"large-4 columns ship-method\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" ng-if=\"vm.order.fulfillmentMethod === \'Ship\' || !vm.order.fulfillmentMethod\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                    <h3>[% translate \'Shipping Method\' %]</h3>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"oc-ship-meth\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" ng-bind=\"vm.cart.carrier.description\"");

WriteLiteral("></span>\r\n                    <span");

WriteLiteral(" ng-bind=\"vm.cart.shipVia.description\"");

WriteLiteral("></span>\r\n                </div>\r\n            </div>\r\n            <div");

WriteLiteral(" ng-show=\"vm.order.fulfillmentMethod === \'PickUp\' && vm.cart.requestedPickupDateDisplay\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                    <h3>[% translate \'Requested Pick Up Date\' %]</h3>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"oc-delivery-date\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" id=\"tst_orderConfirmation_requestedPickupDate\"");

WriteLiteral(" ng-bind=\"vm.cart.requestedPickupDateDisplay | date:\'shortDate\'\"");

WriteLiteral("></span>\r\n                </div>\r\n            </div>\r\n            <div");

WriteLiteral(" ng-if=\"vm.cart.creditCardBillingAddress\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                    <h3>[% translate \'Credit Card Billing Address\' %]</h3>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"oc-cc-billing-address\"");

WriteLiteral(">\r\n                    <braretia-address-display");

WriteLiteral(" address=\"vm.creditCardBillingAddress\"");

WriteLiteral(" show-email=\"false\"");

WriteLiteral("></braretia-address-display>\r\n                </div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"oc-order-notes\"");

WriteLiteral(" ng-if=\"vm.cart.notes.trim().length > 0\"");

WriteLiteral(">\r\n                <h4>[% translate \'Order Notes\' %]:</h4>\r\n                <div");

WriteLiteral(" ng-bind=\"vm.cart.notes\"");

WriteLiteral("></div>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"large-4 columns requested-delivery-date\"");

WriteLiteral(" ng-show=\"(!vm.order.fulfillmentMethod || vm.order.fulfillmentMethod === \'Ship\') && vm.cart.requestedDeliveryDateDisplay\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                <h3>[% translate \'Requested Delivery Date\' %]</h3>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"oc-delivery-date\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" id=\"tst_orderConfirmation_requestedDeliveryDate\"");

WriteLiteral(" ng-bind=\"vm.cart.requestedDeliveryDateDisplay | date:\'shortDate\'\"");

WriteLiteral("></span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"row order-details\"");

WriteLiteral(">\r\n        <braretia-cart-lines");

WriteLiteral(" cart=\"vm.cart\"");

WriteLiteral(" promotions=\"vm.promotions\"");

WriteLiteral(" class=\"large-8 columns item-list cart-items print-no-float print-overflow-visible\"");

WriteLiteral("></braretia-cart-lines>\r\n        <div");

WriteLiteral(" class=\"large-4 columns cart-right\"");

WriteLiteral(">\r\n            <braretia-cart-total-display");

WriteLiteral(" cart=\"vm.cart\"");

WriteLiteral(" promotions=\"vm.promotions\"");

WriteLiteral(" order-taxes=\"vm.cart.customerOrderTaxes\"");

WriteLiteral("></braretia-cart-total-display>\r\n            <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" href=\"javascript: window.print();\"");

WriteLiteral(" class=\"hide-for-small btn secondary btn-print\"");

WriteLiteral(">[% translate \'Print\' %]</a>\r\n                <a");

WriteLiteral(" id=\"tst_orderConfirmation_addToWishList\"");

WriteLiteral(" ng-click=\"vm.openWishListPopup()\"");

WriteLiteral(" role=\"button\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" href=\"javascript:;\"");

WriteLiteral(">[% translate \'Add Items To List\' %]</a>\r\n                <a");

WriteLiteral(" href=\"[% urlForPage \'HomePage\' %]\"");

WriteLiteral(" class=\"btn primary btn-continue-shopping\"");

WriteLiteral(">[% translate \'Continue Shopping\' %]</a>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n");

WriteLiteral("<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Account-AddressDisplay\"");

WriteLiteral(">\r\n    [% partialView \'Account-AddressDisplay\' %]\r\n</script>\r\n");

WriteLiteral("<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Cart-CartLines\"");

WriteLiteral(">\r\n    [% partialView \'Cart-CartLines\' %]\r\n</script>\r\n");

WriteLiteral("<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Cart-CartTotalDisplay\"");

WriteLiteral(">\r\n    [% partialView \'Cart-CartTotalDisplay\' %]\r\n</script>");

    }
  }
}
#pragma warning restore 1591
