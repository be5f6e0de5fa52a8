#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/CreateFrontEndResourceModal.cshtml")]
    public partial class _Areas_Admin_Views_Directives_CreateFrontEndResourceModal_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Areas_Admin_Views_Directives_CreateFrontEndResourceModal_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div>\r\n    <div");

WriteLiteral(" class=\"modal--medium\"");

WriteLiteral(" zf-modal");

WriteLiteral(" id=\"createFrontEndResourceModal\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" ng-click=\"vm.back()\"");

WriteLiteral(" class=\"icon themes__modal-back\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" class=\"fa-light fa-arrow-left\"");

WriteLiteral("></i>\r\n            </a>\r\n            <h4");

WriteLiteral(" class=\"modal-title themes__modal-back-title\"");

WriteLiteral(">\r\n                {{vm.allowUpload ? \'Upload\' : \'Create\'}} {{vm.resourceLanguage}} {{vm.resourceType}} Resource\r\n            </h4>\r\n            <a zf-close");

WriteLiteral(" class=\"close-button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content grid-block form-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"grid-block  medium-up-1\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"grid-content\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" ng-show=\"vm.allowUpload\"");

WriteLiteral(" class=\"themes__create-resource-container\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"themes__create-resource-label\"");

WriteLiteral(">\r\n                                <label");

WriteLiteral(" for=\"tst_createFrontEndResourceModal_upload\"");

WriteLiteral(">\r\n                                    Upload File<span");

WriteLiteral(" class=\"required\"");

WriteLiteral(">*</span>\r\n                                </label>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"themes__create-resource-item\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" id=\"tst_createFrontEndResourceModal_upload\"");

WriteLiteral(" type=\"file\"");

WriteLiteral(" name=\"tst_createFrontEndResourceModal_upload\"");

WriteLiteral("  accept=\"{{vm.fileMask}}\"");

WriteLiteral("/>\r\n                                <div");

WriteLiteral(" class=\"error-messages\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" id=\"tst_createFrontEndResourceModal_uploadRequiredError\"");

WriteLiteral(" ng-if=\"!vm.code\"");

WriteLiteral(" ng-bind-html=\"vm.resourceUploadRequiredError | trusted\"");

WriteLiteral("></span>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"themes__create-resource-container\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"themes__create-resource-label\"");

WriteLiteral(">\r\n                                <label");

WriteLiteral(" for=\"tst_createFrontEndResourceModal_name\"");

WriteLiteral(">\r\n                                    File Name<span");

WriteLiteral(" class=\"required\"");

WriteLiteral(">*</span>\r\n                                </label>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"themes__create-resource-item\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" id=\"tst_createFrontEndResourceModal_name\"");

