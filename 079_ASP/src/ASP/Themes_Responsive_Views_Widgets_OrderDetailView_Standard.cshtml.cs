#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    
    #line default
    #line hidden
    
    #line 2 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    
    #line default
    #line hidden
    
    #line 6 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using System.Web.Helpers;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 9 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using System.Web.Mvc.Ajax;
    
    #line default
    #line hidden
    
    #line 10 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    
    #line 11 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using System.Web.Optimization;
    
    #line default
    #line hidden
    
    #line 12 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using System.Web.Routing;
    
    #line default
    #line hidden
    
    #line 13 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using Jalnotec.Core.Globalization;
    
    #line default
    #line hidden
    
    #line 14 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using Jalnotec.Core.Interfaces;
    
    #line default
    #line hidden
    
    #line 15 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using Jalnotec.Core.Plugins.Search.Commands;
    
    #line default
    #line hidden
    
    #line 16 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using Jalnotec.Core.Providers;
    
    #line default
    #line hidden
    
    #line 17 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using Jalnotec.Core.Services.DataTablesService;
    
    #line default
    #line hidden
    
    #line 18 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using Jalnotec.Core.SessionState;
    
    #line default
    #line hidden
    
    #line 19 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using Jalnotec.Core.StaticHtml.Helpers;
    
    #line default
    #line hidden
    
    #line 20 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using Jalnotec.Core.Translation;
    
    #line default
    #line hidden
    
    #line 21 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using Jalnotec.Core.WebApi;
    
    #line default
    #line hidden
    
    #line 22 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using Jalnotec.Widgets;
    
    #line default
    #line hidden
    
    #line 23 "..\..\Themes\Responsive\Views\Widgets\OrderDetailView\Standard.cshtml"
    using Jalnotec.WebFramework.Mvc;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/OrderDetailView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_OrderDetailView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_OrderDetailView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"OrderDetailController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" ng-show=\"vm.order\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"small-12 medium-4 large-4 columns\"");

WriteLiteral(">\r\n                <h2");

WriteLiteral(" ng-if=\"vm.order.erpOrderNumber\"");

WriteLiteral(">[% translate \'Order #\' %] {{vm.order.erpOrderNumber}}</h2>\r\n                <h2");

WriteLiteral(" ng-if=\"!vm.order.erpOrderNumber\"");

WriteLiteral(">[% translate \'Web Order #\' %] {{vm.order.webOrderNumber}}</h2>\r\n            </div>\r\n" +
"            <div");

WriteLiteral(" class=\"btns small-12 medium-8 large-8 columns\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" id=\"tst_orderDetailPage_reorder\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" class=\"btn primary btn-reorder-all hide-for-print\"");

WriteLiteral(" ng-show=\"vm.order.canAddToCart && vm.canReorderItems\"");

WriteLiteral(" ng-click=\"vm.reorderAllProducts($event)\"");

WriteLiteral(">[% translate \'Reorder\' %]</a>\r\n                <a");

WriteLiteral(" id=\"tst_orderDetailPage_allowRma\"");

WriteLiteral(" ng-href=\"[% urlForPage \'RequestRmaPage\' %]?orderNumber={{ vm.order.webOrderNumber || " +
"vm.order.erpOrderNumber }}\"");

