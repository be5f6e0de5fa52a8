namespace ASP {
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Linq;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using Jalnotec.Admin.Extensions;
    using Jalnotec.Admin.HelperClasses;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.WebPages.HelperClasses;
    using Jalnotec.IndexingService.Search.FacetFilter;
    using Jalnotec.Messaging;
    using Jalnotec.Search.Elements;
    using Jalnotec.Search.Enums;
    using Jalnotec.Search.Interfaces;
    using Jalnotec.Search.SearchResults;
    using Jalnotec.WebFramework;
    using Jalnotec.WebFramework.Caching;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Rendering;
    using Jalnotec.WebFramework.Routing;
    using Jalnotec.WebFramework.Security;
    using Jalnotec.WebFramework.UI;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/ResetPasswordView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_ResetPasswordView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object> {
#line hidden
        public _Themes_Responsive_Views_Widgets_ResetPasswordView_Standard_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<div");

WriteLiteral(" class=\"ma-settings\"");

WriteLiteral(" ng-controller=\"ResetPasswordController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <h1");

WriteLiteral(" ng-if=\"!vm.isResettingPassword\"");

WriteLiteral(">[[Model.AccountActivationHeader]]</h1>\r\n    <h1");

WriteLiteral(" ng-if=\"vm.isResettingPassword\"");

WriteLiteral(">[[Model.ResetPasswordHeader]]</h1>\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"medium-7 large-7 columns\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"cm\"");

WriteLiteral(" ng-if=\"!vm.isResettingPassword\"");

WriteLiteral(">[[Model.AccountActivationInstructions]]</div>\r\n            <div");

WriteLiteral(" class=\"cm\"");

WriteLiteral(" ng-if=\"vm.isResettingPassword\"");

WriteLiteral(">[[Model.ResetPasswordInstructions]]</div>\r\n            <br />\r\n            <div" +
">\r\n                <form");

WriteLiteral(" id=\"resetPasswordForm\"");

WriteLiteral(" name=\"resetPasswordForm\"");

WriteLiteral(" ng-submit=\"vm.changePassword()\"");

WriteLiteral(" novalidate>\r\n                    <div");

WriteLiteral(" class=\"row ca-form-password\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-6 large-6 columns\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" for=\"ResetPasswordInfo_Password\"");

WriteLiteral(">[% translate \'New Password\'%] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"medium-6 large-6 columns\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"password\"");

WriteLiteral(" id=\"ResetPasswordInfo_Password\"");

WriteLiteral(" class=\"tst_resetPasswordPage_newPassword\"");

WriteLiteral(" name=\"ResetPasswordInfo_Password\"");

WriteLiteral("\r\n                                   required");

WriteLiteral("\r\n                                   ng-model=\"vm.password\"");

WriteLiteral(">\r\n                            <p");

WriteLiteral(" class=\"error\"");

WriteLiteral(">\r\n                                <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral("\r\n                                      ng-if=\"vm.resetPasswordForm.$submitted &&" +
" vm.resetPasswordForm.ResetPasswordInfo_Password.$error.required\"");

WriteLiteral(">\r\n                                    [% siteMessage \'CreateNewAccountInfo_Password_Re" +
"quired\' %]\r\n                                </span>\r\n                            </p>\r\n     " +
"                       <span");

WriteLiteral(" class=\"field-validation-valid\"");

WriteLiteral(" data-valmsg-for=\"ResetPasswordInfo.Password\"");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral("></span>\r\n                        </div>\r\n                    </div>\r\n                " +
"    <div");

WriteLiteral(" class=\"row ca-form-retype\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-6 large-6 columns\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" for=\"ResetPasswordInfo_ConfirmPassword\"");

WriteLiteral(">[% translate \'Confirm new password\'%] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"medium-6 large-6 columns\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"password\"");

WriteLiteral(" id=\"ResetPasswordInfo_ConfirmPassword\"");

WriteLiteral(" class=\"tst_resetPasswordPage_confirmPassword\"");

WriteLiteral(" name=\"ResetPasswordInfo_ConfirmPassword\"");

WriteLiteral("\r\n                                   required");

WriteLiteral("\r\n                                   braretia-compare-to=\"vm.password\"");

WriteLiteral("\r\n                                   ng-model=\"vm.confirmPassword\"");

WriteLiteral(" />\r\n                            <p");

WriteLiteral(" class=\"error\"");

WriteLiteral(">\r\n                                <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral("\r\n                                      ng-if=\"vm.resetPasswordForm.$submitted && vm" +
".resetPasswordForm.ResetPasswordInfo_ConfirmPassword.$error.required\"");

WriteLiteral(">\r\n                                    [% siteMessage \'CreateNewAccountInfo_ConfirmP" +
"assword_Required\' %]\r\n                                </span>\r\n                           " +
"     <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral("\r\n                                      ng-if=\"vm.resetPasswordForm.$submitted && vm" +
".resetPasswordForm.ResetPasswordInfo_ConfirmPassword.$error.compareTo\"");

WriteLiteral(">\r\n                                    [% siteMessage \'CreateNewAccountInfo_PasswordC" +
"ombination_DoesNotMatch\' %]\r\n                                </span>\r\n                        " +
"    </p>\r\n                            <span");

WriteLiteral(" class=\"field-validation-valid\"");

WriteLiteral(" data-valmsg-for=\"ResetPasswordInfo.ConfirmPassword\"");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral("></span>\r\n                        </div>\r\n                    </div>\r\n               " +
"     <div");

WriteLiteral(" class=\"error\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" id=\"tst_resetPasswordPage_errorMessage\"");

WriteLiteral(" ng-if=\"vm.changePasswordError\"");

WriteLiteral(" ng-bind=\"vm.changePasswordError\"");

WriteLiteral("></span>\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" id=\"tst_resetPasswordPage_submit\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" ng-if=\"!vm.isResettingPassword\"");

WriteLiteral(">[% translate \'Activate account\'%]</button>\r\n                        <button");

WriteLiteral(" id=\"tst_resetPasswordPage_submit\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" ng-if=\"vm.isResettingPassword\"");

WriteLiteral(">[% translate \'Reset password\'%]</button>\r\n                    </div>\r\n          " +
"      </form>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" ng-if=\"vm.hasAnyRule\"");

WriteLiteral(" class=\"medium-5 large-5 columns password-requirements\"");

WriteLiteral(">\r\n            <h5>[% translate \'Password Requirements\'%]</h5>\r\n            <div");

WriteLiteral(" ng-if=\"vm.settings.passwordMinimumRequiredLength > 0\"");

WriteLiteral(">{{\'[% translate \'Password must be at least {0} characters long\' EscapeSingleQuotes" +
" %]\'.replace(\'{0}\', vm.settings.passwordMinimumRequiredLength)}}</div>\r\n            <div");

WriteLiteral(" ng-if=\"vm.settings.passwordRequiresSpecialCharacter\"");

WriteLiteral(">[% translate \'Password must include at least one non alphanumeric character\'%]</div>\r" +
"\n            <div");

WriteLiteral(" ng-if=\"vm.settings.passwordRequiresUppercase\"");

WriteLiteral(">[% translate \'Password must include at least one uppercase character\'%]</div>\r\n       " +
"     <div");

WriteLiteral(" ng-if=\"vm.settings.passwordRequiresLowercase\"");

WriteLiteral(">[% translate \'Password must include at least one lowercase character\'%]</div>\r\n      " +
"      <div");

WriteLiteral(" ng-if=\"vm.settings.passwordRequiresDigit\"");

WriteLiteral(">[% translate \'Password must include at least one number\'%]</div>\r\n        </div>\r\n" +
"    </div>\r\n</div>\r\n\r\n<div");

WriteLiteral(" class=\"ng-cloak\"");

WriteLiteral(">\r\n    <braretia-popup-template");

WriteLiteral(" container-id=\"popup-resetPasswordSuccess\"");

WriteLiteral(" title=\"[% translate \'Password Reset Successfully\'%]\"");

WriteLiteral(">\r\n        [[Model.ResetPasswordSuccessMessage]]\r\n    </braretia-popup-template>\r\n\r\n    <" +
"braretia-popup-template");

WriteLiteral(" container-id=\"popup-accountActivationSuccess\"");

WriteLiteral(" title=\"[% translate \'Account Activation Successful\'%]\"");

WriteLiteral(">\r\n        [[Model.AccountActivationSuccessMessage]]\r\n    </braretia-popup-template>\r\n<" +
"/div>");

        }
    }
}
#pragma warning restore 1591
