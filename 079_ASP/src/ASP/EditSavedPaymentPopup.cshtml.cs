/*
 * Renders a fixed HTML fragment for a modal dialog that edits a saved card. The dialog holds a
 * default flag, a nickname, a read-only masked card number, the expiration date, the cardholder
 * name and a billing address, with Cancel and Save buttons. The server writes the markup as one
 * literal and reads no model data. Every field value, visibility rule and action is wired through
 * AngularJS bindings to a client-side "vm" object. The "[% translate ... %]" tokens pass through
 * unchanged, because the page itself does not resolve them.
 */
namespace ASP
{
    #line 1 "Themes/Responsive/Views/Directives/Account/EditSavedPaymentPopup.cshtml"

#line default
#line hidden
    /// <summary>
    /// The virtual path attribute binds this class to the view path above. The model type is
    /// object, and nothing here reads it. Inputs marked data-rule-required and data-msg-required
    /// carry a required rule and its message for a client-side validator that reads those
    /// attributes. The expiration selects use the plain required attribute instead.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [global::System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Account/EditSavedPaymentPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_Account_EditSavedPaymentPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        #line hidden
        /// <summary>
        /// The constructor is empty because the page has no fields to set up before Execute runs.
        /// </summary>
        public _Themes_Responsive_Views_Directives_Account_EditSavedPaymentPopup_cshtml()
        {
        }
        /// <summary>
        /// Execute writes the entire dialog in one WriteLiteral call, so every request gets
        /// identical markup. The outer div uses Foundation Reveal attributes (reveal-modal,
        /// data-reveal, close-reveal-modal) for the modal shell. Both buttons are type="button", so
        /// clicking them never submits the form; closing and saving happen only through
        /// vm.closeModal() and vm.save().
        /// </summary>
        public override void Execute()
        {
WriteLiteral("<div id=\"popup-edit-saved-payment\" class=\"reveal-modal popup-edit-saved-payment\" data-reveal data-reveal-init>\r\n" +
"    <div class=\"modal-wrap\">\r\n" +
"        <h2>[% translate 'Edit a Card' %]</h2>\r\n" +
"        <div class=\"pop-content\">\r\n" +
"            <form id=\"editSavedPaymentForm\">\r\n" +
"                <div class=\"row\">\r\n" +
"                    <div class=\"large-6 columns\">\r\n" +
"                        <div>\r\n" +
"                            <label class=\"checkbox-label\"><input type=\"checkbox\" ng-model=\"vm.isDefault\" /> [% translate 'Make default' %]</label>\r\n" +
"                        </div>\r\n" +
"                        <div>\r\n" +
"                            <label>[% translate 'Card nickname' %]</label>\r\n" +
"                        </div>\r\n" +
"                        <div>\r\n" +
"                            <input type=\"text\" ng-model=\"vm.description\" maxlength=\"100\" />\r\n" +
"                            <label ng-if=\"vm.isDescriptionAlreadyExists\" class=\"unique-error error\">[% translate 'This nickname already exists.' %]</label>\r\n" +
"                        </div>\r\n" +
"                        <div>\r\n" +
"                            <label>[% translate 'Card number' %] <span class=\"redTxt\">*</span></label>\r\n" +
"                        </div>\r\n" +
"                        <div>\r\n" +
"                            <input type=\"text\" ng-model=\"vm.maskedCardNumber\" disabled />\r\n" +
"                        </div>\r\n" +
"                        <div ng-show=\"!vm.useSquareGateway\">\r\n" +
"                            <label>[% translate 'Expiration' %] <span class=\"redTxt\">*</span></label>\r\n" +
"                        </div>\r\n" +
"                        <div ng-show=\"!vm.useSquareGateway\" class=\"row\">\r\n" +
"                            <div class=\"large-6 columns\">\r\n" +
"                                <select ng-model=\"vm.expirationMonth\" required>\r\n" +
"                                    <option value=\"01\">[% translate 'January' %]</option>\r\n" +
"                                    <option value=\"02\">[% translate 'February' %]</option>\r\n" +
"                                    <option value=\"03\">[% translate 'March' %]</option>\r\n" +
"                                    <option value=\"04\">[% translate 'April' %]</option>\r\n" +
"                                    <option value=\"05\">[% translate 'May' %]</option>\r\n" +
"                                    <option value=\"06\">[% translate 'June' %]</option>\r\n" +
"                                    <option value=\"07\">[% translate 'July' %]</option>\r\n" +
"                                    <option value=\"08\">[% translate 'August' %]</option>\r\n" +
"                                    <option value=\"09\">[% translate 'September' %]</option>\r\n" +
"                                    <option value=\"10\">[% translate 'October' %]</option>\r\n" +
"                                    <option value=\"11\">[% translate 'November' %]</option>\r\n" +
"                                    <option value=\"12\">[% translate 'December' %]</option>\r\n" +
"                                </select>\r\n" +
"                            </div>\r\n" +
"                            <div class=\"large-6 columns\">\r\n" +
"                                <select ng-model=\"vm.expirationYear\" ng-options=\"year as year.value for year in vm.expirationYears\" required></select>\r\n" +
"                            </div>\r\n" +
"                        </div>\r\n" +
"                        <div>\r\n" +
"                            <label>[% translate 'Name on card' %] <span class=\"redTxt\">*</span></label>\r\n" +
"                        </div>\r\n" +
"                        <div>\r\n" +
"                            <input id=\"cardHolderName\" name=\"cardHolderName\" type=\"text\" ng-model=\"vm.cardHolderName\" maxlength=\"50\" data-rule-required=\"true\" data-msg-required=\"[% translate 'Name on card is required.' %]\" />\r\n" +
"                        </div>\r\n" +
"                    </div>\r\n" +
"                    <div class=\"large-6 columns\">\r\n" +
"                        <div>\r\n" +
"                            <label class=\"checkbox-label\"><input type=\"checkbox\" ng-model=\"vm.copyAddressFromBillTo\" /> [% translate 'Copy address from Bill To' %]</label>\r\n" +
"                        </div>\r\n" +
"                        <div>\r\n" +
"                            <label>[% translate 'Address Line 1' %] <span class=\"redTxt\">*</span></label>\r\n" +
"                        </div>\r\n" +
"                        <div>\r\n" +
"                            <input id=\"address1\" name=\"address1\" type=\"text\" ng-model=\"vm.address1\" maxlength=\"100\" ng-disabled=\"vm.copyAddressFromBillTo\" data-rule-required=\"true\" data-msg-required=\"[% translate 'Address Line 1 is required.' %]\" />\r\n" +
"                        </div>\r\n" +
"                        <div>\r\n" +
"                            <label>[% translate 'Address Line 2' %]</label>\r\n" +
"                        </div>\r\n" +
"                        <div>\r\n" +
"                            <input type=\"text\" ng-model=\"vm.address2\" maxlength=\"100\" ng-disabled=\"vm.copyAddressFromBillTo\" />\r\n" +
"                        </div>\r\n" +
"                        <div class=\"row\">\r\n" +
"                            <div class=\"large-6 columns\">\r\n" +
"                                <div>\r\n" +
"                                    <label>[% translate 'Country' %] <span class=\"redTxt\">*</span></label>\r\n" +
"                                </div>\r\n" +
"                                <div>\r\n" +
"                                    <select ng-model=\"vm.country\" ng-options=\"country as country.name for country in vm.countries\" ng-disabled=\"vm.copyAddressFromBillTo\"></select>\r\n" +
"                                </div>\r\n" +
"                            </div>\r\n" +
"                            <div class=\"large-6 columns\" ng-show=\"vm.country.states && vm.country.states.length > 0\">\r\n" +
"                                <div>\r\n" +
"                                    <label>[% translate 'State' %] <span class=\"redTxt\">*</span></label>\r\n" +
"                                </div>\r\n" +
"                                <div>\r\n" +
"                                    <select ng-model=\"vm.state\" ng-options=\"state as state.name for state in vm.country.states\" ng-disabled=\"vm.copyAddressFromBillTo\"></select>\r\n" +
"                                </div>\r\n" +
"                            </div>\r\n" +
"                        </div>\r\n" +
"                        <div>\r\n" +
"                            <label>[% translate 'City' %] <span class=\"redTxt\">*</span></label>\r\n" +
"                        </div>\r\n" +
"                        <div>\r\n" +
"                            <input id=\"city\" name=\"city\" type=\"text\" ng-model=\"vm.city\" maxlength=\"50\" ng-disabled=\"vm.copyAddressFromBillTo\" data-rule-required=\"true\" data-msg-required=\"[% translate 'City is required.' %]\" />\r\n" +
"                        </div>\r\n" +
"                        <div>\r\n" +
"                            <label>[% translate 'Postal Code' %] <span class=\"redTxt\">*</span></label>\r\n" +
"                        </div>\r\n" +
"                        <div>\r\n" +
"                            <input id=\"postalCode\" name=\"postalCode\" type=\"text\" ng-model=\"vm.postalCode\" maxlength=\"50\" ng-disabled=\"vm.copyAddressFromBillTo\" data-rule-required=\"true\" data-msg-required=\"[% translate 'Postal Code is required.' %]\" />\r\n" +
"                        </div>\r\n" +
"                    </div>\r\n" +
"                </div>\r\n" +
"                <div class=\"row btns\">\r\n" +
"                    <div class=\"large-12 columns\">\r\n" +
"                        <button id=\"tst_editSavedPaymentPopup_cancel_btn\" ng-click=\"vm.closeModal()\" class=\"btn tertiary btn-cancel\" type=\"button\">[% translate 'Cancel' %]</button>\r\n" +
"                        <button id=\"tst_editSavedPaymentPopup_save_btn\" ng-click=\"vm.save()\" class=\"btn primary btn-save\" type=\"button\">[% translate 'Save' %]</button>\r\n" +
"                    </div>\r\n" +
"                </div>\r\n" +
"            </form>\r\n" +
"            <a class=\"close-reveal-modal\">&#215;</a>\r\n" +
"        </div>\r\n" +
"    </div>\r\n" +
"</div>");
        }
    }
}
#pragma warning restore 1591
