#pragma warning disable 1591

namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.UI;
    using System.Web.WebPages;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Catalog/VmiLocationImportPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_Catalog_VmiLocationImportPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_Catalog_VmiLocationImportPopup_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("<div");

WriteLiteral(" id=\"VmiLocationImportPopup\"");

WriteLiteral(" class=\"reveal-modal popup-import-location\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <h2>[% translate \'Import Locations\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"medium-6 large-6 columns location-upload-input\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"oui-box\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"oui-browse\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" id=\"buttonFileUpload\"");

WriteLiteral(" class=\"primary btn dark-blue\"");

WriteLiteral(" ng-click=\"vm.onButtonFileUploadClick()\"");

WriteLiteral(">[% translate \'Browse\' %]</button>\r\n                        <input");

WriteLiteral(" id=\"hiddenFileUpload\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(" type=\"file\"");

WriteLiteral(" onchange=\"angular.element(this).data(\'_scope\').vm.setFile(this)\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" id=\"tst_locationUpload_fileTitle\"");

WriteLiteral(" class=\"file-title\"");

WriteLiteral(" ng-bind=\"!vm.fileName ? \'[% translate \'No file selected.\' EscapeSingleQuotes %]\' : vm.fileName\"");

WriteLiteral("></span>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"first-row-option\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" id=\"firstRowCheckbox\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.firstRowHeading\"");

WriteLiteral("/><label");

WriteLiteral(" for=\"firstRowCheckbox\"");

WriteLiteral(">[% translate \'First row is column headings\' %]</label>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"oui-message showing\"");

WriteLiteral(" ng-show=\"vm.badFile || vm.uploadLimitExceeded\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" id=\"tst_locationUpload_badFile\"");

WriteLiteral(" class=\"upload-error\"");

WriteLiteral(" ng-show=\"vm.badFile\"");

WriteLiteral(">\r\n                            [% siteMessage \'VmiLocationUpload_Failure\' %]\r\n                        </div>\r\n                        <div");

WriteLiteral(" id=\"tst_locationUpload_uploadLimitExceeded\"");

WriteLiteral(" class=\"upload-error\"");

WriteLiteral(" ng-show=\"vm.uploadLimitExceeded\"");

WriteLiteral(">\r\n                            [% siteMessage \'LocationUpload_RowsLimitExceeded\' %]\r\n                        </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"oui-locations\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" id=\"tst_locationUpload_uploadFile\"");

WriteLiteral(" class=\"primary btn\"");

WriteLiteral(" ng-click=\"vm.uploadFile()\"");

WriteLiteral(" ng-disabled=\"!vm.file || vm.badFile\"");

WriteLiteral(">[% translate \'Upload VMI Locations\' %]</button>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"medium-6 large-6 columns location-upload-instructions\"");

WriteLiteral(">\r\n                <div>\r\n                    [% siteMessage \'VmiLocationUpload_Instructions_Line1_Part1\' %] <a");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(" href=\"/SystemResources/Excel/VMIImport_LocationsTemplate.csv\"");

WriteLiteral(" download=\"VMIImport_LocationsTemplate.csv\"");

WriteLiteral(">[% translate \'Download the template\' %]</a>  [% siteMessage \'VmiLocationUpload_Instructions_Line1_Part2\' %]\r\n                </div>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" id=\"locationUploadingIssuesPopup\"");

WriteLiteral(" class=\"reveal-modal popup-share ma-location-upload\"");

WriteLiteral(" data-options=\"close_on_background_click: false;\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n                <div");

WriteLiteral(" class=\"ou-modal issues wide modal-wrap\"");

WriteLiteral(">\r\n                    <i");

WriteLiteral(" class=\"exclamation-triangle\"");

WriteLiteral("></i>\r\n                    <h3");

WriteLiteral(" ng-if=\"!vm.fullFileError\"");

WriteLiteral(" class=\"underline\"");

WriteLiteral(">[% siteMessage \'VmiLocationUpload_Failure\' %]:</h3>\r\n                    <h3");

WriteLiteral(" ng-if=\"vm.fullFileError\"");

