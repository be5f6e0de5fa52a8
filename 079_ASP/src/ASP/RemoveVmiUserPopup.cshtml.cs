/*
 * Writes a fixed confirmation dialog for removing a user from VMI, showing an explanatory site
 * message with Cancel and Remove buttons. Cancel calls vm.closeModal and Remove calls
 * vm.removeVmiUser on the client controller. The server writes no user identity, so the choice of
 * user is held on the client. The WriteLiteral calls append fragments in order, and several tags
 * are split across calls, so reordering them would break the markup.
 */
namespace ASP
{
    #line hidden
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Net;
    using global::System.Web;
    using global::System.Web.Helpers;
    using global::System.Web.Security;
    using global::System.Web.UI;
    using global::System.Web.WebPages;
    
    /// <summary>
    /// Maps the class to the virtual path of the VmiUsers removal view. The element id
    /// popup-remove-vmi-user is the handle by which the dialog can be targeted.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/VmiUsers/RemoveVmiUserPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_VmiUsers_RemoveVmiUserPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_VmiUsers_RemoveVmiUserPopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"popup-remove-vmi-user\"");

WriteLiteral(" class=\"reveal-modal popup-remove-vmi-user\"");

WriteLiteral(" data-reveal");

WriteLiteral(" data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <h2>[% translate \'Remove User from VMI\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div>\r\n                        <p>[% siteMessage \'Vmi_R" +
             "emoveVmiUser_Info\' %]</p>\r\n                    </div>\r\n                </div" +
             ">\r\n                <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" ng-click=\"vm.closeModal()\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                    <button");

WriteLiteral(" ng-click=\"vm.removeVmiUser()\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Remove\' %]</button>\r\n                </div>\r\n            </div>\r" +
             "\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
