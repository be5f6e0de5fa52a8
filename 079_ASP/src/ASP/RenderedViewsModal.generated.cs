namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "\Areas\Admin\Views\Directives\PreviewResourcesModal.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 2 "\Areas\Admin\Views\Directives\PreviewResourcesModal.cshtml"
    using Jalnotec.Admin.Extensions;
    
    #line default
    #line hidden
    
    #line 4 "\Areas\Admin\Views\Directives\PreviewResourcesModal.cshtml"
    using Jalnotec.Admin.Helpers;
    
    #line default
    #line hidden
    using System.Web.UI;

    using Jalnotec.WebFramework.Mvc;
    using System;
    using System.Web;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Providers;
    
    #line 5 "\Areas\Admin\Views\Directives\PreviewResourcesModal.cshtml"
    using Jalnotec.Core.Interfaces.Plugins.Security;
    
    #line default
    #line hidden
    using System.Web.Mvc.Html;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/PreviewResourcesModal.cshtml")]
    public class _Areas_Admin_Views_Directives_PreviewResourcesModal_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
public _Areas_Admin_Views_Directives_PreviewResourcesModal_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div>\r\n    <div");

WriteLiteral(" class=\"modal--large\"");

WriteLiteral(" zf-modal");

WriteLiteral(" id=\"previewResourcesModal\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">Preview</h4>\r\n            <a zf-close");

WriteLiteral(" class=\"close-button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content grid-block form-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"grid-block  medium-up-1\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"grid-block columns wrap\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"grid-block vertical columns__column medium-3 preview-left-form\"");

WriteLiteral(">\r\n                        <form");

WriteLiteral(" name=\"vm.form\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"grid-block form-control vertical\"");

WriteLiteral(">\r\n                                <label");

WriteLiteral(" class=\"preview-label\"");

WriteLiteral(" for=\"preview_Theme\"");

WriteLiteral(">Select Theme</label>\r\n                                <isa-dropdown");

WriteLiteral(" id=\"preview_Theme\"");

WriteLiteral(" angular-controller=\"DynamicDropdownController\"");

WriteLiteral("\r\n                                              selected-value=\"vm.themeId\"");

WriteLiteral("\r\n                                              ng-model=\"vm.themeId\"");

WriteLiteral("\r\n                                              model=\"vm\"");

WriteLiteral("\r\n                                              route=\"/api/v1/admin/themes\"");

WriteLiteral("\r\n                                              filter={{vm.themeDropdownFilter}}");

WriteLiteral("\r\n                                              key=\"id\"");

WriteLiteral("\r\n                                              display=\"name\"");

WriteLiteral("\r\n                                              value-type=\"guid\"");

WriteLiteral("\r\n                                              sort-list=\"\"");

WriteLiteral("\r\n                                              allow-manual-entry=\"false\"");

WriteLiteral("\r\n                                              required></isa-dropdown>\r\n                                <div");

WriteLiteral(" class=\"error-messages\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" ng-if=\"!vm.themeId\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");

WriteLiteral("></i>Theme must be selected!</span>\r\n                                </div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"grid-block form-control vertical\"");

WriteLiteral(">\r\n                                <label");

WriteLiteral(" class=\"preview-label\"");

WriteLiteral(" for=\"preview_ThemeVersion\"");

WriteLiteral(">Theme Version</label>\r\n                                <isa-dropdown");

WriteLiteral(" id=\"preview_ThemeVersion\"");

WriteLiteral(" ng-if=\"vm.themeId\"");

WriteLiteral(" angular-controller=\"DynamicDropdownController\"");

WriteLiteral("\r\n                                                selected-value=\"vm.themeVersionId\"");

WriteLiteral("\r\n                                                ng-model=\"vm.themeVersionId\"");

WriteLiteral("\r\n                                                model=\"vm\"");

WriteLiteral("\r\n                                                route=\"/api/v1/admin/themeversions\"");

WriteLiteral("\r\n                                                filter={{vm.themeVersionDropdownFilter}}");

WriteLiteral("\r\n                                                key=\"id\"");

WriteLiteral("\r\n                                                display=\"v{versionNumber}\"");

WriteLiteral("\r\n                                                value-type=\"guid\"");

WriteLiteral("\r\n                                                sort-list=\"\"");

WriteLiteral("\r\n                                                order-by=\"versionNumber desc\"");

WriteLiteral("\r\n                                                allow-manual-entry=\"false\"");

WriteLiteral("\r\n                                                required></isa-dropdown>\r\n                                <div");

WriteLiteral(" class=\"error-messages\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" ng-if=\"!vm.themeVersionId\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");

WriteLiteral("></i>Version must be selected!</span>\r\n                                </div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"grid-block form-control vertical\"");

WriteLiteral(">\r\n                                <label");

WriteLiteral(" class=\"preview-label\"");

WriteLiteral(" for=\"preview_Website\"");

WriteLiteral(">Select Website</label>\r\n                                <isa-dropdown");

WriteLiteral(" id=\"preview_Website\"");

WriteLiteral(" angular-controller=\"LookupDropdownController\"");

WriteLiteral("\r\n                                              class=\"lookup-dropdown\"");

WriteLiteral("\r\n                                              selected-value=\"vm.websiteId\"");

WriteLiteral("\r\n                                              pluralized-entity-name=\"websites\"");

WriteLiteral("\r\n                                              ng-model=\"vm.websiteId\"");

WriteLiteral("\r\n                                              sort-list=\"\"");

WriteLiteral("\r\n                                              required></isa-dropdown>\r\n                                <div");

WriteLiteral(" class=\"error-messages\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" ng-if=\"!vm.websiteId\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");

WriteLiteral("></i>Website must be selected!</span>\r\n                                </div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"grid-block form-control vertical\"");

WriteLiteral(">\r\n                                <label");

WriteLiteral(" class=\"preview-label\"");

WriteLiteral(" for=\"preview_BundleResources\"");

WriteLiteral(">Bundle Resources?</label>\r\n                                <div");

WriteLiteral(" class=\"flip-switch\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" string-to-boolean=\"\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.bundleResources\"");

WriteLiteral(" id=\"preview_BundleResources\"");

WriteLiteral(">\r\n                                    <label");

WriteLiteral(" id=\"tst_toggle_BundleStyles\"");

WriteLiteral(" for=\"preview_BundleResources\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"switch-inner\"");

WriteLiteral(">\r\n                                            <span");

WriteLiteral(" class=\"switch-on\"");

WriteLiteral(">Yes <i");

WriteLiteral(" class=\"fa-light fa-circle-check\"");

WriteLiteral("></i></span>\r\n                                            <span");

WriteLiteral(" class=\"switch-off\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-circle-check\"");

WriteLiteral("></i> No</span>\r\n                                        </div>\r\n                                    </label>\r\n                                </div>\r\n                            </div>\r\n                        </form>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"grid-block vertical medium-9\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"preview-right-form\"");

WriteLiteral(">\r\n                            <h4>Preview Resource Drafts</h4>\r\n");

WriteLiteral("                            ");

            
            #line 118 "\Areas\Admin\Views\Directives\PreviewResourcesModal.cshtml"
                        Write(Html.Partial("ThemeResourceTabs"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            <div");

WriteLiteral(" id=\"tst_previewResourcesModal_stylesTab\"");

WriteLiteral(" ng-show=\"vm.activeTab === \'Styles\'\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 121 "\Areas\Admin\Views\Directives\PreviewResourcesModal.cshtml"
                           Write(Html.Partial("ThemeResourceGrid", new Jalnotec.Admin.Models.ThemeResourceGridModel() { DisplayCollection = "displayStyles", Collection = "styles" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </div>\r\n\r\n                            <div");

WriteLiteral(" id=\"tst_previewResourcesModal_scriptsTab\"");

WriteLiteral(" ng-show=\"vm.activeTab === \'Scripts\'\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 126 "\Areas\Admin\Views\Directives\PreviewResourcesModal.cshtml"
                           Write(Html.Partial("ThemeResourceGrid", new Jalnotec.Admin.Models.ThemeResourceGridModel() { DisplayCollection = "displayScripts", Collection = "scripts" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </div>\r\n\r\n                            <div");

WriteLiteral(" id=\"tst_previewResourcesModal_viewsTab\"");

WriteLiteral(" ng-show=\"vm.activeTab === \'Views\'\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 131 "\Areas\Admin\Views\Directives\PreviewResourcesModal.cshtml"
                           Write(Html.Partial("ThemeResourceGrid", new Jalnotec.Admin.Models.ThemeResourceGridModel() { DisplayCollection = "displayHtml", Collection = "html" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </div>\r\n\r\n                            <div");

WriteLiteral(" id=\"tst_previewResourcesModal_widgetsTab\"");

WriteLiteral(" ng-show=\"vm.activeTab === \'Widgets\'\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 136 "\Areas\Admin\Views\Directives\PreviewResourcesModal.cshtml"
                           Write(Html.Partial("ThemeResourceGrid", new Jalnotec.Admin.Models.ThemeResourceGridModel() { DisplayCollection = "displayWidgets", Collection = "widgets" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" id=\"tst_previewResourcesModal_cancel\"");

WriteLiteral(" zf-close");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(">Cancel</button>\r\n            <button");

WriteLiteral(" id=\"tst_previewResourcesModal_preview\"");

WriteLiteral(" ng-disabled=\"vm.shouldPreviewBeDisabled()\"");

WriteLiteral(" ng-click=\"vm.doPreview()\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">Preview</button>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
