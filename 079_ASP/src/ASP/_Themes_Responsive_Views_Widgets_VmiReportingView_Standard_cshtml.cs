#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Admin;
    using Jalnotec.Admin.Configuration;
    using Jalnotec.Admin.Helpers;
    using Jalnotec.Admin.UI;
    using Jalnotec.ContentAdmin.Admin.Constants;
    using Jalnotec.ContentAdmin.Admin.Helpers;
    using Jalnotec.ContentAdmin.Admin.UI;
    using Jalnotec.ContentLibrary.Areas.Admin.Controllers;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Translation;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Plugins.Accessories;
    using Jalnotec.Plugins.Geography;
    using Jalnotec.Plugins.Security;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.Widgets.AccessoryView;
    using Jalnotec.Widgets.AssignBinView;
    using Jalnotec.Widgets.DashboardView;
    using Jalnotec.Widgets.DealerView;
    using Jalnotec.Widgets.HeaderView;
    using Jalnotec.Widgets.InvoiceAndCreditsReportView;
    using Jalnotec.Widgets.OpenOrdersView;
    using Jalnotec.Widgets.OrderFulfillmentReportView;
    using Jalnotec.Widgets.OrderSearchResultHistoryView;
    using Jalnotec.Widgets.OrderSearchView;
    using Jalnotec.Widgets.ProductMinimumsView;
    using Jalnotec.Widgets.PurchaseHistoryView;
    using Jalnotec.Widgets.ReportDesignerView;
    using Jalnotec.Widgets.ReportListView;
    using Jalnotec.Widgets.SsoDealerAdminView;
    using Jalnotec.Widgets.VmiBinDetailsManage;
    using Jalnotec.Widgets.VmiInquiryView;
    using Jalnotec.Widgets.VmiLocationListManage;
    using Jalnotec.Widgets.VmiReportingView;
    using Jalnotec.Widgets.WarrantyRegistrationReportView;
    using Jalnotec.Widgets.WarrantyRegistrationsView;
    using Jalnotec.WidgetsBase.Layout.Footer;
    using Jalnotec.WidgetsBase.Layout.Header;
    using Jalnotec.WidgetsBase.Layout.Logo;
    using Jalnotec.WidgetsBase.Layout.Shopping;
    using Jalnotec.WidgetsBase.Layout.SimpleHeader;
    using Jalnotec.WidgetsBase.Layout.Welcome;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/VmiReportingView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_VmiReportingView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
#line hidden
        
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"VmiReportingController as vm\"");

WriteLiteral(" ng-cloak");

WriteLiteral("\r\n    ng-init=\"vm.exportHeaders = [\r\n" +
"        \'[% translate \'Vmi Location ID\' %]\',\r\n" +
"        \'[% translate \'Product ID\' %]\',\r\n" +
"        \'[% translate \'Product Name\' %]\',\r\n" +
"        \'[% translate \'Part #\' %]\',\r\n" +
"        \'[% translate \'Manufacturer #\' %]\',\r\n" +
"        \'[% translate \'My Part #\' %]\',\r\n" +
"        \'[% translate \'Bin Number\' %]\',\r\n" +
"        \'[% translate \'Min Qty\' %]\',\r\n" +
"        \'[% translate \'Max Qty\' %]\',\r\n" +
"        \'[% translate \'Previous Count Date\' %]\',\r\n" +
"        \'[% translate \'Previous Count Quantity\' %]\',\r\n" +
"        \'[% translate \'Previous Order\' %]\'\r\n" +
"        ]; vm.exportPage = \'Reporting\'; vm.isVMIReportingPage= true; vm.vmiReportingPageUrl = \'[% urlForPa" +
"ge \'VMIReportingPage\' %]\';\"");

WriteLiteral(">\r\n    <div>\r\n        <div");

WriteLiteral(" class=\"vmi-location-switcher\"");

WriteLiteral(">\r\n            <div>\r\n                <label>[% translate \'Select VMI Location\' %]</label>\r\n   " +
"             <select");

WriteLiteral(" id=\"vmiLocationList\"");

WriteLiteral(" name=\"vmiLocationList\"");

WriteLiteral("\r\n                        class=\"vmi-location-select\"");

WriteLiteral("\r\n                        ng-change=\"vm.switchLocation()\"");

WriteLiteral("\r\n                        ng-model=\"vm.selectedLocation\"");

WriteLiteral("\r\n                        ng-options=\"location.name for location in vm.vmiLocations\"");

