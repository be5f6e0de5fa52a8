/*
 * Renders a confirmation dialog for deleting VMI locations by writing fixed HTML to the response,
 * and the server reads no model data. The markup relies on the client-side controller exposed as
 * vm. That controller supplies vmiLocations, which picks the heading, and the closeModal and
 * deleteVmiLocations actions that the two buttons call. Each WriteLiteral call appends the next
 * fragment, and tags are split across calls, so the calls must stay in this order. Text inside [%
 * ... %] tokens is written out unchanged and is not resolved here.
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
    /// The virtual path attribute ties this class to the dialog view's path under the Responsive
    /// theme, so rendering that view runs Execute.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Vmi/DeleteLocationPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_Vmi_DeleteLocationPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_Vmi_DeleteLocationPopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"deleteLocationPopup\"");

WriteLiteral(" class=\"reveal-modal popup-delete-location\"");

WriteLiteral(" data-reveal");

WriteLiteral(" data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <h2");

// Exactly one of the two headings survives in the browser. When vm.vmiLocations.length is 1, the
// singular title is kept; when it is 0, 2 or more, the plural title in the next h2 shows instead.
WriteLiteral(" ng-if=\"vm.vmiLocations.length === 1\"");

WriteLiteral(">[% translate \'Delete Location\' %]</h2>\r\n        <h2");

WriteLiteral(" ng-if=\"vm.vmiLocations.length !== 1\"");

WriteLiteral(">[% translate \'Delete Selected Locations\' %]</h2>\r\n        <div>[% siteMessage \'Vmi" +
             "Location_Delete\' %]</div>\r\n        <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" ng-click=\"vm.closeModal()\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n            <button");

WriteLiteral(" ng-click=\"vm.deleteVmiLocations()\"");

WriteLiteral(" class=\"btn primary btn-delete-location\"");

WriteLiteral(" data-test-selector=\"tst_DeleteLocationPopUp_deleteVmiLocation\"");

WriteLiteral(">[% translate \'Delete\' %]</button>\r\n        </div>\r\n        <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
