namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.Admin.Extensions;
    using Jalnotec.WebFramework.Mvc;
    using WebGrease;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/ImpersonateAction.cshtml")]
    public class _Areas_Admin_Views_Directives_ImpersonateAction_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Directives_ImpersonateAction_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" class=\"modal--small modal-overlay\"");

WriteLiteral(" zf-modal");

WriteLiteral(" zf-closable=\"modal\"");

WriteLiteral(" id=\"impersonatePopup\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(" id=\"tst_impersonateActionPopup\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">");

            
            #line 16 "..\..\Areas/Admin/Views/Directives/ImpersonateAction.cshtml"
                         Write(TS.Invoke("Select Website to Impersonate User On"));

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n            <a");

WriteLiteral(" zf-close=\"\"");

WriteLiteral(" class=\"close-button right\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n            <select");

WriteLiteral(" ng-model=\"vm.selectedWebsiteId\"");

WriteLiteral(">\r\n                <option");

WriteLiteral(" ng-repeat=\"website in vm.websites | orderBy: \'name\'\"");

WriteLiteral(" value=\"{{website.id}}\"");

WriteLiteral(">{{website.name}}</option>\r\n            </select>\r\n        </div>\r\n        <div" +
"");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button zf-close");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(">");

            
            #line 24 "..\..\Areas/Admin/Views/Directives/ImpersonateAction.cshtml"
                                  Write(TS.Invoke("Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            <button");

WriteLiteral(" ng-click=\"vm.closePopupAndImpersonate()\"");

WriteLiteral(" class=\"button secondary\"");

WriteLiteral(" id=\"tst_impersonateActionPopup_impersonate\"");

WriteLiteral(">");

            
            #line 25 "..\..\Areas/Admin/Views/Directives/ImpersonateAction.cshtml"
                                                                                                                                                                                                                               Write(TS.Invoke("Impersonate"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
