/*
 * Writes a cookie privacy banner with the policy text, an accept button and a close button. The
 * whole banner is present only while ctrl.showPopup is true. The two buttons call different
 * controller methods, ctrl.accept() and ctrl.hidePopup().
 */
namespace ASP
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Core/CookiePrivacyPolicyPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_Core_CookiePrivacyPolicyPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_Core_CookiePrivacyPolicyPopup_cshtml()
        {
        }
        public override void Execute()
        {
            WriteLiteral("<div");

            WriteLiteral(" class=\"cookie-privacy-policy-popup\"");

            // ng-if drops the banner from the page when ctrl.showPopup is false. ng-cloak keeps it
            // hidden until Angular has compiled it.
            WriteLiteral(" ng-if=\"ctrl.showPopup\"");

            WriteLiteral(" ng-cloak>\r\n    <div");

            WriteLiteral(" class=\"policy-text\"");

            WriteLiteral(">[% siteMessage \'Core_CookiePrivacyPolicy\' %]</div>\r\n    <div");

            WriteLiteral(" class=\"policy-btns\"");

            WriteLiteral(">\r\n        <button");

            WriteLiteral(" class=\"policy-accept btn secondary\"");

            // Accept and close are separate handlers, so closing the banner does not go through
            // ctrl.accept().
            WriteLiteral(" ng-click=\"ctrl.accept()\"");

            WriteLiteral(">[% siteMessage \'Core_CookiePrivacyPolicyAccept\' %]</button>\r\n        <button");

            WriteLiteral(" class=\"policy-hide btn\"");

            WriteLiteral(" ng-click=\"ctrl.hidePopup()\"");

            WriteLiteral(">\r\n            <i");

            WriteLiteral(" class=\"icon-close\"");

            WriteLiteral("></i>\r\n        </button>\r\n    </div>\r\n</div>");
        }
    }
}
