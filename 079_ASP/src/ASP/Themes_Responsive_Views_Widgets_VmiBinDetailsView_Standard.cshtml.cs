using System;
using System.Linq;
using System.Web;

using System.Web.UI;
using System.Web.WebPages;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Rendering.Helpers;
namespace ASP {
    #line 6 "..\..\Themes\Responsive\Views\Widgets\VmiBinDetailsView\Standard.cshtml"

    #line default
    #line hidden   

    #line 1 "..\..\Themes\Responsive\System\views\_viewimports.cshtml"
using System;
using System.Linq;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.UI;

using Jalnotec.Core.Interfaces.Data;

using Jalnotec.Plugins.FontIcon;

using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Rendering.Helpers;
using Jalnotec.WebFramework.BundleConfigurations;

    
    #line 7 "..\..\Themes\Responsive\Views\Widgets\VmiBinDetailsView\Standard.cshtml"

using Jalnotec.WebFramework.Rendering;

#line default
#line hidden 
    
    #line 6 "..\..\Themes\Responsive\Views\Widgets\VmiBinDetailsView\Standard.cshtml"
using Jalnotec.WebFramework.BundleConfigurations;

#line default
#line hidden
    using RazorGenerator.Mvc;
    using QA.VMI.Dtos.Enums;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/VmiBinDetailsView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_VmiBinDetailsView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic> {
        public _Themes_Responsive_Views_Widgets_VmiBinDetailsView_Standard_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"VmiBinDetailController as vm\"");

WriteLiteral("\r\n     ng-init=\"vm.exportHeaders = [\'[% translate \'Count\' %]\',\'[% translate \'Last Co" +
"unt Date\' %]\',\'[% translate \'User\' %]\'];\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" ng-show=\"vm.vmiBin\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"small-12 medium-8 large-8 columns\"");

WriteLiteral(">\r\n                <h1");

WriteLiteral(" class=\"page-title [[Model.CssClass]]\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" ng-bind=\"vm.vmiBin.product.shortDescription\"");

WriteLiteral("></span>\r\n                </h1>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"btns small-12 medium-4 large-4 columns\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" ng-if=\"vm.isVmiAdmin\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" ng-click=\"vm.openEditProductModal()\"");

WriteLiteral(">[% translate \'Edit Product\' %]</button>\r\n            </div>\r\n        </div>\r\n   " +
"     <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"large-9 columns\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"large-2 columns\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"od-head\"");

WriteLiteral(">\r\n                            <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \'QTY\' %]:</h3>\r\n                            <input");

WriteLiteral(" ng-model=\"vm.vmiBin.lastCountQty\"");

WriteLiteral(" type=\"number\"");

WriteLiteral(" ng-change=\"vm.lastCountChange()\"");

WriteLiteral(" />\r\n                        </div>\r\n                    </div>\r\n                    " +
"<div");

WriteLiteral(" class=\"large-10 columns\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"od-head\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"update-qty\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" ng-click=\"vm.addVmiCountQty()\"");

WriteLiteral(" ng-disabled=\"vm.disableUpdateQty\"");

WriteLiteral(">[% translate \'Update QTY\' %]</button>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"large-12 columns\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"od-head\"");

WriteLiteral(">\r\n                            <p>\r\n                                <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-show=\"vm.formErrorMessage\"");

WriteLiteral(" ng-bind=\"vm.formErrorMessage\"");

WriteLiteral("></span>\r\n                                <span");

WriteLiteral(" class=\"success-message\"");

WriteLiteral(" ng-show=\"vm.showSuccessMessage\"");

WriteLiteral(">[% translate \'QTY was updated.\' %]</span>\r\n                            </p>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"large-6 columns\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"od-head\"");

WriteLiteral(">\r\n                            <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \'Part #\' %]:</h3>\r\n                            <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(" ng-bind=\"vm.vmiBin.product.erpNumber\"");

WriteLiteral("></h3>\r\n                            <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(" ng-if=\"vm.vmiBin.product.customerName\"");

WriteLiteral(">[% translate \'My Part #\' %]:</h3>\r\n                            <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(" ng-bind=\"vm.vmiBin.product.customerName\"");

WriteLiteral("></h3>\r\n                            <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(" ng-if=\"vm.vmiBin.product.manufacturerItem\"");

WriteLiteral(">[% translate \'Manufacturer Part #\' %]:</h3>\r\n                            <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(" ng-bind=\"vm.vmiBin.product.manufacturerItem\"");

WriteLiteral("></h3>\r\n                            <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(" ng-if=\"vm.vmiBin.binNumber\"");

WriteLiteral(">[% translate \'Bin #\' %]:</h3>\r\n                            <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(" ng-bind=\"vm.vmiBin.binNumber\"");

WriteLiteral("></h3>\r\n                        </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"large-6 columns\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"od-head\"");

WriteLiteral(">\r\n                            <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \'Minimum QTY\' %]:</h3>\r\n                            <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(" ng-bind=\"vm.vmiBin.minimumQty\"");

WriteLiteral("></h3>\r\n                            <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \'Maximum QTY\' %]:</h3>\r\n                            <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(" ng-bind=\"vm.vmiBin.maximumQty\"");

WriteLiteral("></h3>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"large-6 columns\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"od-head\"");

WriteLiteral(">\r\n                            <h5");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">[% translate \'Display Metric\' %]</h5>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"large-6 columns\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"metricCounts\"");

