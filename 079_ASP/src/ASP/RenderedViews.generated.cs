namespace ASP
{
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "\Areas\Admin\Views\Directives\FrontEndResourceAssignedThemes.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    using System.Web.UI;

    using Jalnotec.WebFramework.Mvc;

    
    #line 2 "\Areas\Admin\Views\Directives\FrontEndResourceAssignedThemes.cshtml"
    
    
    #line default
    #line hidden
    
    #line 3 "\Areas\Admin\Views\Directives\FrontEndResourceAssignedThemes.cshtml"
    using Jalnotec.Admin.Extensions;
    
    #line default
    #line hidden
    
    #line 5 "\Areas\Admin\Views\Directives\FrontEndResourceAssignedThemes.cshtml"
    using Jalnotec.Admin.Helpers;
    
    #line default
    #line hidden
    using System.Linq;
    
    #line 7 "\Areas\Admin\Views\Directives\FrontEndResourceAssignedThemes.cshtml"
    using Jalnotec.Core.Interfaces.Plugins.Security;
    
    #line default
    #line hidden
    
    #line 4 "\Areas\Admin\Views\Directives\FrontEndResourceAssignedThemes.cshtml"
    using Jalnotec.WebFramework.Mvc;
    
    #line default
    #line hidden
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Providers;
    using System.Web;
    
    #line 8 "\Areas\Admin\Views\Directives\FrontEndResourceAssignedThemes.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/FrontEndResourceAssignedThemes.cshtml")]
    public class _Areas_Admin_Views_Directives_FrontEndResourceAssignedThemes_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
public _Areas_Admin_Views_Directives_FrontEndResourceAssignedThemes_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"frontEndResourceAssignedThemes\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" st-table=\"vm.displayAssignedThemes\"");

WriteLiteral(" st-safe-src=\"vm.assignedThemes\"");

WriteLiteral(">\r\n        <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n            <thead");

WriteLiteral(" class=\"table-header\"");

WriteLiteral(">\r\n                <tr>\r\n                    <th");

WriteLiteral(" class=\"text-center system-column\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">System</div>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">Theme</div>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"text-center version-column\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">Ver.</div>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"text-left status-column\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">Status</div>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"text-left modified-on-column\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">Modified</div>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"text-left modified-by-column\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">Modified By</div>\r\n                    </th>\r\n                </tr>\r\n            </thead>\r\n            <tbody>\r\n                <tr");

WriteLiteral(" ng-show=\"vm.assignedThemes.length > 0\"");

WriteLiteral("\r\n                    ng-repeat=\"row in vm.assignedThemes\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" class=\"text-center system-column\"");

WriteLiteral(">\r\n                        <img");

WriteLiteral(" ng-if=\"row.isSystem\"");

WriteLiteral(" width=\"16\"");

WriteLiteral(" height=\"17\"");

WriteLiteral(" title=\"This is a system theme that may not be modified.\"");

WriteLiteral(" src=\"/SystemResources/Images/Admin/icon-jalnotec.png\"");

WriteLiteral(" alt=\"This is a system theme that may not be modified.\"");

WriteLiteral(" />\r\n                    </td>\r\n\r\n                    <td");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" class=\"button button-icon button-launch-icon\"");

WriteLiteral("\r\n                            ng-href=\"{{\'data/themes/\' + row.id}}\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fa-light fa-up-right-from-square\"");

WriteLiteral("></i>\r\n                        </a>\r\n                        {{row.name}}\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"text-center version-column\"");

WriteLiteral(">{{row.version}}</td>\r\n                    <td");

WriteLiteral(" class=\"text-left status-column\"");

WriteLiteral(">{{row.status}}</td>\r\n                    <td");

WriteLiteral(" class=\"text-left modified-on-column\"");

WriteLiteral(">{{row.modifiedOn | date:\'M/d/yyyy h:mm a\'}}</td>\r\n                    <td");

WriteLiteral(" class=\"text-left modified-by-column\"");

WriteLiteral(">{{row.modifiedBy}}</td>\r\n                </tr>\r\n                <tr");

WriteLiteral(" ng-hide=\"vm.assignedThemes.length > 0\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" class=\"table-empty-content\"");

WriteLiteral(" colspan=\"6\"");

WriteLiteral(">There are no themes assigned.</td>\r\n                </tr>\r\n            </tbody>\r\n        </table>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
