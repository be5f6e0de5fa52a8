namespace ASP
{
    using System.CodeDom.Compiler;
    using System.Web;
    using System.Web.UI;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Configuration;
    using RazorGenerator.Mvc;
    using System.Web.Routing;
    using System.Web.WebPages;
    using Microsoft.CSharp.RuntimeBinder;
    using System.Web.Optimization;
    using Jalnotec.WebFramework.Mvc;
    
    [GeneratedCode("RazorGenerator", "2.0.0.0"), PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/CheckoutAddressView/Standard.cshtml")]
    
    
    public class _Themes_Responsive_Views_Widgets_CheckoutAddressView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" class=\"large-12 columns\"");

WriteLiteral(" ng-controller=\"CheckoutAddressController as vm\"");

WriteLiteral(" ng-cloak");

WriteLiteral("\r\n     review-and-pay-url=\"[% urlForPage \'ReviewAndPayPage\' %]\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"checkout-head\"");

WriteLiteral(">\r\n        <h1>[% translate \'Checkout\' %]</h1>\r\n        <div");

WriteLiteral(" class=\"checkout-crumbs\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"crumb-current\"");

WriteLiteral(">[% translate \'Billing & Shipping\' %]</div>\r\n            <div");

WriteLiteral(" class=\"crumb-sep\"");

WriteLiteral(">&gt;</div>\r\n            <div>[% translate \'Payment\' %]</div>\r\n            <div");

WriteLiteral(" class=\"crumb-sep\"");

WriteLiteral(">&gt;</div>\r\n            <div>[% translate \'Confirmation\' %]</div>\r\n        </div>\r\n    </div>\r\n    <form");

WriteLiteral(" id=\"addressForm\"");

WriteLiteral(" name=\"addressForm\"");

WriteLiteral(" ng-show=\"vm.countries\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"section-container\"");

WriteLiteral(" data-section");

WriteLiteral(" data-section-resized=\"true\"");

WriteLiteral(" style=\"min-height: 0;\"");

WriteLiteral(">\r\n            <section");

WriteLiteral(" class=\"bill-to\"");

WriteLiteral(">\r\n                <h3>[% translate \'Billing Information\' %] <a");

WriteLiteral(" class=\"change-mode tst_checkoutAddress_billToEditMode_link\"");

WriteLiteral(" ng-if=\"!vm.editMode\"");

WriteLiteral(" ng-click=\"vm.enableEditMode()\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(">[% translate \'Change\' %]</a></h3>\r\n                <div");

WriteLiteral(" ng-if=\"vm.editMode\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"billing-info\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"required-msg\"");

WriteLiteral(" style=\"height: 53px; margin: 0\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span>[% translate \'Required\' %]\r\n                        </div>\r\n                        <braretia-address-edit");

WriteLiteral(" prefix=\"bt\"");

WriteLiteral(" show-email=\"true\"");

WriteLiteral(" address=\"vm.cart.billTo\"");

WriteLiteral(" countries=\"vm.countries\"");

WriteLiteral(" address-fields=\"vm.addressFields.billToAddressFields\"\r\n                                          set-state-required-rule=\"vm.setStateRequiredRule(\'bt\', vm.cart.billTo)\"");

WriteLiteral("></braretia-address-edit>\r\n                        <div");

WriteLiteral(" class=\"newsletter-signup\"");

WriteLiteral(" ng-show=\"vm.cart.showNewsletterSignup\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" class=\"input-lbl\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" class=\"tst_checkoutAddress_isSubscribed\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.account.isSubscribed\"");

WriteLiteral(">\r\n                                [% siteMessage \'Address_SignMeUp\' %]\r\n                            </label>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" ng-if=\"!vm.editMode\"");

WriteLiteral(">\r\n                    <braretia-full-address-display");

WriteLiteral(" address=\"vm.cart.billTo\"");

WriteLiteral("></braretia-full-address-display>\r\n                </div>\r\n            </section>\r\n            <section");

WriteLiteral(" id=\"tst_checkoutAddress_shipToSection\"");

WriteLiteral(" ng-if=\"!vm.enableWarehousePickup || vm.session.fulfillmentMethod !== \'PickUp\'\"");

WriteLiteral(" class=\"ship-to\"");

WriteLiteral(">\r\n                <h3>[% translate \'Shipping Information\' %] <a");

WriteLiteral(" class=\"change-mode tst_checkoutAddress_shipToEditMode_link\"");

WriteLiteral(" ng-if=\"!vm.editMode\"");

WriteLiteral(" ng-click=\"vm.enableEditMode()\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(">[% translate \'Change\' %]</a></h3>\r\n                <div");

WriteLiteral(" ng-if=\"vm.editMode\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"shipping-info\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"ship-select\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"shipto-selector tst_shipto_selector\"");

WriteLiteral(" id=\"shipTo\"");

WriteLiteral(" name=\"shipTo\"");

WriteLiteral("\r\n                                   ng-init=\"vm.shipToOptionsPlaceholder = \'[% translate \'Search or Select Ship To\' EscapeSingleQuotes %]\'; vm.recipientAddressOptionsPlaceholder = \'[% translate \'Search or Select Recipient Address\' EscapeSingleQuotes %]\'\"\r\n                                   ng-click=\"!vm.noShipToAndCantCreate && vm.openAutocomplete($event, \'#shipTo\')\"");

WriteLiteral("\r\n                                   ng-model=\"vm.shipToSearch\"");

WriteLiteral(" kendo-auto-complete");

WriteLiteral(" k-options=\"vm.shipToOptions\"");

WriteLiteral(" />\r\n                            <span");

WriteLiteral(" class=\"icon-arw-down-5\"");

WriteLiteral(" ng-click=\"!vm.noShipToAndCantCreate && vm.openAutocomplete($event, \'#shipTo\')\"");

WriteLiteral("></span>\r\n                        </div>\r\n                        <braretia-address-edit");

WriteLiteral(" prefix=\"st\"");

WriteLiteral(" show-email=\"false\"");

WriteLiteral(" address=\"vm.selectedShipTo\"");

WriteLiteral(" countries=\"vm.countries\"");

WriteLiteral(" address-fields=\"vm.addressFields.shipToAddressFields\"\r\n                                          is-read-only=\"vm.isReadOnly || !vm.selectedShipTo\"");

WriteLiteral(" set-state-required-rule=\"vm.setStateRequiredRule(\'st\', vm.selectedShipTo)\"");

WriteLiteral("></braretia-address-edit>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" ng-if=\"!vm.editMode\"");

WriteLiteral(">\r\n                    <braretia-full-address-display");

WriteLiteral(" address=\"vm.selectedShipTo\"");

WriteLiteral("></braretia-full-address-display>\r\n                </div>\r\n            </section>\r\n            <section");

WriteLiteral(" id=\"tst_checkoutAddress_pickupLocationInfo\"");

WriteLiteral(" ng-if=\"vm.enableWarehousePickup && vm.session.fulfillmentMethod === \'PickUp\' && vm.session.pickUpWarehouse\"");

WriteLiteral(" class=\"pick-up-location\"");

WriteLiteral(">\r\n                <h3>[% translate \'Pick Up Location\' %]</h3>\r\n                <braretia-warehouse-info");

WriteLiteral(" warehouse=\"vm.session.pickUpWarehouse\"");

WriteLiteral("></braretia-warehouse-info>\r\n            </section>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" id=\"tst_checkoutAddress_continue\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary btn-continue\"");

WriteLiteral("\r\n                    ng-click=\"vm.continueCheckout(\'[% urlForPage \'ReviewAndPayPage\' %]\', \'[% urlForPage \'CartPage\' %]\')\"");

WriteLiteral("\r\n                    ng-disabled=\"vm.continueCheckoutInProgress || !vm.selectedShipTo\"");

WriteLiteral(">\r\n                [% translate \'Continue\' %]\r\n            </button>\r\n        </div>\r\n    </form>\r\n    <braretia-popup-template");

WriteLiteral(" container-id=\"insufficientInventoryAtCheckout\"");

WriteLiteral(">\r\n        [% siteMessage \'Cart_InsufficientInventoryAtCheckout\' %]\r\n    </braretia-popup-template>\r\n    <braretia-popup-template");

WriteLiteral(" container-id=\"removedProductsFromCart\"");

WriteLiteral(">\r\n        [% siteMessage \'Cart_RemovedProductsFromCart\' %]\r\n    </braretia-popup-template>\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Account-AddressEdit\"");

WriteLiteral(">\r\n    [% partialView \'Account-AddressEdit\' %]\r\n</script>\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Account-AddressField\"");

WriteLiteral(">\r\n    [% partialView \'Account-AddressField\' %]\r\n</script>\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Account-FullAddressDisplay\"");

WriteLiteral(">\r\n    [% partialView \'Account-FullAddressDisplay\' %]\r\n</script>\r\n<script");

WriteLiteral(" id=\"totalShipToCountTemplate\"");

WriteLiteral(" type=\"text/template\"");

WriteLiteral(">\r\n    <div class=\"k-header\" ng-show=\"vm.totalShipTosCount > vm.defaultPageSize\">\r\n        [% translate \'Showing 1-{0} of {1}\' %]\r\n    </div>\r\n</script>");

        }
    }
}
#pragma warning restore 1591
