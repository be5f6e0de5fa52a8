namespace ASP {
using System.Web;
using System.Web.Helpers;
using System.Web.Security;
using System.Web.UI;
using System.Web.WebPages;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using System.Web.Optimization;
using System.Web.Routing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Jalnotec.WebFramework.Mvc;
using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/CartReminderUnsubscribeView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_CartReminderUnsubscribeView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic> {

public _Themes_Responsive_Views_Widgets_CartReminderUnsubscribeView_Standard_cshtml() {
}

public override void Execute() {

WriteLiteral("<div");

WriteLiteral(" class=\"cart-reminder-unsubscribe\"");

WriteLiteral(" ng-controller=\"UnsubscribeFromCartRemindersController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <img");

WriteLiteral(" src=\"[[CurrentPage.WebsiteLogoUrl]]\"");

WriteLiteral(" alt=\"website logo\"");

WriteLiteral(" class=\"website-logo\"");

WriteLiteral(" />\r\n    <div");

WriteLiteral(" ng-if=\"!vm.unsubscribeError\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"unsubscribe-message\"");

WriteLiteral(">[[Model.UnsubscribeMessage]]</div>\r\n        <div");

WriteLiteral(" class=\"unsubscribe-message\"");

WriteLiteral(" ng-bind=\"\'[[Model.UnsubscribeDescription]]\'.replace(\'{0}\', \'[[CurrentPage.WebsiteNa" +
"me]]\').replace(\'{1}\', \'[[CurrentPage.UserEmail]]\')\"");

WriteLiteral("></div>\r\n    </div>\r\n    <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-if=\"vm.unsubscribeError\"");

WriteLiteral(" ng-bind=\"vm.unsubscribeError\"");

WriteLiteral("></span>\r\n</div>");

}
}
}
