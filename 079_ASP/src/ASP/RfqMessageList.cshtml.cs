namespace ASP
{
    using System.Linq;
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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Rfq/RfqMessageList.cshtml")]
    public class _Themes_Responsive_Views_Directives_Rfq_RfqMessageList_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_Rfq_RfqMessageList_cshtml()
        {
        }

        [System.Diagnostics.DebuggerHidden]
        public override void Execute()
        {
WriteLiteral("<div braretia-scroll-bottom");

WriteLiteral(" class=\"q-msgs\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"q-msg\"");

WriteLiteral(" ng-repeat=\"message in quote.messageCollection\"");

WriteLiteral(">\r\n        <strong");

WriteLiteral(" class=\"msg-from\"");

WriteLiteral(" ng-bind=\"message.displayName\"");

WriteLiteral("></strong>\r\n        <em");

WriteLiteral(" class=\"msg-date\"");

WriteLiteral(">{{(message.createdDate || message.dateToDisplay) | date: \'short\' }}</em>\r\n   " +
"     <span");

WriteLiteral(" class=\"msg-txt\"");

WriteLiteral(" ng-bind=\"message.body\"");

WriteLiteral("></span>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
