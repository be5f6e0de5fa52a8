using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.WebPages;

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/OrderHistory/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_OrderHistory_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_OrderHistory_Standard_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" class=\"widget-order-history [[Model.CssClass]]\"");

WriteLiteral(" ng-controller=\"OrderHistoryWidgetController as vm\"");

WriteLiteral(" ng-show=\"vm.orderHistory.orders.length > 0 && vm.showOrders\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n        <h3>[[Model.Title]]</h3>\r\n        <a");

WriteLiteral(" id=\"tst_orderHistoryWidget_viewAll\"");

WriteLiteral(" href=\"[% urlForPage \'OrdersPage\' %]\"");

WriteLiteral(" class=\"btn secondary btn-view-all\"");

WriteLiteral(">[% translate \'View All\' %]</a>\r\n        <div");

WriteLiteral(" class=\"overflow-table medium hidden-for-small-only\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n                <tbody>\r\n                    <tr>\r\n                        <th");

WriteLiteral(" class=\"col-date\"");

WriteLiteral(">[% translate \'Date\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-ordernum\"");

WriteLiteral(">[% translate \'Order #\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-status\"");

WriteLiteral(">[% translate \'Status\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-webordernum\"");

WriteLiteral(" ng-if=\"vm.showWebOrderNumber\"");

WriteLiteral(">[% translate \'Web Order #\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-tot\"");

WriteLiteral(">[% translate \'Total\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-actions\"");

WriteLiteral(">[% translate \'Actions\' %]</th>\r\n                    </tr>\r\n                    <tr");

WriteLiteral(" class=\"tst_orderHistoryWidget_order\"");

WriteLiteral(" ng-repeat=\"order in vm.orderHistory.orders\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" class=\"col-date\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" id=\"tst_orderHistoryWidget_link_{{order.webOrderNumber}}\"");

WriteLiteral(" ng-href=\"[% urlForPage \'OrderDetailPage\' %]?orderNumber={{ order.webOrderNumber || order.erpOrderNumber }}{{ !!order.vmiLocationId ? \'&isVmiOrder=true\' : \'\' }}\"");

WriteLiteral(" ng-bind=\"order.orderDate | date:\'shortDate\'\"");

WriteLiteral("></a>\r\n                        </td>\r\n                        <td");

WriteLiteral(" class=\"col-ordernum\"");

WriteLiteral("><a");

WriteLiteral(" ng-href=\"[% urlForPage \'OrderDetailPage\' %]?ordernumber={{ order.erpOrderNumber }}{{ !!order.vmiLocationId ? \'&isVmiOrder=true\' : \'\' }}\"");

WriteLiteral(" ng-bind=\"order.erpOrderNumber\"");

WriteLiteral("></a></td>\r\n                        <td");

WriteLiteral(" class=\"col-status\"");

WriteLiteral(" ng-bind=\"order.statusDisplay\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-webordernum\"");

WriteLiteral(" ng-if=\"vm.showWebOrderNumber\"");

WriteLiteral(" ng-bind=\"order.webOrderNumber\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-tot\"");

WriteLiteral(" ng-bind=\"order.orderTotalDisplay\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-actions\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" id=\"tst_orderHistoryWidget_reorder_{{order.webOrderNumber}}\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" class=\"btn secondary reorder-button\"");

WriteLiteral(" ng-show=\"vm.canReorderItems && vm.reorderedOrdersIds.indexOf(order.id) < 0\"");

WriteLiteral(" ng-click=\"vm.reorderAllProducts($event, order)\"");

WriteLiteral(">[% translate \'Reorder\' %]</a>\r\n                        </td>\r\n                    </tr>\r\n                </tbody>\r\n            </table>\r\n        </div>\r\n        <ul");

WriteLiteral(" class=\"orders-list show-for-small-only\"");

WriteLiteral(">\r\n            <li");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-repeat=\"order in vm.orderHistory.orders\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"columns small-6\"");

WriteLiteral(">\r\n                    <div>\r\n                        <a");

WriteLiteral(" ng-href=\"[% urlForPage \'OrderDetailPage\' %]?ordernumber={{ order.webOrderNumber || order.erpOrderNumber }}{{ !!order.vmiLocationId ? \'&isVmiOrder=true\' : \'\' }}\"");

WriteLiteral(" ng-bind=\"\'[% translate \'Order #\' EscapeSingleQuotes %]\' + (order.webOrderNumber || order.erpOrderNumber)\"");

WriteLiteral("></a>\r\n                    </div>\r\n                    <div");

WriteLiteral(" ng-bind=\"order.orderDate | date:\'shortDate\'\"");

WriteLiteral("></div>\r\n                    <div");

WriteLiteral(" ng-bind=\"order.statusDisplay\"");

WriteLiteral("></div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"columns small-6\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" class=\"btn secondary reorder-button\"");

WriteLiteral(" ng-show=\"vm.canReorderItems && vm.reorderedOrdersIds.indexOf(order.id) < 0\"");

WriteLiteral(" ng-click=\"vm.reorderAllProducts($event, order)\"");

WriteLiteral(">[% translate \'Reorder\' %]</a>\r\n                    <div");

WriteLiteral(" class=\"total-price\"");

WriteLiteral(" ng-bind=\"order.orderTotalDisplay\"");

WriteLiteral("></div>\r\n                </div>\r\n            </li>\r\n        </ul>\r\n    </div>\r\n</div>");

        }
    }
}
