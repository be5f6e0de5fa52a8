#pragma warning disable 1591

namespace ASP
{
    using System.Web.Mvc;
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/SavedOrderDetailView/Standard.cshtml")]
    public partial class _Themes_Responsive_Views_Widgets_SavedOrderDetailView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_SavedOrderDetailView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"SavedOrderDetailController as vm\"");

WriteLiteral(" ng-init=\"vm.listPageUri = \'[% urlForPage \'SavedOrderListPage\' %]\'\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" ng-show=\"vm.cart\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"hide-for-small back-btn\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" href=\"[% urlForPage \'SavedOrderListPage\' %]\"");

WriteLiteral(" class=\"btn tertiary btn-return\"");

WriteLiteral(">[% translate \'Return to Saved Orders\' %]</a>\r\n        </div>\r\n\r\n        <p");

WriteLiteral(" class=\"error\"");

WriteLiteral("></p>\r\n\r\n        <div");

WriteLiteral(" class=\"order-details-top\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"medium-4 large-4 columns od-head\"");

WriteLiteral(">\r\n                    <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \'Date\' %]</h3>\r\n                    <h3");

WriteLiteral(" id=\"tst_savedOrderDetail_orderDate\"");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(" ng-bind=\"vm.cart.orderDate | date:\'shortDate\'\"");

WriteLiteral("></h3>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"medium-4 large-4 columns bill-info\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                        <h3>[% translate \'Billing Information\' %]</h3>\r\n      " +
                          "              </div>\r\n                    <braretia-address-display");

WriteLiteral(" address=\"vm.cart.billTo\"");

WriteLiteral(" show-email=\"true\"");

WriteLiteral("></braretia-address-display>\r\n                </div>\r\n           " +
                          "     <div");

WriteLiteral(" class=\"medium-4 large-4 columns ship-info\"");

WriteLiteral(" ng-if=\"vm.cart.fulfillmentMethod === \'Ship\' || !vm.cart.defaultWarehouse\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                        <h3>[% translate \'Shipping Information\' %]</h3>\r\n          " +
                          "          </div>\r\n                    <braretia-address-display");

WriteLiteral(" address=\"vm.cart.shipTo\"");

WriteLiteral(" show-email=\"false\"");

WriteLiteral("></braretia-address-display>\r\n                </div>\r\n              " +
                          "  <div");

WriteLiteral(" class=\"medium-4 large-4 columns pick-up-info\"");

WriteLiteral(" ng-if=\"vm.cart.fulfillmentMethod === \'PickUp\' && vm.cart.defaultWarehouse\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                        <h3>[% translate \'Pick Up Location\' %]</h3>\r\n            " +
                          "        </div>\r\n                    <braretia-warehouse-info");

WriteLiteral(" warehouse=\"vm.cart.defaultWarehouse\"");

WriteLiteral("></braretia-warehouse-info>\r\n                </div>\r\n            </div>" +
                          "\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"row order-details\"");

WriteLiteral(">\r\n            <braretia-cart-lines");

WriteLiteral(" cart=\"vm.cart\"\r\n                            include-inventory=\"vm.showInventoryAvailability\"\r\n       " +
                          "                     show-add-to-list=\"true\"\r\n                       " +
                          "     include-quote-required=\"true\"\r\n            " +
                          "                failed-to-get-real-time-inventory=\"vm.failedToGetRealTime" +
                          "Inventory\"");

WriteLiteral("\r\n                            class=\"large-12 columns item-list cart-items\"");

WriteLiteral(">\r\n            </braretia-cart-lines>\r\n        </div>\r\n\r\n        <braretia-cart-total-display" +
                          "");

WriteLiteral(" cart=\"vm.cart\"");

WriteLiteral(" order-taxes=\"vm.cart.customerOrderTaxes\"");

WriteLiteral(" is-cart-page=\"true\"");

WriteLiteral("></braretia-cart-total-display>\r\n\r\n        <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral("\r\n                    id=\"tst_savedOrderDetail_placeSavedOrder\"");

WriteLiteral("\r\n                    class=\"btn primary btn-place-saved-order\"");

WriteLiteral("\r\n                    ng-if=\"vm.canAddToCart\"");

WriteLiteral("\r\n                    ng-click=\"vm.placeSavedOrder(\'[% urlForPage \'CartPage\' %]\')\"");

WriteLiteral("\r\n                    ng-bind=\"vm.canAddAllToCart ? \'[% translate \'Place Saved Order\' Es" +
                          "capeSingleQuotes %]\' : \'[% translate \'Add All Available To Cart\' EscapeSing" +
                          "leQuotes %]\'\">\r\n            </button>\r\n            <button");

WriteLiteral(" ng-if=\"vm.canAddAllToList\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" ng-click=\"vm.addAllToList()\"");

WriteLiteral(">[% translate \'Add All to List\' %]</button>\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn secondary btn-delete-saved-order\"");

WriteLiteral(" ng-click=\"vm.deleteSavedOrder(\'[% urlForPage \'SavedOrderListPage\' %]\')\"");

WriteLiteral(">[% translate \'Delete Saved Order\' %]</button>\r\n            <a");

WriteLiteral(" href=\"javascript: window.print();\"");

WriteLiteral(" class=\"hide-for-small btn secondary btn-print\"");

WriteLiteral(">[% translate \'Print\' %]</a>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" ng-show=\"vm.validationMessage\"");

WriteLiteral(">\r\n        {{vm.validationMessage}}\r\n    </div>\r\n    <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Account-AddressDisplay\"");

WriteLiteral(">\r\n        [% partialView \'Account-AddressDisplay\' %]\r\n    </script>\r\n    <scrip" +
                          "t");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Cart-CartLines\"");

WriteLiteral(">\r\n        [% partialView \'Cart-CartLines\' %]\r\n    </script>\r\n    <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Cart-CartTotalDisplay\"");

WriteLiteral(">\r\n        [% partialView \'Cart-CartTotalDisplay\' %]\r\n    </script>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
