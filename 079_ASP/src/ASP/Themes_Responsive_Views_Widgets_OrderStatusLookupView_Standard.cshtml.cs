using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.WebPages;

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/OrderStatusLookupView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_OrderStatusLookupView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_OrderStatusLookupView_Standard_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"OrderStatusLookupController as vm\"");

WriteLiteral(" order-status-page-url=\"[% urlForPage \'OrderStatusPage\' %]\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"medium-6 large-6 columns\"");

WriteLiteral(">\r\n            <form novalidate");

WriteLiteral(" name=\"vm.orderStatusLookupForm\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-6 large-6 columns\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" for=\"OrderStatusLookup_OrderNumber\"");

WriteLiteral(">[% translate \'Order Number\' %]</label>\r\n                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"OrderStatusLookup_OrderNumber\"");

WriteLiteral(" name=\"orderNumber\"");

WriteLiteral("\r\n                               required");

WriteLiteral("\r\n                               ng-model=\"vm.orderNumber\"");

WriteLiteral(" />\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-6 large-6 columns\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" for=\"OrderStatusLookup_EmailOrPostalCode\"");

WriteLiteral(">[% translate \'Email Address or Postal Code\' %]</label>\r\n                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"OrderStatusLookup_EmailOrPostalCode\"");

WriteLiteral(" name=\"emailOrPostalCode\"");

WriteLiteral("\r\n                               required");

WriteLiteral("\r\n                               ng-model=\"vm.emailOrPostalCode\"");

WriteLiteral(" />\r\n                    </div>\r\n                </div>\r\n                <p");

WriteLiteral(" class=\"error\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" id=\"tst_orderStatusLookupPage_orderNumberRequired\"");

WriteLiteral(" ng-if=\"vm.orderStatusLookupForm.$submitted && vm.orderStatusLookupForm.orderNumber.$error.required\"");

WriteLiteral(">[% siteMessage \'OrderStatusLookup_OrderNumberRequired\' %]</span>\r\n                    <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" id=\"tst_orderStatusLookupPage_emailOrPostalCodeRequired\"");

WriteLiteral(" ng-if=\"vm.orderStatusLookupForm.$submitted && vm.orderStatusLookupForm.emailOrPostalCode.$error.required\"");

WriteLiteral(">[% siteMessage \'OrderStatusLookup_EmailOrPostalCodeRequired\' %]</span>\r\n                    <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" id=\"tst_orderStatusLookupPage_orderStatusLookupError\"");

WriteLiteral(" ng-if=\"vm.orderStatusLookupError\"");

WriteLiteral(">{{vm.orderStatusLookupError}}</span>\r\n                </p>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-6 columns\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" id=\"tst_orderStatusLookupPage_checkStatus\"");

WriteLiteral(" ng-click=\"vm.checkOrderStatus()\"");

WriteLiteral(">[% translate \'Check Your Order Status\' %]</button>\r\n                    </div>\r\n                </div>\r\n            </form>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