WriteLiteral(" class=\"underline\"");

WriteLiteral(">[% siteMessage \'VmiLocationUpload_Failure\' %].</h3>\r\n                    <div");

WriteLiteral(" ng-if=\"!vm.fullFileError\"");

WriteLiteral(" class=\"ou-table-wrapper\"");

WriteLiteral(">\r\n                        <table");

WriteLiteral(" class=\"ou-issues-table\"");

WriteLiteral(">\r\n                            <thead>\r\n                            <tr>\r\n                                <td");

WriteLiteral(" class=\"up-row-num\"");

WriteLiteral(">[% translate \'Row #\' %]</td>\r\n                                <td");

WriteLiteral(" class=\"up-item-num\"");

WriteLiteral(">[% translate \'Bill To\' %]</td>\r\n                                <td");

WriteLiteral(" class=\"up-qty\"");

WriteLiteral(">[% translate \'Ship To\' %]</td>\r\n                                <td");

WriteLiteral(" class=\"up-um\"");

WriteLiteral(">[% translate \'Location Name\' %]</td>\r\n                                <td");

WriteLiteral(" class=\"up-reason\"");

WriteLiteral(">[% translate \'Reason\' %]</td>\r\n                            </tr>\r\n                            </thead>\r\n                            <tbody>\r\n                            <tr");

WriteLiteral(" class=\"tst_locationUpload_issueRow\"");

WriteLiteral(" ng-repeat=\"errorEntry in vm.errorEntries\"");

WriteLiteral(">\r\n                                <td");

WriteLiteral(" class=\"up-row-num\"");

WriteLiteral(" ng-bind=\"errorEntry.index\"");

WriteLiteral("></td>\r\n                                <td");

WriteLiteral(" class=\"up-bill-to\"");

WriteLiteral(" ng-bind=\"errorEntry.billToId\"");

WriteLiteral("></td>\r\n                                <td");

WriteLiteral(" class=\"up-ship-to\"");

WriteLiteral(" ng-bind=\"errorEntry.shipToId\"");

WriteLiteral("></td>\r\n                                <td");

WriteLiteral(" class=\"up-location-name\"");

WriteLiteral(" ng-bind=\"errorEntry.name\"");

WriteLiteral("></td>\r\n                                <td");

WriteLiteral(" class=\"up-reason\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" ng-if=\"errorEntry.error === \'NoBillTo\'\"");

WriteLiteral(">{{\'[% siteMessage \'Field_Required\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'BillTo\' EscapeSingleQuotes %]\')}}</span>\r\n                                    <span");

WriteLiteral(" ng-if=\"errorEntry.error === \'BillToNotFound\'\"");

WriteLiteral(">[% siteMessage \'Customer_BillToNotFound\' EscapeSingleQuotes %]</span>\r\n                                    <span");

WriteLiteral(" ng-if=\"errorEntry.error === \'NoShipTo\'\"");

WriteLiteral(">{{\'[% siteMessage \'Field_Required\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'ShipTo\' EscapeSingleQuotes %]\')}}</span>\r\n                                    <span");

WriteLiteral(" ng-if=\"errorEntry.error === \'ShipToNotFound\'\"");

WriteLiteral(">[% siteMessage \'Customer_ShipToNotFound\' EscapeSingleQuotes %]</span>\r\n                                    <span");

WriteLiteral(" ng-if=\"errorEntry.error === \'NoLocationName\'\"");

WriteLiteral(">{{\'[% siteMessage \'Field_Required\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Location Name\' EscapeSingleQuotes %]\')}}</span>\r\n                                    <span");

WriteLiteral(" ng-if=\"errorEntry.error === \'DuplicateLocationName\'\"");

WriteLiteral(">[% siteMessage \'Vmi_VmiLocationDuplicate\' EscapeSingleQuotes %]</span>\r\n                                    <span");

WriteLiteral(" ng-if=\"errorEntry.error === \'DuplicateLocationNameSameFile\'\"");

WriteLiteral(">[% siteMessage \'Vmi_VmiLocationDuplicate_SameFile\' EscapeSingleQuotes %]</span>\r\n                                    <span");

