namespace ASP {
    #line 4 "..\..\Areas\Admin\Views\Directives\CompilationErrorsModal.cshtml"
    
    #line default
    #line hidden
    
    #line 8 "..\..\Areas\Admin\Views\Directives\CompilationErrorsModal.cshtml"
    
    #line default
    #line hidden
    
    #line 1 "..\..\Areas\Admin\Views\Directives\CompilationErrorsModal.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\Areas\Admin\Views\Directives\CompilationErrorsModal.cshtml"
    using System.Security;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Areas\Admin\Views\Directives\CompilationErrorsModal.cshtml"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Areas\Admin\Views\Directives\CompilationErrorsModal.cshtml"
    using System.Web.Helpers;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Areas\Admin\Views\Directives\CompilationErrorsModal.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Areas\Admin\Views\Directives\CompilationErrorsModal.cshtml"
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
    
    #line 9 "..\..\Areas\Admin\Views\Directives\CompilationErrorsModal.cshtml"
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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/CompilationErrorsModal.cshtml")]
    public class _Areas_Admin_Views_Directives_CompilationErrorsModal_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<
dynamic> {
        
        public _Areas_Admin_Views_Directives_CompilationErrorsModal_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<div>\r\n    <div");

WriteLiteral(" class=\"modal--medium themes-compilation-errors-modal\"");

WriteLiteral(" ng-class=\"{ \'compilation-succeed\': vm.compilationSucceed, \'compilation-failed\': !vm" +
".compilationSucceed }\"");

WriteLiteral(" zf-modal");

WriteLiteral(" id=\"compilationErrorsModal\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <i");

WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");

WriteLiteral("></i>\r\n            <i");

WriteLiteral(" class=\"fa-light fa-circle-check\"");

WriteLiteral("></i>\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(" ng-bind=\"vm.compilationSucceed ? \'File compiled without errors.\' : \'Compilation Erro" +
"rs Found.\'\"");

WriteLiteral("></h4>\r\n            <a zf-close");

WriteLiteral(" class=\"close-button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content grid-block form-content\"");

WriteLiteral(">\r\n            <textarea readonly");

WriteLiteral(" ng-bind=\"vm.output\"");

WriteLiteral("></textarea>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" ng-if=\"!vm.compilationSucceed\"");

WriteLiteral(" ng-click=\"vm.downloadCompilerLog()\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">Download Log</button>\r\n            <button zf-close");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(">Close</button>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
