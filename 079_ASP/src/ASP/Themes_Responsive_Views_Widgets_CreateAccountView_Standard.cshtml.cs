#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Mvc;
    
    #line 1 "..\..\Themes\Responsive\Views\Widgets\CreateAccountView\Standard.cshtml"
    using Newtonsoft.Json;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Themes\Responsive\Views\Widgets\CreateAccountView\Standard.cshtml"
    using Jalnotec.Common;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Themes\Responsive\Views\Widgets\CreateAccountView\Standard.cshtml"
    using Jalnotec.Common.Extensions;

    #line default
    #line hidden
    
    #line 18 "..\..\Themes\Responsive\Views\Widgets\CreateAccountView\Standard.cshtml"
    using RazorGenerator.Mvc;
    
    #line default
    #line hidden
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/CreateAccountView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_CreateAccountView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_CreateAccountView_Standard_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" class=\"ma-settings\"");

WriteLiteral(" ng-controller=\"CreateAccountController as vm\"");

WriteLiteral(" ng-cloak");

WriteLiteral(" home-page-url=\"[% urlForPage \'HomePage\' %]\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"medium-6 large-6 columns ca-form\"");

WriteLiteral(">\r\n            <form");

WriteLiteral(" id=\"createAccountForm\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"required-msg\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span> [% translate \'Required\' %]\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row ca-form-email\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-5 large-5 columns\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" for=\"CreateNewAccountInfo_EmailAddress\"");

WriteLiteral(">[% translate \'Email Address\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"medium-7 large-7 columns\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"CreateNewAccountInfo_EmailAddress\"");

WriteLiteral(" name=\"CreateNewAccountInfo.EmailAddress\"");

WriteLiteral("\r\n                               data-rule-required=\"true\"");

WriteLiteral("\r\n                               data-msg-required=\"{{ \'[% siteMessage \'Field_Required\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Email Address\' EscapeSingleQuotes %]\') }}\"");

WriteLiteral("\r\n                               data-rule-email=\"true\"");

WriteLiteral("\r\n                               data-msg-email=\"{{ \'[% siteMessage \'Field_Invalid\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Email Address\' EscapeSingleQuotes %]\') }}\"");

WriteLiteral("\r\n                               data-rule-maxlength=\"256\"");

WriteLiteral("\r\n                               data-msg-maxlength=\"{{ \'[% siteMessage \'Field_Too_Long\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Email Address\' EscapeSingleQuotes %]\') }}\"");

WriteLiteral("\r\n                               ng-model=\"vm.email\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"field-validation-valid\"");

WriteLiteral(" data-valmsg-for=\"CreateNewAccountInfo.EmailAddress\"");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral("></span>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row ca-form-username\"");

WriteLiteral(" ng-if=\"!vm.settings.useEmailAsUserName\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-5 large-5 columns\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" for=\"CreateNewAccountInfo_UserName\"");

WriteLiteral(">[% translate \'Username\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"medium-7 large-7 columns\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"CreateNewAccountInfo_UserName\"");

WriteLiteral(" name=\"CreateNewAccountInfo.UserName\"");

WriteLiteral("\r\n                               data-rule-required=\"true\"");

WriteLiteral("\r\n                               data-msg-required=\"{{ \'[% siteMessage \'Field_Required\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Username\' EscapeSingleQuotes %]\') }}\"");

WriteLiteral("\r\n                               data-rule-maxlength=\"256\"");

WriteLiteral("\r\n                               data-msg-maxlength=\"{{ \'[% siteMessage \'Field_Too_Long\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Username\' EscapeSingleQuotes %]\') }}\"");

WriteLiteral("\r\n                               ng-model=\"vm.userName\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"field-validation-valid\"");

WriteLiteral(" data-valmsg-for=\"CreateNewAccountInfo.UserName\"");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral("></span>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row ca-form-password\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-5 large-5 columns\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" for=\"CreateNewAccountInfo_Password\"");

WriteLiteral(">[% translate \'Password\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"medium-7 large-7 columns\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" type=\"password\"");

WriteLiteral(" id=\"CreateNewAccountInfo_Password\"");

WriteLiteral(" name=\"CreateNewAccountInfo.Password\"");

WriteLiteral("\r\n                               data-rule-required=\"true\"");

WriteLiteral("\r\n                               data-msg-required=\"{{ \'[% siteMessage \'Field_Required\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Password\' EscapeSingleQuotes %]\') }}\"");

WriteLiteral("\r\n                               data-rule-minlength=\"{{settings.passwordMinimumLength}}\"");

WriteLiteral("\r\n                               data-msg-minlength=\"{{ \'[% siteMessage \'ChangePasswordInfo_Password_Too_Short\' EscapeSingleQuotes %]\'.replace(\'{0}\', vm.settings.passwordMinimumLength) }}\"");

WriteLiteral("\r\n                               ng-model=\"vm.password\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"field-validation-valid\"");

WriteLiteral(" data-valmsg-for=\"CreateNewAccountInfo.Password\"");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral("></span>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row ca-form-retype\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-5 large-5 columns\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" for=\"CreateNewAccountInfo_ConfirmPassword\"");

WriteLiteral(">[% translate \'Confirm Password\' %]<span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"medium-7 large-7 columns\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" type=\"password\"");

WriteLiteral(" id=\"CreateNewAccountInfo_ConfirmPassword\"");

WriteLiteral(" name=\"CreateNewAccountInfo.ConfirmPassword\"");

WriteLiteral("\r\n                               data-rule-required=\"true\"");

WriteLiteral("\r\n                               data-msg-required=\"{{ \'[% siteMessage \'Field_Required\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Confirm Password\' EscapeSingleQuotes %]\') }}\"");

WriteLiteral("\r\n                               data-rule-equalto=\"#CreateNewAccountInfo_Password\"");

WriteLiteral("\r\n                               data-msg-equalto=\"[% siteMessage \'CreateNewAccountInfo_PasswordCombination_DoesNotMatch\' %]\"");

WriteLiteral("\r\n                               ng-model=\"vm.confirmPassword\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"field-validation-valid\"");

WriteLiteral(" data-valmsg-for=\"CreateNewAccountInfo.ConfirmPassword\"");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral("></span>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"newsletter\"");

WriteLiteral(" ng-if=\"vm.settings.allowSubscribeToNewsLetter\"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" class=\"input-lbl\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" id=\"CreateNewAccountInfo_NewsletterSubscription\"");

WriteLiteral(" name=\"CreateNewAccountInfo.NewsletterSubscription\"");

WriteLiteral(" ng-model=\"vm.isSubscribed\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"CreateNewAccountInfo.NewsletterSubscription\"");

WriteLiteral(" value=\"false\"");

WriteLiteral(">\r\n                        [% siteMessage \'SignIn_Sign_Up_Newsletter\' %]\r\n                    </label>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row ca-form-captcha\"");

WriteLiteral(">\r\n                    [% reCaptcha \'CreateAccount\' %]\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"error\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-if=\"vm.createError\"");

WriteLiteral(" ng-bind=\"vm.createError\"");

WriteLiteral("></span>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" ng-click=\"vm.createAccount()\"");

WriteLiteral(">[% translate \'Create Account\' %]</button>\r\n                </div>\r\n            </form>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"medium-6 large-6 columns manage-subs password-requirements\"");

WriteLiteral(">\r\n            <h4>[% translate \'Password requirements\' %]:</h4>\r\n            <div>\r\n                <div");

WriteLiteral(" class=\"pw-note\"");

WriteLiteral(">{{\'[% translate \'Password must be at least {0} characters long\' EscapeSingleQuotes %]\'.replace(\'{0}\', vm.settings.passwordMinimumLength)}}</div>\r\n                <div");

WriteLiteral(" class=\"pw-note\"");

WriteLiteral(" ng-if=\"vm.settings.minRequiredDigits\"");

WriteLiteral(">[% translate \'Password must include at least one number\' %]</div>\r\n                <div");

WriteLiteral(" class=\"pw-note\"");

WriteLiteral(" ng-if=\"vm.settings.minRequiredNonAlphanumericCharacters\"");

WriteLiteral(">[% translate \'Password must include at least one non alphanumeric character\' %]</div>\r\n                <div");

WriteLiteral(" class=\"pw-note\"");

WriteLiteral(" ng-if=\"vm.settings.minRequiredUppercase\"");

WriteLiteral(">[% translate \'Password must include at least one uppercase character\' %]</div>\r\n                <div");

WriteLiteral(" class=\"pw-note\"");

WriteLiteral(" ng-if=\"vm.settings.minRequiredLowercase\"");

WriteLiteral(">[% translate \'Password must include at least one lowercase character\' %]</div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