WriteLiteral(" ng-if=\"vm.allowRmaCheck(vm.order.status)\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(">[% translate \'Return Request (RMA)\' %]</a>\r\n                <a");

WriteLiteral(" id=\"tst_orderDetailPage_allowCancellation\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" class=\"btn secondary btn-cancel hide-for-print\"");

WriteLiteral(" ng-show=\"vm.isAuthenticated && vm.order.canAddToCart && vm.allowCancellationCheck(vm" +
".order.status)\"");

WriteLiteral(" ng-click=\"vm.cancelOrder($event)\"");

WriteLiteral(">[% translate \'Cancel Order\' %]</a>\r\n                <a");

WriteLiteral(" id=\"tst_orderDetailPage_print\"");

WriteLiteral(" href=\"/Order/GetPdf?orderNumber={{vm.order.webOrderNumber || vm.order.erpOrderNumber}}" +
"&stPostalCode={{vm.order.shipToPostalCode}}\"");

WriteLiteral(" class=\"btn secondary btn-print\"");

WriteLiteral(" ng-show=\"vm.order\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">[% translate \'Print\' %]</a>\r\n                <a");

WriteLiteral(" id=\"tst_orderDetailPage_email\"");

WriteLiteral(" ng-click=\"vm.showShareModal()\"");

WriteLiteral(" href=\"javascript:;\"");

WriteLiteral(" class=\"btn secondary btn-print\"");

WriteLiteral(" ng-show=\"vm.order\"");

WriteLiteral(">[% translate \'Email\' %]</a>\r\n                <braretia-share-entity-popup");

WriteLiteral(" entity-id=\"vm.order.webOrderNumber || vm.order.erpOrderNumber\"");

WriteLiteral(" extra-properties=\"vm.extraProperties\"");

WriteLiteral(" entity-name=\"Order\"");

WriteLiteral(" url=\"/api/v1/orders/shareorder\"");

WriteLiteral(" file-link=\"/Order/GetPdf?orderNumber={{vm.order.webOrderNumber || vm.order.erpOrderNum" +
"ber}}&stPostalCode={{vm.order.shipToPostalCode}}\"");

WriteLiteral(" header-text=\"[% translate \'Email Order\' %]\"\r\n                                     fil" +
"e-name=\"order_{{vm.order.webOrderNumber || vm.order.erpOrderNumber}}.pdf\"");

WriteLiteral(" subject=\"[% translate \'Order #\' %]{{vm.order.webOrderNumber || vm.order.erpOrderNumber" +
"}}\"");

WriteLiteral(" submit-button-text=\"[% translate \'Email Order\' %]\"");

WriteLiteral("></braretia-share-entity-popup>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"medium-7 columns\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"order-details-top\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"large-6 columns\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"od-head\"");

WriteLiteral(">\r\n                                <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \'Order Date\' %]:</h3>\r\n                                <h3");

WriteLiteral(" id=\"tst_orderDetailPage_orderDate\"");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(" ng-bind=\"vm.order.orderDate | date:\'shortDate\'\"");

WriteLiteral("></h3>\r\n                                <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(" ng-if=\"vm.order.statusDisplay\"");

WriteLiteral(">[% translate \'Order Status\' %]</h3>\r\n                                <h3");

WriteLiteral(" id=\"tst_orderDetailPage_statusDisplay\"");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(" ng-if=\"vm.order.statusDisplay\"");

WriteLiteral(" ng-bind=\"vm.order.statusDisplay\"");

WriteLiteral("></h3>\r\n                                <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(" ng-if=\"vm.showTermsCode && vm.order.terms\"");

WriteLiteral(">[% translate \'Terms\' %]</h3>\r\n                                <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(" ng-if=\"vm.showTermsCode && vm.order.terms\"");

WriteLiteral(" ng-bind=\"vm.order.terms\"");

WriteLiteral("></h3>\r\n                                <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(" ng-if=\"vm.order.vmiLocationId\"");

WriteLiteral(">[% translate \'VMI Location\' %]</h3>\r\n                                <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(" ng-if=\"vm.order.vmiLocationId\"");

WriteLiteral(" ng-bind=\"vm.order.vmiLocationName\"");

WriteLiteral("></h3>\r\n                                <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(" ng-if=\"vm.showPoNumber && vm.order.customerPO\"");

WriteLiteral(">[% translate \'PO #\' %]</h3>\r\n                                <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(" ng-if=\"vm.showPoNumber\"");

WriteLiteral(" ng-bind=\"vm.order.customerPO\"");

WriteLiteral("></h3>\r\n                            </div>\r\n                            <div");

WriteLiteral(" ng-if=\"vm.order.fulfillmentMethod === \'Ship\' || !vm.order.fulfillmentMethod\"");

WriteLiteral(" class=\"ship-info\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                                    <h3>[% translate \'Shipping Address\' %]</h3>\r\n                  " +
"              </div>\r\n                                <ul>\r\n                                 " +
"   <li");

WriteLiteral(" data-test-selector=\"tst_orderDetailPage_shippingCompanyName\"");

WriteLiteral(" ng-bind=\"vm.order.stCompanyName\"");

WriteLiteral("></li>\r\n                                    <li");

WriteLiteral(" data-test-selector=\"tst_orderDetailPage_shippingAddress1\"");

WriteLiteral(" ng-bind=\"vm.order.stAddress1\"");

WriteLiteral("></li>\r\n                                    <li");

WriteLiteral(" ng-if=\"vm.order.stAddress2\"");

WriteLiteral(" ng-bind=\"vm.order.stAddress2\"");

WriteLiteral("></li>\r\n                                    <li");

WriteLiteral(" ng-if=\"vm.order.stAddress3\"");

WriteLiteral(" ng-bind=\"vm.order.stAddress3\"");

WriteLiteral("></li>\r\n                                    <li");

WriteLiteral(" ng-if=\"vm.order.stAddress4\"");

WriteLiteral(" ng-bind=\"vm.order.stAddress4\"");

WriteLiteral("></li>\r\n                                    <li");

WriteLiteral(" ng-bind=\"vm.stFormat\"");

WriteLiteral("></li>\r\n                                    <li");

WriteLiteral(" ng-bind=\"vm.order.stCountry\"");

WriteLiteral("></li>\r\n                                </ul>\r\n                            </div>\r\n   " +
"                         <div");

WriteLiteral(" class=\"pick-up-info\"");

WriteLiteral(" ng-if=\"vm.order.fulfillmentMethod === \'PickUp\'\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                                    <h3>[% translate \'Pick Up Location\' %]</h3>\r\n   " +
"                             </div>\r\n                                <div");

WriteLiteral(" class=\"warehouse-info\"");

WriteLiteral(">\r\n                                    <h4");

WriteLiteral(" ng-bind=\"vm.order.stCompanyName\"");

WriteLiteral("></h4>\r\n                                    <p");

WriteLiteral(" ng-bind=\"vm.order.stAddress1\"");

WriteLiteral("></p>\r\n                                    <p");

WriteLiteral(" ng-bind=\"vm.order.stAddress2\"");

WriteLiteral("></p>\r\n                                    <p");

WriteLiteral(" ng-bind=\"vm.order.shipToCity + (vm.order.shipToCity ? \', \' : \'\') + vm.order.shipToStat" +
"e + \' \' + vm.order.shipToPostalCode\"");

WriteLiteral("></p>\r\n                                </div>\r\n                            </div>\r\n    " +
"                    </div>\r\n                        <div");

WriteLiteral(" class=\"large-6 columns\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"bill-info\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                                    <h3>[% translate \'Billing Address\' %]</h3>\r\n     " +
"                           </div>\r\n                                <ul>\r\n                         " +
"           <li");

WriteLiteral(" ng-bind=\"vm.order.btCompanyName\"");

WriteLiteral("></li>\r\n                                    <li");

WriteLiteral(" ng-bind=\"vm.order.btAddress1\"");

WriteLiteral("></li>\r\n                                    <li");

WriteLiteral(" ng-if=\"vm.order.btAddress2\"");

WriteLiteral(" ng-bind=\"vm.order.btAddress2\"");

WriteLiteral("></li>\r\n                                    <li");

WriteLiteral(" ng-if=\"vm.order.btAddress3\"");

WriteLiteral(" ng-bind=\"vm.order.btAddress3\"");

WriteLiteral("></li>\r\n                                    <li");

WriteLiteral(" ng-if=\"vm.order.btAddress4\"");

WriteLiteral(" ng-bind=\"vm.order.btAddress4\"");

WriteLiteral("></li>\r\n                                    <li");

WriteLiteral(" ng-bind=\"vm.btFormat\"");

WriteLiteral("></li>\r\n                                    <li");

WriteLiteral(" ng-bind=\"vm.order.btCountry\"");

WriteLiteral("></li>\r\n                                </ul>\r\n                            </div>\r\n   " +
"                         <div");

WriteLiteral(" ng-if=\"(vm.order.fulfillmentMethod === \'Ship\' || !vm.order.fulfillmentMethod) && vm" +
".order.shipCode\"");

WriteLiteral(" class=\"ship-method\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                                    <h3>[% translate \'Shipping Method\' %]</h3>\r\n   " +
"                             </div>\r\n                                <div");

WriteLiteral(" ng-bind=\"vm.order.shipViaDescription || vm.order.shipCode\"");

WriteLiteral("></div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" ng-if=\"vm.order.requestedDeliveryDateDisplay\"");

WriteLiteral(" class=\"delivery-date\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                                    <h3");

WriteLiteral(" ng-bind=\"vm.order.fulfillmentMethod === \'PickUp\' ? \'[% translate \'Requested Pick Up Da" +
"te\' EscapeSingleQuotes %]\' : \'[% translate \'Requested Delivery Date\' EscapeSingleQuotes %]\'\"");

WriteLiteral("></h3>\r\n                                </div>\r\n                                <div");

WriteLiteral(" id=\"tst_orderDetailPage_requestedDeliveryDate\"");

WriteLiteral(" ng-bind=\"vm.order.requestedDeliveryDateDisplay | date:\'shortDate\'\"");

WriteLiteral("></div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" ng-if=\"vm.order.notes\"");

WriteLiteral(" class=\"notes\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                                    <h3>[% translate \'Order Notes\' %]</h3>\r\n       " +
"                         </div>\r\n                                <div");

WriteLiteral(" ng-bind=\"vm.order.notes\"");

WriteLiteral("></div>\r\n                            </div>\r\n                        </div>\r\n         " +
"           </div>\r\n                </div>\r\n                <div");

WriteLiteral(" id=\"tst_orderDetailPage_shipmentPackages\"");

WriteLiteral(" class=\"row ship-track\"");

WriteLiteral(" ng-if=\"vm.order.shipmentPackages.length > 0\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"large-12 columns\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"hide-for-small-only\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"overflow-table none\"");

WriteLiteral(">\r\n                                <table");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n                                    <thead>\r\n                                    <" +
"tr>\r\n                                        <th");

WriteLiteral(" class=\"col-date\"");

WriteLiteral(">[% translate \'Ship Date\' %]</th>\r\n                                        <th");

WriteLiteral(" class=\"col-carrier\"");

WriteLiteral(">[% translate \'Carrier\' %]</th>\r\n                                        <th");

WriteLiteral(" class=\"col-service\"");

WriteLiteral(">[% translate \'Service\' %]</th>\r\n                                        <th");

WriteLiteral(" class=\"col-tracking\"");

WriteLiteral(">[% translate \'Tracking #\' %]</th>\r\n                                    </tr>\r" +
"\n                                    </thead>\r\n                                    <tb" +
"ody>\r\n                                    <tr");

WriteLiteral(" ng-repeat=\"shipment in vm.order.shipmentPackages\"");

WriteLiteral(">\r\n                                        <td");

WriteLiteral(" class=\"col-date\"");

WriteLiteral(">{{ shipment.shipmentDate | date:\'shortDate\' }}</td>\r\n                             " +
"           <td");

WriteLiteral(" class=\"col-carrier\"");

WriteLiteral(" ng-bind=\"shipment.carrier\"");

WriteLiteral("></td>\r\n                                        <td");

WriteLiteral(" class=\"col-service\"");

WriteLiteral(" ng-bind=\"shipment.shipVia\"");

WriteLiteral("></td>\r\n                                        <td");

WriteLiteral(" class=\"tst_orderDetailPage_shipmentPackage_trackingUrl col-tracking\"");

WriteLiteral(" ng-bind-html=\"shipment.trackingUrl\"");

WriteLiteral("></td>\r\n                                    </tr>\r\n                                  " +
"  </tbody>\r\n                                </table>\r\n                            </div>\r\n " +
"                       </div>\r\n                        <ul");

WriteLiteral(" class=\"shipments show-for-small-only\"");

WriteLiteral(">\r\n                            <li");

WriteLiteral(" class=\"header\"");

WriteLiteral(">[% translate \'Shipments\' %]</li>\r\n                            <li");

WriteLiteral(" ng-repeat=\"shipment in vm.order.shipmentPackages\"");

WriteLiteral(">\r\n                                <div>\r\n                                    <span");

WriteLiteral(" class=\"sp-label\"");

WriteLiteral(">[% translate \'Ship Date\' %]:</span>\r\n                                    <span" +
"");

WriteLiteral(" ng-bind=\"shipment.shipmentDate | date:\'shortDate\'\"");

WriteLiteral("></span>\r\n                                </div>\r\n                                <div" +
">\r\n                                    <span");

WriteLiteral(" class=\"sp-label\"");

WriteLiteral(">[% translate \'Carrier\' %]:</span>\r\n                                    <span");

WriteLiteral(" ng-bind=\"shipment.carrier\"");

WriteLiteral("></span>\r\n                                </div>\r\n                                <div" +
">\r\n                                    <span");

WriteLiteral(" class=\"sp-label\"");

WriteLiteral(">[% translate \'Service\' %]:</span>\r\n                                    <span");

WriteLiteral(" ng-bind=\"shipment.shipVia\"");

WriteLiteral("></span>\r\n                                </div>\r\n                                <div" +
">\r\n                                    <span");

WriteLiteral(" class=\"sp-label\"");

WriteLiteral(">[% translate \'Tracking #\' %]:</span>\r\n                                    <span");

WriteLiteral(" ng-bind-html=\"shipment.trackingUrl\"");

WriteLiteral("></span>\r\n                                </div>\r\n                            </li>\r" +
"\n                        </ul>\r\n                    </div>\r\n                </div>\r\n    " +
"        </div>\r\n            <div");

WriteLiteral(" class=\"medium-5 columns\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"order-subtotal\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral("  class=\"oc-head\"");

WriteLiteral(">\r\n                        <h3>[% translate \'Order Summary\' %]</h3>\r\n                " +
"    </div>\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Subtotal\' %]</div>\r\n                        <div");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"vm.order.orderSubTotalDisplay\"");

WriteLiteral("></div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-if=\"vm.order.orderDiscountAmount > 0\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Discounts\' %]</div>\r\n                        <div");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"\'-\' + vm.order.orderDiscountAmountDisplay\"");

WriteLiteral("></div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-if=\"vm.order.shippingCharges + vm.order.handlingCharges > 0\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Shipping & Handling\' %]</div>\r\n                        <div");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"vm.order.shippingAndHandlingDisplay\"");

WriteLiteral("></div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-if=\"vm.order.otherCharges > 0\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Other Charges\' %]</div>\r\n                        <div");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"vm.order.otherChargesDisplay\"");

WriteLiteral("></div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-if=\"vm.order.orderHistoryTaxes.length == 0\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Tax\' %]</div>\r\n                        <div");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"vm.order.totalTaxDisplay\"");

