#pragma warning disable 1591

namespace ASP
{  
    #line hidden
    using Jalnotec.Core.Plugins.Pipelines;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.WebPages;
    using Microsoft.CSharp.RuntimeBinder;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Context;
    using Jalnotec.Core;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Querying;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.CommerceCloud;
    using Jalnotec.Core.SystemSetting.Groups.InventoryIntegration;
    using Jalnotec.Core.Translation;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Services;
    using Jalnotec.Data.Services.Dtos;
    using Jalnotec.Data.Services.Parameters;
    using Jalnotec.Data.Services.Utilities;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.NonShopper.Interfaces;
    using Jalnotec.WebFramework.Optimization;
    using Jalnotec.WebFramework.Profiling.Filters;
    using Jalnotec.WebFramework.Routing;
    using Jalnotec.WebFramework.Scheduler;
    
    #line default
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/List/ManageSharingPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_List_ManageSharingPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_List_ManageSharingPopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"popup-manage-sharing\"");

WriteLiteral(" class=\"reveal-modal popup-manage-sharing\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(" ng-if=\"!vm.privateSectionIsActive\"");

WriteLiteral(">\r\n        <h2>[% translate \'Manage Sharing\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <form>\r\n                <fieldset");

WriteLiteral(" ng-disabled=\"vm.inProcess\"");

WriteLiteral(">\r\n                    <div>\r\n                        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"top-btns\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" id=\"tst_manageSharingPopup_inviteOthers\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" ng-if=\"!vm.isSharedByCustomer()\"");

WriteLiteral(" ng-click=\"vm.inviteOthers()\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Invite Others\' %]</button>\r\n                                <" +
"button");

WriteLiteral(" id=\"tst_manageSharingPopup_openMakeListPrivate\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" ng-click=\"vm.openMakeListPrivatePopup()\"");

WriteLiteral(">[% translate \'Make List Private\' %]</button>\r\n                            </" +
"div>\r\n                            <div");

WriteLiteral(" class=\"list-options\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"list-question\"");

WriteLiteral(">[% translate \'Allow editing?\' %]</div>\r\n                                <div");

WriteLiteral(" class=\"list-option\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" id=\"manage-edit-yes\"");

WriteLiteral(" name=\"manage-mode\"");

WriteLiteral(" ng-model=\"vm.allowEditList\"");

WriteLiteral("\r\n                                           ng-change=\"vm.changeEditMode()\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" value=\"true\"");

WriteLiteral("/>\r\n                                    <label");

WriteLiteral(" for=\"manage-edit-yes\"");

WriteLiteral(">[% translate \'Yes, allow editing.\' %]</label>\r\n                           " +
"     </div>\r\n                                <div");

WriteLiteral(" class=\"list-option\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" id=\"manage-edit-no\"");

WriteLiteral(" name=\"manage-mode\"");

WriteLiteral(" ng-model=\"vm.allowEditList\"");

WriteLiteral("\r\n                                           ng-change=\"vm.changeEditMode()\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" value=\"false\"");

WriteLiteral("/>\r\n                                    <label");

WriteLiteral(" for=\"manage-edit-no\"");

WriteLiteral(">[% translate \'No, the list can only be viewed.\' %]</label>\r\n                    " +
"            </div>\r\n                            </div>\r\n                            <div" +
"");

WriteLiteral(" ng-if=\"vm.isSharedByCustomer()\"");

WriteLiteral(">\r\n                                <p>[% translate \'Shared with all users on billi" +
"ng account.\' %]</p>\r\n                            </div>\r\n                            <d" +
"iv");

WriteLiteral(" class=\"list-options\"");

WriteLiteral(" ng-if=\"vm.list.sharedUsers && vm.list.sharedUsers.length > 0\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"list-question\"");

WriteLiteral(">[% translate \'Shared with\' %]:</div>\r\n                                <div" +
"");

WriteLiteral(" class=\"list-option-container\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"list-option\"");

WriteLiteral(" ng-repeat=\"(sharedUserIndex, sharedUser) in vm.list.sharedUsers\"");

WriteLiteral(">\r\n                                        <span");

WriteLiteral(" ng-bind=\"sharedUser.displayName || sharedUser.id\"");

WriteLiteral("></span>\r\n                                        <a");

WriteLiteral(" id=\"tst_manageSharingPopup_removeShare_{{sharedUser.id}}\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" ng-click=\"vm.removeShareLine(sharedUser.id, sharedUserIndex)\"");

WriteLiteral(">[% translate \'Remove\' %]</a>\r\n                                    </div>\r\n" +
"                                </div>\r\n                            </div>\r\n     " +
"                   </div>\r\n                        <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" id=\"tst_manageSharingPopup_done\"");

WriteLiteral(" ng-click=\"vm.closeModal()\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Done\' %]</button>\r\n                        </div>\r\n           " +
"         </div>\r\n                </fieldset>\r\n            </form>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(" ng-if=\"vm.privateSectionIsActive\"");

WriteLiteral(">\r\n        <h2>[% translate \'Are you sure?\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <form>\r\n                <fieldset");

WriteLiteral(" ng-disabled=\"vm.inProcess\"");

WriteLiteral(">\r\n                    <div>\r\n                        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                            <div>\r\n     " +
"                           <p>[% siteMessage \'Lists_Shared_Users_Will_No_Longer_Have_A" +
"ccess\' %]</p>\r\n                            </div>\r\n                        </div>\r" +
"\n                        <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" id=\"tst_manageSharingPopup_returnToManageSharing\"");

WriteLiteral(" ng-click=\"vm.returnToManageSharing()\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                            <button");

WriteLiteral(" id=\"tst_manageSharingPopup_makeListPrivate\"");

WriteLiteral(" ng-click=\"vm.makeListPrivate()\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Make List Private\' %]</button>\r\n                        </div>" +
"\r\n                    </div>\r\n                </fieldset>\r\n            </form>\r" +
"\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
