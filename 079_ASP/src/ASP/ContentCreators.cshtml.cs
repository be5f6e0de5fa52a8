namespace ASP
{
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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Debug/ContentCreators.cshtml")]
    public class _Areas_Admin_Views_Debug_ContentCreators_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Debug_ContentCreators_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" style=\"padding: 1rem;\"");

WriteLiteral(" ng-controller=\"ContentCreatorController as vm\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" ng-if=\"vm.isReady\"");

WriteLiteral(">\r\n        <h1>");

            
            #line 2 "..\..\Areas\Admin\Views\Debug\ContentCreators.cshtml"
       Write(TS.Invoke("Content Creators"));

            
            #line default
            #line hidden
WriteLiteral("</h1>\r\n        <div");

WriteLiteral(" ng-if=\"vm.websiteName === ''\"");

WriteLiteral(">\r\n            <h2>");

            
            #line 4 "..\..\Areas\Admin\Views\Debug\ContentCreators.cshtml"
           Write(TS.Invoke("There is no website associated with the current domain. Please login to the admin console with a domain that is associated with a website to use this feature"));

            
            #line default
            #line hidden
WriteLiteral(".</h2>\r\n        </div>\r\n        <div");

WriteLiteral(" ng-if=\"vm.websiteName !== ''\"");

WriteLiteral(">\r\n            <h2>");

            
            #line 7 "..\..\Areas\Admin\Views\Debug\ContentCreators.cshtml"
           Write(TS.Invoke("This is specific to the website for the current domain"));

            
            #line default
            #line hidden
WriteLiteral(" - <span");

WriteLiteral(" ng-bind=\"vm.websiteName\"");

WriteLiteral("></span></h2>\r\n            <p>");

            
            #line 8 "..\..\Areas\Admin\Views\Debug\ContentCreators.cshtml"
          Write(TS.Invoke("Any ContentCreators that were not run due to potential upgrade issues can be triggered here. The created page and any related pages should be tested after running the content creator"));

            
            #line default
            #line hidden
WriteLiteral(".</p>\r\n            <div");

WriteLiteral(" ng-if=\"vm.contentCreators.length === 0\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 10 "..\..\Areas\Admin\Views\Debug\ContentCreators.cshtml"
           Write(TS.Invoke("There were no ContentCreators found"));

            
            #line default
            #line hidden
WriteLiteral(".\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"table-content medium-6\"");

WriteLiteral(" ng-if=\"vm.contentCreators.length > 0\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                    <tbody>\r\n                        <tr");

WriteLiteral(" ng-repeat=\"contentCreator in vm.contentCreators\"");

WriteLiteral(">\r\n                            <td");

WriteLiteral(" style=\"display: flex; flex-direction: row; align-items: center;\"");

WriteLiteral(">\r\n                                <span");

WriteLiteral(" ng-bind=\"contentCreator\"");

WriteLiteral(" style=\"height: 100%;\"");

WriteLiteral("></span>\r\n                                <button");

WriteLiteral(" class=\"button secondary\"");

WriteLiteral(" ng-click=\"vm.runCreator(contentCreator)\"");

WriteLiteral(" style=\"margin: 0; margin-left: auto;\"");

WriteLiteral(">");

            
            #line 16 "..\..\Areas\Admin\Views\Debug\ContentCreators.cshtml"
                                                                          Write(TS.Invoke("Run"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                            </td>\r\n                        </tr>\r\n       " +
"             </tbody>\r\n                </table>\r\n            </div>\r\n        </" +
"div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