WriteLiteral(" data-test-selector=\"tst_orderDetailPage_totalTaxAmount\"");

WriteLiteral("></div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-repeat=\"orderTax in vm.order.orderHistoryTaxes | orderBy:\'sortOrder\'\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" ng-show=\"orderTax.taxDescription\"");

WriteLiteral(" ng-bind=\"orderTax.taxDescription\"");

WriteLiteral("></span>\r");

WriteLiteral("\n                            <span");

WriteLiteral(" ng-hide=\"orderTax.taxDescription\"");

WriteLiteral(">[% translate \'Tax\' %]</span>\r\n                        </div>\r\n                     " +
"   <div");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"orderTax.taxAmountDisplay\"");

WriteLiteral("></div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"row order-total\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Total\' %]</div>\r\n                        <div");

WriteLiteral(" data-test-selector=\"tst_orderDetailPage_orderGrandTotalDisplay\"");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"vm.order.orderGrandTotalDisplay\"");

WriteLiteral("></div>\r\n                    </div>\r\n                </div>\r\n            </div>\r" +
"\n        </div>\r\n        <div");

WriteLiteral(" class=\"order-history-cancelled\"");

WriteLiteral(" ng-show=\"vm.showCancelationConfirmation\"");

WriteLiteral(">[% translate \'Cancellation Requested\' %]</div>\r\n        <div");

