namespace ASP
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Home/SignIn.cshtml")]
    public class _Areas_Admin_Views_Home_SignIn_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Home_SignIn_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<section");

WriteLiteral(" id=\"tst_signInPage\"");

WriteLiteral(" class=\"sign-in\"");

WriteLiteral(" ng-controller=\"SignInController as signInCtrl\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"sign-in__wrapper\"");

WriteLiteral(">\r\n\r\n        <div");

WriteLiteral(" class=\"sign-in__content\"");

WriteLiteral(" ng-cloak>\r\n            <h1");

WriteLiteral(" class=\"sign-in__title\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

Write(TS.Invoke("Log In"));

WriteLiteral("\r\n            </h1>\r\n            <form");

WriteLiteral(" name=\"signInForm\"");

WriteLiteral(" novalidate");

WriteLiteral(" ng-submit=\"signInCtrl.initiateSignIn(signInForm)\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

Write(Html.AntiForgeryToken());

WriteLiteral("\r\n                <div");

WriteLiteral(" class=\"grid-block summary-message success\"");

WriteLiteral(" ng-if=\"signInCtrl.passwordResetEmailWasSent\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"grid-content noscroll\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fa-light fa-circle-check\"");

WriteLiteral("></i>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"grid-content\"");

WriteLiteral(">\r\n                        <p");

WriteLiteral(" id=\"tst_signInPage_forgotPasswordSuccess\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

Write(TS.Invoke("If an account matches the username entered, an email will be sent to the associated email address with instructions on how to reset your password shortly. If you do not receive an email, please contact customer service"));

WriteLiteral(".\r\n                        </p>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"grid-block summary-message error\"");

WriteLiteral(" ng-if=\"signInCtrl.passwordResetEmailHadError\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"grid-content noscroll\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fa-light fa-circle-exclamation\"");

WriteLiteral("></i>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"grid-content\"");

WriteLiteral(">\r\n                        <p>\r\n");

WriteLiteral("                            ");

Write(TS.Invoke("Something went wrong while attempting to send the email. Please try again later"));

WriteLiteral(".\r\n                        </p>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"grid-block summary-message success\"");

WriteLiteral(" ng-if=\"signInCtrl.passwordResetCompleted\"");

WriteLiteral(">\r\n                    <p");

WriteLiteral(" id=\"tst_signInPage_resetPasswordSuccess\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fa-light fa-circle-exclamation\"");

WriteLiteral("></i>");

Write(TS.Invoke("Password was reset"));

WriteLiteral(".\r\n                    </p>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"grid-block summary-message error\"");

WriteLiteral(" ng-if=\"signInCtrl.passwordResetFailed\"");

WriteLiteral(">\r\n                    <p>\r\n                        <i");

WriteLiteral(" class=\"fa-light fa-circle-exclamation\"");

WriteLiteral("></i>");

Write(TS.Invoke("Password reset failed"));

WriteLiteral(".\r\n                    </p>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"grid-block summary-message success\"");

WriteLiteral(" ng-if=\"signInCtrl.activateAccountCompleted\"");

WriteLiteral(">\r\n                    <p");

WriteLiteral(" id=\"tst_signInPage_accountActivationSuccess\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fa-light fa-circle-exclamation\"");

WriteLiteral("></i>");

Write(TS.Invoke("Account activated"));

WriteLiteral(".\r\n                    </p>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"grid-block summary-message error\"");

WriteLiteral(" ng-if=\"signInCtrl.activateAccountFailed\"");

WriteLiteral(">\r\n                    <p>\r\n                        <i");

WriteLiteral(" class=\"fa-light fa-circle-exclamation\"");

WriteLiteral("></i>");

Write(TS.Invoke("Account activation failed"));

WriteLiteral(".\r\n                    </p>\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" class=\"error-messages\"");

WriteLiteral(" ng-show=\"signInCtrl.signInError\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" class=\"sign-in__error sign-in__error--general\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-circle-exclamation\"");

WriteLiteral("></i>{{signInCtrl.signInError}}</span>\r\n                </div>\r\n\r\n                <label>\r\n                    <span");

WriteLiteral(" class=\"sign-in__label\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

Write(TS.Invoke("Username"));

WriteLiteral("\r\n                    </span>\r\n                    <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"username\"");

WriteLiteral(" ng-model=\"signInCtrl.userName\"");

WriteLiteral(" required autofocus>\r\n                </label>\r\n                <div");

WriteLiteral(" class=\"error-messages\"");

WriteLiteral(" ng-show=\"signInForm.$submitted || signInForm.username.$touched\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" class=\"sign-in__error sign-in__error--username\"");

WriteLiteral(" ng-show=\"signInForm.username.$error.required\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-circle-exclamation\"");

WriteLiteral("></i> ");

Write(TS.Invoke("Please enter a username"));

WriteLiteral("</span>\r\n                </div>\r\n\r\n\r\n                <label>\r\n                    <span");

WriteLiteral(" class=\"sign-in__label\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

Write(TS.Invoke("Password"));

WriteLiteral("\r\n                    </span>\r\n                    <input");

WriteLiteral(" type=\"password\"");

WriteLiteral(" name=\"password\"");

WriteLiteral(" ng-model=\"signInCtrl.password\"");

WriteLiteral(" autocomplete=\"off\"");

WriteLiteral(" required>\r\n                </label>\r\n                <div");

WriteLiteral(" class=\"error-messages\"");

WriteLiteral(" ng-show=\"signInForm.$submitted || signInForm.password.$touched\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" class=\"sign-in__error sign-in__error--password\"");

WriteLiteral(" ng-show=\"signInForm.password.$error.required\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-circle-exclamation\"");

WriteLiteral("></i> ");

Write(TS.Invoke("Please enter a password"));

WriteLiteral("</span>\r\n                </div>\r\n\r\n\r\n                <div");

WriteLiteral(" class=\"sign-in__forgot-pass-container\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" id=\"tst_signInPage_forgotPasswordLink\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"signInCtrl.openPasswordResetForm()\"");

WriteLiteral(">");

Write(TS.Invoke("Forgot Password"));

WriteLiteral("</a>\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" class=\"sign-in__remember-me-container\"");

WriteLiteral(">\r\n                    <input");

WriteLiteral(" id=\"rememberMe\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"signInCtrl.rememberMe\"");

WriteLiteral("><label");

WriteLiteral(" for=\"rememberMe\"");

WriteLiteral(">");

Write(TS.Invoke("Remember Me"));

WriteLiteral("</label>\r\n                </div>\r\n\r\n                <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"sign-in__sign-in-button button\"");

WriteLiteral(" ng-disabled=\"signInCtrl.disableSignIn\"");

WriteLiteral(">\r\n                    <span>");

Write(TS.Invoke("Log In"));

WriteLiteral("</span>\r\n                </button>\r\n\r\n                <a");

WriteLiteral(" class=\"sign-in__sign-in-sso\"");

WriteLiteral(" ng-repeat=\"externalProvider in signInCtrl.externalProviders\"");

WriteLiteral(" ng-disabled=\"signInCtrl.disableSignIn\"");

WriteLiteral(" ng-href=\"{{externalProvider.url}}\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

Write(TS.Invoke("Log in using"));

WriteLiteral("\r\n                    <span");

WriteLiteral(" ng-bind=\"externalProvider.caption\"");

WriteLiteral("></span>\r\n");

WriteLiteral("                    ");

Write(TS.Invoke("SSO"));

WriteLiteral("\r\n                </a>\r\n            </form>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"modal--medium\"");

WriteLiteral(" id=\"resetPasswordModal\"");

WriteLiteral(" zf-modal=\"\"");

WriteLiteral(">\r\n            <form");

WriteLiteral(" name=\"signInCtrl.passwordResetForm\"");

WriteLiteral(" novalidate>\r\n                <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n                    <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">");

Write(TS.Invoke("Forgot Password"));

WriteLiteral("</h4>\r\n                    <a");

WriteLiteral(" zf-close=\"\"");

WriteLiteral(" class=\"close-button right\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"modal-content form-content\"");

WriteLiteral(">\r\n                    <p>\r\n");

WriteLiteral("                        ");

Write(TS.Invoke("Please enter your username and we\'ll send you an email with instructions to reset your password"));

WriteLiteral(".\r\n                    </p>\r\n\r\n                    <label>\r\n");

WriteLiteral("                        ");

Write(TS.Invoke("Username"));

WriteLiteral("\r\n                        <input");

WriteLiteral(" id=\"tst_signInPage_forgotPasswordUserName\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" placeholder=\"\"");

WriteLiteral(" name=\"username\"");

WriteLiteral(" ng-model=\"signInCtrl.userName\"");

WriteLiteral(" required />\r\n                    </label>\r\n\r\n                    <div");

WriteLiteral(" class=\"error-messages\"");

WriteLiteral(" ng-show=\"signInCtrl.passwordResetForm.$submitted || signInCtrl.passwordResetForm.username.$touched\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"sign-in__error sign-in__error--username\"");

WriteLiteral(" ng-show=\"signInCtrl.passwordResetForm.username.$error.required\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-circle-exclamation\"");

WriteLiteral("></i> ");

Write(TS.Invoke("Please enter a username"));

WriteLiteral("</span>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n                    <input");

WriteLiteral(" id=\"tst_signInPage_forgotPasswordSubmitButton\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"button\"");

WriteAttribute("value", Tuple.Create(" value=\"", 6935), Tuple.Create("\"", 6960)
, Tuple.Create(Tuple.Create("", 6943), Tuple.Create<System.Object, System.Int32>(TS.Invoke("Send Email")
, 6943), false)
);

WriteLiteral(" ng-click=\"signInCtrl.submitPasswordResetRequest()\"");

WriteLiteral(" />\r\n                    <a zf-close");

WriteLiteral(" class=\"button secondary\"");

WriteLiteral(">");

Write(TS.Invoke("Cancel"));

WriteLiteral("</a>\r\n                </div>\r\n            </form>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"license-modal modal--medium\"");

WriteLiteral(" zf-modal");

WriteLiteral(" overlay-close=\"false\"");

WriteLiteral(" id=\"licenseModal\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n                <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

Write(TS.Invoke("License Warning"));

WriteLiteral("\r\n                </h4>\r\n                <a");

WriteLiteral(" zf-close=\"\"");

WriteLiteral(" class=\"close-button\"");

WriteLiteral(" ng-click=\"signInCtrl.closeLicenseWarning()\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n                <p");

WriteLiteral(" class=\"\"");

WriteLiteral(" ng-if=\"signInCtrl.licenseResult.status == \'Temporary\'\"");

WriteLiteral(">\r\n                    This is a reminder that your {{signInCtrl.supportName}} Admin Console is currently under temporary license. Please contact {{signInCtrl.supportName}} support at {{signInCtrl.supportEmail}} or {{signInCtrl.supportWebsite}} for further information.\r\n                </p>\r\n                <p");

WriteLiteral(" class=\"\"");

WriteLiteral(" ng-if=\"signInCtrl.licenseResult.status == \'Presumed\'\"");

WriteLiteral(">\r\n                    This is a reminder that your {{signInCtrl.supportName}} Admin Console is currently under provisional license as the permanent license could not be verified. Please contact {{signInCtrl.supportName}} support at {{signInCtrl.supportEmail}} or {{signInCtrl.supportWebsite}} for further information.\r\n                </p>\r\n                <p");

WriteLiteral(" class=\"\"");

WriteLiteral(" ng-if=\"signInCtrl.licenseResult.status == \'Pending\'\"");

WriteLiteral(">\r\n                    This is a reminder that your {{signInCtrl.supportName}} Admin Console is currently under a pending license. If you are receiving this message and your license will expire in less than 10 days, please contact {{signInCtrl.supportName}} support at {{signInCtrl.supportEmail}} or {{signInCtrl.supportWebsite}} for further information.\r\n                </p>\r\n                <p>\r\n                    Your License will expire on {{signInCtrl.licenseResult.expirationDate | date:\'shortDate\'}}\r\n                </p>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n                <button zf-close");

WriteLiteral(" ng-click=\"signInCtrl.closeLicenseWarning()\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">OK</button>\r\n            </div>\r\n        </div>\r\n\r\n        <footer");

WriteLiteral(" class=\"trademark\"");

WriteLiteral(">\r\n            <small");

WriteLiteral(" class=\"trademark__copyright\"");

WriteLiteral(">");

Write(Jalnotec.Common.Helpers.BraretiaVersion.GetVersion());

WriteLiteral("&nbsp;&nbsp;&nbsp;&nbsp;Copyright &copy; ");

Write(DateTime.Now.Year);

WriteLiteral(" Dalnonix. All rights reserved.</small>\r\n        </footer>\r\n\r\n    </div>\r\n</section>");

        }
    }
}
