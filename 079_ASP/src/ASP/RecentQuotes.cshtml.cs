namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
	using Jalnotec.Common.Extensions;
	using Jalnotec.Core.Globalization;
    using WebFramework.MvcExtensions;
    using Jalnotec.WebFramework.Mvc;
    using System.Web.WebPages;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.WebPages;
    using Jalnotec.Core.SystemSetting.Groups.General;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Rfq/RecentQuotes.cshtml")]
    public class _Themes_Responsive_Views_Directives_Rfq_RecentQuotes_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_Rfq_RecentQuotes_cshtml()
        {
        }

        [System.Diagnostics.DebuggerHidden]
        public override void Execute()
        {
WriteLiteral("<div>\r\n    <div");

WriteLiteral(" ng-show=\"vm.quotes.length === 0\"");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral(">\r\n        <h3>[% siteMessage \'Rfq_NoQuotesMessage\' %]</h3>\r\n    </div>\r\n    <div" +
"");

WriteLiteral(" ng-show=\"vm.quotes.length > 0\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"overflow-table medium\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\" info-tbl sales-my-quotes\"");

WriteLiteral(">\r\n                <tbody>\r\n                    <tr>\r\n                        <th" +
"");

WriteLiteral(" class=\"col-num\"");

WriteLiteral("><span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">[% translate \'Quote\' %] #</span></th>\r\n                        <th");

WriteLiteral(" class=\"col-type\"");

WriteLiteral(" ng-if=\"vm.quoteSettings.jobQuoteEnabled\"");

WriteLiteral(">[% translate \'Type\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-status\"");

WriteLiteral(">[% translate \'Status\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-submitted\"");

WriteLiteral(">[% translate \'Requested\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-exp\"");

WriteLiteral(">[% translate \'Expires\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-rep\"");

WriteLiteral(" ng-if=\"vm.isSalesPerson\"");

WriteLiteral(">[% translate \'Sales Rep\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-user\"");

WriteLiteral(" ng-if=\"vm.isSalesPerson\"");

WriteLiteral(">[% translate \'User\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-cust\"");

WriteLiteral(">[% translate \'Customer\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(" ng-if=\"!vm.isSalesPerson\"");

WriteLiteral(">[% translate \'Ship To / Pick Up\' %]</th>\r\n                    </tr>\r\n            " +
"        <tr");

WriteLiteral(" ng-repeat=\"quote in vm.quotes\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" class=\"col-num\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                                <a");

WriteLiteral(" href=\"[% urlForPage \'RfqQuoteDetailsPage\' %]/?quoteId={{quote.id}}\"");

WriteLiteral(" title=\"[% translate \'View Quote\' %]\"");

WriteLiteral(" ng-bind=\"quote.quoteNumber\"");

WriteLiteral("></a>\r\n                            </span>\r\n                        </td>\r\n        " +
"                <td");

WriteLiteral(" class=\"col-type\"");

WriteLiteral(" ng-if=\"vm.quoteSettings.jobQuoteEnabled\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.typeDisplay\"");

WriteLiteral("></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-status\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.statusDisplay\"");

WriteLiteral("></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-submitted\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.orderDate | date:\'shortDate\'\"");

WriteLiteral("></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-exp\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.expirationDate | date:\'shortDate\'\"");

WriteLiteral("></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-rep\"");

WriteLiteral(" ng-if=\"vm.isSalesPerson\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.salespersonName\"");

WriteLiteral("></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-user\"");

WriteLiteral(" ng-if=\"vm.isSalesPerson\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.userName\"");

WriteLiteral("></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-cust\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.customerNumber + \'-\' + quote.customerName\"");

WriteLiteral("></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(" ng-if=\"!vm.isSalesPerson\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.shipToFullAddress\"");

WriteLiteral("></span></td>\r\n                    </tr>\r\n                </tbody>\r\n       " +
"     </table>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