WriteLiteral(" class=\"row order-details\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"large-12 columns\"");

WriteLiteral(">\r\n                <ul");

WriteLiteral(" class=\"item-list cart-items\"");

WriteLiteral(">\r\n                    <li");

WriteLiteral(" class=\"row item-block header\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"small-2 columns\"");

WriteLiteral(">\r\n                            <h4>[% translate \'Product\' %]</h4>\r\n                  " +
"      </div>\r\n                        <div");

WriteLiteral(" class=\"small-10 columns\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"medium-6 medium-offset-6 large-4 large-offset-2 columns hide-for-small\"");

WriteLiteral(">\r\n                                <h4");

WriteLiteral(" class=\"right\"");

WriteLiteral(">[% translate \'Price\' %]</h4>\r\n                            </div>\r\n               " +
"             <div");

WriteLiteral(" class=\"large-2 columns show-for-large-up\"");

WriteLiteral(">\r\n                                <h4");

WriteLiteral(" class=\"right\"");

WriteLiteral(">[% translate \'Qty Ordered\' %]</h4>\r\n                            </div>\r\n           " +
"                 <div");

WriteLiteral(" class=\"large-2 columns show-for-large-up\"");

WriteLiteral(">\r\n                                <h4");

WriteLiteral(" class=\"right\"");