WriteLiteral(" ng-disabled=\"vm.vmiLocations.length < 1\"");

WriteLiteral(">\r\n                    <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select Location\' %]<option>\r\n                </select>\r\n            </div>\r" +
"\n        </div>\r\n        <section");

WriteLiteral(" class=\"accordion search-vmi-reporting\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"cm\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" id=\"accord-{{vm.time}}\"");

WriteLiteral(" class=\"accord-check\"");

WriteLiteral("/>\r\n                <label");

WriteLiteral(" for=\"accord-{{vm.time}}\"");

WriteLiteral(" class=\"accord-head\"");

WriteLiteral(">[% translate \'Search\' %]</label>\r\n                <article");

WriteLiteral(" class=\"accord-content\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-1\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-product\"");

WriteLiteral(">\r\n                                <label>[% translate \'Search Products\' %]</label>\r\n  " +
"                              <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.searchFilter.filter\"");

WriteLiteral("/>\r\n                            </div>\r\n                        </div>\r\n                   " +
"     <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-2\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-date\"");

WriteLiteral(">\r\n                                <label>[% translate \'Bin Range\' %]</label>\r\n          " +
"                      <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns search-bin-from\"");

WriteLiteral(">\r\n                                        <em>[% translate \'From\' %]</em>\r\n             " +
"                           <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" maxlength=\"25\"");

WriteLiteral(" ng-model=\"vm.searchFilter.binNumberFrom\"");

WriteLiteral("/>\r\n                                    </div>\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns search-bin-to\"");

WriteLiteral(">\r\n                                        <em>[% translate \'To_date\' %]</em>\r\n            " +
"                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" maxlength=\"25\"");

WriteLiteral(" ng-model=\"vm.searchFilter.binNumberTo\"");

WriteLiteral("/>\r\n                                    </div>\r\n                                </div>\r\n           " +
"                 </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-3\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-date\"");

WriteLiteral(">\r\n                                <label>[% translate \'Previous Count Date Range\' %]</label" +
">\r\n                                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns search-date-from\"");

WriteLiteral(">\r\n                                        <em>[% translate \'From\' %]</em>\r\n            " +
"                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.previousCountFromDate\"");

WriteLiteral("/>\r\n                                    </div>\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns search-date-to\"");

WriteLiteral(">\r\n                                        <em>[% translate \'To_date\' %]</em>\r\n             " +
"                           <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.previousCountToDate\"");

WriteLiteral("/>\r\n                                    </div>\r\n                                </div>\r\n          " +
"                  </div>\r\n                        </div>\r\n                    </div>\r\n                " +
"    <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn primary btn-search\"");

WriteLiteral(" ng-click=\"vm.search()\"");

WriteLiteral(">[% translate \'Search\' %]</button>\r\n                        <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn secondary btn-clear\"");

WriteLiteral(" ng-click=\"vm.clear()\"");

WriteLiteral(">[% translate \'Clear\' %]</button>\r\n                    </div>\r\n                </articl" +
"e>\r\n            </div>\r\n        </section>\r\n        <div");

WriteLiteral(" class=\"row vmi-reporting-filter\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"medium-12 large-4 columns\"");

WriteLiteral(">\r\n                <label>[% translate \'Metric\' %]</label>\r\n                <select");

WriteLiteral(" ng-model=\"vm.metric\"");

WriteLiteral(" ng-change=\"vm.changeMetric()\"");

WriteLiteral(">\r\n                    <option");

WriteLiteral(" value=\"allproducts\"");

WriteLiteral(">[% translate \'All Products\' %]</option>\r\n                    <option");

WriteLiteral(" value=\"belowminimum\"");

WriteLiteral(">[% translate \'Below Minimum\' %]</option>\r\n                    <option");

WriteLiteral(" value=\"slowmoving\"");

WriteLiteral(">[% translate \'Slow Moving\' %]</option>\r\n                    <option");

WriteLiteral(" value=\"fastmoving\"");

WriteLiteral(">[% translate \'Fast Moving\' %]</option>\r\n                </select>\r\n            </div>\r\n" +
"            <div");

WriteLiteral(" ng-if=\"vm.metric === \'slowmoving\' || vm.metric === \'fastmoving\'\"");

WriteLiteral(" class=\"medium-12 large-5 columns products-filter\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"filter-label-block\"");

