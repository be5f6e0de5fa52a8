namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.ComponentModel.DataAnnotations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/OrderApprovalListView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_OrderApprovalListView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {

        public _Themes_Responsive_Views_Widgets_OrderApprovalListView_Standard_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"OrderApprovalListController as vm\"");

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

WriteLiteral(">[% translate \'Search Orders\' %]</label>\r\n                <article");

WriteLiteral(" class=\"accord-content\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-1\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-ship-to\"");

WriteLiteral(">\r\n                                <label>[% translate \'Ship To Address\' %]</label>\r\n  " +
"                              <select");

WriteLiteral(" ng-model=\"vm.searchFilter.shipToId\"");

WriteLiteral(" ng-options=\"shipTo.id as shipTo.label for shipTo in vm.shipTos\"");

WriteLiteral(">\r\n                                    <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select\' %]</option>\r\n                                </select>\r\n      " +
"                      </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-2\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-order-num\"");

WriteLiteral(">\r\n                                <label>[% translate \'Order #\' %]</label>\r\n         " +
"                       <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"OrderNumber\"");

WriteLiteral(" id=\"OrderNumber\"");

WriteLiteral(" ng-model=\"vm.searchFilter.ordernumber\"");

WriteLiteral(" />\r\n                            </div>\r\n                        </div>\r\n              " +
"          <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-3\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-total\"");

WriteLiteral(">\r\n                                <label>[% translate \'Order Total\' %]</label>\r\n      " +
"                          <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns\"");

WriteLiteral(">\r\n                                        <select");

WriteLiteral(" id=\"OrderTotalOperator\"");

WriteLiteral(" name=\"OrderTotalOperator\"");

WriteLiteral(" ng-model=\"vm.searchFilter.ordertotaloperator\"");

WriteLiteral(">\r\n                                            <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select\' %]</option>\r\n                                            <optio" +
"n");

WriteLiteral(" value=\"Greater Than\"");

WriteLiteral(">[% translate \'Greater Than\' %]</option>\r\n                                            <o" +
"ption");

WriteLiteral(" value=\"Less Than\"");

WriteLiteral(">[% translate \'Less Than\' %]</option>\r\n                                            <o" +
"ption");

WriteLiteral(" value=\"Equal To\"");

WriteLiteral(">[% translate \'Equal To\' %]</option>\r\n                                        </sele" +
"ct>\r\n                                    </div>\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns\"");

WriteLiteral(">\r\n                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"OrderTotal\"");

WriteLiteral(" id=\"OrderTotal\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" ng-model=\"vm.searchFilter.ordertotal\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                </div>\r\n" +
"                            </div>\r\n                            <div");

WriteLiteral(" class=\"search-date\"");

WriteLiteral(">\r\n                                <label>[% translate \'Date Range\' %]</label>\r\n        " +
"                        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns\"");

WriteLiteral(">\r\n                                        <em>[% translate \'From\' %]</em>\r\n               " +
"                         <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"FromDate\"");

WriteLiteral(" id=\"FromDate\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.fromdate\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns\"");

WriteLiteral(">\r\n                                        <em>[% translate \'To_date\' %]</em>\r\n           " +
"                             <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"ToDate\"");

WriteLiteral(" id=\"ToDate\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.todate\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                </div>\r" +
"\n                            </div>\r\n                        </div>\r\n                    </div>\r\n    " +
"                <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn primary btn-search\"");

WriteLiteral(" ng-click=\"vm.search()\"");

WriteLiteral(">[% translate \'Search\' %]</button>\r\n                        <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn secondary btn-clear\"");

WriteLiteral(" ng-click=\"vm.clear()\"");

WriteLiteral(">[% translate \'Clear\' %]</button>\r\n                    </div>\r\n                </" +
"article>\r\n            </div>\r\n        </section>\r\n    </form>\r\n    <p");

WriteLiteral(" class=\"error\"");

WriteLiteral(" ng-if=\"vm.validationMessage\"");

WriteLiteral(" ng-bind=\"vm.validationMessage\"");