WriteLiteral(">[% translate \'Qty Shipped\' %]</h4>\r\n                            </div>\r\n           " +
"                 <div");

WriteLiteral(" class=\"large-2 columns show-for-large-up\"");

WriteLiteral(">\r\n                                <h4");

WriteLiteral(" class=\"right\"");

WriteLiteral(">[% translate \'Subtotal\' %]</h4>\r\n                            </div>\r\n                 " +
"       </div>\r\n                    </li>\r\n                    <li");

WriteLiteral(" class=\"row item-block checkout-item\"");

WriteLiteral(" id=\"tst_orderDetailPage_line_{{line.id}}\"");

WriteLiteral(" ng-repeat=\"line in vm.order.orderLines\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"small-2 columns item-thumb\"");

WriteLiteral(" ng-if=\"line.productUri && line.isActiveProduct\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" ng-if=\"line.productUri && line.isActiveProduct && !vm.order.vmiLocationId\"");

WriteLiteral(" ng-href=\"{{ line.productUri }}\"");

WriteLiteral(">\r\n                                <img");

WriteLiteral(" ng-src=\"{{ line.mediumImagePath }}\"");

WriteLiteral(" alt=\"{{ line.altText }}\"");

WriteLiteral("/>\r\n                            </a>\r\n                            <a");

