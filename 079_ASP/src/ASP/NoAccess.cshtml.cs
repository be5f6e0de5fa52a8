#pragma warning disable 1591

namespace ASP
{
    using Jalnotec.Common.Helpers;
    using Jalnotec.WebFramework.Mvc;
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Home/NoAccess.cshtml")]
    public class _Areas_Admin_Views_Home_NoAccess_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Home_NoAccess_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<section");

WriteLiteral(" class=\"sign-in\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"sign-in__wrapper\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"sign-in__content\"");

WriteLiteral(">\r\n            <p>\r\n");

WriteLiteral("                ");

            
            #line 15 "..\..\Areas\Admin\Views\Home\NoAccess.cshtml"
           Write(TS.Invoke("You do not have access to this application. Please contact your system administrator"));

            
            #line default
            #line hidden
WriteLiteral(".\r\n            </p>\r\n            <a");

WriteLiteral(" href=\"/admin/signin\"");

WriteLiteral(">");

            
            #line 17 "..\..\Areas\Admin\Views\Home\NoAccess.cshtml"
                                 Write(TS.Invoke("Return to Sign In"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n        </div>\r\n        <footer");

WriteLiteral(" class=\"trademark\"");

WriteLiteral(">\r\n            <small");

WriteLiteral(" class=\"trademark__copyright\"");

WriteLiteral(">");

            
            #line 20 "..\..\Areas\Admin\Views\Home\NoAccess.cshtml"
                                         Write(Html.Raw($"{BraretiaVersion.GetVersion()}&nbsp;&nbsp;&nbsp;&nbsp;{TS.Invoke("Copyright")} &copy; {DateTime.Now.Year} Dalnonix {TS.Invoke("All rights reserved")}."));

            
            #line default
            #line hidden
WriteLiteral("</small>\r\n        </footer>\r\n    </div>\r\n</section>\r\n");

        }
    }
}
#pragma warning restore 1591
