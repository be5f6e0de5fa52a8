/*
 * Writes the markup for a modal that reports an API error, as a fixed run of literal strings. The
 * modal holds a site-message heading, then either an inline error message or an iframe showing a
 * details page, and a close link. Angular bindings on a vm object pick which of the two is shown
 * at runtime.
 */
namespace ASP
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Core/ApiErrorPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_Core_ApiErrorPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_Core_ApiErrorPopup_cshtml()
        {
        }
        /// <summary>
        /// Execute has no branches, so every fragment is always written in this order. Attribute
        /// fragments must stay between the literal that opens their tag and the one that closes it.
        /// </summary>
        public override void Execute()
        {
            // The [% ... %] tokens in these literals are written out verbatim, because nothing in
            // Execute resolves them.
            WriteLiteral("<div");

            WriteLiteral(" class=\"reveal-modal api-error-popup\"");

            WriteLiteral(" data-reveal data-reveal-init");

            WriteLiteral(" style=\"max-width: 1400px\"");

            WriteLiteral(" >\r\n    <div");

            WriteLiteral(" class=\"modal-wrap\"");

            WriteLiteral(">\r\n        <p>\r\n            <b>[% siteMessage \'Core_ApiError\' %]</b>\r\n        </p>\r\n        <div");

            // This ng-if and the one on the next div test the same value in opposite ways. Exactly
            // one block survives: with no vm.detailsPath the message is bound as HTML, and with
            // one the iframe is used instead.
            WriteLiteral(" ng-if=\"!vm.detailsPath\"");

            WriteLiteral(">\r\n            <span");

            WriteLiteral(" ng-bind-html=\"vm.errorMessage\"");

            WriteLiteral("></span>\r\n        </div>\r\n        <div");

            WriteLiteral(" ng-if=\"vm.detailsPath\"");

            WriteLiteral(">\r\n            <iframe");

            WriteLiteral(" ng-src=\"{{vm.detailsPath}}\"");

            WriteLiteral(" width=\"100%\"");

            // Only the height is bound, to vm.frameHeight at runtime; the width is fixed at 100%.
            WriteLiteral(" height=\"{{vm.frameHeight}}\"");

            WriteLiteral("></iframe>\r\n        </div>\r\n        <a");

            WriteLiteral(" class=\"close-reveal-modal\"");

            WriteLiteral(">&#215;</a>\r\n    </div>\r\n</div>");
        }
    }
}
