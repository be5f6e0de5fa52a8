#pragma warning disable 1591

#region Designer generated code

namespace ASP
{
    using WebActivatorEx;


    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using Jalnotec.Admin.Models;
    using Jalnotec.WebFramework.Mvc;
    
    /// <summary>
    ///Razor view used to process and load the "ThemeResourceTabs" content page.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/ThemeResourceTabs.cshtml")]
    public class _Areas_Admin_Views_Directives_ThemeResourceTabs_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {

        /// <summary>
        /// Constructs the Razor view used to process and load the "ThemeResourceTabs" content page.
        /// </summary>
        public _Areas_Admin_Views_Directives_ThemeResourceTabs_cshtml()
        {
        }
        /// <summary>
        ///Executes the logic of the Razor view to create the "ThemeResourceTabs" content page,
        ///and writes the markup associated with the page.
        ///</summary>
        public override void Execute()
        {
WriteLiteral("<ul");

WriteLiteral(" class=\"theme-resource-tab\"");

WriteLiteral(">\r\n    <li>\r\n        <a");

WriteLiteral(" id=\"themeResourceTabStyles\"");

WriteLiteral(" class=\"theme-resource-tab-link\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral("\r\n           ng-class=\"vm.activeTab === \'Styles\' ? \'active\' : \'\'\"");

WriteLiteral("\r\n           ng-click=\"vm.setActiveTab(\'Styles\')\"");

WriteLiteral(">\r\n            Styles <span");

WriteLiteral(" class=\"theme-resource-count\"");

WriteLiteral(">{{vm.getCountLabel(\'Styles\')}}</span>\r\n        </a>\r\n    </li>\r\n    <li>\r\n        <" +
"a");

WriteLiteral(" id=\"themeResourceTabScripts\"");

WriteLiteral(" class=\"theme-resource-tab-link\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral("\r\n           ng-class=\"vm.activeTab === \'Scripts\' ? \'active\' : \'\'\"");

WriteLiteral("\r\n           ng-click=\"vm.setActiveTab(\'Scripts\')\"");

WriteLiteral(">\r\n            Scripts <span");

WriteLiteral(" class=\"theme-resource-count\"");

WriteLiteral(">{{vm.getCountLabel(\'Scripts\')}}</span>\r\n        </a>\r\n    </li>\r\n    <li>\r\n  " +
"      <a");

WriteLiteral(" id=\"themeResourceTabViews\"");

WriteLiteral(" class=\"theme-resource-tab-link\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral("\r\n           ng-class=\"vm.activeTab === \'Views\' ? \'active\' : \'\'\"");

WriteLiteral("\r\n           ng-click=\"vm.setActiveTab(\'Views\')\"");

WriteLiteral(">\r\n            Views <span");

WriteLiteral(" class=\"theme-resource-count\"");

WriteLiteral(">{{vm.getCountLabel(\'Views\')}}</span>\r\n        </a>\r\n    </li>\r\n    <li>\r\n       " +
" <a");

WriteLiteral(" id=\"themeResourceTabWidgets\"");

WriteLiteral(" class=\"theme-resource-tab-link\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral("\r\n           ng-class=\"vm.activeTab === \'Widgets\' ? \'active\' : \'\'\"");

WriteLiteral("\r\n           ng-click=\"vm.setActiveTab(\'Widgets\')\"");

WriteLiteral(">\r\n            Widgets <span");

WriteLiteral(" class=\"theme-resource-count\"");

WriteLiteral(">{{vm.getCountLabel(\'Widgets\')}}</span>\r\n        </a>\r\n    </li>\r\n</ul>");

        }
    }
}
#endregion
#pragma warning restore 1591
