#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Themes/ThemeScriptsFilterSystemResources.cshtml")]
    public class _Areas_Admin_Views_Themes_ThemeScriptsFilterSystemResources_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Themes_ThemeScriptsFilterSystemResources_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" class=\"themes__system-resource-filter\"");

WriteLiteral(" ng-hide=\"entityDetailsCtrl.model.isSystemTheme\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n        <label");

WriteLiteral(" class=\"themes__system-resource-filter-label\"");

WriteLiteral(">Hide System Files</label>\r\n        <div");

WriteLiteral(" class=\"flip-switch\"");

WriteLiteral(">\r\n            <input string-to-boolean");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"entityDetailsCtrl.scriptsFilterSystemResources\"");

WriteLiteral(" id=\"filter-theme-scripts-system-resources\"");

WriteLiteral(" />\r\n            <label");

WriteLiteral(" for=\"filter-theme-scripts-system-resources\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"switch-inner\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" class=\"switch-on\"");

WriteLiteral("><i");

WriteLiteral(" class=\"icon icon-check-circle\"");

WriteLiteral("></i> Yes</span>\r\n                    <span");

WriteLiteral(" class=\"switch-off\"");

WriteLiteral(">No <i");

WriteLiteral(" class=\"icon icon-check-circle\"");

WriteLiteral("></i></span>\r\n                </div>\r\n            </label>\r\n        </div" +
">\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
