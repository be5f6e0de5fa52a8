namespace ASP
{
#pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/SignInView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_SignInView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_SignInView_Standard_cshtml()
        {
        }
        public override void Execute()
        {

WriteLiteral("<div");

WriteLiteral(" ng-controller=\"SignInController as vm\"");

WriteLiteral(" ng-cloak");

WriteLiteral("\r\n                    home-page-url=\"[% urlForPage \'HomePage\' %]\"");

WriteLiteral("\r\n                    change-customer-page-url=\"[% urlForPage \'ChangeCustomerPage\' %]" +
"\"");

WriteLiteral("\r\n                    dashboard-url=\"[% urlForPage \'MyAccountPage\' %]\"");

WriteLiteral("\r\n                    addresses-url=\"[% urlForPage \'MyAccountAddressPage\' %]\"");

WriteLiteral("\r\n                    checkout-address-url=\"[% urlForPage \'CheckoutAddressPage\' %]" +
"\"");

WriteLiteral("\r\n                    review-and-pay-url=\"[% urlForPage \'ReviewAndPayPage\' %]\"");

WriteLiteral("\r\n                    my-list-detail-url=\"[% urlForPage \'MyListDetailPage\' %]\"");

WriteLiteral("\r\n                    static-list-url=\"[% urlForPage \'StaticListPage\' %]\"");

WriteLiteral("\r\n                    cart-url=\"[% urlForPage \'CartPage\' %]\"");

WriteLiteral("\r\n                    order-confirmation-url=\"[% urlForPage \'OrderConfirmationPag" +
"e\' %]\"");

WriteLiteral("\r\n                    order-approval-detail-url=\"[% urlForPage \'OrderApprovalDetail" +
"Page\' %]\"");

WriteLiteral("\r\n                    order-approval-list-url=\"[% urlForPage \'OrderApprovalListPage" +
"\' %]\"");

WriteLiteral(">\r\n\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"columns \"");

WriteLiteral(" ng-if=\"vm.session && !vm.session.isAuthenticated && vm.isFromReviewAndPay\"");

WriteLiteral(">\r\n            <p");

WriteLiteral(" style=\"color: red;\"");

WriteLiteral(">[% siteMessage \'SignIn_SessionExpiredOnCheckout\' %]</p>\r\n        </div>\r\n\r\n   " +
"     <div");

WriteLiteral(" class=\"medium-6 large-6 columns si-form\"");

WriteLiteral(" ng-if=\"vm.settings\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"si-step-1\"");

WriteLiteral(">\r\n                <form");

WriteLiteral(" id=\"signInForm\"");

WriteLiteral(" name=\"vm.signInForm\"");

WriteLiteral(" novalidate>\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-6 large-6 columns\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" for=\"SignInInfo_UserName\"");

WriteLiteral(" ng-bind=\"vm.settings.useEmailAsUserName ? \'[% translate \'Email\' EscapeSingleQ" +
"uotes %]\' : \'[% translate \'Username\' EscapeSingleQuotes %]\'\"");

WriteLiteral("></label>\r\n                            <input");

WriteLiteral(" type=\"{{vm.settings.useEmailAsUserName ? \'email\' : \'text\'}}\"");

WriteLiteral(" id=\"SignInInfo_UserName\"");

WriteLiteral(" name=\"userName\"");

WriteLiteral("\r\n                                   placeholder=\"{{vm.settings.useEmailAsUserNam" +
"e ? \'[% translate \'Email\' EscapeSingleQuotes %]\' : \'[% translate \'Username\' EscapeSingleQ" +
"uotes %]\'}}\"");

WriteLiteral("\r\n                                   required");

WriteLiteral("\r\n                                   maxlength=\"75\"");

WriteLiteral("\r\n                                   ng-model=\"vm.userName\"");

WriteLiteral(" />\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"medium-6 large-6 columns\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" for=\"SignInInfo_Password\"");

WriteLiteral(">[% translate \'Password\' %]</label>\r\n                            <input");

WriteLiteral(" type=\"password\"");

WriteLiteral(" id=\"SignInInfo_Password\"");

WriteLiteral(" name=\"password\"");

WriteLiteral("\r\n                                   placeholder=\"[% translate \'Password\' %]\"");

WriteLiteral("\r\n                                   required");

WriteLiteral("\r\n                                   maxlength=\"75\"");

WriteLiteral("\r\n                                   ng-model=\"vm.password\"");

WriteLiteral(" />\r\n                        </div>\r\n                    </div>\r\n             " +
"       <div>\r\n                        <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" ng-click=\"vm.resetForgotPasswordPopup()\"");

WriteLiteral(" class=\"tiny-lnk\"");

WriteLiteral(" id=\"tst_signIn_openForgotPassword\"");

WriteLiteral(" data-reveal-id=\"forgotPasswordPopup\"");

WriteLiteral(">[% translate \'Forgot Password?\' EscapeSingleQuotes %]</a>\r\n                    </di" +
"v>\r\n                    <p");

WriteLiteral(" class=\"error\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-if=\"vm.signInForm.$submitted && vm.signInForm.userName.$error.required\"");

WriteLiteral(">[% siteMessage \'SignInInfo_UserName_Required\' %]</span>\r\n                        <sp" +
"an");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-if=\"vm.signInForm.$submitted && vm.signInForm.userName.$error.email\"");

WriteLiteral(">[% siteMessage \'SignInInfo_Email_Validation\' %]</span>\r\n                        <s" +
"pan");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-if=\"vm.signInForm.$submitted && vm.signInForm.password.$error.required\"");

