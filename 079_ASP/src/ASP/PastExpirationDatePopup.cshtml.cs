namespace ASP
{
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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Rfq/QuotePastExpirationDatePopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_Rfq_QuotePastExpirationDatePopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_Rfq_QuotePastExpirationDatePopup_cshtml()
        {
        }

        [System.Diagnostics.DebuggerHidden]
        public override void Execute()
        {
WriteLiteral("<div>\r\n    <div");

WriteLiteral(" id=\"popup-quote-past-expiration-date\"");

WriteLiteral(" class=\"reveal-modal popup-quote-past-expiration-date\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n        <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n            <p");

WriteLiteral(" class=\"messaging\"");

WriteLiteral(">\r\n                <span>[% siteMessage \'Rfq_PastExpirationDate\' %]</span>\r\n            " +
"</p>\r\n            <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn secondary btn-cancel\"");

WriteLiteral(" ng-click=\"vm.cancel()\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary btn-continue\"");

WriteLiteral(" ng-click=\"vm.submitQuote()\"");

WriteLiteral(">[% translate \'Submit Quote\' %]</button>\r\n            </div>\r\n        </div>" +
"\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
