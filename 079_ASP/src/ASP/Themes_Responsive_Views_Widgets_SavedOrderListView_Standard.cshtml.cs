#pragma warning disable 1591

namespace ASP
{
    using Jalnotec.WebFramework.Mvc;

    #line 1 "..\..\Themes\Responsive\Views\Widgets\SavedOrderListView\Standard.cshtml"
    using Jalnotec.Core.Context;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Themes\Responsive\Views\Widgets\SavedOrderListView\Standard.cshtml"
    using Jalnotec.Core.Interfaces.Dependency;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Themes\Responsive\Views\Widgets\SavedOrderListView\Standard.cshtml"
    using Jalnotec.Widgets;
    
    #line default
    #line hidden
    using RazorGenerator.Mvc;
    using System;
    using System.Dynamic;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/SavedOrderListView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_SavedOrderListView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_SavedOrderListView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"SavedOrderListController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <form>\r\n        <section");

WriteLiteral(" class=\"accordion search-orders\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"cm\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" id=\"accord-1\"");

WriteLiteral(" class=\"accord-check\"");

WriteLiteral(" />\r\n                <label");

WriteLiteral(" for=\"accord-1\"");

WriteLiteral(" class=\"accord-head\"");

WriteLiteral(">[% translate \'Search Saved Orders\' %]</label>\r\n                <article");

WriteLiteral(" class=\"accord-content\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-1\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-total\"");

WriteLiteral(">\r\n                                <label>[% translate \'Saved Order Subtotal\' %]</l" +
"abel>\r\n                                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns\"");

WriteLiteral(">\r\n                                        <select");

WriteLiteral(" id=\"OrderSubtotalOperator\"");

WriteLiteral(" name=\"OrderSubtotalOperator\"");

WriteLiteral(" ng-model=\"vm.searchFilter.orderSubtotalOperator\"");

WriteLiteral(">\r\n                                            <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select\' %]</option>\r\n                                            <opti" +
"on");

WriteLiteral(" value=\"Greater Than\"");

WriteLiteral(">[% translate \'Greater Than\' %]</option>\r\n                                          " +
"  <option");

WriteLiteral(" value=\"Less Than\"");

WriteLiteral(">[% translate \'Less Than\' %]</option>\r\n                                            <o" +
"ption");

WriteLiteral(" value=\"Equal To\"");

WriteLiteral(">[% translate \'Equal To\' %]</option>\r\n                                        </select" +
">\r\n                                    </div>\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns\"");

WriteLiteral(">\r\n                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"OrderSubtotal\"");

WriteLiteral(" id=\"OrderSubtotal\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" ng-model=\"vm.searchFilter.orderSubtotal\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                </div" +
">\r\n                            </div>\r\n                        </div>\r\n                  " +
"      <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-2\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-date\"");

WriteLiteral(">\r\n                                <label>[% translate \'Date Range\' %]</label>\r\n    " +
"                            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns search-date-from\"");

WriteLiteral(">\r\n                                        <em>[% translate \'From\' %]</em>\r\n         " +
"                               <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"FromDate\"");

WriteLiteral(" id=\"FromDate\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.fromDate\"");

WriteLiteral(" use-local-date=\"true\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                    <" +
"div");

WriteLiteral(" class=\"small-6 columns search-date-to\"");

WriteLiteral(">\r\n                                        <em>[% translate \'To_date\' %]</em>\r\n      " +
"                                  <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"ToDate\"");

WriteLiteral(" id=\"ToDate\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.toDate\"");

WriteLiteral(" use-local-date=\"true\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                </div>\r\n" +
"                            </div>\r\n                        </div>\r\n                    </div>\r\n   " +
"                 <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn primary btn-search\"");

WriteLiteral(" ng-click=\"vm.search()\"");

WriteLiteral(">[% translate \'Search\' %]</button>\r\n                        <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn secondary btn-clear\"");

WriteLiteral(" ng-click=\"vm.clear()\"");

WriteLiteral(">[% translate \'Clear\' %]</button>\r\n                    </div>\r\n                " +
"</article>\r\n            </div>\r\n        </section>\r\n    </form>\r\n\r\n    <div ng-cloak");

WriteLiteral(" ng-show=\"vm.savedCarts.length > 0\"");

WriteLiteral(">\r\n\r\n        <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-bind=\"vm.pagination.totalItemCount\"");

WriteLiteral("></span>\r\n            <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">[% translate \'orders\' %]</span>\r\n        </h3>\r\n\r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getCarts()\"");

WriteLiteral("></braretia-pager>\r\n        <div");

WriteLiteral(" class=\"overflow-table small\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n            <tbody>\r\n                <tr>\r\n                    <th");

WriteLiteral(" class=\"col-date\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort ===" +
" \'OrderDate\', \'sort-descending\': vm.searchFilter.sort === \'OrderDate DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'OrderDate\')\"");

WriteLiteral(">\r\n                            [% translate \'Date\' %]\r\n                        </a" +
">\r\n                        </span>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort ===" +
" \'CustomerSequence\', \'sort-descending\': vm.searchFilter.sort === \'CustomerSequenc" +
"e DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'CustomerSequence\')\"");

WriteLiteral(">\r\n                            [% translate \'Ship To / Pick Up\' %]\r\n                " +
"        </a>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-tot\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort ===" +
" \'OrderSubtotal\', \'sort-descending\': vm.searchFilter.sort === \'OrderSubtotal D" +
"ESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'OrderSubtotal\')\"");

WriteLiteral(">\r\n                            [% translate \'Subtotal\' %]\r\n                        </" +
"a>\r\n                    </th>\r\n                </tr>\r\n                <tr");

WriteLiteral(" ng-repeat=\"cart in vm.savedCarts\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" class=\"col-date\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" ng-href=\"[% urlForPage \'SavedOrderDetailPage\' %]?cartid={{cart.id}}\"");

WriteLiteral(" ng-bind=\"cart.orderDate | date:\'shortDate\'\"");

WriteLiteral("></a>\r\n                        </span>\r\n                    </td>\r\n                   " +
" <td");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(" ng-if=\"cart.fulfillmentMethod === \'Ship\' || !cart.defaultWarehouse\"");

WriteLiteral(" ng-bind=\"cart.shipToLabel\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(" ng-if=\"cart.fulfillmentMethod === \'PickUp\' && cart.defaultWarehouse\"");

WriteLiteral(" ng-bind=\"cart.defaultWarehouse.description || cart.defaultWarehouse.name\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-tot\"");

WriteLiteral(" ng-bind=\"cart.orderSubTotalDisplay\"");

WriteLiteral("></td>\r\n                </tr>\r\n            </tbody>\r\n        </table>\r\n\t\t</di" +
"v>\r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getCarts()\"");

WriteLiteral("></braretia-pager>\r\n\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral(" ng-show=\"vm.savedCarts.length === 0\"");

WriteLiteral(">\r\n        <h3>[% translate \'No saved orders found.\' %]</h3>\r\n    </div>\r\n</div" +
">");

        }
    }
}
#pragma warning restore 1591