WriteLiteral(">[% siteMessage \'SignInInfo_Password_Required\' %]</span>\r\n                        <sp" +
"an");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-if=\"vm.signInError\"");

WriteLiteral(" id=\"tst_signIn_generalError\"");

WriteLiteral(">{{vm.signInError}}</span>\r\n                    </p>\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"remember-me medium-6 columns\"");

WriteLiteral(" ng-show=\"vm.settings.rememberMe\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" id=\"SignInInfo_RememberMe\"");

WriteLiteral(" ng-model=\"vm.rememberMe\"");

WriteLiteral(" />\r\n                            <label");

WriteLiteral(" for=\"SignInInfo_RememberMe\"");

WriteLiteral(">[% translate \'Remember Me\' %]</label>\r\n                        </div>\r\n          " +
"              <div");

WriteLiteral(" class=\"btns medium-6 columns\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" id=\"tst_signIn_submit\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" ng-disabled=\"vm.disableSignIn\"");

WriteLiteral(" class=\"btn primary btn-sign-in\"");

WriteLiteral(" ng-click=\"vm.signIn(\'[% siteMessage \'SignInInfo_UserNamePassword_Combination\' Es" +
"capeSingleQuotes %]\')\"");

WriteLiteral(">[% translate \'Sign In\' %]</button>\r\n                        </div>\r\n              " +
"      </div>\r\n                </form>\r\n            </div>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"medium-6 large-6 columns si-acct\"");

WriteLiteral(" ng-if=\"vm.settings.allowCreateAccount\"");

WriteLiteral(">\r\n            <h3>[% translate \'Create New Account\' %]</h3>\r\n            <div");

WriteLiteral(" class=\"cm\"");

WriteLiteral(">[[Model.CreateAccountContent]]</div>\r\n            <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" id=\"tst_signIn_createNewAccount\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" ng-href=\"[% urlForPage \'CreateAccountPage\' %]?returnUrl={{ vm.encodeUriComponen" +
"t(vm.returnUrl) }}\"");

WriteLiteral(">[% translate \'Create Account\' %]</a>\r\n                <a");

WriteLiteral(" id=\"tst_signIn_checkoutAsGuest\"");

WriteLiteral(" href=\"javascript: void();\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" ng-if=\"vm.showGuestCheckout()\"");

WriteLiteral(" ng-click=\"vm.guestCheckout()\"");

WriteLiteral(">[% translate \'Checkout As Guest\' %]</a>\r\n            </div>\r\n        </div>" +
"\r\n\r\n        <div");

WriteLiteral(" ng-controller=\"ExternalProvidersController as vm\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" ng-if=\"vm.externalProviders.length > 0\"");

WriteLiteral(" class=\"medium-12 large-12 columns\"");

WriteLiteral(">\r\n                <hr />\r\n                <h4>[% translate \'Use another service " +
"to log in.\' %]</h4>\r\n\r\n                <div");

WriteLiteral(" class=\"external-providers\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" class=\"btn primary external-provider\"");

WriteLiteral(" braretia-full-redirect");

WriteLiteral(" ng-repeat=\"provider in vm.externalProviders\"");

WriteLiteral(" id=\"tst_signIn_{{::provider.caption.toLowerCase()}}\"");

WriteLiteral(" ng-href=\"{{provider.url}}\"");