WriteLiteral(" ng-if=\"line.productUri && line.isActiveProduct && vm.order.vmiLocationId && line.isA" +
"ctiveVmiBin\"");

WriteLiteral(" ng-href=\"[% urlForPage \'VmiBinDetailsPage\' %]?locationId={{vm.order.vmiLocationId}}" +
"&id={{line.vmiBinId}}\"");

WriteLiteral(">\r\n                                <img");

WriteLiteral(" ng-src=\"{{ line.mediumImagePath }}\"");

WriteLiteral(" alt=\"{{ line.altText }}\"");

WriteLiteral(" />\r\n                            </a>\r\n                            <img");

WriteLiteral(" ng-if=\"line.productUri && line.isActiveProduct && vm.order.vmiLocationId && !line.isAc" +
"tiveVmiBin\"");

WriteLiteral(" ng-src=\"{{ line.mediumImagePath }}\"");

WriteLiteral(" alt=\"{{ line.altText }}\"");

WriteLiteral(" />\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"small-10 columns item-details\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"small-12 medium-6 large-4 columns\"");

WriteLiteral(">\r\n                                <braretia-product-brand");

WriteLiteral(" product=\"line\"");

WriteLiteral("></braretia-product-brand>\r\n                                <div");

WriteLiteral(" class=\"item-name\"");

