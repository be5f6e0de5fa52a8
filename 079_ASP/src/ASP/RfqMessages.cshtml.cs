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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Rfq/RfqMessages.cshtml")]
    public class _Themes_Responsive_Views_Directives_Rfq_RfqMessages_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_Rfq_RfqMessages_cshtml()
        {
        }

        [System.Diagnostics.DebuggerHidden]
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" class=\"medium-6 large-6 columns col-communication\"");

WriteLiteral(">\r\n    <h3><span>{{quote.isSalesperson ? \'[% translate \'Communicate with customer\'" +
" EscapeSingleQuotes %]\' : \'[% translate \'Communicate with sales\' EscapeSingleQuotes" +
" %]\'}}:</span></h3>\r\n    <div");

WriteLiteral(" class=\"quote-communication\"");

WriteLiteral(">\r\n        <div>\r\n            <braretia-rfq-message-list></braretia-rfq-message-list>\r\n    " +
"    </div>\r\n        <form novalidate>\r\n            <div");

WriteLiteral(" class=\"send-msg\"");

WriteLiteral(">\r\n                <textarea");

WriteLiteral(" placeholder=\"[% siteMessage \'Rfq_GhostMessage\' %]\"");

WriteLiteral(" ng-model=\"vm.rfqMessage\"");

WriteLiteral(" name=\"message\"");

WriteLiteral("></textarea>\r\n                <button");

WriteLiteral(" ng-disabled=\"!vm.rfqMessage || vm.rfqMessage.trim() === \'\'\"");

WriteLiteral(" ng-click=\"vm.sendMessage()\"");

WriteLiteral(" class=\"btn tertiary btn-send-message braretia-btnSendMessage\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Send Message\' %]</button>\r\n            </div>\r\n        </form>\r\n   " +
" </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