WriteLiteral("></p>\r\n\r\n    <div");

WriteLiteral(" ng-show=\"vm.approvalCarts.length > 0\"");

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

WriteLiteral(">\r\n            <thead>\r\n                <tr>\r\n                    <th");

WriteLiteral(" class=\"col-date\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === " +
"\'OrderDate\', \'sort-descending\': vm.searchFilter.sort === \'OrderDate DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'OrderDate\')\"");

WriteLiteral(">\r\n                                [% translate \'Date\' %]\r\n                          " +
"  </a>\r\n                        </span>\r\n                    </th>\r\n                    <" +
"th");

WriteLiteral(" class=\"col-ordernum\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'OrderN" +
"umber\', \'sort-descending\': vm.searchFilter.sort === \'OrderNumber DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'OrderNumber\')\"");

WriteLiteral(">\r\n                            [% translate \'Order #\' %]\r\n                        </a" +
">\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'Customer" +
"Sequence\', \'sort-descending\': vm.searchFilter.sort === \'CustomerSequence DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'CustomerSequence\')\"");

WriteLiteral(">\r\n                            [% translate \'Ship To / Pick Up\' %]\r\n               " +
"         </a>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-user\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'Initiate" +
"dByUserName\', \'sort-descending\': vm.searchFilter.sort === \'InitiatedByUserName DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'InitiatedByUserName\')\"");

WriteLiteral(">\r\n                            [% translate \'User\' %]\r\n                        </a>" +
"\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-reason\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'Approve" +
"rMessage\', \'sort-descending\': vm.searchFilter.sort === \'ApproverMessage DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'ApproverMessage\')\"");

WriteLiteral(">\r\n                            [% translate \'Approval Reason\' %]\r\n                 " +
"       </a>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-tot\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'OrderGra" +
"ndTotal\', \'sort-descending\': vm.searchFilter.sort === \'OrderGrandTotal DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.changeSort(\'OrderGrandTotal\')\"");

WriteLiteral(">\r\n                            [% translate \'Total\' %]\r\n                        </a>\r" +
"\n                    </th>\r\n                </tr>\r\n            </thead>\r\n            <tbody>\r" +
"\n                <tr");

WriteLiteral(" ng-repeat=\"cart in vm.approvalCarts\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" class=\"col-date\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" ng-href=\"[% urlForPage \'OrderApprovalDetailPage\' %]?cartid={{cart.id}}\"");

WriteLiteral(" ng-bind=\"cart.orderDate | date:\'shortDate\'\"");

WriteLiteral("></a>\r\n                        </span>\r\n                    </td>\r\n                    <" +
"td");

WriteLiteral(" class=\"col-ordernum\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" ng-href=\"[% urlForPage \'OrderApprovalDetailPage\' %]?cartid={{cart.id}}\"");

WriteLiteral(" ng-bind=\"cart.orderNumber\"");

WriteLiteral("></a>\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(" ng-if=\"cart.fulfillmentMethod === \'Ship\' || !cart.defaultWarehouse\"");

WriteLiteral(" ng-bind=\"cart.shipToLabel\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(" ng-if=\"cart.fulfillmentMethod === \'PickUp\' && cart.defaultWarehouse\"");

WriteLiteral(" ng-bind=\"cart.defaultWarehouse.description || cart.defaultWarehouse.name\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-user\"");

WriteLiteral(" ng-bind=\"cart.initiatedByUserName\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-reason\"");

WriteLiteral(" ng-bind=\"cart.approverReason\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-tot\"");

WriteLiteral(" ng-bind=\"cart.orderGrandTotalDisplay\"");

WriteLiteral("></td>\r\n                </tr>\r\n            </tbody>\r\n        </table>\r\n\t\t</div>\r\n  " +
"      <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" update-data=\"vm.getCarts()\"");

WriteLiteral("></braretia-pager>\r\n\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral(" ng-show=\"vm.approvalCarts.length === 0\"");

WriteLiteral(">\r\n        <h3>[% translate \'No order approvals found.\' %]</h3>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
