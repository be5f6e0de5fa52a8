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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Debug/ApiTester.cshtml")]
    public class _Areas_Admin_Views_Debug_ApiTester_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Debug_ApiTester_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" style=\"padding: 1rem;\"");

WriteLiteral(" ng-controller=\"ApiTesterController as vm\"");

WriteLiteral(">\r\n    <h1>");

            
            #line 2 "..\..\Areas\Admin\Views\Debug\ApiTester.cshtml"
   Write(TS.Invoke("Api Tester"));

            
            #line default
            #line hidden
WriteLiteral("</h1>\r\n\r\n    <form");

WriteLiteral(" ng-submit=\"vm.submit()\"");

WriteLiteral(">\r\n        <label>");

            
            #line 5 "..\..\Areas\Admin\Views\Debug\ApiTester.cshtml"
           Write(TS.Invoke("Url"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.url\"");

WriteLiteral(" />\r\n        <button");

WriteLiteral(" class=\"button\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 7 "..\..\Areas\Admin\Views\Debug\ApiTester.cshtml"
       Write(TS.Invoke("Run"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n        <button");

WriteLiteral(" class=\"button secondary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" ng-click=\"vm.decode()\"");

WriteLiteral(">");

            
            #line 8 "..\..\Areas\Admin\Views\Debug\ApiTester.cshtml"
                                                        Write(TS.Invoke("Decode"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n</form>\r\n\r\n    <iframe");

WriteLiteral(" style=\"width: 100%; height: 600px;\"");

WriteLiteral(" id=\"apiTesterIFrame\"");

WriteLiteral(" sandbox=\"allow-same-origin\"");

WriteLiteral("></iframe>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