WriteLiteral(">\r\n                    <label>{{vm.metric === \'slowmoving\' ? \'[% translate \'Filter Slow Mov" +
"ing Products\' EscapeSingleQuotes %]\' : \'[% translate \'Filter Fast Moving Products\' Escape" +
"SingleQuotes %]\'}}</label>\r\n                    <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"reset-button\"");

WriteLiteral(" ng-click=\"vm.resetFilter()\"");

WriteLiteral(">[% translate \'Reset\' %]</a>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" ng-if=\"vm.metric === \'slowmoving\'\"");

WriteLiteral(" class=\"small-6 columns filter-block\"");

WriteLiteral(">\r\n                        <em");

WriteLiteral(" class=\"filter-label\"");

WriteLiteral(">[% translate \'# of previous orders\' %]</em>\r\n                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.numberOfPreviousOrders\"");

WriteLiteral(" ng-change=\"vm.reloadVmiBins()\"");

WriteLiteral(" class=\"filter-input\"");

WriteLiteral(" />\r\n                    </div>\r\n                    <div");

WriteLiteral(" ng-if=\"vm.metric === \'fastmoving\'\"");

WriteLiteral(" class=\"small-6 columns filter-block\"");

WriteLiteral(">\r\n                        <em");

WriteLiteral(" class=\"filter-label\"");

WriteLiteral(">[% translate \'# of times min. QTY reached\' %]</em>\r\n                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.numberOfTimesMinQtyReached\"");

WriteLiteral(" ng-change=\"vm.reloadVmiBins()\"");

WriteLiteral(" class=\"filter-input\"");

WriteLiteral(" />\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"small-6 columns filter-block\"");

WriteLiteral(">\r\n                        <em");

WriteLiteral(" class=\"filter-label\"");

WriteLiteral(">[% translate \'# of visits\' %]</em>\r\n                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.numberOfVisits\"");

WriteLiteral(" ng-change=\"vm.reloadVmiBins()\"");

WriteLiteral(" class=\"filter-input\"");

WriteLiteral(" />\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n" +
"    </div>\r\n\r\n    <div");

WriteLiteral(" ng-show=\"vm.vmiBins.length > 0\"");

WriteLiteral(">\r\n        <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-bind=\"vm.pagination.totalItemCount\"");