WriteLiteral(" title=\"{{provider.caption}}\"");

WriteLiteral(">{{provider.caption}}</a>\r\n                </div>\r\n            </div>\r\n     " +
"       [% if Model.ExternalError != null and Model.ExternalError != \"\" -%]\r\n     " +
"       <div");

WriteLiteral(" id=\"tst_signIn_externalProviderError\"");

WriteLiteral(" class=\"messaging--error\"");

WriteLiteral(" ng-non-bindable>[[Model.ExternalError]]</div>\r\n            [% endif -%]\r\n   " +
"     </div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" id=\"forgotPasswordPopup\"");

WriteLiteral(" class=\"reveal-modal popup-forgot-pw\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n        <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n            <h2>[% translate \'Reset Password\' %]</h2>\r\n            <div");

WriteLiteral(" ng-show=\"!vm.resetPasswordSuccess\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row message\"");

WriteLiteral(">[% siteMessage \"ResetPassword_Instructions\" %]</div>\r\n                <form");

WriteLiteral(" id=\"resetPasswordForm\"");

WriteLiteral(" class=\"custom\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row email-addy\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-12\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"tst_forgotPassword_usernameField\"");

WriteLiteral("\r\n                                    data-rule-required=\"true\"");

WriteLiteral("\r\n                                    data-msg-required=\"{{\'[% siteMessage \'Fiel" +
"d_Required\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Username\' EscapeSingleQu" +
"otes %]\')}}\"");

WriteLiteral("\r\n                                    data-rule-username=\"true\"");

WriteLiteral("\r\n                                    data-msg-username=\"{{\'[% siteMessage \'Fie" +
"ld_Invalid\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Username\' EscapeSingleQu" +
"otes %]\')}}\"");

WriteLiteral("\r\n                                    data-rule-email=\"{{vm.settings.useEmailAsUs" +
"erName}}\"");

WriteLiteral("\r\n                                    data-msg-email=\"{{\'[% siteMessage \'ResetPa" +
"ssword_EmailAddress_Validation\' %]\'}}\"");

WriteLiteral("\r\n                                    ng-model=\"vm.userNameToReset\"");

WriteLiteral("\r\n                                    placeholder=\"{{vm.settings.useEmailAsUserName" +
" ? \'[% translate \'Enter email\' EscapeSingleQuotes %]\' : \'[% translate \'Enter username\' Esc" +
"apeSingleQuotes %]\'}}\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"field-validation-valid\"");

WriteLiteral(" data-valmsg-for=\"Username\"");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral("></span>\r\n                        </div>\r\n                    </div>\r\n             " +
"       <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        [% reCaptcha \'ForgotPassword\' %]\r\n                    <" +
"/div>\r\n                    <p");

WriteLiteral(" class=\"error\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" id=\"tst_forgotPassword_errorMessage\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-if=\"vm.resetPasswordError\"");

WriteLiteral(" ng-bind=\"vm.resetPasswordError\"");

WriteLiteral("></span>\r\n                    </p>\r\n                    <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" id=\"tst_forgotPassword_submitButton\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary btn-reset-password\"");

WriteLiteral(" ng-click=\"vm.resetPassword()\"");

WriteLiteral(">[% translate \'Send Email\' %]</button>\r\n                        <button");

WriteLiteral(" id=\"tst_forgotPassword_cancelButton\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn secondary btn-cancel\"");

WriteLiteral(" onclick=\"$(\'.close-reveal-modal\').click()\"");

WriteLiteral(">[% translate \'Return to sign in\' %]</button>\r\n                    </div>\r\n        " +
"        </form>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"pw-reset\"");

WriteLiteral(" ng-show=\"vm.resetPasswordSuccess\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" id=\"tst_forgotPassword_successMessage\"");

WriteLiteral(" class=\"row message\"");

WriteLiteral(">[% siteMessage \'ResetPassword_ResetPasswordEmailSent\' %]</div>\r\n                <" +
"div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary btn-done\"");

WriteLiteral(" onclick=\"$(\'.close-reveal-modal\').click()\"");

WriteLiteral(">[% translate \'Close\' %]</button>\r\n                </div>\r\n            </div>" +
"\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" id=\"changePasswordPopup\"");

WriteLiteral(" class=\"reveal-modal popup-forgot-pw\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n        <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n            <h2>[% translate \'Change Password\' %]</h2>\r\n            <div");

