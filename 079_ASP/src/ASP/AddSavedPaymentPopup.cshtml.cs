#pragma warning disable 1591

namespace ASP
{
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using Jalnotec.Admin.ViewHelpers;
    using Jalnotec.Admin.ViewHelpers.Extensions;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.UI.Utilities;
    using Jalnotec.Core.UI.Utilities.Storefront;
    using Jalnotec.Core.Utilities;
    using Jalnotec.Core.WebFramework;
    using Jalnotec.Modules.ContentLibrary;
    using Jalnotec.Plugins.UI;
    using Jalnotec.WebFramework.Mvc.ViewPages;
    using RazorGenerator.Mvc;
    
    [PageVirtualPath("~/Themes/Responsive/Views/Directives/Account/AddSavedPaymentPopup.cshtml")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public partial class _Themes_Responsive_Views_Directives_Account_AddSavedPaymentPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_Account_AddSavedPaymentPopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"popup-add-saved-payment\"");

WriteLiteral(" class=\"reveal-modal popup-add-saved-payment\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <h2>[% translate \'Add a Card\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <form");

WriteLiteral(" id=\"addSavedPaymentForm\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"large-6 columns\"");

WriteLiteral(">\r\n                        <div>\r\n                            <label");

WriteLiteral(" class=\"checkbox-label\"");

WriteLiteral("><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.isDefault\"");

WriteLiteral(" /> [% translate \'Make default\' %]</label>\r\n                        </div>\r\n       " +
"                 <div");

WriteLiteral(" ng-show=\"vm.useTokenExGateway\"");

WriteLiteral(">\r\n                            <div>\r\n                                <label>[" +
"% translate \'Card nickname\' %]</label>\r\n                            </div>\r\n        " +
"                    <div>\r\n                                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.description\"");

WriteLiteral(" maxlength=\"100\"");

WriteLiteral(" />\r\n                                <label");

WriteLiteral(" ng-if=\"vm.isDescriptionAlreadyExists\"");

WriteLiteral(" class=\"unique-error error\"");

WriteLiteral(">[% translate \'This nickname already exists.\' %]</label>\r\n                            </" +
"div>\r\n                            <div>\r\n                                <label>[% tran" +
"slate \'Card number\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                            </div>\r\n                            <di" +
"v>\r\n                                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" disabled");

WriteLiteral(" ng-show=\"!vm.tokenExIframeIsLoaded\"");

WriteLiteral(" />\r\n                                <div");

WriteLiteral(" id=\"addTokenExCardNumber\"");

WriteLiteral(" class=\"tokenex-iframe-block\"");

WriteLiteral(" ng-show=\"vm.tokenExIframeIsLoaded\"");

WriteLiteral("></div>\r\n                                <label");

WriteLiteral(" ng-if=\"vm.isInvalidCardNumber\"");

WriteLiteral(" class=\"tokenex-error error\"");

WriteLiteral(">[% translate \'Credit card number is invalid.\' %]</label>\r\n                           " +
"     <label");

WriteLiteral(" ng-if=\"vm.isCardAlreadyExists\"");

WriteLiteral(" class=\"tokenex-error error\"");

WriteLiteral(">[% translate \'This card already exists.\' %]</label>\r\n                             " +
"   <label");

WriteLiteral(" ng-if=\"vm.errorMessage\"");

WriteLiteral(" class=\"tokenex-error error\"");

WriteLiteral(">{{vm.errorMessage}}</label>\r\n                            </div>\r\n                   " +
"         <div>\r\n                                <label>[% translate \'Expiration\' %] <sp" +
"an");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                            </div>\r\n                          " +
"  <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"large-6 columns\"");

WriteLiteral(">\r\n                                    <select");

WriteLiteral(" ng-model=\"vm.expirationMonth\"");

WriteLiteral(" required>\r\n                                        <option");

WriteLiteral(" value=\"01\"");

WriteLiteral(">[% translate \'January\' %]</option>\r\n                                        <opti" +
"on");

WriteLiteral(" value=\"02\"");

WriteLiteral(">[% translate \'February\' %]</option>\r\n                                        <opti" +
"on");

WriteLiteral(" value=\"03\"");

WriteLiteral(">[% translate \'March\' %]</option>\r\n                                        <opti" +
"on");

WriteLiteral(" value=\"04\"");

WriteLiteral(">[% translate \'April\' %]</option>\r\n                                        <opti" +
"on");

WriteLiteral(" value=\"05\"");

WriteLiteral(">[% translate \'May\' %]</option>\r\n                                        <option" +
"");

WriteLiteral(" value=\"06\"");

WriteLiteral(">[% translate \'June\' %]</option>\r\n                                        <optio" +
"n");

WriteLiteral(" value=\"07\"");

WriteLiteral(">[% translate \'July\' %]</option>\r\n                                        <optio" +
"n");

WriteLiteral(" value=\"08\"");

WriteLiteral(">[% translate \'August\' %]</option>\r\n                                        <opt" +
"ion");

WriteLiteral(" value=\"09\"");

WriteLiteral(">[% translate \'September\' %]</option>\r\n                                        " +
"<option");

WriteLiteral(" value=\"10\"");

WriteLiteral(">[% translate \'October\' %]</option>\r\n                                        <o" +
"ption");

WriteLiteral(" value=\"11\"");

WriteLiteral(">[% translate \'November\' %]</option>\r\n                                        <" +
"option");

WriteLiteral(" value=\"12\"");

WriteLiteral(">[% translate \'December\' %]</option>\r\n                                    </selec" +
"t>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"large-6 columns\"");

WriteLiteral(">\r\n                                    <select");

WriteLiteral(" ng-model=\"vm.expirationYear\"");

WriteLiteral(" ng-options=\"year as year.value for year in vm.expirationYears\"");

WriteLiteral(" required></select>\r\n                                </div>\r\n                          " +
"  </div>\r\n                            <div>\r\n                                <label>[% tr" +
"anslate \'Name on card\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                            </div>\r\n                            <" +
"div>\r\n                                <input");

WriteLiteral(" id=\"cardHolderName\"");

WriteLiteral(" name=\"cardHolderName\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.cardHolderName\"");

WriteLiteral(" maxlength=\"50\"");

WriteLiteral(" data-rule-required=\"true\"");

WriteLiteral(" data-msg-required=\"[% translate \'Name on card is required.\' %]\"");

WriteLiteral(" />\r\n                            </div>\r\n                        </div>\r\n           " +
"             <div");

WriteLiteral(" ng-show=\"vm.usePaymetricGateway\"");

WriteLiteral(">\r\n                            <iframe");

WriteLiteral(" id=\"paymetricIframe\"");

WriteLiteral(" class=\"paymetric-iframe-block\"");

WriteLiteral(" style=\"width:100%;\"");

WriteLiteral(" ></iframe>\r\n                        </div>\r\n                        <div");

WriteLiteral(" ng-show=\"vm.useSquareGateway\"");

WriteLiteral(">\r\n                            <div>\r\n                                <label>[" +
"% translate \'Card nickname\' %]</label>\r\n                            </div>\r\n        " +
"                    <div>\r\n                                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.description\"");

WriteLiteral(" maxlength=\"100\"");

WriteLiteral(" />\r\n                                <label");

WriteLiteral(" ng-if=\"vm.isDescriptionAlreadyExists\"");

WriteLiteral(" class=\"unique-error error\"");

WriteLiteral(">[% translate \'This nickname already exists.\' %]</label>\r\n                            </" +
"div>\r\n                            <div>\r\n                                <label>[% tran" +
"slate \'Name on card\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                            </div>\r\n                            <" +
"div>\r\n                                <input");

WriteLiteral(" id=\"cardHolderName\"");

WriteLiteral(" name=\"cardHolderName\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.cardHolderName\"");

WriteLiteral(" maxlength=\"50\"");

WriteLiteral(" data-rule-required=\"true\"");

WriteLiteral(" data-msg-required=\"[% translate \'Name on card is required.\' %]\"");

WriteLiteral(" />\r\n                            </div>\r\n                            <div");

WriteLiteral(" id=\"square-container\"");

WriteLiteral(" style=\"width:100%;\"");

WriteLiteral("></div>\r\n                        </div>\r\n                    </div>\r\n              " +
"      <div");

WriteLiteral(" class=\"large-6 columns\"");

WriteLiteral(">\r\n                        <div>\r\n                            <label");

WriteLiteral(" class=\"checkbox-label\"");

WriteLiteral("><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.copyAddressFromBillTo\"");

WriteLiteral(" /> [% translate \'Copy address from Bill To\' %]</label>\r\n                        </div" +
">\r\n                        <div>\r\n                            <label>[% translate \'Addre" +
"ss Line 1\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                        </div>\r\n                        <div>\r" +
"\n                            <input");

WriteLiteral(" id=\"address1\"");

WriteLiteral(" name=\"address1\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.address1\"");

WriteLiteral(" maxlength=\"100\"");

WriteLiteral(" ng-disabled=\"vm.copyAddressFromBillTo\"");

WriteLiteral(" data-rule-required=\"true\"");

WriteLiteral(" data-msg-required=\"[% translate \'Address Line 1 is required.\' %]\"");

WriteLiteral(" />\r\n                        </div>\r\n                        <div>\r\n              " +
"              <label>[% translate \'Address Line 2\' %]</label>\r\n                        " +
"</div>\r\n                        <div>\r\n                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.address2\"");

WriteLiteral(" maxlength=\"100\"");

WriteLiteral(" ng-disabled=\"vm.copyAddressFromBillTo\"");

WriteLiteral(" />\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"large-6 columns\"");

WriteLiteral(">\r\n                                <div>\r\n                                    <labe" +
"l>[% translate \'Country\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                                </div>\r\n                         " +
"       <div>\r\n                                    <select");

WriteLiteral(" ng-model=\"vm.country\"");

WriteLiteral(" ng-options=\"country as country.name for country in vm.countries\"");

WriteLiteral(" ng-disabled=\"vm.copyAddressFromBillTo\"");

WriteLiteral("></select>\r\n                                </div>\r\n                            </div" +
">\r\n                            <div");

WriteLiteral(" class=\"large-6 columns\"");

WriteLiteral(" ng-show=\"vm.country.states && vm.country.states.length > 0\"");

WriteLiteral(">\r\n                                <div>\r\n                                    <labe" +
"l>[% translate \'State\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                                </div>\r\n                         " +
"       <div>\r\n                                    <select");

WriteLiteral(" ng-model=\"vm.state\"");

WriteLiteral(" ng-options=\"state as state.name for state in vm.country.states\"");

WriteLiteral(" ng-disabled=\"vm.copyAddressFromBillTo\"");

WriteLiteral("></select>\r\n                                </div>\r\n                            </div" +
">\r\n                        </div>\r\n                        <div>\r\n                       " +
"     <label>[% translate \'City\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                        </div>\r\n                        <div" +
">\r\n                            <input");

WriteLiteral(" id=\"city\"");

WriteLiteral(" name=\"city\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.city\"");

WriteLiteral(" maxlength=\"50\"");

WriteLiteral(" ng-disabled=\"vm.copyAddressFromBillTo\"");

WriteLiteral(" data-rule-required=\"true\"");

WriteLiteral(" data-msg-required=\"[% translate \'City is required.\' %]\"");

WriteLiteral(" />\r\n                        </div>\r\n                        <div");

WriteLiteral(" ng-show=\"!vm.useSquareGateway\"");

WriteLiteral(">\r\n                            <label>[% translate \'Postal Code\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                        </div>\r\n                        <div");

WriteLiteral(" ng-show=\"!vm.useSquareGateway\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" id=\"postalCode\"");

WriteLiteral(" name=\"postalCode\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.postalCode\"");

WriteLiteral(" maxlength=\"50\"");

WriteLiteral(" ng-disabled=\"vm.copyAddressFromBillTo\"");

WriteLiteral(" data-rule-required=\"true\"");

WriteLiteral(" data-msg-required=\"[% translate \'Postal Code is required.\' %]\"");

WriteLiteral(" />\r\n                        </div>\r\n                    </div>\r\n                </div>" +
"\r\n                <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"large-12 columns\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" id=\"tst_addSavedPaymentPopup_cancel_btn\"");

WriteLiteral(" ng-click=\"vm.closeModal()\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                        <button");

WriteLiteral(" id=\"tst_addSavedPaymentPopup_save_btn\"");

WriteLiteral(" ng-click=\"vm.save()\"");

WriteLiteral(" class=\"btn primary btn-save\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Save\' %]</button>\r\n                    </div>\r\n                </div>\r\n" +
"            </form>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
