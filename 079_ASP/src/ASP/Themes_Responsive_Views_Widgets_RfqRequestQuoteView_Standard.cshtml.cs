#pragma warning disable 1591

namespace ASP
{
    using System.Web.Mvc;
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/RfqRequestQuoteView/Standard.cshtml")]
    public partial class _Themes_Responsive_Views_Widgets_RfqRequestQuoteView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_RfqRequestQuoteView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"RfqController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <h1");

WriteLiteral(" ng-bind=\"!vm.isSalesRep ? \'[% translate \'Request a Quote\' EscapeSingleQuotes %]\' : \'" +
                "[% translate \'Create a Quote\' EscapeSingleQuotes %]\'\"");

WriteLiteral("></h1>\r\n    <div>\r\n        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-show=\"vm.cart.cartLines !== null && vm.cart.cartLines.length > 0\"");

WriteLiteral(">\r\n            <form novalidate");

WriteLiteral(" id=\"submitQuoteForm\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"medium-5 large-5 columns col-notes\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" ng-show=\"vm.isSalesRep\"");

WriteLiteral(" class=\"row create-for\"");

WriteLiteral(">\r\n                        <div>\r\n                            <div");

WriteLiteral(" class=\"medium-12 large-12 columns\"");

WriteLiteral(">\r\n                                <label>[% translate \'Creating quote for\' %] <em");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">([% translate \'required\' %])</em>:</label>\r\n                            </div>\r\n  " +
                          "                          <select");

WriteLiteral(" ng-model=\"vm.selectedUser\"");

WriteLiteral(" class=\"uom-selector billto-selector\"");

WriteLiteral(" name=\"users\"");

WriteLiteral(" id=\"users\"");

WriteLiteral(" autocomplete=\"off\"");

WriteLiteral("\r\n                                    data-rule-required=\"true\"");

WriteLiteral(" data-msg-required=\"[% siteMessage \'Rfq_UserIsRequired\' %]\"");

WriteLiteral(">\r\n                                <option");

WriteLiteral(" value=\"\"");

WriteLiteral(" ng-selected=\"selected\"");

WriteLiteral(">[% translate \'Select a User\' %]</option>\r\n                                " +
                          "<option");

WriteLiteral(" ng-repeat=\"user in vm.users\"");

WriteLiteral(" value=\"{{user.id}}\"");

WriteLiteral(" ng-bind=\"user.displayName\"");

WriteLiteral("></option>\r\n                            </select>\r\n                          " +
                          "  <span");

WriteLiteral(" class=\"field-validation-valid\"");

WriteLiteral(" data-valmsg-for=\"users\"");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral("></span>\r\n                        </div>\r\n                    </div>\r\n\r\n        " +
                          "            <div");

WriteLiteral(" ng-init=\"vm.isJobQuote = vm.cart.type == \'Quote\'\"");

WriteLiteral(" ng-if=\"vm.quoteSettings.jobQuoteEnabled\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" class=\"input-lbl\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" class=\"braretia-isJobQuote\"");

WriteLiteral(" id=\"IsJobQuote\"");

WriteLiteral(" name=\"IsJobQuote\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.isJobQuote\"");

WriteLiteral(" value=\"true\"");

WriteLiteral(">[% translate \'Quote for a Job\' %]\r\n                        </label>\r\n       " +
                          "                 <div");

WriteLiteral(" class=\"card-name\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" ng-model=\"vm.jobName\"");

WriteLiteral(" ng-disabled=\"!vm.isJobQuote\"");

WriteLiteral(" id=\"jobName\"");

WriteLiteral(" name=\"JobName\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" required");

WriteLiteral(" maxlength=\"50\"");

WriteLiteral("\r\n                                   placeholder=\"[% translate \'Job Name\' %]\"");

WriteLiteral(" data-val=\"true\"");

WriteLiteral(" data-val-required=\"[% siteMessage \'Rfq_Job_Name_required\' %]\"");

WriteLiteral(" />\r\n                            <span");

WriteLiteral(" class=\"field-validation-valid\"");

WriteLiteral(" data-valmsg-for=\"JobName\"");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral("></span>\r\n                        </div>\r\n                    </div>\r\n\r\n         " +
                          "           <div");

WriteLiteral(" class=\"row add-notes\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-12 columns\"");

WriteLiteral(">\r\n                            <label>[% translate \'Add Notes\' %] <em>([% translat" +
                          "e \'optional\' %])</em>:</label>\r\n                        </div>\r\n      " +
                          "                  <div");

WriteLiteral(" class=\"medium-12 large-12 columns\"");

WriteLiteral(">\r\n                            <textarea");

WriteLiteral(" rows=\"5\"");

WriteLiteral(" cols=\"45\"");

WriteLiteral(" ng-model=\"vm.notes\"");

WriteLiteral("></textarea>\r\n                        </div>\r\n                    </div>\r\n          " +
                          "      </div>\r\n                <div");

WriteLiteral(" class=\"medium-7 large-7 columns col-items\"");

WriteLiteral(">\r\n                    <braretia-cart-lines");

WriteLiteral(" cart=\"vm.cart\"");

WriteLiteral(" include-quote-required=\"true\"");

WriteLiteral(" editable=\"true\"");

WriteLiteral(" id=\"cart-grid\"");

WriteLiteral(" class=\"item-list cart-items\"");

WriteLiteral("></braretia-cart-lines>\r\n                </div>\r\n            </form>\r\n        </div>\r" +
                          "\n\r\n        <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(" ng-show=\"vm.cart.cartLines !== null && vm.cart.cartLines.length > 0\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" ng-disabled=\"vm.disableSubmit\"");

WriteLiteral("\r\n                    type=\"button\"");

WriteLiteral(" class=\"btn primary btn-submit-quote-request\"");

WriteLiteral("\r\n                    ng-click=\"vm.submitQuote(vm.isSalesRep ? \'[% urlForPage \'RfqQu" +
                          "oteDetailsPage\' %]\' : \'[% urlForPage \'RfqConfirmationPage\' %]\')\"");

WriteLiteral("\r\n                    ng-bind=\"!vm.isSalesRep ? \'[% translate \'Submit Quote R" +
                          "equest\' EscapeSingleQuotes %]\' : \'[% translate \'Create Quote Proposal\' Esc" +
                          "apeSingleQuotes %]\'\"");

WriteLiteral("></button>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" ng-show=\"vm.cart.cartLines === null || vm.cart.cartLines.length === 0\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" id=\"tst_requestQuotePage_cartIsEmpty\"");

WriteLiteral(" class=\"cart-empty\"");

WriteLiteral("><h3>[% siteMessage \'Rfq_EmptyQuoteMessage\' %]</h3></div>\r\n            <div");

WriteLiteral(" class=\"btns hide-for-small\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" class=\"btn secondary btn-continue-shopping\"");

WriteLiteral(" href=\"[% urlForPage \'HomePage\' %]\"");

WriteLiteral(">[% translate \'Continue Shopping\' %]</a>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