WriteLiteral(" ng-model=\"vm.resourceName\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" />\r\n                                <div");

WriteLiteral(" class=\"error-messages\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" id=\"tst_createFrontEndResourceModal_nameRequiredError\"");

WriteLiteral(" ng-if=\"!vm.resourceName\"");

WriteLiteral(" ng-bind-html=\"vm.resourceNameRequiredError | trusted\"");

WriteLiteral("></span>\r\n                                    <span");

WriteLiteral(" id=\"tst_createFrontEndResourceModal_nameInvalidError\"");

WriteLiteral(" ng-if=\"vm.resourceNameInvalidError\"");

WriteLiteral(" ng-bind-html=\"vm.resourceNameInvalidError | trusted\"");

WriteLiteral("></span>\r\n                                </div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"themes__create-resource-help\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"themes__create-resource-extension\"");

WriteLiteral(">{{vm.fileExtension}}</div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"themes__create-resource-help\"");

WriteLiteral(">\r\n                                <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"button button-icon tst_tooltip_group tooltip drop-theme-twipsy drop-target\"");

WriteLiteral(" isa-tool-tip=\"\"");

WriteLiteral(" content=\"Enter a unique file name that contains only alphanumeric characters, spaces, dashes or periods\"");

WriteLiteral(" position=\"top center\"");

WriteLiteral(" offset=\"0 -2px\"");

WriteLiteral(">\r\n                                    <i");

WriteLiteral(" class=\"fa-light fa-circle-question\"");

WriteLiteral("></i>\r\n                                </a>\r\n                            </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"themes__create-resource-container\"");

WriteLiteral(" ng-if=\"vm.resourceType === \'View\'\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"themes__create-resource-label\"");

WriteLiteral(">\r\n                                <label");

WriteLiteral(" for=\"tst_createFrontEndResourceModal_alias\"");

WriteLiteral(">\r\n                                    Alias<span");

WriteLiteral(" class=\"required\"");

WriteLiteral(">*</span>\r\n                                </label>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"themes__create-resource-item\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" id=\"tst_createFrontEndResourceModal_alias\"");

WriteLiteral(" ng-model=\"vm.resourceAlias\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" />\r\n                                <div");

WriteLiteral(" class=\"error-messages\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" id=\"tst_createFrontEndResourceModal_aliasInvalidError\"");

WriteLiteral(" ng-if=\"vm.resourceAliasInvalidError\"");

WriteLiteral(" ng-bind-html=\"vm.resourceAliasInvalidError | trusted\"");

WriteLiteral("></span>\r\n                                </div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"themes__create-resource-help\"");

WriteLiteral(">\r\n                                <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"button button-icon tst_tooltip_group tooltip drop-theme-twipsy drop-target\"");

WriteLiteral(" isa-tool-tip=\"\"");

WriteLiteral(" content=\"Define the name by which this View will be referenced within other resources\"");

WriteLiteral(" position=\"top center\"");

WriteLiteral(" offset=\"0 -2px\"");

WriteLiteral(">\r\n                                    <i");

WriteLiteral(" class=\"fa-light fa-circle-question\"");

WriteLiteral("></i>\r\n                                </a>\r\n                            </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"themes__create-resource-container\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"themes__create-resource-label\"");

WriteLiteral(">\r\n                                <label");

WriteLiteral(" for=\"tst_createFrontEndResourceModal_group\"");

WriteLiteral(">\r\n                                    Group Name\r\n                                </label>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"themes__create-resource-item\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" id=\"tst_createFrontEndResourceModal_group\"");

WriteLiteral(" ng-model=\"vm.resourceGroup\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" />\r\n                                <div");

WriteLiteral(" class=\"error-messages\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" id=\"tst_createFrontEndResourceModal_groupInvalidError\"");

WriteLiteral(" ng-if=\"vm.resourceGroupInvalidError\"");

WriteLiteral(" ng-bind-html=\"vm.resourceGroupInvalidError | trusted\"");

WriteLiteral("></span>\r\n                                </div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"themes__create-resource-help\"");

WriteLiteral(">\r\n                                <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"button button-icon tst_tooltip_group tooltip drop-theme-twipsy drop-target\"");

WriteLiteral(" isa-tool-tip=\"\"");

WriteLiteral(" content=\"Groups may be used to conveniently group related files together\"");

WriteLiteral(" position=\"top center\"");

WriteLiteral(" offset=\"0 -2px\"");

WriteLiteral(">\r\n                                    <i");

WriteLiteral(" class=\"fa-light fa-circle-question\"");

WriteLiteral("></i>\r\n                                </a>\r\n                            </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" ng-if=\"!vm.allowUpload\"");

WriteLiteral(" class=\"themes__add-resource-container\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"themes__create-resource-paste-label\"");

WriteLiteral(">\r\n                                Paste Code (optional)\r\n                            </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" ng-if=\"!vm.allowUpload\"");

WriteLiteral(" class=\"themes__add-resource-container\"");

WriteLiteral(">\r\n                            <textarea");

WriteLiteral(" id=\"tst_createFrontEndResourceModal_code\"");

WriteLiteral(" ng-model=\"vm.code\"");

WriteLiteral(" class=\"themes__create-resource-paste-code\"");

WriteLiteral(" rows=\"10\"");

WriteLiteral(" cols=\"200\"");

WriteLiteral("></textarea>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" id=\"tst_createFrontEndResource_cancelButton\"");

WriteLiteral(" zf-close");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(">Cancel</button>\r\n            <button");

WriteLiteral(" id=\"tst_createFrontEndResource_createButton\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(" ng-click=\"vm.create()\"");

WriteLiteral(">{{vm.allowUpload ? \'Upload\' : \'Create\'}}</button>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