WriteLiteral("></span>\r\n            <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">[% translate \'products\' %]</span>\r\n        </h3>\r\n        <div");

WriteLiteral(" class=\"btn-group\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary export-btn\"");

WriteLiteral(" ng-disabled=\"!vm.isAnyRowSelected()\"");

WriteLiteral(" ng-click=\"vm.exportSelected()\"");

WriteLiteral(">[% translate \'Export Selected\' %]</button>\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary export-all-btn\"");

WriteLiteral(" ng-click=\"vm.exportAll()\"");

WriteLiteral(">[% translate \'Export All\' %]</button>\r\n        </div>\r\n\r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getVmiBins()\"");

WriteLiteral("></braretia-pager>\r\n\r\n        <div");

WriteLiteral(" class=\"overflow-table small\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n                <tbody>\r\n                <tr>\r\n                    <th");

WriteLiteral(" class=\"col-check\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.allSelected\"");

WriteLiteral(" ng-click=\"vm.selectAll()\"");

WriteLiteral("/>\r\n                        </span>\r\n                    </th>\r\n         " +
"           <th");

WriteLiteral(" class=\"col-productName\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\':vm. searchFilter.sort === \'pro" +
"duct.shortDescription\', \'sort-descending\': vm.searchFilter.sort === \'product.shortDescript" +
"ion DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'product.shortDescription\')\"");

WriteLiteral(">\r\n                            [% translate \'Product Name\' %]\r\n                    " +
"    </a>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-part\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'pr" +
"oduct.erpNumber\', \'sort-descending\': vm.searchFilter.sort === \'product.erpNumber DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'product.erpNumber\')\"");

WriteLiteral(">\r\n                            [% translate \'Part #\' %]\r\n                        </a>\r" +
"\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-manufacture\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'pr" +
"oduct.manufacturerItem\', \'sort-descending\': vm.searchFilter.sort === \'product.manufactur" +
"erItem DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'product.manufacturerItem\')\"");

WriteLiteral(">\r\n                            [% translate \'Manufacture #\' %]\r\n                  " +
"      </a>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-customerName\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'pr" +
"oduct.customerName\', \'sort-descending\': vm.searchFilter.sort === \'product.customerName" +
" DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'product.customerName\')\"");

WriteLiteral(">\r\n                            [% translate \'My Part #\' %]\r\n                      " +
"  </a>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-bin\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'bin" +
"Number\', \'sort-descending\': vm.searchFilter.sort === \'binNumber DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'binNumber\')\"");

WriteLiteral(">\r\n                            [% translate \'Bin #\' %]\r\n                        </a" +
">\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-minimumQty\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'mi" +
"nimumQty\', \'sort-descending\': vm.searchFilter.sort === \'minimumQty DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'minimumQty\')\"");

WriteLiteral(">\r\n                            [% translate \'Min\' %]\r\n                        </a>\r\n" +
"                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-maximumQty\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'ma" +
"ximumQty\', \'sort-descending\': vm.searchFilter.sort === \'maximumQty DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'maximumQty\')\"");

WriteLiteral(">\r\n                            [% translate \'Max\' %]\r\n                        </a>" +
"\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-previousCountDate\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'pr" +
"eviousCountDate\', \'sort-descending\': vm.searchFilter.sort === \'previousCountDate DESC\'" +
"}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'previousCountDate\')\"");

WriteLiteral(">\r\n                            [% translate \'Previous Count Date\' %]\r\n              " +
"          </a>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-previousCountQty\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'pr" +
"eviousCountQty\', \'sort-descending\': vm.searchFilter.sort === \'previousCountQty DESC\'}" +
"\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'previousCountQty\')\"");

WriteLiteral(">\r\n                            [% translate \'Previous Count Quantity\' %]\r\n             " +
"           </a>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-previousOrder\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'la" +
"stOrderLineId\', \'sort-descending\': vm.searchFilter.sort === \'lastOrderLineId DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'lastOrderLineId\')\"");

WriteLiteral(">\r\n                            [% translate \'Previous Order\' %]\r\n                    " +
"    </a>\r\n                    </th>\r\n                </tr>\r\n                <tr");

WriteLiteral(" ng-repeat=\"vmiBin in vm.vmiBins\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" class=\"col-check\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.isSelected[vmiBin.id]\"");

WriteLiteral(" ng-click=\"vm.select(vmiBin.id)\"");

WriteLiteral("/>\r\n                        </span>\r\n                    </td>\r\n            " +
"        <td");

WriteLiteral(" class=\"col-productName\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" ng-href=\"[% urlForPage \'VmiBinDetailsPage\' %]?locationId={{vm.locationId}}&id={{" +
"vmiBin.id}}\"");

WriteLiteral(" ng-bind=\"vmiBin.product.shortDescription\"");

WriteLiteral("></a>\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"col-part\"");

WriteLiteral(" ng-bind=\"vmiBin.product.erpNumber\"");

WriteLiteral(">></td>\r\n                    <td");

WriteLiteral(" class=\"col-manufacture\"");

WriteLiteral(" ng-bind=\"vmiBin.product.manufacturerItem\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-customerName\"");

WriteLiteral(" ng-bind=\"vmiBin.product.customerName\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-bin\"");

WriteLiteral(" ng-bind=\"vmiBin.binNumber\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-minimumQty\"");

WriteLiteral(" ng-bind=\"vmiBin.minimumQty\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-maximumQty\"");

WriteLiteral(" ng-bind=\"vmiBin.maximumQty\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-previousCountDate\"");

WriteLiteral(" ng-bind=\"vmiBin.previousCountDate | date:\'shortDate\'\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-previousCountQty\"");

WriteLiteral(" ng-bind=\"vmiBin.previousCountQty\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-previousOrder\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" ng-href=\"[% urlForPage \'OrderDetailPage\' %]?orderNumber={{ vmiBin.lastOrderErpOrde" +
"rNumber || vmiBin.lastOrderWebOrderNumber }}&isVmiOrder=true\"");

WriteLiteral(">\r\n                            {{ vmiBin.lastOrderErpOrderNumber || vmiBin.lastOrde" +
"rWebOrderNumber }}\r\n                        </a>\r\n                    </td>\r\n     " +
"           </tr>\r\n                </tbody>\r\n            </table>\r\n        </div>\r\n        <is" +
"c-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getVmiBins()\"");

WriteLiteral("></braretia-pager>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral(" ng-show=\"vm.vmiBins.length === 0 || vm.failedToLoadVmiBins\"");

WriteLiteral(">\r\n        <h3>[% translate \'No products found\' %].</h3>\r\n    </div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
