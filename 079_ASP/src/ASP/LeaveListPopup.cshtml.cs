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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/List/LeaveListPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_List_LeaveListPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_List_LeaveListPopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"popup-leave-list\"");

WriteLiteral(" class=\"reveal-modal popup-leave-list\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <h2>[% translate \'Are you sure\' %]?</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div>\r\n                        <p>[% translate \'You will no" +
" longer have access to this shared list.\' %]</p>\r\n                    </div>\r\n       " +
"         </div>\r\n                <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" ng-click=\"closeModal({ selector: \'#popup-leave-list\' })\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                    <button");

WriteLiteral(" id=\"tst_leaveListPopup_leaveList_btn\"");

WriteLiteral(" ng-click=\"leaveList({ url: redirectToUrl })\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Leave List\' %]</button>\r\n                </div>\r\n           " +
" </div>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
