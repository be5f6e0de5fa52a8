#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/OrderApprovalDetailView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_OrderApprovalDetailView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_OrderApprovalDetailView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"OrderApprovalDetailController as vm\"");

WriteLiteral(" ng-init=\"vm.listPageUri = \'[% urlForPage \'OrderApprovalListPage\' %]\'; vm.cartPageUri = \'[%" +
" urlForPage \'CartPage\' %]\'; \"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" ng-show=\"vm.cart\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"quote-items-note messaging\"");

WriteLiteral(" ng-if=\"vm.currentCart.canRequestQuote && vm.currentCart.quoteRequiredCount > 0\"");

WriteLiteral(">\r\n            <p>[% siteMessage \'Rfq_Requires_Quote_InCartMessage\' %]</p>\r\n            <a" +
"");

WriteLiteral(" href=\"[% urlFor \'/Rfq/RequestQuote\' %]\"");

WriteLiteral(" class=\"btn primary btn-yes-rfq\"");

WriteLiteral(">[% translate \'Yes, Request a Quote\' %]</a>\r\n            <a");

WriteLiteral(" href=\"[% urlForPage \'HomePage\' %]\"");

WriteLiteral(" class=\"btn primary btn-no\"");

WriteLiteral(">[% translate \'No, Continue Shopping\' %]</a>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"hide-for-small back-btn\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" href=\"[% urlForPage \'OrderApprovalListPage\' %]\"");

WriteLiteral(" class=\"btn tertiary btn-return\"");

WriteLiteral(">[% translate \'Return to Order Approval\' %]</a>\r\n        </div>\r\n\r\n        <p");

WriteLiteral(" class=\"error\"");

WriteLiteral(" ng-show=\"vm.approveOrderErrorMessage\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-bind=\"vm.approveOrderErrorMessage\"");

WriteLiteral("></span>\r\n        </p>\r\n\r\n        <div");

WriteLiteral(" class=\"order-details-top\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"medium-4 large-4 columns od-head\"");

WriteLiteral(">\r\n                    <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \'Order #\' %]</h3>\r\n                    <h3");

WriteLiteral(" id=\"tst_orderApprovalDetail_orderNumber\"");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(" ng-bind=\"vm.cart.orderNumber\"");

WriteLiteral("></h3>\r\n                    <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \'Order Date\' %]</h3>\r\n                    <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(" ng-bind=\"vm.cart.orderDate | date:\'shortDate\'\"");

WriteLiteral("></h3>\r\n                    <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \'PO #\' %]</h3>\r\n                    <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(" ng-bind=\"vm.cart.poNumber\"");

WriteLiteral("></h3>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"medium-4 large-4 columns bill-info\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                        <h3>[% translate \'Billing Information\' %]</h3>\r\n                " +
"    </div>\r\n                    <braretia-address-display");

WriteLiteral(" address=\"vm.cart.billTo\"");

WriteLiteral(" show-email=\"true\"");

WriteLiteral("></braretia-address-display>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"medium-4 large-4 columns ship-info\"");

WriteLiteral(" ng-if=\"vm.cart.fulfillmentMethod === \'Ship\' || !vm.cart.defaultWarehouse\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                        <h3>[% translate \'Shipping Information\' %]</h3>\r\n         " +
"           </div>\r\n                    <braretia-address-display");

WriteLiteral(" address=\"vm.cart.shipTo\"");

WriteLiteral(" show-email=\"false\"");

WriteLiteral("></braretia-address-display>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"medium-4 large-4 columns pick-up-info\"");

WriteLiteral(" ng-if=\"vm.cart.fulfillmentMethod === \'PickUp\' && vm.cart.defaultWarehouse\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                        <h3>[% translate \'Pick Up Location\' %]</h3>\r\n               " +
"     </div>\r\n                    <braretia-warehouse-info");

WriteLiteral(" warehouse=\"vm.cart.defaultWarehouse\"");

WriteLiteral("></braretia-warehouse-info>\r\n                </div>\r\n            </div>\r\n        </div>" +
"\r\n\r\n        <div");

WriteLiteral(" class=\"row order-details\"");

WriteLiteral(">\r\n            <braretia-cart-lines");

WriteLiteral(" cart=\"vm.cart\"");

WriteLiteral(" include-quote-required=\"true\"");

WriteLiteral(" class=\"medium-12 large-12 columns item-list cart-items\"");

WriteLiteral("></braretia-cart-lines>\r\n        </div>\r\n\r\n        <braretia-cart-total-display");

WriteLiteral(" cart=\"vm.cart\"");

WriteLiteral(" promotions=\"vm.promotions\"");

WriteLiteral(" order-taxes=\"vm.cart.customerOrderTaxes\"");

WriteLiteral("></braretia-cart-total-display>\r\n\r\n        <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(" ng-if=\"vm.cart\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" ng-disabled=\"vm.approvalDisabled()\"");

WriteLiteral(" class=\"btn primary btn-place-saved-order\"");

WriteLiteral(" id=\"tst_orderApprovalDetail_approveOrder\"");

WriteLiteral(" ng-if=\"vm.account.canApproveOrders\"");

WriteLiteral(" ng-click=\"vm.approveOrder(\'[% urlForPage \'CartPage\' %]\')\"");

WriteLiteral(">[% translate \'Approve Order\' %]</button>\r\n            <a");

WriteLiteral(" href=\"javascript: window.print();\"");

WriteLiteral(" class=\"hide-for-small btn secondary btn-print\"");

WriteLiteral(">[% translate \'Print\' %]</a>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" ng-show=\"vm.validationMessage\"");

WriteLiteral(">\r\n        {{vm.validationMessage}}\r\n    </div>\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Account-AddressDisplay\"");

WriteLiteral(">\r\n    [% partialView \'Account-AddressDisplay\' %]\r\n</script>\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Cart-CartLines\"");

WriteLiteral(">\r\n    [% partialView \'Cart-CartLines\' %]\r\n</script>\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Cart-CartTotalDisplay\"");

WriteLiteral(">\r\n    [% partialView \'Cart-CartTotalDisplay\' %]\r\n</script>");

        }
    }
}
#pragma warning restore 1591
