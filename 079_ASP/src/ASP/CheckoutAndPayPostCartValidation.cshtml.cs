namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Vmi/ImportVmiBinsModal.cshtml")]
    public class _Themes_Responsive_Views_Directives_Vmi_ImportVmiBinsModal_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
public _Themes_Responsive_Views_Directives_Vmi_ImportVmiBinsModal_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"import-vmi-bins-modal\"");

WriteLiteral(" class=\"reveal-modal import-vmi-bins-modal\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(" ng-show=\"!vm.importSuccessfully\"");

WriteLiteral(">\r\n        <h2");

WriteLiteral(" ng-show=\"!vm.hasAnyValidationErrors\"");

WriteLiteral(" >[% translate \'Import CSV\' %]</h2>\r\n        <h2");

WriteLiteral(" ng-show=\"vm.hasAnyValidationErrors\"");

WriteLiteral(">[% translate \'Import Errors\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-show=\"(!vm.importErrors || vm.importErrors.length === 0) && vm.uploadServerErrors.length === 0\"");

WriteLiteral(">\r\n                    <div>\r\n                        <p>[% siteMessage 'Vmi_BinsImportInstructions_Line1' %]</p>\r\n                        <p>[% siteMessage 'Vmi_BinsImportInstructions_Line2' %]</p>\r\n                        <p>\r\n                            <a");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(" href=\"/SystemResources/Excel/VMIImport_ProductsTemplate.csv\"");

WriteLiteral(" download=\"VMIImport_ProductsTemplate.csv\"");

WriteLiteral(">[% translate \'Download template\' %]</a>\r\n                        </p>\r\n                        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"columns upload-block\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"medium-6 columns\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.fileName\"");

WriteLiteral(" disabled />\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"medium-6 columns upload-btn\"");

WriteLiteral(">\r\n                                    <button");

WriteLiteral(" id=\"buttonFileUpload\"");

WriteLiteral(" class=\"primary btn\"");

WriteLiteral(" ng-click=\"vm.onButtonFileUploadClick()\"");

WriteLiteral(" ng-disabled=\"vm.uploadInProgress\"");

WriteLiteral(">[% translate \'Choose File\' %]</button>\r\n                                    <input");

WriteLiteral(" id=\"hiddenFileUpload\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(" type=\"file\"");

WriteLiteral(" onchange=\"angular.element(this).data(\'_scope\').vm.setFile(this)\"");

WriteLiteral(" />\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"medium-7 columns\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" id=\"firstRowCheckbox\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.firstRowHeading\"");

WriteLiteral(" /><label\r\n                                        for=\"firstRowCheckbox\">[% translate 'First row is column headings' %]</label>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"medium-12 columns\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"errors-block\"");

WriteLiteral(" ng-show=\"vm.badFile || vm.uploadLimitExceeded\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"upload-error\"");

WriteLiteral(" ng-show=\"vm.badFile\"");

WriteLiteral(">\r\n                                            [% siteMessage 'Vmi_BinsImportUploadError' %]\r\n                                        </div>\r\n                                        <div");

WriteLiteral(" class=\"upload-error\"");

WriteLiteral(" ng-show=\"vm.uploadLimitExceeded\"");

WriteLiteral(">\r\n                                            [% siteMessage 'Vmi_BinsImportRowsLimitExceeded' %]\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-show=\"vm.importErrors && vm.importErrors.length > 0 && vm.uploadServerErrors.length === 0\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"columns import-table-wrapper\"");

WriteLiteral(">\r\n                        <table");

WriteLiteral(" class=\"import-issues-table\"");

WriteLiteral(">\r\n                            <thead>\r\n                                <tr>\r\n                                    <td");

WriteLiteral(" class=\"import-row-num\"");

WriteLiteral(">[% translate \'Row #\' %]</td>\r\n                                    <td");

WriteLiteral(" class=\"import-item-num\"");

WriteLiteral(">[% translate \'Item #\' %]</td>\r\n                                    <td");

WriteLiteral(" class=\"import-reason\"");

WriteLiteral(">[% translate 'Reason' %]</td>\r\n                                </tr>\r\n                            </thead>\r\n                            <tbody>\r\n                                <tr");

WriteLiteral(" ng-repeat=\"importError in vm.importErrors\"");

WriteLiteral(">\r\n                                    <td");

WriteLiteral(" class=\"import-row-num\"");

WriteLiteral(" ng-bind=\"importError.index\"");

WriteLiteral("></td>\r\n                                    <td");

WriteLiteral(" class=\"import-item-num\"");

WriteLiteral(" ng-bind=\"importError.name\"");

WriteLiteral("></td>\r\n                                    <td");

WriteLiteral(" class=\"import-reason\"");

WriteLiteral(">\r\n                                        <span");

WriteLiteral(" ng-if=\"importError.error === \'NotEnough\'\"");

WriteLiteral(">[% siteMessage 'QuickOrder_NotEnoughQuantity' %]</span>\r\n                                        <span");

WriteLiteral(" ng-if=\"importError.error === \'ConfigurableProduct\'\"");

WriteLiteral(">[% siteMessage 'QuickOrder_CannotOrderConfigurable' %]</span>\r\n                                        <span");