WriteLiteral(">\r\n                                    <a");

WriteLiteral(" ng-if=\"line.productUri && line.isActiveProduct && !vm.order.vmiLocationId\"");

WriteLiteral(" ng-href=\"{{ line.productUri }}\"");

WriteLiteral(">{{ line.shortDescription || line.description }}</a>\r\n                                " +
"    <a");

WriteLiteral(" ng-if=\"line.productUri && line.isActiveProduct && vm.order.vmiLocationId && line.isA" +
"ctiveVmiBin\"");

WriteLiteral(" ng-href=\"[% urlForPage \'VmiBinDetailsPage\' %]?locationId={{vm.order.vmiLocationId}}" +
"&id={{line.vmiBinId}}\"");

WriteLiteral(">{{ line.shortDescription || line.description }}</a>\r\n                                " +
"    <span");

WriteLiteral(" ng-if=\"line.productUri && line.isActiveProduct && vm.order.vmiLocationId && !line.isA" +
"ctiveVmiBin\"");

WriteLiteral(">{{ line.shortDescription || line.description }}</span>\r\n                               " +
"     <span");

WriteLiteral(" ng-if=\"!line.productUri || !line.isActiveProduct\"");

WriteLiteral(">{{ line.shortDescription || line.description }}</span>\r\n                               " +
"     <span");

WriteLiteral(" ng-if=\"line.sectionOptions\"");

WriteLiteral(" ng-repeat=\"sectionOption in line.sectionOptions\"");

WriteLiteral(">\r\n                                        <br /> <span");

WriteLiteral(" ng-bind=\"sectionOption.sectionName + \':\' + sectionOption.optionName\"");

WriteLiteral("></span>\r\n                                    </span>\r\n                                " +
"</div>\r\n                                <div");

WriteLiteral(" class=\"item-num\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" class=\"item-num-sku\"");

WriteLiteral(" ng-bind=\"line.productErpNumber\"");

WriteLiteral("></span>\r\n                                    <span");

WriteLiteral(" class=\"item-num-mfg\"");

WriteLiteral(" ng-if=\"line.manufacturerItem\"");

WriteLiteral(">[% translate \'MFG #\' %]:{{ line.manufacturerItem }}</span>\r\n                      " +
"              <span");

WriteLiteral(" class=\"item-num-my\"");

WriteLiteral(" ng-if=\"line.customerProductNumber\"");

WriteLiteral(">[% translate \'My Part #\' %]:{{ line.customerProductNumber }}</span>\r\n              " +
"                      <span");

WriteLiteral(" class=\"item-num-vbn\"");

WriteLiteral(" ng-if=\"line.vmiBinNumber\"");

WriteLiteral(">[% translate \'Bin #\' %]:{{ line.vmiBinNumber }}</span>\r\n                           " +
"     </div>\r\n                                <div");

WriteLiteral(" class=\"row promo-applied\"");

WriteLiteral(" ng-repeat=\"promotion in vm.order.orderPromotions | filter: {orderHistoryLineId : line" +
".id}\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">\r\n                                        <em>\r\n                                       " +
"     <span");

WriteLiteral(" ng-bind=\"promotion.name\"");

WriteLiteral("></span>\r\n                                        </em>\r\n                            " +
"        </div>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"actions-block\"");

WriteLiteral(">\r\n                                    <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"btn secondary btn-add-list braretia-addToWishlistPopup\"");

WriteLiteral(" ng-click=\"vm.openWishListPopup(line)\"");

WriteLiteral(" ng-if=\"::line.canAddToWishlist\"");

