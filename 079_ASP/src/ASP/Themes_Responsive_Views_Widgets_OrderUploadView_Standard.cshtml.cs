using System.Web;
using System.Web.Mvc;
using System.Web.WebPages;
namespace ASP {
    #line 4 "../../Themes/Responsive/Views/Widgets/OrderUploadView/Standard.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 5 "../../Themes/Responsive/Views/Widgets/OrderUploadView/Standard.cshtml"
    using Jalnotec.Core.Plugins.Utilities;
    
    #line default
    #line hidden
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/OrderUploadView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_OrderUploadView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object> {
        public _Themes_Responsive_Views_Widgets_OrderUploadView_Standard_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<div");

WriteLiteral(" class=\"large-12 columns\"");

WriteLiteral(" ng-controller=\"OrderUploadController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" id=\"tst_orderUpload_uploadCancelled\"");

WriteLiteral(" class=\"message-highlight cancelled\"");

WriteLiteral(" ng-show=\"vm.uploadCancelled\"");

WriteLiteral(">\r\n        <h3>[% siteMessage \'OrderUpload_CancellationSuccessful\' %]</h3>\r\n    </div>" +
        "\r\n\r\n    <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral("></div>\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n\r\n        <div");

WriteLiteral(" class=\"medium-6 large-6 columns order-upload-instructions\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"instructions\"");

WriteLiteral(">\r\n                <h3");

WriteLiteral(" class=\"no-margin-top\"");

WriteLiteral(">[% translate \'Instructions\' %]</h3>\r\n                <ol>\r\n                    <" +
        "li>\r\n                        [% siteMessage \'OrderUpload_Instructions_Line1_P" +
        "art1\' %] <a");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(" href=\"/SystemResources/Excel/OrderUploadTemplate.xlsx\"");

WriteLiteral(" download=\"OrderUploadTemplate.xlsx\"");

WriteLiteral(">[% translate \'Order Upload Template\' %]</a> [% siteMessage \'OrderUpload_Instruct" +
        "ions_Line1_Part2\' %]\r\n                        <ul>\r\n                            <" +
        "li>[% siteMessage \'OrderUpload_Instructions_Line2\' %]</li>\r\n                   " +
        "         <li>[% siteMessage \'OrderUpload_Instructions_Line3\' %]</li>\r\n            " +
        "                <li>[% siteMessage \'OrderUpload_Instructions_Line4\' %]</li>\r\n     " +
        "                   </ul>\r\n                    </li>\r\n                    <li>[%" +
        " siteMessage \'OrderUpload_Instructions_Line5\' %]</li>\r\n                    <li" +
        ">[% siteMessage \'OrderUpload_Instructions_Line6\' %]</li>\r\n                    <li" +
        ">[% siteMessage \'OrderUpload_Instructions_Line7\' %]</li>\r\n                    <li" +
        "><b><em>[% siteMessage \'OrderUpload_Instructions_Line8\' %]</em></b></li>\r\n       " +
        "         </ol>\r\n            </div>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"medium-6 large-6 columns order-upload-input\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"instructions\"");

WriteLiteral(">\r\n                [% siteMessage \'OrderUpload_Instructions_UploadExcel\' %]\r\n     " +
        "       </div>\r\n            <div");

WriteLiteral(" class=\"oui-box\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"oui-browse\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" id=\"buttonFileUpload\"");

WriteLiteral(" class=\"primary btn dark-blue\"");

WriteLiteral(" ng-click=\"vm.onButtonFileUploadClick()\"");

WriteLiteral(">[% translate \'Browse\' %]</button>\r\n                    <input");

WriteLiteral(" id=\"hiddenFileUpload\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(" type=\"file\"");

WriteLiteral(" onchange=\"angular.element(this).data(\'_scope\').vm.setFile(this)\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" id=\"tst_orderUpload_fileTitle\"");

WriteLiteral(" class=\"file-title\"");

WriteLiteral(" ng-bind=\"!vm.fileName ? \'[% translate \'No file selected.\' EscapeSingleQuotes" +
        " %]\' : vm.fileName\"");

WriteLiteral("></span>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"first-row-option\"");

WriteLiteral(">\r\n                    <input");

WriteLiteral(" id=\"firstRowCheckbox\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.firstRowHeading\"");

WriteLiteral(" /><label");

WriteLiteral(" for=\"firstRowCheckbox\"");

WriteLiteral(">[% translate \'First row is column headings\' %]</label>\r\n                </d" +
        "iv>\r\n                <div");

WriteLiteral(" class=\"oui-message showing\"");

WriteLiteral(" ng-show=\"vm.badFile || vm.uploadLimitExceeded || vm.failedToLoadInventory\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" id=\"tst_orderUpload_badFile\"");

WriteLiteral(" class=\"upload-error\"");

WriteLiteral(" ng-show=\"vm.badFile\"");

WriteLiteral(">\r\n                        [% siteMessage \'OrderUpload_UploadError\' %]\r\n      " +
        "              </div>\r\n                    <div");

WriteLiteral(" id=\"tst_orderUpload_uploadLimitExceeded\"");

WriteLiteral(" class=\"upload-error\"");

WriteLiteral(" ng-show=\"vm.uploadLimitExceeded\"");

WriteLiteral(">\r\n                        [% siteMessage \'OrderUpload_RowsLimitExceeded\' %]\r\n     " +
        "               </div>\r\n                    <div");

WriteLiteral(" class=\"upload-error\"");

WriteLiteral(" ng-show=\"vm.failedToLoadInventory\"");

WriteLiteral(">\r\n                        [% siteMessage \'OrderUpload_FailedToLoadInventory\' " +
        "%]\r\n                    </div>\r\n                </div>\r\n                <di" +
        "v");

WriteLiteral(" class=\"oui-orders\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" id=\"tst_orderUpload_uploadFile\"");

WriteLiteral(" class=\"primary btn\"");

WriteLiteral(" ng-click=\"vm.uploadFile()\"");

WriteLiteral(" ng-disabled=\"!vm.file || vm.badFile\"");

WriteLiteral(">[% translate \'Upload Order\' %]</button>\r\n                </div>\r\n            " +
        "</div>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" id=\"orderUploadingIssuesPopup\"");

WriteLiteral(" class=\"reveal-modal popup-share ma-order-upload\"");

WriteLiteral(" data-options=\"close_on_background_click: false;\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n            <div");

WriteLiteral(" class=\"ou-modal issues wide modal-wrap\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" class=\"exclamation-triangle\"");

WriteLiteral("></i>\r\n\r\n                <h3");

WriteLiteral(" class=\"underline\"");

WriteLiteral(">[% siteMessage \'QuickOrder_OrderUpload_AddToCartError\' %]:</h3>\r\n             " +
        "   <div");

WriteLiteral(" class=\"ou-table-wrapper\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"ou-issues-table\"");

WriteLiteral(">\r\n                        <thead>\r\n                            <tr>\r\n       " +
        "                         <td");

WriteLiteral(" class=\"up-row-num\"");

WriteLiteral(">[% translate \'Row #\' %]</td>\r\n                                <td");

WriteLiteral(" class=\"up-item-num\"");

WriteLiteral(">[% translate \'Item #\' %]</td>\r\n                                <td");

WriteLiteral(" class=\"up-qty\"");

WriteLiteral(">[% translate \'QTY\' %]</td>\r\n                                <td");

WriteLiteral(" class=\"up-um\"");

WriteLiteral(">[% translate \'U/M\' %]</td>\r\n                                <td");

WriteLiteral(" class=\"up-reason\"");

WriteLiteral(">[% translate \'Reason\' %]</td>\r\n                            </tr>\r\n         " +
        "               </thead>\r\n                        <tbody>\r\n                      " +
        "      <tr");

WriteLiteral(" class=\"tst_orderUpload_issueRow\"");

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

WriteLiteral(" ng-if=\"errorProduct.error === \'NotEnough\'\"");

WriteLiteral(">[% siteMessage \'QuickOrder_NotEnoughQuantity\' %]</span>\r\n                  " +
        "                  <span");

WriteLiteral(" ng-if=\"errorProduct.error === \'ConfigurableProduct\'\"");

WriteLiteral(">[% siteMessage \'QuickOrder_CannotOrderConfigurable\' %]</span>\r\n             " +
        "                       <span");

WriteLiteral(" ng-if=\"errorProduct.error === \'StyledProduct\'\"");

WriteLiteral(">[% siteMessage \'QuickOrder_CannotOrderStyled\' %]</span>\r\n                   " +
        "                 <span");

WriteLiteral(" ng-if=\"errorProduct.error === \'Unavailable\'\"");

WriteLiteral(">[% siteMessage \'QuickOrder_ProductIsUnavailable\' %]</span>\r\n                 " +
        "                   <span");

WriteLiteral(" ng-if=\"errorProduct.error === \'InvalidUnit\'\"");

WriteLiteral(">[% translate \'Invalid U/M\' %]</span>\r\n                                    <s" +
        "pan");

WriteLiteral(" ng-if=\"errorProduct.error === \'NotFound\'\"");

WriteLiteral(">[% siteMessage \'Product_NotFound\' %]</span>\r\n                                " +
        "    <span");

WriteLiteral(" ng-if=\"errorProduct.error === \'OutOfStock\'\"");

WriteLiteral(">[% translate \'Out of stock\' %]</span>\r\n                                </td>\r" +
        "\n                            </tr>\r\n                        </tbody>\r\n          " +
        "          </table>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"button-container\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" id=\"tst_orderUploadIssues_continueToCart\"");

WriteLiteral(" class=\"btn primary dark-blue slim no-margin-bottom\"");

WriteLiteral(" ng-disabled=\"!vm.products || vm.products.length === 0\"");

WriteLiteral(" ng-click=\"vm.uploadProducts(\'#orderUploadingIssuesPopup\')\"");

WriteLiteral(">[% translate \'Continue to Cart\' %]</button>\r\n                    <button");

WriteLiteral(" id=\"tst_orderUploadIssues_cancelUpload\"");

WriteLiteral(" class=\"btn tertiary slim no-margin-bottom\"");

WriteLiteral(" ng-click=\"vm.closeIssuesPopup()\"");

WriteLiteral(">[% translate \'Cancel Upload\' %]</button>\r\n                </div>\r\n              " +
        "  <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral("></div>\r\n            </div>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" id=\"orderUploadSuccessPopup\"");

WriteLiteral(" class=\"reveal-modal popup-share ma-order-upload\"");

WriteLiteral(" data-reveal>\r\n            <div");

WriteLiteral(" class=\"ou-modal modal-wrap success\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" class=\"fa fa-check\"");

WriteLiteral("></i>\r\n                <h3>{{vm.uploadedItemsCount}} [% translate \'items uploaded" +
        "\' %].</h3>\r\n                <a");

WriteLiteral(" id=\"tst_orderUploadSuccess_continueToCart\"");

WriteLiteral(" class=\"btn primary dark-blue slim no-margin-bottom\"");

WriteLiteral(" href=\"[% urlForPage \'CartPage\' %]\"");

WriteLiteral(" ng-click=\"vm.hideUploadSuccessPopup()\"");

WriteLiteral(">[% translate \'Continue to Cart\' %]</a>\r\n            </div>\r\n        </div>\r\n\r\n  " +
        "      <div");

WriteLiteral(" id=\"orderUploadingPopup\"");

WriteLiteral(" class=\"reveal-modal address-error-popup ma-order-upload\"");

WriteLiteral(" data-reveal");

WriteLiteral(" data-options=\"close_on_background_click: false;\"");

WriteLiteral(" data-reveal-init>\r\n            <div");

WriteLiteral(" class=\"modal-wrap ou-modal\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"loader\"");

WriteLiteral("></div>\r\n                <h3>{{(!vm.uploadCancelled) ? \"[% translate \'Uploading Order" +
        "\' EscapeSingleQuotes %]\" : \"[% translate \'Cancelling Order\' EscapeSingleQuotes" +
        " %]\"}}</h3>\r\n                <button");

WriteLiteral(" id=\"tst_orderUpload_cancelUpload\"");

WriteLiteral(" class=\"btn tertiary slim no-margin-bottom\"");

WriteLiteral(" ng-click=\"vm.cancelUpload()\"");

WriteLiteral(" ng-show=\"vm.allowCancel\"");

WriteLiteral(" ng-enable=\"!vm.uploadCancelled\"");

WriteLiteral(">[% translate \'Cancel Upload\' %]</button>\r\n            </div>\r\n        </div>\r\n" +
        "    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
