using System;

namespace ASP {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Account/ResetPassword.cshtml")]
    public class _Areas_Admin_Views_Account_ResetPassword_cshtml : global::Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ResetPasswordViewModel> {
        public _Areas_Admin_Views_Account_ResetPassword_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<section");

WriteLiteral(" class=\"sign-in\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"sign-in__wrapper\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"sign-in__content\"");

WriteLiteral(" ng-controller=\"ResetPasswordController as changePasswordCtrl\"");

WriteLiteral(">\r\n            <form");

WriteLiteral(" name=\"changePasswordCtrl.changeUserCredentialsForm\"");

WriteLiteral(" novalidate>\r\n                <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n                    <h1");

WriteLiteral(" class=\"sign-in__title\"");

WriteLiteral(">");

            
            #line 27 "..\..\Areas\Admin\Views\Account\ResetPassword.cshtml"
                                     Write(Model.IsResetPasswordRequest ? TS("Reset Password") : TS("Create Password"));

            
            #line default
            #line hidden
WriteLiteral("</h1>\r\n                    <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n                        <p>\r\n");

WriteLiteral("                            ");

            
            #line 30 "..\..\Areas\Admin\Views\Account\ResetPassword.cshtml"
                         Write(Model.IsResetPasswordRequest ? TS("Enter your new password") : TS("Enter a password for your account"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </p>\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-8\"");

WriteLiteral(">\r\n                            <strong");

WriteLiteral(" class=\"sign-in__password-requirements\"");

WriteLiteral(">");

            
            #line 35 "..\..\Areas\Admin\Views\Account\ResetPassword.cshtml"
                                                                          Write(TS("Password Requirements"));

            
            #line default
            #line hidden
WriteLiteral(":</strong>\r\n                            <ul");

WriteLiteral(" class=\"checklist\"");

WriteLiteral(">\r\n                                <li");

WriteLiteral(" ng-class=\"{\'passed\': changePasswordCtrl.isMinLengthPassed}\"");

WriteLiteral(">\r\n                                    {{\'");

            
            #line 38 "..\..\Areas\Admin\Views\Account\ResetPassword.cshtml"
                                  Write(TS("At least {0} characters"));

            
            #line default
            #line hidden
WriteLiteral("\'|stringformatfilter:changePasswordCtrl.minRequiredPasswordLength}}\r\n                                </li>\r\n                                <li");

WriteLiteral(" ng-show=\"changePasswordCtrl.minRequiredDigits > 0\"");

WriteLiteral(" ng-class=\"{\'passed\': changePasswordCtrl.isMinDigitsPassed}\"");

WriteLiteral(">\r\n                                    {{\'");

            
            #line 41 "..\..\Areas\Admin\Views\Account\ResetPassword.cshtml"
                                        Write(TS("At least {0} digit"));

            
            #line default
            #line hidden
WriteLiteral("\'|stringformatfilter:changePasswordCtrl.minRequiredDigits}}\r\n                                </li>\r\n                                <li");

WriteLiteral(" ng-show=\"changePasswordCtrl.minRequiredNonAlphanumericCharacters > 0\"");

WriteLiteral(" ng-class=\"{\'passed\': changePasswordCtrl.isMinNonAlphanumericPassed}\"");

WriteLiteral(">\r\n                                    {{\'");

            
            #line 44 "..\..\Areas\Admin\Views\Account\ResetPassword.cshtml"
                                        Write(TS("At least {0} special character (example: $ & # ! @@)"));

            
            #line default
            #line hidden
WriteLiteral("\'|stringformatfilter:changePasswordCtrl.minRequiredNonAlphanumericCharacters}}\r\n                                </li>\r\n                                <li");

WriteLiteral(" ng-show=\"changePasswordCtrl.minRequiredLowercaseCharacters > 0\"");

WriteLiteral(" ng-class=\"{\'passed\': changePasswordCtrl.isMinLowercasePassed}\"");

WriteLiteral(">\r\n                                    {{\'");

            
            #line 47 "..\..\Areas\Admin\Views\Account\ResetPassword.cshtml"
                                        Write(TS("At least {0} lowercase character"));

            
            #line default
            #line hidden
WriteLiteral("\'|stringformatfilter:changePasswordCtrl.minRequiredLowercaseCharacters}}\r\n                                </li>\r\n                                <li");

WriteLiteral(" ng-show=\"changePasswordCtrl.minRequiredUppercaseCharacters > 0\"");

WriteLiteral(" ng-class=\"{\'passed\': changePasswordCtrl.isMinUppercasePassed}\"");

WriteLiteral(">\r\n                                    {{\'");

            
            #line 50 "..\..\Areas\Admin\Views\Account\ResetPassword.cshtml"
                                        Write(TS("At least {0} uppercase character"));

            
            #line default
            #line hidden
WriteLiteral("\'|stringformatfilter:changePasswordCtrl.minRequiredUppercaseCharacters}}\r\n                                </li>\r\n                            </ul>\r\n                        </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-8\"");

WriteLiteral(">\r\n                            <label><span");

WriteLiteral(" class=\"sign-in__label\"");

WriteLiteral(">");

            
            #line 56 "..\..\Areas\Admin\Views\Account\ResetPassword.cshtml"
                                                                   Write(Model.IsResetPasswordRequest ? TS("New Password") : TS("Password"));

            
            #line default
            #line hidden
WriteLiteral("</span></label>\r\n                        </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"grid-block \"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-12\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"formitem\"");

WriteLiteral(" ng-class=\"changePasswordCtrl.validateField(changePasswordCtrl.changeUserCredenti" +
"alsForm.newPassword)\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" id=\"tst_resetPasswordPage_newPassword\"");

WriteLiteral(" class=\"sign-in__input\"");

WriteLiteral(" type=\"password\"");

WriteLiteral(" name=\"newPassword\"");

WriteLiteral(" ng-model=\"changePasswordCtrl.newPassword\"");

WriteLiteral(" required>\r\n                                <span");

WriteLiteral(" ng-show=\"changePasswordCtrl.isNewPasswordUnique\"");

WriteLiteral(" class=\"formitem-error\"");

WriteLiteral(">");

            
            #line 62 "..\..\Areas\Admin\Views\Account\ResetPassword.cshtml"
                                                                                                                           Write(TS("Does not meet requirements"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                <span");

WriteLiteral(" ng-hide=\"changePasswordCtrl.isNewPasswordUnique\"");

WriteLiteral(" class=\"formitem-error\"");

WriteLiteral(">");

            
            #line 63 "..\..\Areas\Admin\Views\Account\ResetPassword.cshtml"
                                                                                                                                            Write(TS("Please choose a password you haven't previously used with this account"));

            
            #line default
            #line hidden
WriteLiteral(".</span>\r\n                            </span>\r\n                        </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-8\"");

WriteLiteral(">\r\n                            <label><span");

WriteLiteral(" class=\"sign-in__label\"");

WriteLiteral(">");

            
            #line 67 "..\..\Areas\Admin\Views\Account\ResetPassword.cshtml"
                                                                   Write(Model.IsResetPasswordRequest ? TS("Confirm New Password") : TS("Confirm Password"));

            
            #line default
            #line hidden
WriteLiteral("</span></label>\r\n                        </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-12\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"formitem\"");

WriteLiteral(" ng-class=\"changePasswordCtrl.validateField(changePasswordCtrl.changeUserCredenti" +
"alsForm.retypePassword)\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" id=\"tst_resetPasswordPage_retypePassword\"");

WriteLiteral(" class=\"sign-in__input\"");

WriteLiteral(" type=\"password\"");

WriteLiteral(" name=\"retypePassword\"");

WriteLiteral(" ng-model=\"changePasswordCtrl.retypePassword\"");

WriteLiteral(" required>\r\n                                <span");

WriteLiteral(" class=\"formitem-error\"");

WriteLiteral(">");

            
            #line 73 "..\..\Areas\Admin\Views\Account\ResetPassword.cshtml"
                                                                          Write(TS("Does not match"));

            
            #line default
            #line hidden
WriteLiteral(" ");

            
            #line 73 "..\..\Areas\Admin\Views\Account\ResetPassword.cshtml"
                                                                                         Write(Model.IsResetPasswordRequest ? TS("new password") : TS("password"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                            </span>\r\n                        </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-12 form-control\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" id=\"tst_resetPasswordPage_submitButton\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"button\"");

WriteAttribute("value", Tuple.Create(" value=\"", 5259), Tuple.Create("\"", 5351)
            
            #line 77 "..\..\Areas\Admin\Views\Account\ResetPassword.cshtml"
, Tuple.Create(Tuple.Create("", 5267), Tuple.Create<System.Object, System.Int32>(Model.IsResetPasswordRequest ? TS("Reset Password") : TS("Activate Account")
            
            #line default
            #line hidden
, 5267), false)
);

WriteLiteral(" ng-click=\"changePasswordCtrl.changeCredentials()\"");

WriteLiteral(" ng-disabled=\"!changePasswordCtrl.changeUserCredentialsForm.$valid\"");

WriteLiteral(" />\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </form>\r\n        </div>\r\n    </div>\r\n</section>");

        }
    }
}
