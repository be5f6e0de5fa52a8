namespace ASP
{
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "..\..\Themes\Responsive\Views\Directives\List\ShareListPopup.cshtml"
    using Jalnotec.Core.Plugins.Utilities;
    
    #line default
    #line hidden
    using Jalnotec.WebFramework.Mvc;
    
    #line 2 "..\..\Themes\Responsive\Views\Directives\List\ShareListPopup.cshtml"
    using Jalnotec.WebFramework.Helpers;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/List/ShareListPopup.cshtml")]
    public partial class _Themes_Responsive_Views_Directives_List_ShareListPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_List_ShareListPopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"popup-share-list\"");

WriteLiteral(" class=\"reveal-modal popup-share-list\"");

WriteLiteral(" data-reveal data-reveal-init");

WriteLiteral("\r\n     ng-init=\"vm.defaultShareText=\'[% translate \'I\'d like to share my list of product" +
"s with you.\' EscapeSingleQuotes %]\';\r\n     vm.defaultInviteText=\'[% transla" +
"te \'I\'d like to invite you to my shared list of products.\' EscapeSingleQuote" +
"s %]\'\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(" ng-if=\"!vm.shareWizardStep\"");

WriteLiteral(">\r\n        <h2");

WriteLiteral(" id=\"tst_sharePopup_title\"");

WriteLiteral(">[% translate \'Share List\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div>\r\n                        <p");

WriteLiteral(" class=\"popup-instruction\"");

WriteLiteral(">[% siteMessage \'Lists_Send_Copy_Or_Allow_Others_Access_List\' %]</p>\r" +
"\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"list-options\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"list-question\"");

WriteLiteral(">[% translate \'How would you like to share this list?\' %]</div>\r\n           " +
"             <div");

WriteLiteral(" class=\"list-option\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" id=\"send-copy\"");

WriteLiteral(" name=\"share-mode\"");

WriteLiteral(" ng-model=\"vm.shareListOption\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" value=\"sendCopy\"");

WriteLiteral(" class=\"tst_shareList_shareListOption_sendCopy\"");

WriteLiteral(" />\r\n                            <label");

WriteLiteral(" for=\"send-copy\"");

WriteLiteral(">[% translate \'Send a copy.\' %]</label>\r\n                        </div>\r\n    " +
"                    <div");

WriteLiteral(" class=\"list-option\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" id=\"share-with-others\"");

WriteLiteral(" name=\"share-mode\"");

WriteLiteral(" ng-model=\"vm.shareListOption\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" value=\"shareList\"");

WriteLiteral(" class=\"tst_shareList_shareListOption_shareList\"");

WriteLiteral(" />\r\n                            <label");

WriteLiteral(" for=\"share-with-others\"");

WriteLiteral(">[% translate \'Allow others to view or edit this list.\' %]</label>\r\n         " +
"                   <div");

WriteLiteral(" class=\"hover-tooltip-wrapper\"");

WriteLiteral(">\r\n                                <i");

WriteLiteral(" data-dropdown=\"qtip-share-list\"");

WriteLiteral(" class=\"icon-help hover-tooltip\"");

WriteLiteral("></i>\r\n                                <span");

WriteLiteral(" id=\"qtip-share-list\"");

WriteLiteral(" class=\"f-dropdown content hover-tooltip-content\"");

WriteLiteral(" data-dropdown-content>\r\n                                    <span>[% siteMessag" +
"e \'Lists_Invite_Individuals_Or_Make_Available_To_All_Customer_Users_Tooltip\' %" +
"]</span>\r\n                                </span>\r\n                            </di" +
"v>\r\n                        </div>\r\n                    </div>\r\n              " +
"  </div>\r\n                <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" id=\"tst_sharePopup_cancel\"");

WriteLiteral(" ng-click=\"vm.closeModal(\'#popup-share-list\')\"");

WriteLiteral(" class=\"btn secondary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                    <button");

WriteLiteral(" id=\"tst_sharePopup_next\"");

WriteLiteral(" ng-click=\"vm.shareNextStep(vm.shareListOption)\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Next\' %]</button>\r\n                </div>\r\n            </di" +
"v>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal-wrap share-large\"");

WriteLiteral(" ng-if=\"vm.shareWizardStep === \'sendCopy\'\"");

