namespace ASP {
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Debug/Plugins.cshtml")]
    public class _Areas_Admin_Views_Debug_Plugins_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object> {
        public _Areas_Admin_Views_Debug_Plugins_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<div");

WriteLiteral(" class=\"vertical grid-block\"");

WriteLiteral(" ng-controller=\"PluginsController as pluginsCtrl\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"grid-block table-block\"");

WriteLiteral(" ng-show=\"pluginsCtrl.isReady\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n                    <section");

WriteLiteral(" class=\"table-header\"");

WriteLiteral(" style=\"padding-right: 15px; border-right-width: 1px;\"");

WriteLiteral(">\r\n                        <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                            <thead>\r\n                                <tr>\r\n " +
"                                   <th");

WriteLiteral(" ng-click=\"pluginsCtrl.sort(\'service\')\"");

WriteLiteral(" class=\"text-left is-actionable {{pluginsCtrl.getSortClass(\'service\')}}\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

            
            #line 7 "..\..\Areas\Admin\Views\Debug\Plugins.cshtml"
                                                   Write(TS.Invoke("Service"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                    </th>\r\n                                  " +
"  <th");

WriteLiteral(" ng-click=\"pluginsCtrl.sort(\'implementation\')\"");

WriteLiteral(" class=\"text-left is-actionable {{pluginsCtrl.getSortClass(\'implementation\')" +
"}}\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

            
            #line 10 "..\..\Areas\Admin\Views\Debug\Plugins.cshtml"
                                                   Write(TS.Invoke("Implementation"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                    </th>\r\n                                  " +
"  <th");

WriteLiteral(" ng-click=\"pluginsCtrl.sort(\'name\')\"");

WriteLiteral(" class=\"text-left is-actionable {{pluginsCtrl.getSortClass(\'name\')}}\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

            
            #line 13 "..\..\Areas\Admin\Views\Debug\Plugins.cshtml"
                                                   Write(TS.Invoke("Name"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                    </th>\r\n                                  " +
"  <th");

WriteLiteral(" ng-click=\"pluginsCtrl.sort(\'lifetime\')\"");

WriteLiteral(" class=\"text-left is-actionable {{pluginsCtrl.getSortClass(\'lifetime\')}}\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

            
            #line 16 "..\..\Areas\Admin\Views\Debug\Plugins.cshtml"
                                                   Write(TS.Invoke("Lifetime"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                    </th>\r\n                                </tr" +
">\r\n                            </thead>\r\n                        </table>\r\n             " +
"       </section>\r\n                    <section");

WriteLiteral(" class=\"table-content grid-block\"");

WriteLiteral(">\r\n                        <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                            <tbody>\r\n                                <tr");

WriteLiteral(" ng-repeat=\"plugin in pluginsCtrl.plugins\"");

WriteLiteral(">\r\n                                    <td");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"column-content\"");

WriteLiteral(" title=\"{{plugin.service}}\"");

WriteLiteral(" ng-bind=\"plugin.service\"");

WriteLiteral("></div>\r\n                                    </td>\r\n                                  " +
"  <td");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"column-content\"");

WriteLiteral(" title=\"{{plugin.implementation}}\"");

WriteLiteral(" ng-bind=\"plugin.implementation\"");

WriteLiteral("></div>\r\n                                    </td>\r\n  " +
"                                  <td");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"column-content\"");

WriteLiteral(" ng-bind=\"plugin.name\"");

WriteLiteral("></div>\r\n                                    </td>\r\n                  " +
"                  <td");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"column-content\"");

WriteLiteral(" ng-bind=\"plugin.lifetime\"");

WriteLiteral("></div>\r\n                                    </td>\r\n                         " +
"       </tr>\r\n                            </tbody>\r\n             " +
"           </table>\r\n                        </section>\r\n               " +
" </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
