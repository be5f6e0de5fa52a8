using System.Collections.Generic;
using System.Web;
using System.Web.WebPages;
using System.Web.Mvc;
using Jalnotec.WebFramework.Mvc;
namespace ASP
{
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;



    using System.Web.WebPages.Html;
    using RazorGenerator.Mvc;
    using Jalnotec.Core.Plugins.Utilities;
    using System.Web.UI.WebControls;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/List/UploadToListPopup.cshtml")]
    public partial class _Themes_Responsive_Views_Directives_List_UploadToListPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_List_UploadToListPopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"popup-upload-list\"");

WriteLiteral(" class=\"reveal-modal popup-upload-list\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <h2");

WriteLiteral(" id=\"tst_sharePopup_title\"");

WriteLiteral(">[% translate \'Upload Items To List\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral("></div>\r\n        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n\r\n            <div");

WriteLiteral(" class=\"medium-6 large-6 columns list-upload-input\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"instructions\"");

WriteLiteral(">\r\n                    [% siteMessage \'ListUpload_Instructions_UploadExcel\' %]\r\n      " +
"          </div>\r\n                <div");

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

WriteLiteral(" id=\"tst_listUpload_fileTitle\"");

WriteLiteral(" class=\"file-title\"");

WriteLiteral(" ng-bind=\"!vm.fileName ? \'[% translate \'No file selected.\' EscapeSingleQuotes %]\'" +
" : vm.fileName\"");

WriteLiteral("></span>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"first-row-option\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" id=\"firstRowCheckbox\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.firstRowHeading\"");

WriteLiteral("/><label");

WriteLiteral(" for=\"firstRowCheckbox\"");

WriteLiteral(">[% translate \'First row is column headings\' %]</label>\r\n                    </d" +
"iv>\r\n                    <div");

WriteLiteral(" class=\"oui-message showing\"");

WriteLiteral(" ng-show=\"vm.badFile || vm.uploadLimitExceeded\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" id=\"tst_listUpload_badFile\"");

WriteLiteral(" class=\"upload-error\"");

WriteLiteral(" ng-show=\"vm.badFile\"");

WriteLiteral(">\r\n                            [% siteMessage \'ListUpload_UploadError\' %]\r\n       " +
"                 </div>\r\n                        <div");

WriteLiteral(" id=\"tst_listUpload_uploadLimitExceeded\"");

WriteLiteral(" class=\"upload-error\"");

WriteLiteral(" ng-show=\"vm.uploadLimitExceeded\"");

WriteLiteral(">\r\n                            [% siteMessage \'ListUpload_RowsLimitExceeded\' %]\r\n  " +
"                      </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"oui-lists\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" id=\"tst_listUpload_uploadFile\"");

WriteLiteral(" class=\"primary btn\"");

WriteLiteral(" ng-click=\"vm.uploadFile()\"");

WriteLiteral(" ng-disabled=\"!vm.file || vm.badFile\"");

WriteLiteral(">[% translate \'Upload Items To List\' %]</button>\r\n                    </div>\r\n" +
"                </div>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"medium-6 large-6 columns list-upload-instructions\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"instructions\"");

WriteLiteral(">\r\n                    <h3");

WriteLiteral(" class=\"no-margin-top\"");

WriteLiteral(">[% translate \'Instructions\' %]</h3>\r\n                    <ol>\r\n                  " +
"      <li>\r\n                            [% siteMessage \'ListUpload_Instructions_Line" +
"1_Part1\' %] <a");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(" href=\"/SystemResources/Excel/ListUploadTemplate.xlsx\"");

WriteLiteral(" download=\"ListUploadTemplate.xlsx\"");

WriteLiteral(">[% translate \'Upload Template\' %]</a> [% siteMessage \'ListUpload_Instructions_Lin" +
"e1_Part2\' %]\r\n                            <ul>\r\n                                <li>" +
"[% siteMessage \'ListUpload_Instructions_Line2\' %]</li>\r\n                               " +
" <li>[% siteMessage \'ListUpload_Instructions_Line3\' %]</li>\r\n                            " +
"    <li>[% siteMessage \'ListUpload_Instructions_Line4\' %]</li>\r\n                          " +
"  </ul>\r\n                        </li>\r\n                        <li>[% siteMessage \'ListUp" +
"load_Instructions_Line5\' %]</li>\r\n                        <li>[% siteMessage \'ListUpload_I" +
"nstructions_Line6\' %]</li>\r\n                        <li>[% siteMessage \'ListUpload_Instruct" +
"ions_Line7\' %]</li>\r\n                        <li><b><em>[% siteMessage \'ListUpload_Instruc" +
"tions_Line8\' %]</em></b></li>\r\n                    </ol>\r\n                </div>\r\n     " +
"       </div>\r\n\r\n            <div");

WriteLiteral(" id=\"listUploadingIssuesPopup\"");

WriteLiteral(" class=\"reveal-modal popup-share ma-list-upload\"");

WriteLiteral(" data-options=\"close_on_background_click: false;\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n                <div");

WriteLiteral(" class=\"ou-modal issues wide modal-wrap\"");

WriteLiteral(">\r\n                    <i");

WriteLiteral(" class=\"exclamation-triangle\"");

WriteLiteral("></i>\r\n                    <h3");

WriteLiteral(" class=\"underline\"");

WriteLiteral(">[% siteMessage \'ListUpload_UploadError\' %]:</h3>\r\n                    <div");

WriteLiteral(" class=\"ou-table-wrapper\"");

WriteLiteral(">\r\n                        <table");

WriteLiteral(" class=\"ou-issues-table\"");

WriteLiteral(">\r\n                            <thead>\r\n                            <tr>\r\n  " +
"                              <td");

WriteLiteral(" class=\"up-row-num\"");

WriteLiteral(">[% translate \'Row #\' %]</td>\r\n                                <td");

WriteLiteral(" class=\"up-item-num\"");

WriteLiteral(">[% translate \'Item #\' %]</td>\r\n                                <td");

WriteLiteral(" class=\"up-qty\"");

WriteLiteral(">[% translate \'QTY\' %]</td>\r\n                                <td");

WriteLiteral(" class=\"up-um\"");

WriteLiteral(">[% translate \'U/M\' %]</td>\r\n                                <td");

WriteLiteral(" class=\"up-reason\"");

WriteLiteral(">[% translate \'Reason\' %]</td>\r\n                            </tr>\r\n               " +
"             </thead>\r\n                            <tbody>\r\n                            <tr" +
"");

WriteLiteral(" class=\"tst_listUpload_issueRow\"");

WriteLiteral(" ng-repeat=\"errorProduct in vm.errorProducts\"");

WriteLiteral(">\r\n                                <td");

WriteLiteral(" class=\"up-row-num\"");

WriteLiteral(" ng-bind=\"errorProduct.index\"");

WriteLiteral("></td>\r\n                                <td");

WriteLiteral(" class=\"up-item-num\"");

WriteLiteral(" ng-bind=\"errorProduct.name\"");

WriteLiteral("></td>\r\n                                <td");

WriteLiteral(" class=\"up-qty\"");

WriteLiteral(" ng-bind=\"errorProduct.qtyRequested\"");

WriteLiteral("></td>\r\n                                <td");

WriteLiteral(" class=\"up-um\"");

WriteLiteral(" ng-bind=\"errorProduct.umRequested\"");

WriteLiteral("></td>\r\n                                <td");

WriteLiteral(" class=\"up-reason\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" ng-if=\"errorProduct.error === \'ConfigurableProduct\'\"");

WriteLiteral(">[% siteMessage \'ListUpload_CannotOrderConfigurable\' %]</span>\r\n                 " +
"                   <span");

WriteLiteral(" ng-if=\"errorProduct.error === \'StyledProduct\'\"");

WriteLiteral(">[% siteMessage \'ListUpload_CannotOrderStyled\' %]</span>\r\n                       " +
"             <span");

WriteLiteral(" ng-if=\"errorProduct.error === \'InvalidUnit\'\"");

WriteLiteral(">[% translate \'Invalid U/M\' %]</span>\r\n                                    <spa" +
"n");

WriteLiteral(" ng-if=\"errorProduct.error === \'NotFound\'\"");

WriteLiteral(">[% siteMessage \'Product_NotFound\' %]</span>\r\n                                </td>\r\n " +
"                           </tr>\r\n                            </tbody>\r\n                      " +
"  </table>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"button-container\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" id=\"tst_listUploadIssues_uploadProducts\"");

WriteLiteral(" class=\"btn primary dark-blue slim no-margin-bottom\"");

WriteLiteral(" ng-disabled=\"!vm.products || vm.products.length === 0\"");

WriteLiteral(" ng-click=\"vm.uploadProducts(\'#listUploadingIssuesPopup\')\"");

WriteLiteral(">[% translate \'Continue Upload\' %]</button>\r\n                        <button");

WriteLiteral(" id=\"tst_listUploadIssues_cancelUpload\"");

WriteLiteral(" class=\"btn tertiary slim no-margin-bottom\"");

WriteLiteral(" ng-click=\"vm.hideUploadingIssuesPopup()\"");

WriteLiteral(">[% translate \'Cancel Upload\' %]</button>\r\n                    </div>\r\n           " +
"         <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral("></div>\r\n                </div>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" id=\"listUploadSuccessPopup\"");

WriteLiteral(" class=\"reveal-modal popup-share ma-list-upload\"");

WriteLiteral(" data-reveal>\r\n                <div");

WriteLiteral(" class=\"ou-modal modal-wrap success\"");

WriteLiteral(">\r\n                    <i");

WriteLiteral(" class=\"fa fa-check\"");

WriteLiteral("></i>\r\n                    <h3>{{vm.uploadedItemsCount}} [% translate \'items uploaded" +
"\' %].</h3>\r\n                    <button");

WriteLiteral(" id=\"tst_listUploadSuccess_uploadProducts\"");

WriteLiteral(" class=\"btn primary dark-blue slim no-margin-bottom\"");

WriteLiteral(" ng-click=\"vm.hideUploadSuccessPopup()\"");

WriteLiteral(">[% translate \'Return To List\' %]</button>\r\n                </div>\r\n            " +
"</div>\r\n\r\n            <div");

WriteLiteral(" id=\"listUploadingPopup\"");

WriteLiteral(" class=\"reveal-modal address-error-popup ma-list-upload\"");

WriteLiteral(" data-reveal");

WriteLiteral(" data-options=\"close_on_background_click: false;\"");

WriteLiteral(" data-reveal-init>\r\n                <div");

WriteLiteral(" class=\"modal-wrap ou-modal\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"loader\"");

WriteLiteral("></div>\r\n                    <h3>{{(!vm.uploadCancelled) ? \"[% translate \'Uploading " +
"Items\' %]...\" : \"[% translate \'Cancelling\' %]...\"}}</h3>\r\n                    <button" +
"");

WriteLiteral(" id=\"tst_listUpload_cancelUpload\"");

WriteLiteral(" class=\"btn tertiary slim no-margin-bottom\"");

WriteLiteral(" ng-click=\"vm.cancelUpload()\"");

WriteLiteral(" ng-show=\"vm.allowCancel\"");

WriteLiteral(" ng-enable=\"!vm.uploadCancelled\"");

WriteLiteral(">[% translate \'Cancel Upload\' %]</button>\r\n                </div>\r\n       " +
"     </div>\r\n        </div>\r\n        <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