WriteLiteral(">\r\n        <h2");

WriteLiteral(" id=\"tst_sharePopup_sendCopy_title\"");

WriteLiteral(">[% translate \'Send A Copy\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <form");

WriteLiteral(" name=\"vm.sendCopyForm\"");

WriteLiteral(" ng-submit=\"vm.sendACopy(\'listCopySent\')\"");

WriteLiteral(" novalidate>\r\n                <fieldset");

WriteLiteral(" ng-disabled=\"vm.isDisabled\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"row main-content\"");

WriteLiteral(">\r\n                            <div>\r\n                                <l" +
"abel");

WriteLiteral(" class=\"field-name\"");

WriteLiteral(">[% translate \'Your Name\' %]<span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                            </div>\r\n                    " +
"        <div>\r\n                                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.yourName\"");

WriteLiteral(" name=\"yourName\"");

WriteLiteral(" placeholder=\"[% translate \'Enter your name\' %]\"");

WriteLiteral(" autofocus=\"autofocus\"");

WriteLiteral(" required />\r\n                            </div>\r\n                            <" +
"div>\r\n                                <label");

WriteLiteral(" class=\"field-name\"");

WriteLiteral(">[% translate \'Recipient Email Address\' %]<span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                            </div>\r\n                    " +
"        <div>\r\n                                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.recipientEmailAddress\"");

WriteLiteral(" name=\"recipientEmailAddress\"");

WriteLiteral(" class=\"reset-bottom-margin\"");

WriteLiteral(" placeholder=\"[% translate \'Enter recipient email address\' %]\"");

WriteLiteral(" required />\r\n                            </div>\r\n                            <" +
"div");

WriteLiteral(" class=\"bottom-field-tooltip\"");

WriteLiteral(">[% siteMessage \'Lists_Use_Comma_As_Delimiter\' %]</div>\r\n                    " +
"        <div>\r\n                                <label");

WriteLiteral(" class=\"field-name\"");

WriteLiteral(">[% translate \'Message\' %]</label>\r\n                            </div>\r\n           " +
"                 <div>\r\n                                <textarea");

WriteLiteral(" ng-model=\"vm.shareMessage\"");

WriteLiteral(" braretia-limit-number-of-characters=\"300\"");

WriteLiteral(" name=\"shareMessage\"");

WriteLiteral(" ng-maxlength=\"300\"");

WriteLiteral(" maxlength=\"300\"");

WriteLiteral("></textarea>\r\n                            </div>\r\n                            <" +
"div");

WriteLiteral(" class=\"max-field-tooltip\"");

WriteLiteral(">\r\n                                <braretia-characters-left-counter");

WriteLiteral(" form-element=\"vm.sendCopyForm.shareMessage\"");

WriteLiteral(" field-model=\"vm.shareMessage\"");

WriteLiteral(" limit=\"300\"");

WriteLiteral("></braretia-characters-left-counter>\r\n                                [% transl" +
"ate \'characters left\' %].\r\n                            </div>\r\n                 " +
"       </div>\r\n                        <div");

WriteLiteral(" id=\"error\"");

WriteLiteral(" class=\"error\"");

