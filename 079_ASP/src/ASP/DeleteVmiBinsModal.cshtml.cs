/*
 * Writes a fixed confirmation dialog asking whether to delete the selected products. Each
 * WriteLiteral call appends the next fragment to the output, and opening tags are finished by
 * later calls, so the calls must stay in order for the markup to stay well formed. Cancel calls
 * vm.closeModal and Delete calls vm.deleteVmiBins on the client controller. The server passes no
 * product data, so the selection being deleted is held entirely on the client.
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
    /// Ties the class to the view's virtual path. The element id delete-vmi-bins-modal written
    /// below is the handle by which the dialog can be targeted.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Vmi/DeleteVmiBinsModal.cshtml")]
    public class _Themes_Responsive_Views_Directives_Vmi_DeleteVmiBinsModal_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_Vmi_DeleteVmiBinsModal_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"delete-vmi-bins-modal\"");

WriteLiteral(" class=\"reveal-modal delete-vmi-bins-modal\"");

WriteLiteral(" data-reveal");

WriteLiteral(" data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <h2>[% translate \'Delete Selected Products\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div>\r\n                        <p>\r\n                         " +
             "   [% translate \'Delete the selected products?\' %]\r\n                        <" +
             "/p>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" ng-click=\"vm.closeModal()\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                    <button");

// Unlike the close link at the end, this button triggers the deletion. Its type of button keeps it
// from submitting any enclosing form.
WriteLiteral(" ng-click=\"vm.deleteVmiBins()\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Delete\' %]</button>\r\n                </div>\r\n            </div>\r" +
             "\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