WriteLiteral(" ng-if=\"errorEntry.error === \'LocationNameTooLong\'\"");

WriteLiteral(">{{\'[% siteMessage \'Field_Too_Long\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Location Name\' EscapeSingleQuotes %]\').replace(\'{1}\', 255)}}</span>\r\n                                </td>\r\n                            </tr>\r\n                            </tbody>\r\n                        </table>\r\n                    </div>\r\n                    <div");

WriteLiteral(" ng-if=\"vm.fullFileError\"");

WriteLiteral(">\r\n                            [% siteMessage \'VmiLocationUpload_Instructions_Line1_Part1\' %] <a");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(" href=\"/SystemResources/Excel/VMIImport_LocationsTemplate.csv\"");

WriteLiteral(" download=\"VMIImport_LocationsTemplate.csv\"");

WriteLiteral(">[% translate \'Download the template\' %]</a>  [% siteMessage \'VmiLocationUpload_Instructions_Line1_Part2\' %]\r\n                        </div>\r\n                    <div");

WriteLiteral(" class=\"button-container\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" id=\"tst_locationUploadIssues_uploadLocations\"");

WriteLiteral(" class=\"btn primary dark-blue slim no-margin-bottom\"");

WriteLiteral(" ng-disabled=\"!vm.importedItems || vm.importedItems.length === 0 || vm.fullFileError\"");

WriteLiteral(" ng-click=\"vm.uploadProducts(\'#locationUploadingIssuesPopup\')\"");

WriteLiteral(">[% translate \'Continue Upload\' %]</button>\r\n                        <button");

WriteLiteral(" id=\"tst_locationtUploadIssues_cancelUpload\"");

WriteLiteral(" class=\"btn tertiary slim no-margin-bottom\"");

WriteLiteral(" ng-click=\"vm.hideUploadingIssuesPopup()\"");

WriteLiteral(">[% translate \'Cancel Upload\' %]</button>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral("></div>\r\n                </div>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" id=\"locationUploadSuccessPopup\"");

WriteLiteral(" class=\"reveal-modal popup-share ma-location-upload\"");

WriteLiteral(" data-reveal");

WriteLiteral(" data-options=\"close_on_background_click: false;\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"ou-modal modal-wrap success\"");

WriteLiteral(">\r\n                    <i");

WriteLiteral(" class=\"fa fa-check\"");

WriteLiteral("></i>\r\n                    <h3>{{vm.uploadedItemsCount}} [% translate \'locations uploaded\' %].</h3>\r\n                    <button");

WriteLiteral(" id=\"tst_locationUploadSuccess_uploadLocations\"");

WriteLiteral(" class=\"btn primary dark-blue slim no-margin-bottom\"");

WriteLiteral(" ng-click=\"vm.hideUploadSuccessPopup()\"");

WriteLiteral(">[% translate \'Return To Vmi Locations\' %]</button>\r\n                </div>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" id=\"locationUploadingPopup\"");

WriteLiteral(" class=\"reveal-modal location-error-popup ma-location-upload\"");

WriteLiteral(" data-reveal");

WriteLiteral(" data-options=\"close_on_background_click: false;\"");

WriteLiteral(" data-reveal-init>\r\n                <div");

WriteLiteral(" class=\"modal-wrap ou-modal\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"loader\"");

WriteLiteral("></div>\r\n                    <h3>{{(!vm.uploadCancelled) ? \"[% translate \'Uploading Locations\' %]...\" : \"[% translate \'Cancelling\' %]...\"}}</h3>\r\n                    <button");

WriteLiteral(" id=\"tst_locationUpload_cancelUpload\"");

WriteLiteral(" class=\"btn tertiary slim no-margin-bottom\"");

WriteLiteral(" ng-click=\"vm.cancelUpload()\"");

WriteLiteral(" ng-show=\"vm.allowCancel\"");

WriteLiteral(" ng-enable=\"!vm.uploadCancelled\"");

WriteLiteral(">[% translate \'Cancel Upload\' %]</button>\r\n                </div>\r\n            </div>\r\n\r\n        </div>\r\n        <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n    </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
