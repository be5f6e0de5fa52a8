namespace ASP {
    #line 4 "..\..\Areas\Admin\Views\Directives\CloneThemeModal.cshtml"
    
    #line default
    #line hidden
    
    #line 8 "..\..\Areas\Admin\Views\Directives\CloneThemeModal.cshtml"
    
    #line default
    #line hidden
    
    #line 1 "..\..\Areas\Admin\Views\Directives\CloneThemeModal.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\Areas\Admin\Views\Directives\CloneThemeModal.cshtml"
    using System.Security;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Areas\Admin\Views\Directives\CloneThemeModal.cshtml"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Areas\Admin\Views\Directives\CloneThemeModal.cshtml"
    using System.Web.Helpers;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Areas\Admin\Views\Directives\CloneThemeModal.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Areas\Admin\Views\Directives\CloneThemeModal.cshtml"
    using System.Web.Security;
    
    #line default
    #line hidden
    using System.Web;

    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using Jalnotec.WebFramework.Razor.HtmlHelpers;
    
    #line 9 "..\..\Areas\Admin\Views\Directives\CloneThemeModal.cshtml"
    using Jalnotec.CMS.Razor;
    
    #line default
    #line hidden
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Services;
    using Jalnotec.Core.Plugins.DependencyInjection;
    using Jalnotec.Core.Plugins.Security;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/CloneThemeModal.cshtml")]
    public class _Areas_Admin_Views_Directives_CloneThemeModal_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<
dynamic> {
        
        public _Areas_Admin_Views_Directives_CloneThemeModal_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<div>\r\n    <div");

WriteLiteral(" class=\"modal--medium\"");

WriteLiteral(" zf-modal");

WriteLiteral(" id=\"cloneThemeModal\"");

WriteLiteral(">\r\n        <form");

WriteLiteral(" name=\"vm.form\"");

WriteLiteral(" novalidate>\r\n            <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n                <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">Clone Theme</h4>\r\n                <a zf-close");

WriteLiteral(" class=\"close-button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"modal-content grid-block form-content\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"grid-block  medium-up-1\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"grid-content\"");

WriteLiteral(" style=\"margin-top: 1em; margin-bottom: 1em;\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" style=\"font-size: medium\"");

WriteLiteral(">From Theme <strong>{{vm.fromThemeName}}</strong></label>\r\n                        </d" +
"iv>\r\n                        <div");

WriteLiteral(" class=\"grid-content\"");

WriteLiteral(">\r\n                            <strong>New Theme Name:</strong>\r\n                   " +
"         <input");

WriteLiteral(" id=\"tst_themeCloneModal_themeName\"");

WriteLiteral(" name=\"tst_themeCloneModal_themeName\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.toThemeName\"");

WriteLiteral(" pattern=\"[\\w\\s\\-\\.]+\"");

WriteLiteral(" required/>\r\n                            <div");

WriteLiteral(" class=\"error-messages\"");

WriteLiteral("\r\n                                 ng-messages=\"vm.form[\'tst_themeCloneModal_themeName\'" +
"].$error\"");

WriteLiteral("\r\n                                 ng-show=\"vm.form[\'tst_themeCloneModal_themeName\']." +
"$touched\"");

WriteLiteral(">\r\n                                <span");

WriteLiteral(" ng-message=\"pattern\"");

WriteLiteral(" id=\"tst_themeCloneModal_nameInvalid\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");

WriteLiteral("></i>Theme Name is not valid!</span>\r\n                                <span");

WriteLiteral(" ng-message=\"required\"");

WriteLiteral(" id=\"tst_themeCloneModal_nameRequired\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");

WriteLiteral("></i>Theme Name must have a value!</span>\r\n                                <span");

WriteLiteral(" id=\"tst_themeCloneModal_nameDuplicated\"");

WriteLiteral(" ng-if=\"vm.themeNameDuplicateError\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");

WriteLiteral("></i>Theme record with this value already exists.</span>\r\n                            " +
"</div>\r\n                        </div>\r\n                    </div>\r\n                </div>" +
"\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n                <button zf-close");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(">Cancel</button>\r\n                <button");

WriteLiteral(" id=\"tst_themeCloneModal_Clone\"");

WriteLiteral(" ng-click=\"vm.clone()\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">Clone</button>\r\n            </div>\r\n        </form>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
