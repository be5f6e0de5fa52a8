namespace ASP {
    using System;
    using System.Linq;
    
    /// <summary>
    /// _Themes_Responsive_Views_Widgets_OrdersView_Standard_cshtml
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/OrdersView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_OrdersView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object> {
        public override void Execute() {
            
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"OrderListController as vm\"");

WriteLiteral(" ng-cloak");

WriteLiteral(" \r\n     ng-init=\"vm.isVmiOrdersPage = \'[[CurrentPage.Class]]\' === \'VmiOrdersPage\'; vm.exportHeaders = {\'date\': \'[% translate \'Date\' %]\', \'orderNumber\': \'[% translate \'Order #\' %]\', \'shipToPickUp\': \'[% translate \'Ship To / Pick Up\' %]\', \'status\': \'[% translate \'Status\' %]\', \'webOrderNumber\': \'[% translate \'Web Order #\' %]\', \'poNumber\': \'[% translate \'PO #\' %]\', \'total\': \'[% translate \'Total\' %]\'};\r\n     vm.orderDetailsPageUrl = vm.isVmiOrdersPage ? \'[% urlForPage \'VmiOrderDetailPage\' %]\' : \'[% urlForPage \'OrderDetailPage\' %]\'\"");

WriteLiteral(">\r\n    <section");

WriteLiteral(" class=\"accordion search-orders\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"cm\"");

WriteLiteral(">\r\n            <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" id=\"accord-1\"");

WriteLiteral(" class=\"accord-check\"");

WriteLiteral(" />\r\n            <label");

WriteLiteral(" id=\"tst_ordersPage_searchOrdersBtn\"");

WriteLiteral(" for=\"accord-1\"");

WriteLiteral(" class=\"accord-head\"");

WriteLiteral(">[% translate \'Search Orders\' %]</label>\r\n            <article");

WriteLiteral(" class=\"accord-content\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-1\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"search-ship-to\"");

WriteLiteral(">\r\n                            <label>[% translate \'Ship To Address\' %]</label>\r\n  " +
"                          <select");

WriteLiteral(" ng-model=\"vm.searchFilter.customerSequence\"");

WriteLiteral(" ng-options=\"shipTo.customerSequence as shipTo.label for shipTo in vm.shipTos\"");

WriteLiteral("></select>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"search-status\"");

WriteLiteral(">\r\n                            <label>[% translate \'Status\' %]</label>\r\n           " +
"                 <select");

WriteLiteral(" id=\"tst_ordersPage_status\"");

WriteLiteral(" ng-model=\"vm.searchFilter.statusDisplay\"");

WriteLiteral(">\r\n                                <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select\' %]</option>\r\n                                <option");

WriteLiteral(" ng-repeat=\"(key,value) in vm.orderStatusMappings\"");

WriteLiteral(" ng-selected=\"vm.searchFilter.statusDisplay === key\"");

WriteLiteral(" value=\"{{::key}}\"");

WriteLiteral(" ng-bind=\"key\"");

WriteLiteral("></option>\r\n                            </select>\r\n                        </div>\r\n  " +
"                      <div");

WriteLiteral(" class=\"search-product\"");

WriteLiteral(">\r\n                            <label>[% translate \'Product #\' %]</label>\r\n      " +
"                      <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"orders-page-search\"");

WriteLiteral(" class=\"search-product-autocomplete\"");

WriteLiteral(" ng-init=\"vm.autocompleteOptions.placeholder = \'[% translate \'Enter keyword or item #\' EscapeSingleQuotes %]\'\"");

WriteLiteral("\r\n                                   kendo-auto-complete");

WriteLiteral(" k-options=\"vm.autocompleteOptions\"");

WriteLiteral(" ng-model=\"vm.searchFilter.productErpNumber\"");

WriteLiteral(" />\r\n                        </div>\r\n                    </div>\r\n            " +
"        <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-2\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"search-po\"");

WriteLiteral(" ng-if=\"vm.settings.showPoNumber\"");

WriteLiteral(">\r\n                            <label>[% translate \'PO #\' %]</label>\r\n        " +
"                    <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.searchFilter.ponumber\"");

WriteLiteral(" />\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"search-order-num\"");

WriteLiteral(">\r\n                            <label>[% translate \'Order #\' %]</label>\r\n            " +
"                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.searchFilter.ordernumber\"");

WriteLiteral(" />\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"search-vmi-locations\"");

WriteLiteral(" ng-if=\"vm.isVmiOrdersPage\"");

WriteLiteral(">\r\n                            <label>[% translate \'VMI Location\' %]</label>\r\n       " +
"                     <select");

WriteLiteral(" ng-model=\"vm.searchFilter.vmiLocationId\"");

WriteLiteral(">\r\n                                <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Show All\' %]</option>\r\n                                <option");

WriteLiteral(" ng-repeat=\"location in vm.vmiLocations\"");

WriteLiteral(" value=\"{{ location.id }}\"");

WriteLiteral(">{{ location.name }}</option>\r\n                            </select>\r\n          " +
"              </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-3\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"search-total\"");

WriteLiteral(">\r\n                            <label>[% translate \'Order Total\' %]</label>\r\n      " +
"                      <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"small-6 columns\"");

WriteLiteral(">\r\n                                    <select");

WriteLiteral(" ng-model=\"vm.searchFilter.ordertotaloperator\"");

WriteLiteral(">\r\n                                        <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select\' %]</option>\r\n                                        <optio" +
"n");

WriteLiteral(" value=\"Greater Than\"");

WriteLiteral(">[% translate \'Greater Than\' %]</option>\r\n                                       " +
" <option");

WriteLiteral(" value=\"Less Than\"");

WriteLiteral(">[% translate \'Less Than\' %]</option>\r\n                                        <opt" +
"ion");

WriteLiteral(" value=\"Equal To\"");

WriteLiteral(">[% translate \'Equal To\' %]</option>\r\n                                    </selec" +
"t>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"small-6 columns\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.searchFilter.ordertotal\"");

WriteLiteral(" />\r\n                                </div>\r\n                            </di" +
"v>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"search-date\"");

WriteLiteral(">\r\n                            <label>[% translate \'Date Range\' %]</label>\r\n         " +
"                   <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"small-6 columns search-date-from\"");

WriteLiteral(">\r\n                                    <em>[% translate \'From\' %]</em>\r\n              " +
"                      <input");

WriteLiteral(" id=\"tst_ordersPage_fromDate\"");

WriteLiteral(" name=\"tst_ordersPage_fromDate\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.fromDate\"");

WriteLiteral(" />\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"small-6 columns search-date-to\"");

WriteLiteral(">\r\n                                    <em>[% translate \'To_date\' %]</em>\r\n        " +
"                            <input");

WriteLiteral(" id=\"tst_ordersPage_toDate\"");

WriteLiteral(" name=\"tst_ordersPage_toDate\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.toDate\"");

WriteLiteral(" />\r\n                                </div>\r\n                            </div>\r\n " +
"                       </div>\r\n                    </div>\r\n                </div>\r\n    " +
"            <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" id=\"tst_ordersPage_searchBtn\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn primary btn-search\"");

WriteLiteral(" ng-click=\"vm.search()\"");

WriteLiteral(">[% translate \'Search\' %]</button>\r\n                    <button");

WriteLiteral(" id=\"tst_ordersPage_clearBtn\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn secondary btn-clear\"");

WriteLiteral(" ng-click=\"vm.clear()\"");

WriteLiteral(">[% translate \'Clear\' %]</button>\r\n                </div>\r\n            </article" +
">\r\n        </div>\r\n    </section>\r\n\r\n    <p");

WriteLiteral(" class=\"error\"");

WriteLiteral(" ng-if=\"vm.validationMessage\"");

WriteLiteral(" ng-bind=\"vm.validationMessage\"");

WriteLiteral("></p>\r\n\r\n    <div");

WriteLiteral(" ng-show=\"vm.orderHistory.orders.length > 0\"");

WriteLiteral(">\r\n\r\n        <div");

WriteLiteral(" class=\"export-header\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"count\"");

WriteLiteral(">\r\n                <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-bind=\"vm.pagination.totalItemCount\"");

WriteLiteral("></span>\r\n                    <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">[% translate \'orders\' %]</span>\r\n                </h3>\r\n            </div>\r" +
"\n            <div");

WriteLiteral(" ng-if=\"vm.isVmiOrdersPage\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" id=\"tst_vmiOrdersPage_exportSelectedBtn\"");

WriteLiteral(" ng-disabled=\"vm.areNoneSelected()\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" ng-click=\"vm.exportOrders(false)\"");

WriteLiteral(">[% translate \'Export Selected\' %]</button>\r\n                <button");

WriteLiteral(" id=\"tst_vmiOrdersPage_exportAllBtn\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" ng-click=\"vm.exportOrders(true)\"");

WriteLiteral(">[% translate \'Export All\' %]</button>\r\n            </div>\r\n        </div>\r\n  " +
"      \r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getOrders()\"");

WriteLiteral("></braretia-pager>\r\n\r\n        <div");

WriteLiteral(" class=\"overflow-table small\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n                <tbody>\r\n                    <tr>\r\n                        <th");

WriteLiteral(" class=\"text-center column-select col-sel-order\"");

WriteLiteral(" ng-if=\"vm.isVmiOrdersPage\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.isAllSelected\"");

WriteLiteral(" ng-click=\"vm.selectUnselectAll($event.target.checked)\"");

WriteLiteral(" />\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-date\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                                <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral(" id=\"tst_myaccount_orders_sort_orderdate\"");

WriteLiteral("\r\n                                   ng-class=\"{\'sort-ascending\': vm.searchFilter.sor" +
"t === \'OrderDate,ErpOrderNumber,WebOrderNumber\', \'sort-descending\': vm.searchFilter.sort === \'OrderDate DES" +
"C,ErpOrderNumber DESC,WebOrderNumber DESC\'}\"");

WriteLiteral("\r\n                                   ng-click=\"vm.changeSort(\'OrderDate,ErpOrderNumbe" +
"r,WebOrderNumber\')\"");

WriteLiteral(">\r\n                                    [% translate \'Date\' %]\r\n              " +
"                  </a>\r\n                            </span>\r\n                        </th>" +
"\r\n                        <th");

WriteLiteral(" class=\"col-erp\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\':vm. searchFilter.sort ==" +
"= \'ERPOrderNumber\', \'sort-descending\': vm.searchFilter.sort === \'ERPOrderNumber DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'ERPOrderNumber\')\"");

WriteLiteral(">\r\n                                [% translate \'Order #\' %]\r\n                 " +
"           </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort =" +
"== \'STCompanyName\', \'sort-descending\': vm.searchFilter.sort === \'STCompanyName DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'STCompanyName\')\"");

WriteLiteral(">\r\n                                [% translate \'Ship To / Pick Up\' %]\r\n            " +
"                </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-status\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort =" +
"== \'Status\', \'sort-descending\': vm.searchFilter.sort === \'Status DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'Status\')\"");

WriteLiteral(">\r\n                                [% translate \'Status\' %]\r\n                   " +
"         </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-ordernum\"");

WriteLiteral(" ng-if=\"vm.settings.showWebOrderNumber\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort =" +
"== \'WebOrderNumber\', \'sort-descending\': vm.searchFilter.sort === \'WebOrderNumber DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'WebOrderNumber\')\"");

WriteLiteral(">\r\n                                [% translate \'Web Order #\' %]\r\n                " +
"            </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-po\"");

WriteLiteral(" ng-if=\"vm.settings.showPoNumber\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort =" +
"== \'CustomerPO\', \'sort-descending\': vm.searchFilter.sort === \'CustomerPO DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'CustomerPO\')\"");

WriteLiteral(">\r\n                                [% translate \'PO #\' %]\r\n                         " +
"   </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-tot\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort =" +
"== \'OrderTotal\', \'sort-descending\': vm.searchFilter.sort === \'OrderTotal DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'OrderTotal\')\"");

WriteLiteral(">\r\n                                [% translate \'Total\' %]\r\n                    " +
"        </a>\r\n                        </th>\r\n                    </tr>\r\n                    <" +
"tr");

WriteLiteral(" class=\"tst_ordersPage_orderLine\"");

WriteLiteral(" ng-repeat=\"order in vm.orderHistory.orders\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" class=\"text-center column-select col-sel-order\"");

WriteLiteral(" ng-if=\"vm.isVmiOrdersPage\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" id=\"tst_selectOrderForExport_{{order.erpOrderNumber || order.webOrderNumber}}\"");

WriteLiteral(" \r\n                                   type=\"checkbox\"");

WriteLiteral("\r\n                                   ng-model=\"vm.selectedIds[order.id]\"");

WriteLiteral("\r\n                                   ng-click=\"vm.updateSelected($event, order.i" +
"d)\"");

WriteLiteral("/>\r\n                        </td>\r\n                        <td");

WriteLiteral(" class=\"col-date\"");

WriteLiteral("><span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral("><a");

WriteLiteral(" ng-href=\"{{ vm.orderDetailsPageUrl }}?orderNumber={{ order.erpOrderNumber || order.w" +
"ebOrderNumber }}{{ !!order.vmiLocationId ? \'&isVmiOrder=true\' : \'\' }}\"");

WriteLiteral(">{{ order.orderDate | date:\'shortDate\' }} </a></span></td>\r\n                       " +
" <td");

WriteLiteral(" class=\"col-erp\"");

WriteLiteral("><a");

WriteLiteral(" ng-href=\"{{ vm.orderDetailsPageUrl }}?ordernumber={{ order.erpOrderNumber || order.w" +
"ebOrderNumber }}{{ !!order.vmiLocationId ? \'&isVmiOrder=true\' : \'\' }}\"");

WriteLiteral(" ng-click=\"\"");

WriteLiteral(">{{ order.erpOrderNumber }}</a></td>\r\n                        <td");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(" ng-bind=\"order.stCompanyName\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-status\"");

WriteLiteral(" ng-bind=\"order.statusDisplay\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-ordernum\"");

WriteLiteral(" ng-if=\"vm.settings.showWebOrderNumber\"");

WriteLiteral(" ng-bind=\"order.webOrderNumber\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-po\"");

WriteLiteral("  ng-if=\"vm.settings.showPoNumber\"");

WriteLiteral(" ng-bind=\"order.customerPO\"");

WriteLiteral(" ng-click=\"copyToSearch(order.customerPO)\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-tot\"");

WriteLiteral(" ng-bind=\"order.orderTotalDisplay\"");

WriteLiteral("></td>\r\n                    </tr>\r\n                </tbody>\r\n            </" +
"table>\r\n\t\t</div>\r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getOrders()\"");

WriteLiteral("></braretia-pager>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral(" ng-show=\"vm.orderHistory.orders.length === 0\"");

WriteLiteral(">\r\n        <h3>[% translate \'No orders found\' %].</h3>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