WriteLiteral(" class=\"cm\"");

WriteLiteral(">[[Model.ChangePasswordInstructions]]</div>\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <form");

WriteLiteral(" id=\"changePasswordForm\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row ca-form-username\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-5 large-5 columns\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" for=\"ChangePasswordInfo_UserName\"");

WriteLiteral(">[% translate \'Username\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"medium-7 large-7 columns\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"ChangePasswordInfo_UserName\"");

WriteLiteral(" name=\"ChangePasswordInfo.UserName\"");

WriteLiteral("\r\n                                   data-rule-required=\"true\"");

WriteLiteral("\r\n                                   data-msg-required=\"{{\'[% siteMessage \'Field_Re" +
"quired\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Username\' EscapeSingleQuotes" +
" %]\')}}\"");

WriteLiteral("\r\n                                   ng-model=\"vm.userName\"");

WriteLiteral(">\r\n                            " +
"<span");

WriteLiteral(" class=\"field-validation-valid\"");

WriteLiteral(" data-valmsg-for=\"ChangePasswordInfo.UserName\"");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral("></span>\r\n                        </div>\r\n                    </div>\r\n          " +
"          <div");

WriteLiteral(" class=\"row ca-form-password\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-5 large-5 columns\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" for=\"ChangePasswordInfo_Password\"");

WriteLiteral(">[% translate \'Existing Password\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"medium-7 large-7 columns\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"password\"");

WriteLiteral(" id=\"ChangePasswordInfo_Password\"");

WriteLiteral(" name=\"ChangePasswordInfo.Password\"");

WriteLiteral("\r\n                                   data-rule-required=\"true\"");

WriteLiteral("\r\n                                   data-msg-required=\"{{\'[% siteMessage \'Field_Re" +
"quired\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Password\' EscapeSingleQuotes" +
" %]\')}}\"");

WriteLiteral("\r\n                                   ng-model=\"vm.password\"");

WriteLiteral(">\r\n                " +
"            <span");

WriteLiteral(" class=\"field-validation-valid\"");

WriteLiteral(" data-valmsg-for=\"ChangePasswordInfo.Password\"");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral("></span>\r\n                        </div>\r\n                    </div>\r\n          " +
"          <div");

WriteLiteral(" class=\"row ca-form-password\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-5 large-5 columns\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" for=\"ChangePasswordInfo_NewPassword\"");

WriteLiteral(">[% translate \'New Password\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"medium-7 large-7 columns\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"password\"");

WriteLiteral(" id=\"ChangePasswordInfo_NewPassword\"");

WriteLiteral(" name=\"ChangePasswordInfo.NewPassword\"");

WriteLiteral("\r\n                                   data-rule-required=\"true\"");

WriteLiteral("\r\n                                   data-msg-required=\"{{\'[% siteMessage \'Field_Re" +
"quired\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Password\' EscapeSingleQuotes" +
" %]\')}}\"");

WriteLiteral("\r\n                                   data-rule-minlength=\"{{vm.settings.passwordM" +
"inimumLength}}\"");

WriteLiteral("\r\n                                   data-msg-minlength=\"{{\'[% siteMessage \'Chang" +
"ePasswordInfo_Password_Too_Short\' EscapeSingleQuotes %]\'.replace(\'{0}\', vm.settings.passwo" +
"rdMinimumLength)}}\"");

WriteLiteral("\r\n                                   ng-model=\"vm.newPassword\"");

WriteLiteral(">\r\n                      " +
"      <span");

WriteLiteral(" class=\"field-validation-valid\"");

WriteLiteral(" data-valmsg-for=\"ChangePasswordInfo.NewPassword\"");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral("></span>\r\n                        </div>\r\n                    </div>\r\n          " +
"          <div");

WriteLiteral(" class=\"row ca-form-retype\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-5 large-5 columns\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" for=\"ChangePasswordInfo_ConfirmPassword\"");

WriteLiteral(">[% translate \'Confirm Password\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"medium-7 large-7 columns\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"password\"");

WriteLiteral(" id=\"ChangePasswordInfo_ConfirmPassword\"");

WriteLiteral(" name=\"ChangePasswordInfo.ConfirmPassword\"");

WriteLiteral("\r\n                                   data-rule-required=\"true\"");

WriteLiteral("\r\n                                   data-msg-required=\"{{\'[% siteMessage \'Field_Re" +
"quired\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Confirm Password\' EscapeSin" +
"gleQuotes %]\')}}\"");