WriteLiteral(" ng-change=\"vm.changeMetricMode()\"");

WriteLiteral(" ng-model=\"vm.metricMode\"");

WriteLiteral(" value=\"");

WriteLiteral("Counts");

WriteLiteral("\"");

WriteLiteral(" id=\"metric-Counts\"");

WriteLiteral(" />\r\n                                <label");

WriteLiteral(" for=\"metric-Counts\"");

WriteLiteral(">[% translate \'Counts\' %]</label>\r\n                                <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"metricOrders\"");

WriteLiteral(" ng-change=\"vm.changeMetricMode()\"");

WriteLiteral(" ng-model=\"vm.metricMode\"");

WriteLiteral(" value=\"");

WriteLiteral("Orders");

WriteLiteral("\"");

WriteLiteral(" id=\"metric-Orders\"");

WriteLiteral(" />\r\n                                <label");

WriteLiteral(" for=\"metric-Orders\"");

WriteLiteral(">[% translate \'Orders\' %]</label>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"columns\"");

WriteLiteral(">\r\n                        <section");

WriteLiteral(" class=\"accordion search-vmi-counts\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"cm\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" id=\"accord-1\"");

WriteLiteral(" ng-model=\"vm.expandSearch\"");

WriteLiteral(" class=\"accord-check\"");

WriteLiteral(" />\r\n                                <label");

WriteLiteral(" for=\"accord-1\"");

WriteLiteral(" class=\"accord-head\"");

WriteLiteral(">[% translate \'Search\' %]</label>\r\n                                <article");

WriteLiteral(" class=\"accord-content\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"medium-12 large-6 columns\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"search-date\"");

WriteLiteral(">\r\n                                                <label>[% translate \'Previous Count Date Range\' %]</label>\r\n                                                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                                    <div");

WriteLiteral(" class=\"small-6 columns search-date-from\"");

WriteLiteral(">\r\n                                                        <em>[% translate \'From\' %]</em>\r\n                                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.previousCountFromDate\"");

WriteLiteral(" />\r\n                                                    </div>\r\n                                                    <div");

WriteLiteral(" class=\"small-6 columns search-date-to\"");

WriteLiteral(">\r\n                                                        <em>[% translate \'To_date\' %]</em>\r\n                                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.previousCountToDate\"");

WriteLiteral(" />\r\n                                                    </div>\r\n                                                </div>\r\n                                            </div>\r\n                                        </div>\r\n                                        <div");

WriteLiteral(" class=\"medium-12 large-6 columns\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"search-user\"");

WriteLiteral(" ng-show=\"vm.metricMode == \'Counts\'\"");

WriteLiteral(">\r\n                                                <label>[% translate \'Search User\' %]</label>\r\n                                                <input");

WriteLiteral(" id=\"vmi-count-searchbox\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"vmi-count-searchbox\"");

WriteLiteral(" kendo-auto-complete");

WriteLiteral(" k-options=\"vm.vmiCountOptions\"");

WriteLiteral("\r\n                                                       ng-init=\"vm.vmiCountOptionsPlaceholder = \'[% translate \'Search or select user\' EscapeSingleQuotes %]\'\"");

WriteLiteral("\r\n                                                       ng-model=\"vm.searchFilter.userName\"");

WriteLiteral(" />\r\n                                                <span");

WriteLiteral(" class=\"icon-arw-down-5\"");

WriteLiteral(" ng-click=\"vm.vmiCounts.length && vm.openAutocomplete($event, \'#vmi-count-searchbox\')\"");

WriteLiteral("></span>\r\n                                            </div>\r\n                                            <div");

WriteLiteral(" class=\"search-status\"");

WriteLiteral(" ng-show=\"vm.metricMode == \'Orders\'\"");

WriteLiteral(">\r\n                                                <label>[% translate \'Status\' %]</label>\r\n                                                <select");

WriteLiteral(" id=\"tst_ordersPage_status\"");

WriteLiteral(" ng-model=\"vm.searchFilter.orderStatus\"");