WriteLiteral(">[% translate \'Add to List\' %]</a>\r\n                                </div>\r\n              " +
"              </div>\r\n                            <div");

WriteLiteral(" class=\"price small-12 medium-6 large-2 columns\"");

WriteLiteral(">\r\n                                <span");

WriteLiteral(" class=\"price-sale\"");

WriteLiteral(">\r\n                                    <braretia-product-sale-price-label");

WriteLiteral(" product=\"line\"");

WriteLiteral(" price=\"line.unitPriceDisplay\"");

WriteLiteral(" hide-sale-price-label=\"true\"");

WriteLiteral("></braretia-product-sale-price-label>\r\n                                </span>\r\n             " +
"                   <span");

WriteLiteral(" class=\"selected-uom\"");

WriteLiteral(" ng-bind=\"line.unitOfMeasureDescription || line.unitOfMeasureDisplay || line.unitOfMe" +
"asure\"");

WriteLiteral("></span>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"small-12 medium-6 large-2 columns\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"item-opt\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(">\r\n                                        <span");

WriteLiteral(" class=\"hide-for-large-up\"");

WriteLiteral(">[% translate \'Qty Ordered\' %]:</span>\r\n                                      " +
"  <span");

WriteLiteral(" class=\"tst_OrderDetailLine_qtyOrdered\"");

WriteLiteral(" ng-bind=\"line.qtyOrdered\"");

WriteLiteral("></span>\r\n                                    </div>\r\n                               " +
" </div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"small-12 medium-6 large-2 columns\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"item-opt\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(">\r\n                                        <span");

WriteLiteral(" class=\"hide-for-large-up\"");

WriteLiteral(">[% translate \'Qty Shipped\' %]:</span>\r\n                                      " +
"  <span");

WriteLiteral(" class=\"tst_OrderDetailLine_qtyShipped\"");

WriteLiteral(" ng-bind=\"line.qtyShipped\"");

WriteLiteral("></span>\r\n                                    </div>\r\n                               " +
" </div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"small-12 medium-6 large-2 columns\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"item-opt\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"item-subtotal\"");

WriteLiteral(" ng-bind=\"line.extendedUnitNetPriceDisplay\"");

WriteLiteral("></div>\r\n                                    <span");

WriteLiteral(" class=\"item-subtotal-label show-for-small-only\"");

WriteLiteral(">[% translate \'Subtotal\' %]:</span>\r\n                                </div>\r\n   " +
"                         </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"large-9 columns item-code-notes\"");

WriteLiteral(" ng-if=\"line.notes\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"large-6 columns item-notes\"");

WriteLiteral(">\r\n                                    <strong>[% translate \'Item Notes\' %]:</strong><s" +
"pan");

WriteLiteral(" ng-bind=\"line.notes\"");

WriteLiteral("></span>\r\n                                </div>\r\n                            </div>\r\n" +
"                        </div>\r\n                    </li>\r\n                </ul>\r\n          " +
"  </div>\r\n        </div>\r\n\r\n        <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Account-AddressDisplay\"");

WriteLiteral(">\r\n            [% partialView \'Account-AddressDisplay\' %]\r\n        </script>\r\n   " +
"     <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Cart-CartLines\"");

WriteLiteral(">\r\n            [% partialView \'Cart-CartLines\' %]\r\n        </script>\r\n        <sc" +
"ript");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Cart-CartTotalDisplay\"");

WriteLiteral(">\r\n            [% partialView \'Cart-CartTotalDisplay\' %]\r\n        </script>\r\n    " +
"    <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Common-ShareEntityModal\"");

WriteLiteral(">\r\n            [% partialView \'Common-ShareEntityModal\' %]\r\n        </script>\r\n" +
"        <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Common-ShareEntityField\"");

WriteLiteral(">\r\n            [% partialView \'Common-ShareEntityField\' %]\r\n        </script>\r" +
"\n    </div>\r\n    <div");

WriteLiteral(" ng-show=\"vm.validationMessage\"");

WriteLiteral(">\r\n        {{vm.validationMessage}}\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
