namespace ASP {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Account/ResetPasswordExpired.cshtml")]
    public class _Areas_Admin_Views_Account_ResetPasswordExpired_cshtml : global::Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ResetPasswordViewModel> {
        public _Areas_Admin_Views_Account_ResetPasswordExpired_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<section");

WriteLiteral(" class=\"sign-in\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"sign-in__wrapper\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"sign-in__content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n                <h2>");

            
            #line 20 "..\..\Areas\Admin\Views\Account\ResetPasswordExpired.cshtml"
               Write(Model.IsResetPasswordRequest ? TS("Reset password link has expired.") : TS("New user link has expired."));

            
            #line default
            #line hidden
WriteLiteral("</h2>\r\n                <p>\r\n\r\n");

WriteLiteral("                    ");

            
            #line 23 "..\..\Areas\Admin\Views\Account\ResetPasswordExpired.cshtml"
               Write(Model.IsResetPasswordRequest ? Html.Raw(string.Format(TS("The link you used for resetting your password is invalid. Please get a new link by trying {0} again."), "<a href=\"/admin/signin?forgotPassword=true\">" + TS("Forgot Password") + "</a>")) : Html.Raw(string.Format(TS("The link you used for activating your account is invalid. Please get a new link by trying {0} again."), "<a href=\"/admin/signin?forgotPassword=true\">" + TS("Forgot Password") + "</a>")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </p>\r\n                <div>\r\n                    <a");

WriteLiteral(" class=\"button tertiary float-right\"");

WriteLiteral(" href=\"/admin/signin\"");

WriteLiteral(">");

            
            #line 25 "..\..\Areas\Admin\Views\Account\ResetPasswordExpired.cshtml"
                                                               Write(TS("Return to sign in"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</" +
"section>");

        }
    }
}