WriteLiteral(" ng-if=\"importError.error === \'StyledProduct\'\"");

WriteLiteral(">[% siteMessage 'QuickOrder_CannotOrderStyled' %]</span>\r\n                                        <span");

WriteLiteral(" ng-if=\"importError.error === \'Unavailable\'\"");

WriteLiteral(">[% siteMessage 'QuickOrder_ProductIsUnavailable' %]</span>\r\n                                        <span");

WriteLiteral(" ng-if=\"importError.error === \'InvalidUnit\'\"");

WriteLiteral(">[% translate \'Invalid U/M\' %]</span>\r\n                                        <span");

WriteLiteral(" ng-if=\"importError.error === \'NotFound\'\"");

WriteLiteral(">[% siteMessage 'Product_NotFound' %]</span>\r\n                                        <span");

WriteLiteral(" ng-if=\"importError.error === \'OutOfStock\'\"");

WriteLiteral(">[% translate \'Out of stock\' %]</span>\r\n                                        <span");

WriteLiteral(" ng-if=\"importError.error === \'Existed\'\"");

WriteLiteral(">{{'[% siteMessage 'Vmi_VmiBinExisted' %]'.replace('{0}', importError.object.binNumber)}}</span>\r\n                                        <span");

WriteLiteral(" ng-if=\"importError.error === \'Over25Chars\'\"");

WriteLiteral(">{{'[% siteMessage 'Vmi_VmiBinNumberMustBeLessThanOrEqualTo25Characters' %]'.replace('{0}', importError.object.binNumber)}}</span>\r\n                                        <span");

WriteLiteral(" ng-if=\"importError.error === \'NegativeCount\'\"");

WriteLiteral(">{{'[% siteMessage 'Vmi_VmiBinMinimumQuantityMustBeGreaterThanZero' %]'}}</span>\r\n                                        <span");

WriteLiteral(" ng-if=\"importError.error === \'MinBigerMax\'\"");

WriteLiteral(">{{'[% siteMessage 'Vmi_VmiBinMinimumQtyMustBeLessThanOrEqualToMaximumQty' %]'}}</span>\r\n                                        <span");

WriteLiteral(" ng-if=\"importError.error === \'BinNegativeCount\'\"");

WriteLiteral(">{{'[% siteMessage 'Vmi_NegativeCount_BadRequest' %]'}}</span>\r\n                                        <span");

WriteLiteral(" ng-if=\"importError.error === \'WrongType\'\"");

WriteLiteral(">{{'[% siteMessage 'Vmi_Count_Wrong_Type' %]'}}</span>\r\n                                    </td>\r\n                                </tr>\r\n                            </tbody>\r\n                        </table>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-show=\"vm.uploadServerErrors.length > 0\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"columns import-table-wrapper\"");

WriteLiteral(">\r\n                        <table");

WriteLiteral(" class=\"import-issues-table\"");

WriteLiteral(">\r\n                            <thead>\r\n                                <tr>\r\n                                    <td");

WriteLiteral(" class=\"import-row-error\"");

WriteLiteral(">[% translate 'Error' %]</td>\r\n                                </tr>\r\n                            </thead>\r\n                            <tbody>\r\n                                <tr");

WriteLiteral(" ng-repeat=\"uploadServerError in vm.uploadServerErrors\"");

WriteLiteral(">\r\n                                    <td");

WriteLiteral(" class=\"import-row-error\"");

WriteLiteral(" ng-bind=\"uploadServerError\"");

WriteLiteral("></td>\r\n                                </tr>\r\n                            </tbody>\r\n                        </table>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" ng-show=\"!vm.hasAnyValidationErrors\"");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" ng-click=\"vm.closeModal()\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                    <button");

WriteLiteral(" ng-click=\"vm.uploadFile()\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral("\r\n                            ng-disabled=\"!vm.file || vm.badFile || vm.uploadInProgress\"");

WriteLiteral("\r\n                            type=\"button\"");

WriteLiteral(">\r\n                        [% translate 'Import' %]\r\n                    </button>\r\n                </div>\r\n                <div");

WriteLiteral(" ng-show=\"vm.hasAnyValidationErrors\"");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" ng-click=\"vm.cancelImport()\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel Import\' %]</button>\r\n                    <button");

WriteLiteral(" ng-click=\"vm.importVmiBins()\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral("\r\n                            ng-disabled=\"vm.dataToImport.length === 0\"");

WriteLiteral("\r\n                            type=\"button\"");

WriteLiteral(">\r\n                        [% translate 'Continue Import' %]\r\n                    </button>\r\n                </div>\r\n            </div>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" ng-show=\"vm.importSuccessfully\"");

WriteLiteral(" class=\"ou-modal modal-wrap success\"");

WriteLiteral(">\r\n        <i");

WriteLiteral(" class=\"fa fa-check\"");

WriteLiteral("></i>\r\n        <h3>{{vm.dataToImport.length}} [% translate 'item(s) uploaded' %].</h3>\r\n        <button");

WriteLiteral(" class=\"btn primary dark-blue slim no-margin-bottom\"");

WriteLiteral(" ng-click=\"vm.closeModal()\"");

WriteLiteral(">[% translate \'Return to Products\' %]</button>\r\n    </div>\r\n</div>");
        }
    }
}