WriteLiteral(">\r\n                                                    <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select\' %]</option>\r\n                                                    <option");

WriteLiteral(" ng-repeat=\"(key,value) in vm.orderStatusMappings\"");

WriteLiteral(" ng-selected=\"vm.searchFilter.orderStatus === key\"");

WriteLiteral(" value=\"{{::key}}\"");

WriteLiteral(" ng-bind=\"key\"");

WriteLiteral("></option>\r\n                                                </select>\r\n                                            </div>\r\n                                        </div>\r\n                                    </div>\r\n                                    <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                                        <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn primary btn-search\"");

WriteLiteral(" ng-click=\"vm.search()\"");

WriteLiteral(">[% translate \'Search\' %]</button>\r\n                                        <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn secondary btn-clear\"");

WriteLiteral(" ng-click=\"vm.clear()\"");

WriteLiteral(">[% translate \'Clear\' %]</button>\r\n                                    </div>\r\n                                </article>\r\n                            </div>\r\n                        </section>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-show=\"vm.metricMode == \'Counts\'\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"columns\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" ng-show=\"vm.vmiCounts.length > 0\"");

WriteLiteral(">\r\n\r\n                            <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(">\r\n                                <span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-bind=\"vm.pagination.totalItemCount\"");

WriteLiteral("></span>\r\n                                <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">[% translate \'counts\' %]</span>\r\n                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary btn-export-all\"");

WriteLiteral(" ng-click=\"vm.exportAll()\"");

WriteLiteral(">[% translate \'Export All\' %]</button>\r\n                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary btn-export-selected\"");

WriteLiteral(" ng-disabled=\"!vm.isAnyRowSelected()\"");

WriteLiteral(" ng-click=\"vm.exportSelected()\"");

WriteLiteral(">[% translate \'Export Selected\' %]</button>\r\n                            </h3>\r\n\r\n                            <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getVmiCounts()\"");

WriteLiteral("></braretia-pager>\r\n\r\n                            <div");

WriteLiteral(" class=\"overflow-table small\"");

WriteLiteral(">\r\n                                <table");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n                                    <tbody>\r\n                                        <tr>\r\n                                            <th");

WriteLiteral(" class=\"col-check\"");

WriteLiteral(">\r\n                                                <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                                                    <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.allSelected\"");

WriteLiteral(" ng-click=\"vm.selectAll()\"");

WriteLiteral(" />\r\n                                                </span>\r\n                                            </th>\r\n                                            <th");

WriteLiteral(" class=\"col-count\"");

WriteLiteral(">\r\n                                                <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                                                   ng-class=\"{\'sort-ascending\':vm. searchFilter.sort === \'count\', \'sort-descending\': vm.searchFilter.sort === \'count DESC\'}\"");

WriteLiteral("\r\n                                                   ng-click=\"vm.changeSort(\'count\')\"");

WriteLiteral(">\r\n                                                    [% translate \'Count\' %]\r\n                                                </a>\r\n                                            </th>\r\n                                            <th");

WriteLiteral(" class=\"col-lastCountDate\"");

WriteLiteral(">\r\n                                                <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                                                   ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'createdOn\', \'sort-descending\': vm.searchFilter.sort === \'createdOn DESC\'}\"");

WriteLiteral("\r\n                                                   ng-click=\"vm.changeSort(\'createdOn\')\"");

WriteLiteral(">\r\n                                                    [% translate \'Last Count Date\' %]\r\n                                                </a>\r\n                                            </th>\r\n                                            <th");

WriteLiteral(" class=\"col-user\"");

WriteLiteral(">\r\n                                                <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                                                   ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'createdBy\', \'sort-descending\': vm.searchFilter.sort === \'createdBy DESC\'}\"");

WriteLiteral("\r\n                                                   ng-click=\"vm.changeSort(\'createdBy\')\"");

WriteLiteral(">\r\n                                                    [% translate \'User\' %]\r\n                                                </a>\r\n                                            </th>\r\n                                        </tr>\r\n                                        <tr");

WriteLiteral(" ng-repeat=\"vmiCount in vm.vmiCounts\"");

WriteLiteral(">\r\n                                            <td");

WriteLiteral(" class=\"col-check\"");

WriteLiteral(">\r\n                                                <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                                                    <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.isSelected[vmiCount.id]\"");

WriteLiteral(" ng-click=\"vm.select(vmiCount.id)\"");

WriteLiteral(" />\r\n                                                </span>\r\n                                            </td>\r\n                                            <td");

WriteLiteral(" class=\"col-count\"");

WriteLiteral(" ng-bind=\"vmiCount.count\"");

WriteLiteral("></td>\r\n                                            <td");

WriteLiteral(" class=\"col-lastCountDate\"");

WriteLiteral(" ng-bind=\"vmiCount.createdOn | date:\'shortDate\'\"");

WriteLiteral("></td>\r\n                                            <td");

WriteLiteral(" class=\"col-user\"");

WriteLiteral(" ng-bind=\"vmiCount.createdBy\"");

WriteLiteral("></td>\r\n                                        </tr>\r\n                                    </tbody>\r\n                                </table>\r\n                            </div>\r\n                            <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getVmiCounts()\"");

WriteLiteral("></braretia-pager>\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral(" ng-show=\"vm.vmiCounts.length === 0\"");

WriteLiteral(">\r\n                            <h3>[% translate \'No counts found\' %].</h3>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-show=\"vm.metricMode == \'Orders\'\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"columns\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" ng-show=\"vm.vmiOrders.length > 0\"");

WriteLiteral(">\r\n\r\n                            <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(">\r\n                                <span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-bind=\"vm.pagination.totalItemCount\"");

WriteLiteral("></span>\r\n                                <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">[% translate \'orders\' %]</span>\r\n                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary btn-export-all\"");

WriteLiteral(" ng-click=\"vm.exportAllOrder()\"");

WriteLiteral(">[% translate \'Export All\' %]</button>\r\n                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary btn-export-selected\"");

WriteLiteral(" ng-disabled=\"!vm.isAnyRowOrderSelected()\"");

WriteLiteral(" ng-click=\"vm.exportSelectedOrder()\"");

WriteLiteral(">[% translate \'Export Selected\' %]</button>\r\n                            </h3>\r\n\r\n                            <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getVmiOrders()\"");

WriteLiteral("></braretia-pager>\r\n\r\n                            <div");

WriteLiteral(" class=\"overflow-table small\"");

WriteLiteral(">\r\n                                <table");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n                                    <tbody>\r\n                                        <tr>\r\n                                            <th");

WriteLiteral(" class=\"col-check\"");

WriteLiteral(">\r\n                                                <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                                                    <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.allOrderSelected\"");

WriteLiteral(" ng-click=\"vm.selectAllOrder()\"");

WriteLiteral(" />\r\n                                                </span>\r\n                                            </th>\r\n                                            <th");

WriteLiteral(" class=\"text-center\"");

WriteLiteral(">\r\n                                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">[% translate \'Order Number\' %]</div>\r\n                                            </th>\r\n                                            <th");

WriteLiteral(" class=\"text-center\"");

WriteLiteral(">\r\n                                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">[% translate \'Status\' %]</div>\r\n                                            </th>\r\n                                            <th");

WriteLiteral(" class=\"text-center\"");

WriteLiteral(">\r\n                                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">[% translate \'Order Date\' %]</div>\r\n                                            </th>\r\n                                        </tr>\r\n                                        <tr");

WriteLiteral(" ng-repeat=\"vmiOrder in vm.vmiOrders\"");

WriteLiteral(">\r\n                                            <td");

WriteLiteral(" class=\"col-check\"");

WriteLiteral(">\r\n                                                <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                                                    <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.isOrderSelected[vmiOrder.id]\"");

WriteLiteral(" ng-click=\"vm.selectOrder(vmiOrder.id)\"");

WriteLiteral(" />\r\n                                                </span>\r\n                                            </td>\r\n                                            <td");

WriteLiteral(" class=\"col-count\"");

WriteLiteral(" ng-bind=\"vmiOrder.webOrderNumber || vmiOrder.erpOrderNumber\"");

WriteLiteral("></td>\r\n                                            <td");

WriteLiteral(" class=\"col-user\"");

WriteLiteral(" ng-bind=\"vmiOrder.statusDisplay\"");

WriteLiteral("></td>\r\n                                            <td");

WriteLiteral(" class=\"col-lastCountDate\"");

WriteLiteral(" ng-bind=\"vmiOrder.orderDate | date:\'shortDate\'\"");

WriteLiteral("></td>\r\n                                        </tr>\r\n                                    </tbody>\r\n                                </table>\r\n                            </div>\r\n                            <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getVmiOrders()\"");

WriteLiteral("></braretia-pager>\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral(" ng-show=\"vm.vmiOrders.length === 0\"");

WriteLiteral(">\r\n                            <h3>[% translate \'No orders found\' %].</h3>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"large-3 columns\"");

WriteLiteral("></div>\r\n    </div>\r\n</div>\r\n</div>\r\n\r\n");

WriteLiteral("<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Vmi-VmiBinModal\"");

WriteLiteral(">\r\n    [% partialView \'Vmi-VmiBinModal\' %]\r\n</script>\r\n");

        }
    }
}
#pragma warning restore 1591
