/*
 * Renders the user-import dialog plus three companion dialogs for progress, row errors and
 * success, all nested inside the outer #popup-import-vmi-user element. Execute only writes fixed
 * HTML fragments in sequence; everything dynamic happens in the browser through the vm controller.
 * Browse stands in for a hidden file input, whose change handler hands the file to vm.setFile, and
 * Import calls vm.uploadFile. The remaining dialogs display progress, the per-row errors from
 * vm.errorUsers, and the count in vm.importedUsersCount. Translation and site message tokens pass
 * through unresolved.
 */
namespace ASP
{
    #line hidden
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Net;
    using global::System.Web;
    using global::System.Web.Helpers;
    using global::System.Web.Security;
    using global::System.Web.UI;
    using global::System.Web.WebPages;
    
    /// <summary>
    /// Binds the class to the virtual path of the VmiUsers import view.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/VmiUsers/ImportVmiUserPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_VmiUsers_ImportVmiUserPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_VmiUsers_ImportVmiUserPopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"popup-import-vmi-user\"");

WriteLiteral(" class=\"reveal-modal popup-import-vmi-user\"");

WriteLiteral(" data-reveal");

WriteLiteral(" data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <h2>[% translate \'Import Users\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row modal-text\"");

WriteLiteral(">\r\n                <p>[% siteMessage \'Vmi_VmiUserImport_Instructions\' %]</p>\r\n   " +
             "             <a");

WriteLiteral(" target=\"_blank\"");

// The download attribute supplies the suggested file name when the static CSV template is saved.
WriteLiteral(" href=\"/SystemResources/Excel/VMIImport_userProfiles.csv\"");

WriteLiteral(" download=\"VMIImport_userProfiles.csv\"");

WriteLiteral(">[% translate \'Download Template\' %]</a>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"oui-browse\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" id=\"buttonFileUpload\"");

WriteLiteral(" class=\"primary btn dark-blue\"");

// The file input below is hidden with display none, so this button, through
// vm.onButtonFileUploadClick, is the visible control in this block for choosing a file.
WriteLiteral(" ng-click=\"vm.onButtonFileUploadClick()\"");

WriteLiteral(">[% translate \'Browse\' %]</button>\r\n                    <input");

WriteLiteral(" id=\"hiddenFileUpload\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(" type=\"file\"");

// This is a plain DOM onchange handler rather than an Angular directive. It reads the scope stored
// under the element's '_scope' data key and passes the input element itself to vm.setFile. If that
// data entry is absent, reading .vm on undefined throws and no file is set.
WriteLiteral(" onchange=\"angular.element(this).data(\'_scope\').vm.setFile(this)\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" class=\"file-title\"");

// EscapeSingleQuotes matters because the translated text sits inside a single-quoted Angular
// string, where an apostrophe in the translation would end the literal. When vm.fileName is empty
// or undefined the placeholder shows; otherwise the file name shows.
WriteLiteral(" ng-bind=\"!vm.fileName ? \'[% translate \'No file selected.\' EscapeSingleQuotes %]\' : v" +
             "m.fileName\"");

WriteLiteral("></span>\r\n                </div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"first-row-option\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" id=\"firstRowCheckbox\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.firstRowHeading\"");

// The verbatim string doubles its quotes. It closes the checkbox, writes its label, and opens the
// message container; that container's showing class is static, and ng-show on the next line
// decides its visibility.
WriteLiteral(@"/><label for=""firstRowCheckbox"">[% translate 'First row is column headings' %]</label>
            </div>
            <div class=""oui-message showing""");

// The container appears when either error flag is set. The two inner blocks are independent, so
// both messages show when vm.badFile and vm.uploadLimitExceeded are both true.
WriteLiteral(" ng-show=\"vm.badFile || vm.uploadLimitExceeded\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"upload-error\"");

WriteLiteral(" ng-show=\"vm.badFile\"");

WriteLiteral(">\r\n                    [% siteMessage \'Vmi_VmiUserImport_UploadError\' %]\r\n        " +
             "        </div>\r\n                <div");

WriteLiteral(" class=\"upload-error\"");

WriteLiteral(" ng-show=\"vm.uploadLimitExceeded\"");

WriteLiteral(">\r\n                    [% siteMessage \'Vmi_VmiUserImport_RowsLimitExceeded\' %]\r\n       " +
             "         </div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" ng-click=\"vm.closeModal()\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                <button");

WriteLiteral(" ng-click=\"vm.uploadFile()\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Import\' %]</button>\r\n            </div>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" id=\"userImportingPopup\"");

WriteLiteral(" class=\"reveal-modal address-error-popup ma-user-import\"");

WriteLiteral(" data-reveal");

// Setting close_on_background_click to false stops clicks outside the progress dialog from
// dismissing it while an import runs; the issues dialog below uses the same option.
WriteLiteral(" data-options=\"close_on_background_click: false;\"");

WriteLiteral(" data-reveal-init>\r\n        <div");

WriteLiteral(" class=\"modal-wrap ou-modal\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"loader\"");

// The heading text depends on vm.uploadCancelled: false shows 'Importing Users', and true shows
// 'Cancelling Import'.
WriteLiteral("></div>\r\n            <h3>{{(!vm.uploadCancelled) ? \"[% translate \'Importing Users\' " +
             "EscapeSingleQuotes %]\" : \"[% translate \'Cancelling Import\' EscapeSingleQuotes %]\"}" +
             "}</h3>\r\n            <button");

WriteLiteral(" class=\"btn tertiary slim no-margin-bottom\"");

WriteLiteral(" ng-click=\"vm.cancelUpload()\"");

WriteLiteral(" ng-show=\"vm.allowCancel\"");

WriteLiteral(" ng-enable=\"!vm.uploadCancelled\"");

WriteLiteral(">[% translate \'Cancel Import\' %]</button>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" id=\"userImportingIssuesPopup\"");

WriteLiteral(" class=\"reveal-modal popup-user-importing-issues popup-share ma-user-import\"");

WriteLiteral(" data-options=\"close_on_background_click: false;\"");

WriteLiteral(" data-reveal");

WriteLiteral(" data-reveal-init>\r\n        <div");

WriteLiteral(" class=\"ou-modal issues wide modal-wrap\"");

WriteLiteral(">\r\n            <i");

WriteLiteral(" class=\"exclamation-triangle\"");

WriteLiteral("></i>\r\n            <h3");

WriteLiteral(" class=\"underline\"");

WriteLiteral(">[% siteMessage \'Vmi_VmiUserImport_Error\' %]:</h3>\r\n            <div");

WriteLiteral(" class=\"ou-table-wrapper\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" class=\"ou-issues-table\"");

WriteLiteral(">\r\n                    <thead>\r\n                    <tr>\r\n                        <" +
             "td");

WriteLiteral(" class=\"up-row-num\"");

WriteLiteral(">[% translate \'Row #\' %]</td>\r\n                        <td");

WriteLiteral(" class=\"up-item-num\"");

WriteLiteral(">[% translate \'User Name\' %]</td>\r\n                        <td");

WriteLiteral(" class=\"up-um\"");

WriteLiteral(">[% translate \'Vmi Locations\' %]</td>\r\n                        <td");

WriteLiteral(" class=\"up-um\"");

WriteLiteral(">[% translate \'Role\' %]</td>\r\n                        <td");

WriteLiteral(" class=\"up-reason\"");

WriteLiteral(">[% translate \'Reason\' %]</td>\r\n                    </tr>\r\n                    <" +
             "/thead>\r\n                    <tbody>\r\n                    <tr");

WriteLiteral(" class=\"tst_orderUpload_issueRow\"");

// Writes one table row per entry in vm.errorUsers. The cells bind index, userName, vmiLocations
// and role directly, so any cell stays blank when its entry lacks that property.
WriteLiteral(" ng-repeat=\"errorUser in vm.errorUsers\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" class=\"up-row-num\"");

WriteLiteral(" ng-bind=\"errorUser.index\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"up-item-num\"");

WriteLiteral(" ng-bind=\"errorUser.userName\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"up-um\"");

WriteLiteral(" ng-bind=\"errorUser.vmiLocations\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"up-um\"");

WriteLiteral(" ng-bind=\"errorUser.role\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"up-reason\"");

WriteLiteral(">\r\n                            <span");

// Only the error codes 'NotFound' and 'InvalidRole' produce a reason. An entry with any other
// error value leaves the Reason cell empty.
WriteLiteral(" ng-if=\"errorUser.error === \'NotFound\'\"");

WriteLiteral(">[% siteMessage \'User_Not_Found\' %]</span>\r\n                            <span" +
             "");

WriteLiteral(" ng-if=\"errorUser.error === \'InvalidRole\'\"");

WriteLiteral(">[% translate \'Invalid VMI Role\' %]</span>\r\n                        </td>\r\n     " +
             "               </tr>\r\n                    </tbody>\r\n                </table" +
             ">\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"button-container\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" class=\"btn primary dark-blue slim no-margin-bottom continue-button\"");

// For example, with vm.users undefined or [] the button is disabled; with one or more users,
// clicking it calls vm.importVmiUsers.
WriteLiteral(" ng-disabled=\"!vm.users || vm.users.length === 0\"");

WriteLiteral(" ng-click=\"vm.importVmiUsers()\"");

WriteLiteral(">[% translate \'Continue Importing\' %]</button>\r\n                <button");

WriteLiteral(" class=\"btn tertiary slim no-margin-bottom\"");

// Cancel Upload calls vm.closeIssuesPopup instead of vm.closeModal, so this dialog is dismissed
// through its own controller action.
WriteLiteral(" ng-click=\"vm.closeIssuesPopup()\"");

WriteLiteral(">[% translate \'Cancel Upload\' %]</button>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral("></div>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" id=\"userImportingSuccessPopup\"");

WriteLiteral(" class=\"reveal-modal popup-share ma-user-import\"");

WriteLiteral(" data-reveal>\r\n        <div");

WriteLiteral(" class=\"ou-modal modal-wrap success\"");

WriteLiteral(">\r\n            <i");

WriteLiteral(" class=\"fa fa-check\"");

// The count is interpolated before the translated phrase, so a vm.importedUsersCount of 12 reads
// as '12 users imported.' once the token is translated.
WriteLiteral("></i>\r\n            <h3>{{vm.importedUsersCount}} [% translate \'users imported\'" +
             " %].</h3>\r\n            <button");

WriteLiteral(" class=\"btn primary dark-blue slim no-margin-bottom\"");

WriteLiteral(" ng-click=\"vm.hideImportSuccessPopup()\"");

// These closing tags end the success dialog and then the outer import dialog, which is why all
// three companion dialogs sit inside it.
WriteLiteral(">[% translate \'Close\' %]</button>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