WriteLiteral(" ng-show=\"vm.sendCopyForm.$submitted && (vm.sendCopyForm.recipientEmailAddress" +
".$error.required || vm.recipientEmailIsInvalid || vm.sendCopyForm.yourName.$err" +
"or.required)\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" ng-show=\"vm.sendCopyForm.recipientEmailAddress.$error.required\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">[% siteMessage \'Lists_Recipient_Email_Address_Required\' %]</span>\r\n          " +
"                  <span");

WriteLiteral(" ng-show=\"vm.recipientEmailIsInvalid\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">[% siteMessage \'AddressInfo_EmailAddress_Validation\' %]</span>\r\n            " +
"                <span");

WriteLiteral(" ng-show=\"vm.sendCopyForm.yourName.$error.required\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">[% siteMessage \'Lists_Your_Name_Required\' %]</span>\r\n                        " +
"</div>\r\n                        <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"back-navigation\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" id=\"tst_sharePopup_back\"");

WriteLiteral(" ng-click=\"vm.shareBackStep(\'\')\"");

WriteLiteral(" class=\"btn tertiary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Back\' %]</button>\r\n                            </div>\r\n     " +
"                       <button");

WriteLiteral(" id=\"tst_sharePopup_cancel\"");

WriteLiteral(" ng-click=\"vm.closeModal(\'#popup-share-list\')\"");

WriteLiteral(" class=\"btn secondary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                            <button");

WriteLiteral(" id=\"tst_sharePopup_send\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(">[% translate \'Send\' %]</button>\r\n                        </div>\r\n        " +
"            </div>\r\n                </fieldset>\r\n            </form>\r\n            <" +
"a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(" ng-if=\"vm.shareWizardStep === \'listCopySent\'\"");

WriteLiteral(">\r\n        <h2");

WriteLiteral(" id=\"tst_sharePopup_listCopySent_title\"");

WriteLiteral(">[% translate \'List Copy Sent\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div>\r\n                        <p");

WriteLiteral(" class=\"popup-instruction\"");

WriteLiteral(">[% translate \'A copy of your list has been sent.\' %]</p>\r\n                  " +
"  </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" id=\"tst_sharePopup_close\"");

WriteLiteral(" ng-click=\"vm.closeModal(\'#popup-share-list\')\"");

WriteLiteral(" class=\"btn secondary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Close\' %]</button>\r\n                </div>\r\n            </d" +
"iv>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(" ng-if=\"vm.shareWizardStep === \'shareList\'\"");

WriteLiteral(">\r\n        <h2");

WriteLiteral(" id=\"tst_sharePopup_shareList_title\"");

WriteLiteral(">[% translate \'Allow Others To Access List\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"list-options\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"list-question\"");

WriteLiteral(">[% siteMessage \'Lists_Share_List_Or_Make_Available_To_All_Customer_Users\' %" +
"]</div>\r\n                        <div");

WriteLiteral(" class=\"list-option\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" id=\"share-list\"");

WriteLiteral(" name=\"share-details\"");

WriteLiteral(" ng-model=\"vm.shareByOption\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" value=\"shareByEmail\"");

WriteLiteral(" class=\"tst_shareList_shareByOption_shareByEmail\"");

WriteLiteral(" />\r\n                            <label");

WriteLiteral(" for=\"share-list\"");

WriteLiteral(">[% translate \'Share list.\' %]</label>\r\n                            <div");

WriteLiteral(" class=\"hover-tooltip-wrapper\"");

WriteLiteral(">\r\n                                <i");

WriteLiteral(" data-dropdown=\"qtip-share-list-by-email\"");

WriteLiteral(" class=\"icon-help hover-tooltip\"");

WriteLiteral("></i>\r\n                                <span");

WriteLiteral(" id=\"qtip-share-list-by-email\"");

WriteLiteral(" class=\"f-dropdown content hover-tooltip-content\"");

WriteLiteral(" data-dropdown-content>\r\n                                    <span>[% siteMessa" +
"ge \'Lists_Share_List_With_Anyone_Via_Email\' %]</span>\r\n                        " +
"        </span>\r\n                            </div>\r\n                        </div" +
">\r\n                        <div");

WriteLiteral(" class=\"list-option\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" id=\"share-by-billing\"");

WriteLiteral(" name=\"share-details\"");

WriteLiteral(" ng-model=\"vm.shareByOption\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" value=\"shareByBilling\"");

WriteLiteral(" class=\"tst_shareList_shareByOption_shareByBilling\"");

WriteLiteral(" />\r\n                            <label");

WriteLiteral(" for=\"share-by-billing\"");

WriteLiteral(">[% siteMessage \'Lists_Make_List_Available_To_All_Customer_Users\' %]</label>" +
"\r\n                            <div");

WriteLiteral(" class=\"hover-tooltip-wrapper\"");

WriteLiteral(">\r\n                                <i");

WriteLiteral(" data-dropdown=\"qtip-share-list-by-billing\"");

WriteLiteral(" class=\"icon-help hover-tooltip\"");

WriteLiteral("></i>\r\n                                <span");

WriteLiteral(" id=\"qtip-share-list-by-billing\"");

WriteLiteral(" class=\"f-dropdown content hover-tooltip-content\"");

WriteLiteral(" data-dropdown-content>\r\n                                    <span>[% siteMessa" +
"ge \'Lists_Make_List_Available_To_All_Customer_Users_Tooltip\' %]</span>\r\n        " +
"                        </span>\r\n                            </div>\r\n              " +
"          </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"list-options\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"list-question\"");

WriteLiteral(">[% translate \'Allow editing?\' %]</div>\r\n                        <div");

WriteLiteral(" class=\"list-option\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" id=\"allow-edit-yes\"");

WriteLiteral(" name=\"edit-mode\"");

WriteLiteral(" ng-model=\"vm.allowEditList\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" value=\"true\"");

WriteLiteral(" class=\"tst_shareList_allowEditList_true\"");

WriteLiteral(" />\r\n                            <label");

WriteLiteral(" for=\"allow-edit-yes\"");

WriteLiteral(">[% translate \'Yes, allow editing.\' %]</label>\r\n                        </" +
"div>\r\n                        <div");

WriteLiteral(" class=\"list-option\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" id=\"allow-edit-no\"");

WriteLiteral(" name=\"edit-mode\"");

WriteLiteral(" ng-model=\"vm.allowEditList\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" value=\"false\"");

WriteLiteral(" class=\"tst_shareList_allowEditList_false\"");

WriteLiteral(" />\r\n                            <label");

WriteLiteral(" for=\"allow-edit-no\"");

WriteLiteral(">[% translate \'No, the list can only be viewed.\' %]</label>\r\n                   " +
"     </div>\r\n                    </div>\r\n                </div>\r\n                " +
"<div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"back-navigation\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" id=\"tst_sharePopup_back\"");

WriteLiteral(" ng-click=\"vm.shareBackStep(\'\')\"");

WriteLiteral(" class=\"btn tertiary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Back\' %]</button>\r\n                    </div>\r\n             " +
"       <button");

WriteLiteral(" id=\"tst_sharePopup_cancel\"");

WriteLiteral(" ng-click=\"vm.closeModal(\'#popup-share-list\')\"");

WriteLiteral(" class=\"btn secondary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                    <button");

WriteLiteral(" id=\"tst_sharePopup_next\"");

WriteLiteral(" ng-click=\"vm.shareNextStep(vm.shareByOption)\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Next\' %]</button>\r\n                </div>\r\n            </div" +
">\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal-wrap share-large\"");

WriteLiteral(" ng-if=\"vm.shareWizardStep === \'shareByBilling\'\"");

WriteLiteral(">\r\n        <h2");

WriteLiteral(" id=\"tst_sharePopup_shareByBilling_title\"");

WriteLiteral(">[% translate \'Share With Billing Account\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <form");

WriteLiteral(" name=\"vm.shareWithBillingForm\"");

WriteLiteral(">\r\n                <fieldset");

WriteLiteral(" ng-disabled=\"vm.isDisabled\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                            <div>\r\n                                <p");

WriteLiteral(" class=\"popup-instruction\"");

WriteLiteral(">[% siteMessage \'Lists_Your_List_Will_Be_Available_To_All_Customer_Users\' " +
"%]</p>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"main-content\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"check-field\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" id=\"sendNotification\"");

WriteLiteral(" ng-model=\"vm.sendNotificationToUsers\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" class=\"tst_shareList_sendNotification\"");

WriteLiteral(" />\r\n                                    <label");

WriteLiteral(" for=\"sendNotification\"");

WriteLiteral(">[% translate \'Send an email notification to users.\' %]</label>\r\n        " +
"                        </div>\r\n                                <div");

WriteLiteral(" ng-if=\"vm.sendNotificationToUsers\"");

WriteLiteral(">\r\n                                    <div>\r\n                               " +
"         <label");

WriteLiteral(" class=\"field-name\"");

WriteLiteral(">[% translate \'Message\' %]</label>\r\n                                    </" +
"div>\r\n                                    <div>\r\n                                     " +
"   <textarea");

WriteLiteral(" ng-model=\"vm.notificationMessage\"");

WriteLiteral(" braretia-limit-number-of-characters=\"300\"");

WriteLiteral(" name=\"notificationMessage\"");

WriteLiteral(" ng-maxlength=\"300\"");

WriteLiteral(" maxlength=\"300\"");

WriteLiteral("></textarea>\r\n                                    </div>\r\n                    " +
"                <div");

WriteLiteral(" class=\"max-field-tooltip\"");

WriteLiteral(">\r\n                                        <braretia-characters-left-counter");

WriteLiteral(" form-element=\"vm.shareWithBillingForm.notificationMessage\"");

WriteLiteral(" field-model=\"vm.notificationMessage\"");

WriteLiteral(" limit=\"300\"");

WriteLiteral("></braretia-characters-left-counter>\r\n                                        [" +
"% translate \'characters left\' %].\r\n                                    </div>\r" +
"\n                                </div>\r\n                            </div>\r\n   " +
"                     </div>\r\n                        <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"back-navigation\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" id=\"tst_sharePopup_back\"");

WriteLiteral(" ng-click=\"vm.shareBackStep(\'shareList\')\"");

WriteLiteral(" class=\"btn tertiary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Back\' %]</button>\r\n                            </div>\r\n    " +
"                        <button");

WriteLiteral(" id=\"tst_sharePopup_cancel\"");

WriteLiteral(" ng-click=\"vm.closeModal(\'#popup-share-list\')\"");

WriteLiteral(" class=\"btn secondary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                            <button");

WriteLiteral(" id=\"tst_sharePopup_finish\"");

WriteLiteral(" ng-click=\"vm.shareWithBilling(\'notificationSent\')\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Finish\' %]</button>\r\n                        </div>\r\n       " +
"             </div>\r\n                </fieldset>\r\n            </form>\r\n          " +
"  <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(" ng-if=\"vm.shareWizardStep === \'notificationSent\'\"");

WriteLiteral(">\r\n        <h2");

WriteLiteral(" id=\"tst_sharePopup_notificationSent_title\"");

WriteLiteral(">[% translate \'Confirmation\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div>\r\n                        <p");

WriteLiteral(" ng-if=\"!vm.sendNotificationToUsers\"");

WriteLiteral(" class=\"popup-instruction\"");

WriteLiteral(">[% translate \'Your list has been shared with all users on the billing account." +
"\' %]</p>\r\n                        <p");

WriteLiteral(" ng-if=\"vm.sendNotificationToUsers\"");

WriteLiteral(" class=\"popup-instruction\"");

WriteLiteral(">[% translate \'A notification email has been sent.\' %]</p>\r\n           " +
"         </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" id=\"tst_sharePopup_close\"");

WriteLiteral(" ng-click=\"vm.closeModal(\'#popup-share-list\')\"");

WriteLiteral(" class=\"btn secondary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Close\' %]</button>\r\n                </div>\r\n            </d" +
"iv>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal-wrap share-large\"");

WriteLiteral(" ng-if=\"vm.shareWizardStep === \'shareByEmail\'\"");

WriteLiteral(">\r\n        <h2");

WriteLiteral(" id=\"tst_sharePopup_shareByEmail_title\"");

WriteLiteral(">[% translate \'Share List: Invite others to view or edit\' %]</h2>\r\n        <" +
"div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <form");

WriteLiteral(" name=\"vm.sendInviteForm\"");

WriteLiteral(" ng-submit=\"vm.inviteOthers(\'inviteOthersSent\')\"");

WriteLiteral(" novalidate>\r\n                <fieldset");

WriteLiteral(" ng-disabled=\"vm.isDisabled\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"row main-content\"");

WriteLiteral(">\r\n                            <div>\r\n                                <l" +
"abel");

WriteLiteral(" class=\"field-name\"");

WriteLiteral(">[% translate \'Your Name\' %]<span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                            </div>\r\n                    " +
"        <div>\r\n                                <input");

WriteLiteral(" id=\"tst_ShareListPopup_invite_yourName\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.yourName\"");

WriteLiteral(" name=\"yourName\"");

WriteLiteral(" placeholder=\"[% translate \'Enter your name\' %]\"");

WriteLiteral(" autofocus=\"autofocus\"");

WriteLiteral(" required />\r\n                            </div>\r\n                            <" +
"div>\r\n                                <label");

WriteLiteral(" class=\"field-name\"");

WriteLiteral(">[% translate \'Recipient Email Address\' %]<span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                            </div>\r\n                    " +
"        <div>\r\n                                <input");

WriteLiteral(" id=\"tst_ShareListPopup_invite_email\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.recipientEmailAddress\"");

WriteLiteral(" name=\"recipientEmailAddress\"");

WriteLiteral(" class=\"reset-bottom-margin\"");

WriteLiteral(" placeholder=\"[% translate \'Enter recipient email address\' %]\"");

WriteLiteral(" required />\r\n                            </div>\r\n                            <" +
"div");

WriteLiteral(" class=\"bottom-field-tooltip\"");

WriteLiteral(">[% siteMessage \'Lists_Use_Comma_As_Delimiter\' %]</div>\r\n                    " +
"        <div>\r\n                                <label");

WriteLiteral(" class=\"field-name\"");

WriteLiteral(">[% translate \'Message\' %]</label>\r\n                            </div>\r\n           " +
"                 <div>\r\n                                <textarea");

WriteLiteral(" ng-model=\"vm.inviteMessage\"");

WriteLiteral(" braretia-limit-number-of-characters=\"300\"");

WriteLiteral(" name=\"inviteMessage\"");

WriteLiteral(" ng-maxlength=\"300\"");

WriteLiteral(" maxlength=\"300\"");

WriteLiteral("></textarea>\r\n                            </div>\r\n                            <" +
"div");

WriteLiteral(" class=\"max-field-tooltip\"");

WriteLiteral(">\r\n                                <braretia-characters-left-counter");

WriteLiteral(" form-element=\"vm.sendInviteForm.inviteMessage\"");

WriteLiteral(" field-model=\"vm.inviteMessage\"");

WriteLiteral(" limit=\"300\"");

WriteLiteral("></braretia-characters-left-counter>\r\n                                [% transl" +
"ate \'characters left\' %].\r\n                            </div>\r\n                 " +
"       </div>\r\n                        <div");

WriteLiteral(" id=\"error\"");

WriteLiteral(" class=\"error\"");

WriteLiteral(" ng-show=\"vm.sendInviteForm.$submitted && (vm.sendInviteForm.recipientEmailAd" +
"dress.$error.required || vm.recipientEmailIsInvalid || vm.sendInviteForm.yourNa" +
"me.$error.required)\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" ng-show=\"vm.sendInviteForm.recipientEmailAddress.$error.required\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">[% siteMessage \'Lists_Recipient_Email_Address_Required\' %]</span>\r\n          " +
"                  <span");

WriteLiteral(" ng-show=\"vm.recipientEmailIsInvalid\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">[% siteMessage \'AddressInfo_EmailAddress_Validation\' %]</span>\r\n            " +
"                <span");

WriteLiteral(" ng-show=\"vm.sendInviteForm.yourName.$error.required\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">[% siteMessage \'Lists_Your_Name_Required\' %]</span>\r\n                        " +
"</div>\r\n                        <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"back-navigation\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" id=\"tst_sharePopup_back\"");

WriteLiteral(" ng-click=\"vm.customBackStep ? vm.customBackStep() : vm.shareBackStep(\'share" +
"List\')\"");

WriteLiteral(" class=\"btn tertiary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Back\' %]</button>\r\n                            </div>\r\n     " +
"                       <button");

WriteLiteral(" id=\"tst_sharePopup_cancel\"");

WriteLiteral(" ng-click=\"vm.closeModal(\'#popup-share-list\')\"");

WriteLiteral(" class=\"btn secondary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                            <button");

WriteLiteral(" id=\"tst_sharePopup_send\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(">[% translate \'Send\' %]</button>\r\n                        </div>\r\n        " +
"            </div>\r\n                </fieldset>\r\n            </form>\r\n            <" +
"a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(" ng-if=\"vm.shareWizardStep === \'inviteOthersSent\'\"");

WriteLiteral(">\r\n        <h2");

WriteLiteral(" id=\"tst_sharePopup_inviteOthersSent_title\"");

WriteLiteral(">[% translate \'List Shared\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div>\r\n                        <p");

WriteLiteral(" class=\"popup-instruction\"");

WriteLiteral(">[% translate \'Your invite to the shared list has been sent.\' %]</p>\r\n     " +
"               </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" id=\"tst_sharePopup_close\"");

WriteLiteral(" ng-click=\"vm.closeModal(\'#popup-share-list\')\"");

WriteLiteral(" class=\"btn secondary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Close\' %]</button>\r\n                </div>\r\n            </d" +
"iv>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
