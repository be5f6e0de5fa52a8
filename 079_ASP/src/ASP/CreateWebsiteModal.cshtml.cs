#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Areas\Admin\Views\Directives\CreateWebsiteModal.cshtml"
    
    #line default
    #line hidden
    using System.Linq;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    
    #line 2 "..\..\Areas\Admin\Views\Directives\CreateWebsiteModal.cshtml"
    using Jalnotec.WebFramework.Mvc;
    
    #line default
    #line hidden
    using System.Web.UI;
    
    #line 3 "..\..\Areas\Admin\Views\Directives\CreateWebsiteModal.cshtml"
    using Jalnotec.WebFramework.Rendering;
    
    #line default
    #line hidden
    using WebActivatorEx;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/CreateWebsiteModal.cshtml")]
    public class _Areas_Admin_Views_Directives_CreateWebsiteModal_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic> {
        public _Areas_Admin_Views_Directives_CreateWebsiteModal_cshtml() {
        }
        public override void Execute() {

WriteLiteral("<div>\r\n    <div");

WriteLiteral(" class=\"modal--medium\"");

WriteLiteral(" zf-modal");

WriteLiteral(" id=\"createWebsiteModal\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">");

            
            #line 10 "..\..\Areas\Admin\Views\Directives\CreateWebsiteModal.cshtml"
                  Write(TS("Create Website"));

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n            <a zf-close");

WriteLiteral(" class=\"close-button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content grid-block form-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 13 "..\..\Areas\Admin\Views\Directives\CreateWebsiteModal.cshtml"
           Write(TS("Do you want to import the site from a file?"));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button zf-close");

WriteLiteral(" id=\"tst_createWebsite_do_not_import\"");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" ng-click=\"vm.goToCreateNew()\"");

WriteLiteral(">");

            
            #line 16 "..\..\Areas\Admin\Views\Directives\CreateWebsiteModal.cshtml"
                                                                                              Write(TS("No"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            <button");

WriteLiteral(" ng-click=\"vm.openImportModal()\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">");

            
            #line 17 "..\..\Areas\Admin\Views\Directives\CreateWebsiteModal.cshtml"
                                                                                        Write(TS("Yes"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal--medium\"");

WriteLiteral(" zf-modal");

WriteLiteral(" id=\"importWebsiteModal\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">");

            
            #line 22 "..\..\Areas\Admin\Views\Directives\CreateWebsiteModal.cshtml"
                  Write(TS("Import Website From File"));

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n            <a zf-close");

WriteLiteral(" class=\"close-button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n            <div>\r\n                <strong>");

            
            #line 25 "..\..\Areas\Admin\Views\Directives\CreateWebsiteModal.cshtml"
                    Write(TS("Select a file that was created using Copy / Export Website"));

            
            #line default
            #line hidden
WriteLiteral("</strong>\r\n            </div>\r\n            <br/>\r\n            <div>\r\n                <input");

WriteLiteral(" type=\"file\"");

WriteLiteral(" id=\"importFile\"");

WriteLiteral(" name=\"importFile\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" ng-model=\"vm.importFile\"");

WriteLiteral("/>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button zf-close");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(">Cancel</button>\r\n            <button");

WriteLiteral(" ng-click=\"vm.import()\"");

WriteLiteral(" ng-disabled=\"!vm.importFile\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">Import</button>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"collapse modal--small\"");

WriteLiteral(" zf-modal");

WriteLiteral(" id=\"importProgressModal\"");

WriteLiteral(" overlay-close=\"false\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n            <div>\r\n                <div");

WriteLiteral(" class=\"loader float-left\"");

WriteLiteral("></div>\r\n                <div");

WriteLiteral(" class=\"uploading__text\"");

WriteLiteral(">");

            
            #line 44 "..\..\Areas\Admin\Views\Directives\CreateWebsiteModal.cshtml"
                                        Write(TS("Importing website, please wait..."));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