WriteLiteral("\r\n                                   data-rule-equalto=\"#ChangePasswordInfo_NewPas" +
"sword\"");

WriteLiteral("\r\n                                   data-msg-equalto=\"[% siteMessage \'CreateNewAc" +
"countInfo_PasswordCombination_DoesNotMatch\' %]\"");

WriteLiteral("\r\n                                   ng-model=\"vm.confirmPassword\"");

WriteLiteral(">\r\n              " +
"              <span");

WriteLiteral(" class=\"field-validation-valid\"");

WriteLiteral(" data-valmsg-for=\"ChangePasswordInfo.ConfirmPassword\"");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral("></span>\r\n                        </div>\r\n                    </div>\r\n        " +
"            <div");

WriteLiteral(" class=\"row ca-form-retype\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-12 columns manage-subs password-requirements\"");

WriteLiteral(">\r\n               " +
"             <h4>[% translate \'Password requirements\' %]:</h4>\r\n     " +
"                       <div>\r\n                                <div");

WriteLiteral(" class=\"pw-note\"");

WriteLiteral(">{{\'[% translate \'Password must be at least {0} characters long\' EscapeSingleQuote" +
"s %]\'.replace(\'{0}\', vm.settings.passwordMinimumLength)}}</div>\r\n                         " +
"       <div");

WriteLiteral(" class=\"pw-note\"");

WriteLiteral(" ng-if=\"vm.settings.minRequiredDigits\"");

WriteLiteral(">[% translate \'Password must include at least one number\' %]</div>\r\n            " +
"                    <div");

WriteLiteral(" class=\"pw-note\"");

WriteLiteral(" ng-if=\"vm.settings.minRequiredNonAlphanumericCharacters\"");

WriteLiteral(">[% translate \'Password must include at least one non alphanumeric character\' %]</d" +
"iv>\r\n                                <div");

WriteLiteral(" class=\"pw-note\"");

WriteLiteral(" ng-if=\"vm.settings.minRequiredUppercase\"");

WriteLiteral(">[% translate \'Password must include at least one uppercase character\' %]</div>\r" +
"\n                                <div");

WriteLiteral(" class=\"pw-note\"");

WriteLiteral(" ng-if=\"vm.settings.minRequiredLowercase\"");

WriteLiteral(">[% translate \'Password must include at least one lowercase character\' %]</div>\r" +
"\n                            </div>\r\n                        </div>\r\n                    </div" +
">\r\n                    <div");

WriteLiteral(" class=\"error\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-if=\"vm.changePasswordError\"");

WriteLiteral(" ng-bind=\"vm.changePasswordError\"");

WriteLiteral("></span>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" ng-click=\"vm.changePassword()\"");

WriteLiteral(">[% translate \'Change Password\' %]</button>\r\n                    </div>\r\n         " +
"       </form>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div>\r\n        <d" +
"iv");

WriteLiteral(" id=\"popup-sign-in-required\"");

WriteLiteral(" class=\"reveal-modal popup-sign-in-required\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n            <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n                <h2>[% translate \'Please Sign In or Create an Account\' %]</h2>" +
"\r\n                <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n                    <div>\r\n                        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                            <div>\r\n                                <p");

WriteLiteral(" id=\"tst_signInView_invite_message\"");

WriteLiteral(" ng-if=\"vm.invitedToList\"");

WriteLiteral(">[% siteMessage \'Lists_SignIn_Required_To_Join_List\' %]</p>\r\n                   " +
"             <p");

WriteLiteral(" id=\"tst_signInView_static_message\"");

WriteLiteral(" ng-if=\"vm.navigatedFromStaticList\"");

WriteLiteral(">\r\n                                    [% translate \'In order to view the list shared b" +
"y\' %]\r\n                                    <span");

WriteLiteral(" id=\"tst_signInView_list_owner\"");

WriteLiteral(" ng-bind=\"vm.listOwner\"");

WriteLiteral("></span>,\r\n                                    [% translate \'please sign in or creat" +
"e an account.\' %]\r\n                                </p>\r\n                            </div" +
">\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" ng-click=\"vm.closeModal(\'#popup-sign-in-required\')\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">\r\n                                [% translate \'Close\' %]\r\n                         " +
"   </button>\r\n                        </div>\r\n                    </div>\r\n                " +
"    <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r" +
"\n</div>");

        }
    }
}
#pragma warning restore 1591
