namespace ASP
{
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Data;
    using Jalnotec.Core.Interfaces.Plugins.Localization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebFramework;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfiguration;
    using Jalnotec.WebFramework.Widgets.EntityParentLocation;
    using System.Net.Mail;
    using System.Runtime.Caching;
    using System.Security.Cryptography.X509Certificates;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.Core.WebFramework;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/VmiUsersView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_VmiUsersView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
public _Themes_Responsive_Views_Widgets_VmiUsersView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"VmiUsersController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"vm.openAddVmiUserPopup()\"");

WriteLiteral(" class=\"btn primary btn-add-user\"");

WriteLiteral(">[% translate \'Add User\' %]</a>\r\n    <section");

WriteLiteral(" class=\"accordion search-users\"");

WriteLiteral(">\r\n        <div>\r\n            <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" id=\"accord-1\"");

WriteLiteral(" class=\"accord-check\"");

WriteLiteral("/>\r\n            <label");

WriteLiteral(" for=\"accord-1\"");

WriteLiteral(" class=\"accord-head\"");

WriteLiteral(">[% translate \'Search\' %]</label>\r\n            <article");

WriteLiteral(" class=\"accord-content\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-12 large-4 columns\"");

WriteLiteral(">\r\n                        <div>\r\n                            <label>[% transl" +
"ate \'Search User\' %]</label>\r\n                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"search-users\"");

WriteLiteral(" ng-model=\"vm.searchText\"");

WriteLiteral(" braretia-enter=\"vm.search(vm.sort, true)\"");

WriteLiteral(" placeholder=\"[% translate \'Enter Username\' %]\"");

WriteLiteral("/>\r\n                        </div>\r\n                    </div>\r\n                    <" +
"div");

WriteLiteral(" class=\"medium-12 large-4 columns\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"search-role\"");

WriteLiteral(">\r\n                            <label>[% translate \'Role\' %]</label>\r\n                " +
"            <select");

WriteLiteral(" ng-model=\"vm.role\"");

WriteLiteral(">\r\n                                <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Choose Role\' %]</option>\r\n                                <option");

WriteLiteral(" value=\"User\"");

WriteLiteral(">[% translate \'User\' %]</option>\r\n                                <option");

WriteLiteral(" value=\"Admin\"");

WriteLiteral(">[% translate \'Admin\' %]</option>\r\n                            </select>\r\n     " +
"                   </div>\r\n                    </div>\r\n                </div>\r\n       " +
"         <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"small-12 btns\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"btn primary btn-search\"");

WriteLiteral(" ng-click=\"vm.search(vm.sort, true)\"");

WriteLiteral(">[% translate \'Search\' %]</a>\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"btn secondary btn-clear\"");

WriteLiteral(" ng-click=\"vm.clearSearch()\"");

WriteLiteral(">[% translate \'Clear\' %]</a>\r\n                    </div>\r\n                </div>\r" +
"\n            </article>\r\n        </div>\r\n    </section>\r\n\r\n    <div");

WriteLiteral(" ng-show=\"vm.users.length > 0\"");

WriteLiteral(">\r\n        <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-bind=\"vm.pagination.totalItemCount\"");

WriteLiteral("></span>\r\n            <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">[% translate \'users\' %]</span>\r\n        </h3>\r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.search(vm.sort)\"");

WriteLiteral("></braretia-pager>\r\n        <div");

WriteLiteral(" class=\"overflow-table small\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n                <tbody>\r\n                <tr>\r\n                    <th");

WriteLiteral(" class=\"col-username\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.sort === \'UserName\'" +
", \'sort-descending\': vm.sort === \'UserName DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.sortBy(\'UserName\')\"");

WriteLiteral(">\r\n                                [% translate \'Username\' %]\r\n                  " +
"          </a>\r\n                        </span>\r\n                    </th>\r\n         " +
"           <th");

WriteLiteral(" class=\"col-first-name\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.sort === \'FirstName\', \'" +
"sort-descending\': vm.sort === \'FirstName DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.sortBy(\'FirstName\')\"");

WriteLiteral(">\r\n                            [% translate \'First Name\' %]\r\n                      " +
"  </a>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-last-name\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.sort === \'LastName\', " +
"\'sort-descending\': vm.sort === \'LastName DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.sortBy(\'LastName\')\"");

WriteLiteral(">\r\n                            [% translate \'Last Name\' %]\r\n                      " +
"  </a>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-email\"");

WriteLiteral(" ng-if=\"vm.displayEmail\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.sort === \'Email\', \'sort-" +
"descending\': vm.sort === \'Email DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.sortBy(\'Email\')\"");

WriteLiteral(">\r\n                            [% translate \'Email\' %]\r\n                        </" +
"a>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-role\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                           ng-class=\"{\'sort-ascending\': vm.sort === \'VmiRole\', \'so" +
"rt-descending\': vm.sort === \'VmiRole DESC\'}\"");

WriteLiteral("\r\n                           ng-click=\"vm.sortBy(\'VmiRole\')\"");

WriteLiteral(">\r\n                            [% translate \'Role\' %]\r\n                        <" +
"/a>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"col-actions\"");

WriteLiteral(">[% translate \'Actions\' %]</th>\r\n                </tr>\r\n                <tr");

WriteLiteral(" ng-repeat=\"user in vm.users\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" class=\"col-username\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"vm.openAddVmiUserPopup(user)\"");

WriteLiteral(">{{ user.userName }} </a>\r\n                        </span>\r\n                    </" +
"td>\r\n                    <td");

WriteLiteral(" class=\"col-first-name\"");

WriteLiteral(" ng-bind=\"user.firstName\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-last-name\"");

WriteLiteral(" ng-bind=\"user.lastName\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-email\"");

WriteLiteral(" ng-if=\"vm.displayEmail\"");

WriteLiteral(" ng-bind=\"user.email\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-role\"");

WriteLiteral(" ng-bind=\"user.vmiRoleTranslated || user.vmiRole\"");

WriteLiteral("></td>\r\n                    <td");

WriteLiteral(" class=\"col-actions\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"vm.openAddVmiUserPopup(user)\"");

WriteLiteral(" class=\"btn-edit-user\"");

WriteLiteral(">[% translate \'Edit\' %]</a>\r\n                    </td>\r\n                </tr>\r\n " +
"               </tbody>\r\n            </table>\r\n        </div>\r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.search(vm.sort)\"");

WriteLiteral("></braretia-pager>\r\n    </div>\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/VmiUsers-AddVmiUserPopup\"");

WriteLiteral(">\r\n    [% partialView \'VmiUsers-AddVmiUserPopup\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/VmiUsers-RemoveVmiUserPopup\"");

WriteLiteral(">\r\n    [% partialView \'VmiUsers-RemoveVmiUserPopup\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/VmiUsers-ImportVmiUserPopup\"");

WriteLiteral(">\r\n    [% partialView \'VmiUsers-ImportVmiUserPopup\' %]\r\n</script>");

        } 
    } 
}
#pragma warning restore 1591
