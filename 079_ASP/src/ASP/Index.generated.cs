#pragma warning disable 1591

namespace ASP
{
    #line 1 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
    using System;
    
    #line default
    #line hidden
    #line 2 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
    
    #line default
    #line hidden
    #line 3 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    #line 4 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
    
    #line default
    #line hidden
    #line 5 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
    using System.Web;
    
    #line default
    #line hidden
    #line 6 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    #line 7 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
    using System.Web.Mvc.Ajax;
    
    #line default
    #line hidden
    #line 8 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    #line 9 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
    using System.Web.Routing;
    
    #line default
    #line hidden
    #line 10 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
    using System.Web.WebPages;
    
    #line default
    #line hidden
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.WebFramework.Extensions;
    using Newtonsoft.Json;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/Shell/Index.cshtml")]
    public class _Areas_ContentAdmin_Views_Shell_Index_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.ContentAdmin.Models.Shell.ShellViewModel>
    {
        public System.Web.WebPages.HelperResult RenderViewContext()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
                WriteLiteralTo(__razor_helper_writer, "    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"view-context\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " title=\"Language\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <select");

WriteLiteralTo(__razor_helper_writer, " class=\"makeFancy\"");

WriteLiteralTo(__razor_helper_writer, " data-class=\"sel-lang\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"options: Languages, optionsText: \'Value\', optionsValue: \'Key\', value: " +
"CurrentLanguageId\"");

WriteLiteralTo(__razor_helper_writer, "></select>\r\n        </div>\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " style=\"display: inline-block\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible: Personas().length > 1\"");

WriteLiteralTo(__razor_helper_writer, " title=\"Persona\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <select");

WriteLiteralTo(__razor_helper_writer, " class=\"makeFancy\"");

WriteLiteralTo(__razor_helper_writer, " data-class=\"sel-persona\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"options: Personas, optionsText: \'Value\', optionsValue: \'Key\',  valu" +
"e: CurrentPersonaId\"");

WriteLiteralTo(__razor_helper_writer, "></select>\r\n        </div>\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " style=\"display: inline-block\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"visible: DeviceTypes().length > 1 && !IsMobileApp()\"");

WriteLiteralTo(__razor_helper_writer, " title=\"Device\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <select");

WriteLiteralTo(__razor_helper_writer, " class=\"makeFancy\"");

WriteLiteralTo(__razor_helper_writer, " data-class=\"sel-device\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"options: DeviceTypes, value: CurrentDeviceType\"");

WriteLiteralTo(__razor_helper_writer, "></select>\r\n        </div>\r\n    </div>\r\n");
            });
        }
        public _Areas_ContentAdmin_Views_Shell_Index_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 7 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
  
    Layout = "/Areas/ContentAdmin/Views/Shared/_BaseLayout.cshtml";

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("\r\n<div");

WriteLiteral(" id=\"cms-shell\"");

WriteLiteral(" style=\"display: none;\"");

WriteLiteral(" data-bind=\"visible: true,\r\n        css: { editingMode: $root.CurrentContentMode(" +
") == \'");

            
            #line 18 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
Write(ContentMode.Editing);

            
            #line default
            #line hidden
WriteLiteral("\',\r\n               treeVisible: ContentTree.Visible() && !ExperimentModeEnabled() && SiteLoaded(),\r\n               expandedTree: ContentTree.Expanded(),\r\n               hiddenPageBar: !" +
"CurrentContentItem() || ExperimentModeEnabled(),\r\n               experimentModeEnabled: ExperimentModeEnabled() }\"");

WriteLiteral("\r\n     data-updatecontextaction=\"");

            
            #line 22 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
Write(Url.Action("UpdateContext", "Shell"));

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("\r\n     data-contenttreenodesurl=\"");

            
            #line 23 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
Write(Url.Action("ContentTreeNodes", "Tree"));

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("\r\n     data-updateClickTrackingAction=\"");

            
            #line 24 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
Write(Url.Action("UpdateClickTrackingSelector", "Experiments"));

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("\r\n     data-filtercontenttreenodesurl=\"");

            
            #line 25 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
Write(Url.Action("FilterContentTreeNodes", "Tree"));

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("\r\n     data-homePage=\"/RedirectTo/HomePage\"");

WriteLiteral("\r\n     data-mobileAppPage=\"");

            
            #line 27 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
Write(Model.MobileAppPageUrl);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("\r\n     data-refreshurl=\"");

            
            #line 28 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
Write(Url.Action("Index", "Shell"));

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"cms-shell-controls\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" data-bind=\"click: $root.ToggleShell, visible: SiteLoaded() && !ExperimentModeEnab" +
"led()\"");

WriteLiteral("><span");

WriteLiteral(" class=\"cms-control-decoration\"");

WriteLiteral("></span></button><span");

WriteLiteral(" class=\"cms-control-label\"");

WriteLiteral("></span>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"cms-shellHeader clearfix\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"cms-topBar\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" class=\"cms-button btn-tree\"");

WriteLiteral(" data-bind=\"css: { selected: ContentTree.Visible() }, click: function() { ContentT" +
"ree.Visible(!ContentTree.Visible()); }\"");

WriteLiteral(" title=\"Toggle Content Tree\"");

WriteLiteral(">Tree</button>\r\n            <a");

WriteLiteral(" id=\"tst_contentAdminShell_toggleEditMode\"");

WriteLiteral(" class=\"cms-button btn-edit\"");

WriteLiteral(" data-bind=\"css: { selected: CurrentContentMode() == \'");

            
            #line 41 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                 Write(ContentMode.Editing);

            
            #line default
            #line hidden
WriteLiteral("\', isNotClickable: ShellIsRefreshing() }\"");

WriteAttribute("href", Tuple.Create(" href=\"", 2150), Tuple.Create("\"", 2243)
            
            #line 41 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
, Tuple.Create(Tuple.Create("", 2157), Tuple.Create<System.Object, System.Int32>(Url.Action("SwitchToContentMode", "Shell", new { contentMode = ContentMode.Editing })
            
            #line default
            #line hidden
, 2157), false)
);

WriteLiteral(" title=\"Edit\"");

WriteLiteral(">Edit</a>\r\n            <a");

WriteLiteral(" id=\"tst_contentAdminShell_togglePreviewMode\"");

WriteLiteral(" class=\"cms-button btn-preview\"");

WriteLiteral(" data-bind=\"visible: !IsMobileApp(), css: { selected: CurrentContentMode() == \'");

            
            #line 42 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                         Write(ContentMode.Previewing);

            
            #line default
            #line hidden
WriteLiteral("\', isNotClickable: ShellIsRefreshing() }\"");

WriteAttribute("href", Tuple.Create(" href=\"", 2501), Tuple.Create("\"", 2597)
            
            #line 42 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
, Tuple.Create(Tuple.Create("", 2508), Tuple.Create<System.Object, System.Int32>(Url.Action("SwitchToContentMode", "Shell", new { contentMode = ContentMode.Previewing })
            
            #line default
            #line hidden
, 2508), false)
);

WriteLiteral(" title=\"Preview\"");

WriteLiteral(">Preview</a>\r\n            <a");

WriteLiteral(" id=\"tst_userMenu\"");

WriteLiteral(" class=\"cms-button cms-userMenuIcon\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ></a>\r\n            <div");

WriteLiteral(" class=\"cms-user\"");

WriteLiteral(">\r\n                <ul>\r\n                    <li><a");

WriteLiteral(" data-bind=\"visible: MobileAppEnabled() && IsMobileApp()\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"switch-to-website\"");

WriteLiteral(">Switch to website</a></li>\r\n                    <li><a");

WriteLiteral(" data-bind=\"visible: MobileAppEnabled() && !IsMobileApp()\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"switch-to-mobile-app\"");

WriteLiteral(">Switch to mobile app</a></li>\r\n                    <li><a");

WriteLiteral(" data-bind=\"visible: !$data.ShowSearchData() && $root.UserProfile.isUserContentAd" +
"min()\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"switch-search-data-on\"");

WriteLiteral(" id=\"tst_searchDataEnable\"");

WriteLiteral(">Enable Search Data Mode</a></li>\r\n                    <li><a");

WriteLiteral(" data-bind=\"visible: $data.ShowSearchData() && $root.UserProfile.isUserContentAdmi" +
"n()\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"switch-search-data-off\"");

WriteLiteral(" id=\"tst_searchDataDisable\"");

WriteLiteral(">Disable Search Data Mode</a></li>\r\n                    <li><a");

WriteLiteral(" class=\"sign-out\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(">Sign Out</a></li>\r\n                </ul>\r\n            </div>\r\n");

WriteLiteral("            ");

            
            #line 52 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
       Write(RenderViewContext());

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"cms-experimentBar clearfix\"");

WriteLiteral(" data-bind=\"visible: ExperimentModeEnabled()\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"cms-experimentBar-header\"");

WriteLiteral(" data-bind=\"with: CurrentContentItem()\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"cms-experimentBar-title\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" class=\"experimentIcon\"");

WriteLiteral(" src=\"/SystemResources/Images/ContentAdmin/Experiment_small.png\"");

WriteLiteral(" alt=\"Experiment Icon\"");

WriteLiteral(" width=\"30\"");

WriteLiteral(" height=\"30\"");

WriteLiteral("/>\r\n                <span>\r\n                    <!-- ko if: ActiveExperimentId() -" +
"->\r\n                    <span");

WriteLiteral(" class=\"experimentHeader\"");

WriteLiteral(">Create Test Variants\r\n                    <!-- ko if: $root.ClickTrackingModeEn" +
"abled() -->\r\n                    : Select Element to Track\r\n                    <!-- /ko -" +
"->\r\n                    </span>\r\n                    <!-- /ko -->\r\n                    <!-- ko" +
" if: CompletedExperimentId() -->\r\n                    <span");

WriteLiteral(" class=\"experimentHeader\"");

WriteLiteral(" data-bind=\"text: ExperimentName()\"");

WriteLiteral("></span>\r\n                    <!-- /ko -->\r\n                </span>\r\n            </d" +
"iv>\r\n\r\n            <div");

WriteLiteral(" class=\"cms-experimentBar-actions\"");

WriteLiteral(">\r\n                <!-- ko if: ActiveExperimentId() -->\r\n                <a");

WriteLiteral(" class=\"cms-loadShellModal cms-button btn-experiment-save\"");

WriteLiteral(" id=\"tst_contentAdminShell_experimentSave\"");

WriteLiteral(" data-bind=\"attr: { href: \'");

            
            #line 68 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                           Write(Url.Action("SaveExperiment", "Experiments"));

            
            #line default
            #line hidden
WriteLiteral("?ExperimentId=\' + ActiveExperimentId() }\"");

WriteLiteral(">Exit Experiment</a>\r\n                <!-- /ko -->\r\n                <!-- ko if: Act" +
"iveExperimentId() && !$root.ClickTrackingModeEnabled() -->\r\n                <a");

WriteLiteral(" class=\"cms-loadShellModal cms-button cms-btn-secondary btn-experiment-back\"");

WriteLiteral(" id=\"tst_contentAdminShell_experimentBack\"");

WriteLiteral(" data-bind=\"attr: { href: \'");

            
            #line 70 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                                            Write(Url.Action("EditExperiment", "Experiments"));

            
            #line default
            #line hidden
WriteLiteral("?contentKey=\' + ActiveKey() }\"");

WriteLiteral(">Previous: Edit Details</a>\r\n                <!-- /ko -->\r\n                <!-- ko" +
" if: ActiveExperimentId() && $root.ClickTrackingModeEnabled() -->\r\n                <a");

WriteLiteral(" class=\"cms-button cms-btn-secondary btn-experiment-editVariants\"");

WriteLiteral(" id=\"tst_contentAdminShell_experimentBack\"");

WriteLiteral(">Previous: Edit Variants</a>\r\n                <!-- /ko -->\r\n                <!-- ko if:" +
" ActiveExperimentId() && (ExperimentMetric() !== \"ClickTracking\" || $root.ClickTrackingMo" +
"deEnabled()) -->\r\n                <a");

WriteLiteral(" class=\"cms-loadShellModal cms-button cms-btn-primary btn-experiment-next\"");

WriteLiteral(" id=\"tst_contentAdminShell_experimentNext\"");

WriteLiteral(" data-bind=\"attr: { href: \'");

            
            #line 73 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                                      Write(Url.Action("SetAudience", "Experiments"));

            
            #line default
            #line hidden
WriteLiteral("?contentKey=\' + ActiveKey() }\"");

WriteLiteral(">Next: Audience</a>\r\n                <!-- /ko -->\r\n                <!-- ko if: Act" +
"iveExperimentId() && !$root.ClickTrackingModeEnabled() && ExperimentMetric() === \"Click" +
"Tracking\" -->\r\n                <a");

WriteLiteral(" class=\"cms-button cms-btn-primary btn-experiment-select-element\"");

WriteLiteral(" id=\"tst_contentAdminShell_experimentSelectElement\"");

WriteLiteral(">Next: Select Click Targets</a>\r\n                <!-- /ko -->\r\n\r\n                <!-- " +
"ko if: CompletedExperimentId() -->\r\n                <a");

WriteLiteral(" class=\"cms-experiment-close\"");

WriteLiteral(" data-bind=\"attr: { href: \'");

            
            #line 78 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                       Write(Url.Action("SaveExperiment", "Experiments"));

            
            #line default
            #line hidden
WriteLiteral("?ExperimentId=\' + CompletedExperimentId() }\"");

WriteLiteral(">Exit Experiment</a>\r\n                <!-- /ko -->\r\n            </div>\r\n        </d" +
"iv>\r\n\r\n        <div");

WriteLiteral(" class=\"cms-experimentBar-variants\"");

WriteLiteral(" data-bind=\"with: CurrentContentItem(), css: { disabledLinks: $root.ClickTrackingM" +
"odeEnabled() }\"");

WriteLiteral(">\r\n            <!-- ko foreach: ExperimentVariants -->\r\n            <span");

WriteLiteral(" class=\"cms-experimentBar-variant\"");

WriteLiteral(" data-bind=\"css: { selected: $data.ContentKey() == $parent.ActiveKey(), noItems: $p" +
"arent.CompletedExperimentId() }, attr: { href: \'/Content/Item/\' + $data.ContentKey() }\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"cms-experimentBar-variantLabel\"");

WriteLiteral(">\r\n                    <!-- ko if: $index() == 0 -->\r\n                    <span");

WriteLiteral(" class=\"cms-experimentBar-variantName\"");

WriteLiteral(">Original</span>\r\n                    <!-- /ko -->\r\n                    <!-- ko i" +
"f: $index() != 0 -->\r\n                    <span");

WriteLiteral(" class=\"cms-experimentBar-variantName\"");

WriteLiteral(" data-bind=\"text: $data.Name()\"");

WriteLiteral("></span>\r\n                    <!-- /ko -->\r\n                    <!-- ko if: !$root.Click" +
"TrackingModeEnabled() -->\r\n                    <span");

WriteLiteral(" class=\"cms-openExperimentMenuIcon\"");

WriteLiteral("></span>\r\n                    <!-- /ko -->\r\n                </span>\r\n              " +
"  <!-- ko if: !$root.ClickTrackingModeEnabled() -->\r\n                <div");

WriteLiteral(" class=\"cms-experimentMenu\"");

WriteLiteral(">\r\n                    <!-- ko if: $parent.ActiveExperimentId() -->\r\n               " +
"     <!-- ko if: $index() != 0 -->\r\n                    <div");

WriteLiteral(" class=\"cms-loadShellModal cms-experimentButton\"");

WriteLiteral(" data-bind=\"attr: { href: \'");

            
            #line 111 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                       Write(Url.Action("EditVariantName", "Experiments"));

            
            #line default
            #line hidden
WriteLiteral("?contentKey=\' + $data.ContentKey() }\"");

WriteLiteral(">Edit Name</div>\r\n                    <!-- /ko -->\r\n\r\n                    <div");

WriteLiteral(" class=\"cms-loadShellModal cms-experimentButton\"");

WriteLiteral(" data-bind=\"attr: { href: \'");

            
            #line 114 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                  Write(Url.Action("CloneVariant", "Experiments"));

            
            #line default
            #line hidden
WriteLiteral("?contentKey=\' + $data.ContentKey() }, css: { disabled: $parent.ExperimentVariants()" +
".length >= 4 }\"");

WriteLiteral(">Clone</div>\r\n\r\n                    <!-- ko if: $index() != 0 -->\r\n                   " +
" <div");

WriteLiteral(" class=\"cms-loadShellModal cms-experimentButton\"");

WriteLiteral(" data-bind=\"attr: { href: \'");

            
            #line 117 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                  Write(Url.Action("DeleteVariant", "Experiments"));

            
            #line default
            #line hidden
WriteLiteral("?contentKey=\' + $data.ContentKey() }\"");

WriteLiteral(">Delete</div>\r\n                    <!-- /ko -->\r\n                    <!-- /ko -->\r\n " +
"               </div>\r\n                <!-- /ko -->\r\n            </span>\r\n            <!--" +
" /ko -->\r\n\r\n            <!-- ko if: ActiveExperimentId() && ExperimentVariants().length > 0 " +
"&& !$root.ClickTrackingModeEnabled() -->\r\n            <span");

WriteLiteral(" class=\"cms-loadShellModal cms-experimentBar-addTestVariant\"");

WriteLiteral(" data-bind=\"attr: { href: \'");

            
            #line 123 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                                                                    Write(Url.Action("CloneVariant", "Experiments"));

            
            #line default
            #line hidden
WriteLiteral("?contentKey=\' + ExperimentVariants()[0].ContentKey() + \'&useCloneMessaging=false\'," +
" title: ExperimentVariants().length >= 4 ? \'You have reached the maximum number of test" +
" variants.\' : \'\' }, css: { disabled: ExperimentVariants().length >= 4 }\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"cms-addExperimentVariantIcon\"");

WriteLiteral("></span>\r\n                <span>Test Variant</span>\r\n            </span>\r\n          " +
"  <!-- /ko -->\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"cms-pageBar clearfix\"");

WriteLiteral(" data-bind=\"visible: CurrentContentItem\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"cms-page-contexts\"");

WriteLiteral(" data-bind=\"with: CurrentContentItem()\"");

WriteLiteral(" id=\"tst_pageContexts\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" class=\"cms-button btn-contexts\"");

WriteLiteral(" id=\"tst_viewPublishingInformation\"");

WriteLiteral(" title=\"View Publishing Information\"");

WriteLiteral("></button>\r\n            <div");

WriteLiteral(" class=\"context-panel\"");

WriteLiteral(">\r\n                <!-- ko foreach: States -->\r\n                <div");

WriteLiteral(" class=\"cp-context tst_context\"");

WriteLiteral(" data-bind=\"click: $root.ViewPageWithContext, css: { unpublished: $data.IsUnpublis" +
"hed, future: $data.FuturePublishOn, layout: !$data.Language() }\"");

WriteLiteral(">\r\n                    <ul");

WriteLiteral(" class=\"cp-context-details\"");

WriteLiteral(">\r\n                        <li");

WriteLiteral(" data-bind=\"visible: !$data.Language()\"");

WriteLiteral("><span>Layout & General Fields</span></li>\r\n                        <li");

WriteLiteral(" class=\"cp-context-language tst_language\"");

WriteLiteral(" data-bind=\"visible: $data.Language\"");

WriteLiteral("><span");

WriteLiteral(" data-bind=\"text: $data.Language\"");

WriteLiteral("></span></li>\r\n                        <li");

WriteLiteral(" class=\"cp-context-persona\"");

WriteLiteral(" data-bind=\"visible: $data.HasPersonaSpecificContent\"");

WriteLiteral("><span");

WriteLiteral(" data-bind=\"text: $data.Persona\"");

WriteLiteral("></span></li>\r\n                        <li");

WriteLiteral(" class=\"cp-context-device\"");

WriteLiteral(" data-bind=\"visible: $data.HasDeviceSpecificContent\"");

WriteLiteral("><span");

WriteLiteral(" data-bind=\"text: $data.DeviceType\"");

WriteLiteral("></span></li>\r\n                    </ul>\r\n                    <ul");

WriteLiteral(" class=\"cp-publish-details\"");

WriteLiteral(">\r\n                        <li");

WriteLiteral(" class=\"cp-publish-on\"");

WriteLiteral(" data-bind=\"visible: $data.PublishOn\"");

WriteLiteral(">Published: <span");

WriteLiteral(" data-bind=\"text: $data.PublishOn\"");

WriteLiteral("></span></li>\r\n                        <li");

WriteLiteral(" class=\"cp-publish-future\"");

WriteLiteral(" data-bind=\"visible: $data.FuturePublishOn\"");

WriteLiteral(">Publishing on <span");

WriteLiteral(" data-bind=\"text: $data.FuturePublishOn\"");

WriteLiteral("></span></li>\r\n                    </ul>\r\n                    <ul");

WriteLiteral(" class=\"cp-status-indicators\"");

WriteLiteral(">\r\n                        <li");

WriteLiteral(" class=\"cp-status-unpublished\"");

WriteLiteral(" title=\"Unpublished\"");

WriteLiteral(" data-bind=\"visible: $data.IsUnpublished\"");

WriteLiteral("></li>\r\n                        <li");

WriteLiteral(" class=\"cp-status-approval\"");

WriteLiteral(" title=\"Awaiting Approval\"");

WriteLiteral(" data-bind=\"visible: $data.IsWaitingForApproval\"");

WriteLiteral("></li>\r\n                        <li");

WriteLiteral(" class=\"cp-status-linked\"");

WriteLiteral(" title=\"Linked\"");

WriteLiteral(" data-bind=\"visible: $data.IsLinked\"");

WriteLiteral("></li>\r\n                    </ul>\r\n                </div>\r\n                <!-- /" +
"ko -->\r\n            </div>\r\n        </div>\r\n\r\n        <span");

WriteLiteral(" data-bind=\"with: CurrentContentItem()\"");

WriteLiteral(" class=\"cms-pageBar-wrapper\"");

WriteLiteral(">\r\n            <!-- ko if: !$root.ExperimentModeEnabled() -->\r\n            <span");

WriteLiteral(" id=\"tst_contentAdminShell_pageTitle\"");

WriteLiteral(" class=\"page-title\"");

WriteLiteral(" data-bind=\"text: Title()\"");

WriteLiteral("></span>\r\n            <!-- /ko -->\r\n\r\n            <!-- ko if: FuturePublish() -->\r" +
"\n            <span");

WriteLiteral(" class=\"message\"");

WriteLiteral(" id=\"tst_contentAdminShell_futurePublishMessage\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"icon\"");

WriteLiteral(">&#xe60e;</span>\r\n                <span");

WriteLiteral(" class=\"message__text\"");

WriteLiteral(">\r\n                    Scheduled to Publish on\r\n                    <span");

WriteLiteral(" class=\"clientDateDisplay\"");

WriteLiteral(" data-bind=\"attr: { \'data-utcDate\': FuturePublish() }\"");

WriteLiteral("></span>\r\n                    at <span");

WriteLiteral(" class=\"clientTimeDisplay\"");

WriteLiteral(" data-bind=\"attr: { \'data-utcDate\': FuturePublish() }\"");

WriteLiteral("></span>.\r\n                </span>\r\n            </span>\r\n            <a");

WriteLiteral(" class=\"cms-loadShellModal editPublish\"");

WriteLiteral("\r\n               id=\"tst_contentAdminShell_editPublish\"");

WriteLiteral("\r\n               data-bind=\"attr: { href: \'");

            
            #line 169 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                   Write(Url.Action("EditPublish", "ContentItems"));

            
            #line default
            #line hidden
WriteLiteral("/\' + ActiveKey() }\"");

WriteLiteral("\r\n            >Edit publish date.</a>\r\n            <!-- /ko -->\r\n            <!-- ko" +
" if: !FuturePublish() && Rollback() -->\r\n            <span");

WriteLiteral(" class=\"message\"");

WriteLiteral(" id=\"tst_contentAdminShell_futureRollbackMessage\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"icon\"");

WriteLiteral(">&#xe60e;</span>\r\n                <span");

WriteLiteral(" class=\"message__text\"");

WriteLiteral(">\r\n                    Scheduled to Rollback on\r\n                    <span");

WriteLiteral(" class=\"clientDateDisplay\"");

WriteLiteral(" data-bind=\"attr: { \'data-utcDate\': Rollback() }\"");

WriteLiteral("></span>\r\n                    at <span");

WriteLiteral(" class=\"clientTimeDisplay\"");

WriteLiteral(" data-bind=\"attr: { \'data-utcDate\': Rollback() }\"");

WriteLiteral("></span>.\r\n                </span>\r\n            </span>\r\n            <a");

WriteLiteral(" class=\"cms-loadShellModal editRollback\"");

WriteLiteral("\r\n               id=\"tst_contentAdminShell_editRollback\"");

WriteLiteral("\r\n               data-bind=\"attr: { href: \'");

            
            #line 183 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                   Write(Url.Action("EditPublish", "ContentItems"));

            
            #line default
            #line hidden
WriteLiteral("/\' + ActiveKey() }\"");

WriteLiteral(">Edit rollback date.</a>\r\n            <!-- /ko -->\r\n\r\n            <!-- ko if: !$ro" +
"ot.ExperimentModeEnabled() && ActiveExperimentId() && (typeof($root.ContentTree.ActiveNo" +
"de().HasExperimentOnVariant) !== \"undefined\" && !$root.ContentTree.ActiveNode().HasExpe" +
"rimentOnVariant())\r\n                        && (ExperimentStatus() != \"Draft\"\r\n              " +
"             || (ExperimentStatus() == \"Draft\" && ($root.CurrentContentMode() == \'");

            
            #line 186 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                                                                                                                                                    Write(ContentMode.Editing);

            
            #line default
            #line hidden
WriteLiteral("\' || $root.CurrentContentMode() == \'");

            
            #line 186 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                                                                                                                                                                                                     Write(ContentMode.Previewing);

            
            #line default
            #line hidden
WriteLiteral("\'))) -->\r\n            <span");

WriteLiteral(" class=\"page-title page-experimentTitle\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" class=\"experimentIcon\"");

WriteLiteral(" src=\"/SystemResources/Images/ContentAdmin/Experiment_small.png\"");

WriteLiteral(" alt=\"Experiment Icon\"");

WriteLiteral(" width=\"30\"");

WriteLiteral(" height=\"30\"");

WriteLiteral("/>\r\n                <span");

WriteLiteral(" class=\"cms-pageBar-experimentTitle\"");

WriteLiteral(">\r\n                    <!-- ko if: ExperimentStatus() == \"Draft\" && ($root.CurrentC" +
"ontentMode() == \'");

            
            #line 189 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                   Write(ContentMode.Editing);

            
            #line default
            #line hidden
WriteLiteral("\' || $root.CurrentContentMode() == \'");

            
            #line 189 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                                         Write(ContentMode.Previewing);

            
            #line default
            #line hidden
WriteLiteral("\') -->\r\n                        <span>This experiment is a draft.</span>\r\n          " +
"              <a");

WriteLiteral(" class=\"cms-loadExperimentMode\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(">Click to edit.</a>\r\n                    <!-- /ko -->\r\n\r\n                    <" +
"!-- ko if: ExperimentStatus() == \"Scheduled\" -->\r\n                        <span");

WriteLiteral(" class=\"experiment-status-message\"");

WriteLiteral(" data-bind=\"html: ExperimentStatusMessage()\"");

WriteLiteral("></span>\r\n                        <a");

WriteLiteral(" class=\"cms-loadShellModal\"");

WriteLiteral(" data-bind=\"attr: { href: \'");

            
            #line 194 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                                                   Write(Url.Action("EditScheduledExperiment", "Experiments"));

            
            #line default
            #line hidden
WriteLiteral("?experimentId=\' + ActiveExperimentId() }\"");

WriteLiteral(">Click to edit.</a>\r\n                    <!-- /ko -->\r\n\r\n                    <!--" +
" ko if: ExperimentStatus() == \"Running\" || ExperimentStatus() == \"Ending\" -->\r\n         " +
"               <span");

WriteLiteral(" class=\"experiment-status-message\"");

WriteLiteral(" data-bind=\"html: ExperimentStatusMessage()\"");

WriteLiteral("></span>\r\n                        <a");

WriteLiteral(" class=\"cms-loadNewTab\"");

WriteLiteral(" data-bind=\"attr: { href: \'/admin/data/experiments/\' + ActiveExperimentId() }\"");

WriteLiteral(">Click to view the results.</a>\r\n                    <!-- /ko -->\r\n                </" +
"span>\r\n            </span>\r\n            <!-- /ko -->\r\n\r\n            <!-- ko if: !$root.Expe" +
"rimentModeEnabled() && (typeof($root.ContentTree.ActiveNode().HasExperimentOnVariant) !=" +
"= \'undefined\' && $root.ContentTree.ActiveNode().HasExperimentOnVariant()) -->\r\n        " +
"    <span");

WriteLiteral(" class=\"page-title page-experimentTitle\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" class=\"experimentIcon\"");

WriteLiteral(" src=\"/SystemResources/Images/ContentAdmin/Experiment_small.png\"");

WriteLiteral(" alt=\"Experiment Icon\"");

WriteLiteral(" width=\"30\"");

WriteLiteral(" height=\"30\"");

WriteLiteral("/>\r\n                <span");

WriteLiteral(" class=\"cms-pageBar-experimentTitle\"");

WriteLiteral(">\r\n                    <span>One or more variants have an active experiment. Edit a" +
"ctions are disabled.</span>\r\n                </span>\r\n            </span>\r\n            <!-" +
"- /ko -->\r\n\r\n            <!-- ko if: typeof ($root.ContentTree.ActiveNode().HasExperimentO" +
"nVariant) !== \'undefined\' && !$root.ContentTree.ActiveNode().HasExperimentOnVariant() --" +
">\r\n                <!-- ko if: (!ActiveExperimentId() && !$root.ExperimentModeEnabled()) -" +
"->\r\n                <span\r\n                    class=\"btn-publishSplit\"\r\n                    data" +
"-bind=\"visible: $root.CurrentContentMode() != \'");

            
            #line 211 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                             Write(ContentMode.PublishPreview);

            
            #line default
            #line hidden
WriteLiteral("\' && !$root.RearrangingPage() && AllowPublish() && CanEdit(), css: { \'btn-mobilePub" +
"lishSplit\': $root.IsMobileApp() }\"");

WriteLiteral("\r\n                    >\r\n                    <!-- ko if: (FuturePublish() || Rollb" +
"ack()) && ActiveKey() -->\r\n                    <a");

WriteLiteral(" class=\"cms-loadShellModal publish\"");

WriteLiteral("\r\n                       id=\"tst_contentAdminShell_publish\"");

WriteLiteral("\r\n                       data-bind=\"attr: { href: \'");

            
            #line 215 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                   Write(Url.Action("EditPublish", "ContentItems"));

            
            #line default
            #line hidden
WriteLiteral("/\' + ActiveKey() }\"");

WriteLiteral("\r\n                       title=\"Publish this page\"");

WriteLiteral("\r\n                       >Publish</a>\r\n                    <!-- /ko -->\r\n   " +
"                 <!-- ko if: !FuturePublish() && !Rollback() && ActiveKey() -->\r\n         " +
"           <a");

WriteLiteral(" class=\"cms-loadShellModal publish\"");

WriteLiteral("\r\n                       id=\"tst_contentAdminShell_publish\"");

WriteLiteral("\r\n                       data-bind=\"attr: { href: \'");

            
            #line 220 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                   Write(Url.Action("Publish", "ContentItems"));

            
            #line default
            #line hidden
WriteLiteral("/\' + ActiveKey() }\"");

WriteLiteral("\r\n                       title=\"Publish this page\"");

WriteLiteral("\r\n                       >Publish</a>\r\n                    <!-- /ko -->\r\n    " +
"                <span");

WriteLiteral(" class=\"dividing-line\"");

WriteLiteral(">&nbsp;</span>\r\n                    <a\r\n                        class=\"publishMoreO" +
"ptions\"\r\n                        id=\"tst_contentAdminShell_publishMoreOptions\"\r\n              " +
"         >&#xf078;</a>\r\n                    <a\r\n                       class=\"cms-loadShellMo" +
"dal publishMultiplePages\"\r\n                       id=\"tst_contentAdminShell_publishMultiple" +
"\"\r\n                       data-bind=\"attr: { href: \'");

            
            #line 231 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                      Write(Url.Action("PublishMultiple", "ContentItems"));

            
            #line default
            #line hidden
WriteLiteral("\' }\"");

WriteLiteral("\r\n                       >Publish Multiple Pages</a>\r\n                </span>\r\n " +
"               <a");

WriteLiteral(" class=\"cms-loadShellModal cms-button btn-restore\"");

WriteLiteral(" id=\"tst_contentAdminShell_rollback\"");

WriteLiteral(" data-bind=\"visible: $root.CurrentContentMode() != \'");

            
            #line 233 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                      Write(ContentMode.PublishPreview);

            
            #line default
            #line hidden
WriteLiteral("\' && !$root.RearrangingPage() && $root.AllowModification() && AllowPublish() && CanE" +
"dit(), attr: { href: \'");

            
            #line 233 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                                                                                            Write(Url.Action("Restore", "ContentItems"));

            
            #line default
            #line hidden
WriteLiteral("/\' + ActiveKey() }\"");

WriteLiteral(" title=\"Restore this page\"");

WriteLiteral(">Rollback</a>\r\n                <!-- /ko -->\r\n\r\n                <!-- ko if: (ActiveExp" +
"erimentId() && $root.ExperimentModeEnabled() && ActiveKey() != ExperimentOriginalContent" +
"Key()) || (!ActiveExperimentId() && !$root.ExperimentModeEnabled()) -->\r\n                <" +
"a");

WriteLiteral(" class=\"cms-button btn-rearrangeItems\"");

WriteLiteral(" data-bind=\"visible: $root.CurrentContentMode() == \'");

            
            #line 236 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                    Write(ContentMode.Editing);

            
            #line default
            #line hidden
WriteLiteral("\' && $root.AllowModification() && CanEdit() && !IsRootVariant(), css: { selected: $r" +
"oot.RearrangingPage() }, attr: { href: \'");

            
            #line 236 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                                                                                              Write(Url.Action("CheckForFuturePublishDate", "ContentItems", new { contentModeOnSuccess = "Rearrange" }));

            
            #line default
            #line hidden
WriteLiteral("&contentKey=\' + ContentKey() }\"");

WriteLiteral(" title=\"Rearrange items on this page\"");

WriteLiteral(">Rearrange</a>\r\n                <a");

WriteLiteral(" class=\"cms-button btn-saveRearrange\"");

WriteLiteral(" href=\"/ContentAdmin/ContentItems/UpdateZones\"");

WriteLiteral(" data-bind=\"visible: $root.RearrangingPage()\"");

WriteLiteral(" title=\"Save\"");

WriteLiteral(">Save</a>\r\n                <a");

WriteLiteral(" class=\"cms-button btn-cancelRearrange\"");

WriteLiteral(" data-bind=\"visible: $root.RearrangingPage()\"");

WriteLiteral(" title=\"Cancel\"");

WriteLiteral(">Cancel</a>\r\n                <a");

WriteLiteral(" class=\"cms-loadSlidePanel cms-button btn-edit\"");

WriteLiteral(" data-bind=\"visible: $root.CurrentContentMode() != \'");

            
            #line 241 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                     Write(ContentMode.PublishPreview);

            
            #line default
            #line hidden
WriteLiteral("\' && !$root.RearrangingPage() && $root.AllowModification() && CanEdit(), attr: { hr" +
"ef: \'");

            
            #line 241 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                                                     Write(Url.Action("Edit", "ContentItems"));

            
            #line default
            #line hidden
WriteLiteral("?key=\' + ActiveKey() }\"");

WriteLiteral(" title=\"Edit this page\"");

WriteLiteral(">Edit</a>\r\n                <!-- /ko -->\r\n            <!-- /ko -->\r\n\r\n            <!-- k" +
"o if: CompletedExperimentId() && ActiveKey() != ExperimentOriginalContentKey() -->\r\n      " +
"      <a");

WriteLiteral(" class=\"cms-loadShellModal cms-button btn-publish\"");

WriteLiteral(" id=\"tst_contentAdminShell_publish\"");

WriteLiteral(" data-bind=\"attr: { href: \'");

            
            #line 245 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                    Write(Url.Action("Publish", "ContentItems"));

            
            #line default
            #line hidden
WriteLiteral("/\' + ActiveKey() }\"");

WriteLiteral(" title=\"Publish this page\"");

WriteLiteral(">Publish</a>\r\n            <!-- /ko -->\r\n        </span>\r\n\r\n        <div");

WriteLiteral(" data-bind=\"visible: ExperimentModeEnabled()\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 249 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
       Write(RenderViewContext());

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n        <span");

WriteLiteral(" data-bind=\"with: CurrentContentItem()\"");

WriteLiteral(" class=\"cms-pageBar-wrapper\"");

WriteLiteral(">\r\n            <!-- ko if: ActiveExperimentId() && $root.ExperimentModeEnabled() &&" +
" ActiveKey() != ExperimentOriginalContentKey() && !$root.ClickTrackingModeEnabled() -->\r\n" +
"            <a");

WriteLiteral(" id=\"btn-contentModeEdit\"");

WriteLiteral(" class=\"cms-button btn-contentModeEdit\"");

WriteLiteral(" data-bind=\"css: { selected: $root.CurrentContentMode() == \'");

            
            #line 252 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                           Write(ContentMode.Editing);

            
            #line default
            #line hidden
WriteLiteral("\', isNotClickable: $root.ShellIsRefreshing() || $root.CurrentContentMode() == \'");

            
            #line 252 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                                                                                               Write(ContentMode.Editing);

            
            #line default
            #line hidden
WriteLiteral("\' }\"");

WriteAttribute("href", Tuple.Create(" href=\"", 21325), Tuple.Create("\"", 21418)
            
            #line 252 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
, Tuple.Create(Tuple.Create("", 21332), Tuple.Create<System.Object, System.Int32>(Url.Action("SwitchToContentMode", "Shell", new { contentMode = ContentMode.Editing })
            
            #line default
            #line hidden
, 21332), false)
);

WriteLiteral(" title=\"Edit\"");

WriteLiteral(">Edit</a>\r\n            <a");

WriteLiteral(" id=\"btn-contentModePreview\"");

WriteLiteral(" class=\"cms-button btn-contentModePreview\"");

WriteLiteral(" data-bind=\"css: { selected: $root.CurrentContentMode() == \'");

            
            #line 253 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                Write(ContentMode.Previewing);

            
            #line default
            #line hidden
WriteLiteral("\', isNotClickable: $root.ShellIsRefreshing() || $root.CurrentContentMode() == \'");

            
            #line 253 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                                                                                                  Write(ContentMode.Previewing);

            
            #line default
            #line hidden
WriteLiteral("\' }\"");

WriteAttribute("href", Tuple.Create(" href=\"", 21716), Tuple.Create("\"", 21812)
            
            #line 253 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
, Tuple.Create(Tuple.Create("", 21723), Tuple.Create<System.Object, System.Int32>(Url.Action("SwitchToContentMode", "Shell", new { contentMode = ContentMode.Previewing })
            
            #line default
            #line hidden
, 21723), false)
);

WriteLiteral(" title=\"Preview\"");

WriteLiteral(">Preview</a>\r\n            <!-- /ko -->\r\n            <!-- ko if: ActiveExperimentI" +
"d() && $root.ExperimentModeEnabled() && ExperimentMetric() === \"ClickTracking\" && $root." +
"ClickTrackingModeEnabled() -->\r\n            <a");

WriteLiteral(" class=\"cms-selectClickTarget isLeftSide\"");

WriteLiteral(" data-bind=\"css: { selected: true }\"");

WriteLiteral(" href=\"javascript:return false;\"");

WriteLiteral(">\r\n                Select Click Target\r\n            </a>\r\n            <!-- /ko " +
"-->\r\n        </span>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"cms-contentTreePanel\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"cms-contentTree\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"cms-buttonPanel\"");

WriteLiteral(">\r\n                <div>\r\n                    <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"filterAutocomplete\"");

WriteLiteral(" placeholder=\"Type or click to add filter\"");

WriteLiteral(" data-actionLink=\"");

            
            #line 268 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
Write(Url.Action("FilterSearch", "Tree"));

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("/>\r\n                    <div");

WriteLiteral(" class=\"filter-options\"");

WriteLiteral(">\r\n                        <!-- ko foreach: TreeFilters -->\r\n                      " +
"  <div");

WriteLiteral(" class=\"cms-filter-group\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"filter-item\"");

WriteLiteral(" data-bind=\"text: $data.Value, click: $root.RemoveFilter, css: { \'filter-lang" +
"\': $data.Type == \'Language\', \'filter-persona\': $data.Type == \'Persona\', \'filter-devic" +
"e\': $data.Type == \'Device\' }\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" data-bind=\"text: $data.Value, click: $root.RemoveFilter\"");

WriteLiteral("></div>\r\n                            </div>\r\n                        </div>\r\n  " +
"                      <!-- /ko -->\r\n                        <div");

WriteLiteral(" class=\"cms-filter-buttons\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" title=\"Clear\"");

WriteLiteral(" class=\"cms-button btn-filter-clear\"");

WriteLiteral(" data-bind=\"visible: $root.TreeFilters().length > 1, click: $root.ClearFilters\"");

WriteLiteral(">Clear Filters</button>\r\n                        </div>\r\n                    </d" +
"iv>\r\n\r\n                    <button");

WriteLiteral(" class=\"cms-button btn-collapse-all\"");

WriteLiteral(" data-bind=\"click: function() { ContentTree.ExpandedNodes.removeAll(); }, visible" +
": ContentTree.ExpandedNodes().length\"");

WriteLiteral(">Collapse All</button>\r\n                    <button");

WriteLiteral(" class=\"cms-collapseTree cms-button icon\"");

WriteLiteral(" data-bind=\"click: function() { ContentTree.Expanded(false); }\"");

WriteLiteral(" title=\"Collapse Content Tree\"");

WriteLiteral(">E</button>\r\n                    <button");

WriteLiteral(" class=\"cms-expandTree cms-button icon\"");

WriteLiteral(" data-bind=\"click: function() { ContentTree.Expanded(true); }\"");

WriteLiteral(" title=\"Expand Content Tree\"");

WriteLiteral(">H</button>\r\n                </div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"cms-actionsMenu\"");

WriteLiteral(" data-bind=\"with: ContentTree.ActiveNode\"");

WriteLiteral(">\r\n                <!-- ko foreach: MenuUrls() -->\r\n                <a");

WriteLiteral(" class=\"cms-button\"");

WriteLiteral(" data-bind=\"attr: { href: $data.Url() }, text: $data.Title(), css: { \'cms-loadSlide" +
"Panel\': $data.LoadType() === \'SlidePanel\', \'cms-loadShellModal\': $data.LoadType() === " +
"\'Modal\', \'cms-loadExperimentMode\': $data.LoadType() === \'ExperimentMode\', \'cms-loadNewT" +
"ab\': $data.LoadType() === \'NewTab\' }\"");

WriteLiteral("></a>\r\n                <!-- /ko -->\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"fancytree-wrapper\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"fancytree-scroll-wrapper\"");

WriteLiteral(">\r\n                    <ul");

WriteLiteral(" id=\"contentTree\"");

WriteLiteral(" class=\"ui-fancytree fancytree-container fancytree-treefocus\"");

WriteLiteral(" data-bind=\"template: { name: \'pageListTemplate\', foreach: ContentTreeNodes }\"");

WriteLiteral("></ul>\r\n                </div>\r\n            </div>\r\n            <script");

WriteLiteral(" id=\"pageListTemplate\"");

WriteLiteral(" type=\"text/html\"");

WriteLiteral(">\r\n                <li data-bind=\"css: $data.BaseCssClass, attr: { \'data-name\': $dat" +
"a.Title(), \'data-key\': $data.Key, \'data-url\': Url }\">\r\n                    <span class=" +
"\"fancytree-node\" data-bind=\"css: $data.GenerateCssClasses()\">\r\n                        <" +
"span class=\"fancytree-expander\"></span>\r\n                        <span class=\"fancytree-i" +
"con\"></span>\r\n                        <span class=\"fancytree-title tst_contentAdminShell_tr" +
"eeTitle\" data-bind=\"text: $data.Title()\"></span>\r\n                        <!-- ko if: $root" +
".CurrentContentMode() == \'");

            
            #line 294 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                      Write(ContentMode.Editing);

            
            #line default
            #line hidden
WriteLiteral("\' && Title().toLowerCase() == \'home\' && $parent == $root && $root.UserProfile.isUs" +
"erContentEditor() -->\r\n                        <a class=\"cms-button cms-loadShellModal btn-" +
"reorder-pages tst_btn-reorder-pages\" title=\"Reorder Pages\" href=\"");

            
            #line 295 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                    Write(Url.Action("Reorder", "ContentItems"));

            
            #line default
            #line hidden
WriteLiteral("\">Reorder Pages</a>\r\n                        <!-- /ko -->\r\n                     " +
"   <span class=\"fancytree-is-default-variant\" title=\"This is the default page variant.\" d" +
"ata-bind=\"visible: $data.IsDefaultVariant\">D</span>\r\n                        <span class=" +
"\"fancytree-is-variant\" title=\"This is a page variant that will display based on rules.\" d" +
"ata-bind=\"visible: $data.IsVariant && !$data.IsDefaultVariant\">V</span>\r\n                 " +
"       <span class=\"fancytree-is-experiment\" title=\"This page is part of an experiment.\" da" +
"ta-bind=\"visible: $data.IsExperiment\">E</span>\r\n                        <span class=\"icon c" +
"ms-openActionsMenu\" data-bind=\"visible: MenuUrls.length > 0 && $root.CurrentContentMode() " +
"!= \'");

            
            #line 298 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                                                    Write(ContentMode.PublishPreview);

            
            #line default
            #line hidden
WriteLiteral("\'\">K</span>\r\n                    </span>\r\n                    <ul data-bind=\"tem" +
"plate: { name: \'pageListTemplate\', foreach: Children }, visible: $root.ContentTree.Expand" +
"edNodes().indexOf(Key) >= 0\"></ul>\r\n                </li>\r\n            </script>\r\n        " +
"</div>\r\n        <div");

WriteLiteral(" class=\"debugPanel\"");

WriteLiteral(">\r\n            <img");

WriteLiteral(" src=\"/SystemResources/Images/ContentAdmin/debug.png\"");

WriteLiteral("/>\r\n            <div>\r\n                <a");

WriteLiteral(" href=\"javascript: void(0);\"");

WriteLiteral(" data-bind=\"visible: $root.UserProfile.canImportExport, click: function() { $root" +
".ShowImportExportModal(); }\"");

WriteLiteral(">Import / Export Content</a>\r\n                <a");

WriteLiteral(" href=\"javascript: void(0);\"");

WriteLiteral(" data-bind=\"visible: $root.UserProfile.canImportExport, click: function() { $root" +
".ShowRestoreContentModal(); }\"");

WriteLiteral(">Restore Content</a>\r\n                <a");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(" data-bind=\"attr: { href: \'");

            
            #line 307 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                         Write(Url.Action("RedoPageState", "Shell"));

            
            #line default
            #line hidden
WriteLiteral("?access_token=\' + $root.BearerToken() }\"");

WriteLiteral(">Redo Page State</a>\r\n                <a");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(" data-bind=\"attr: { href: \'");

            
            #line 308 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                         Write(Url.Action("UpdateSharedFields", "Shell"));

            
            #line default
            #line hidden
WriteLiteral("?access_token=\' + $root.BearerToken() }\"");

WriteLiteral(">Update Shared Fields</a>\r\n                <a");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(" data-bind=\"attr: { href: \'");

            
            #line 309 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                         Write(Url.Action("ClearCache", "Shell"));

            
            #line default
            #line hidden
WriteLiteral("?access_token=\' + $root.BearerToken() }\"");

WriteLiteral(">Clear Cache</a>\r\n                <a");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(" data-bind=\"attr: { href: \'");

            
            #line 310 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                         Write(Url.Action("DisplayCache", "Shell"));

            
            #line default
            #line hidden
WriteLiteral("?access_token=\' + $root.BearerToken() }\"");

WriteLiteral(">Display Cache</a>\r\n                <a");

WriteLiteral(" onclick=\"jalnotec.contentAdmin.allowEditableTimes(); return false;\"");

WriteLiteral(" href=\"javascript: return false;\"");

WriteLiteral(">Allow Editable Times</a>\r\n            </div>\r\n        </div>\r\n    </div>\r\n   " +
" <div");

WriteLiteral(" id=\"cms-slidePanel\"");

WriteLiteral("><div");

WriteLiteral(" class=\"cms-wrapper\"");

WriteLiteral("></div></div>\r\n    <div");

WriteLiteral(" id=\"pageOverlay\"");

WriteLiteral("></div>\r\n    <div");

WriteLiteral(" class=\"siteFrame\"");

WriteLiteral(">\r\n        <iframe");

WriteLiteral(" id=\"siteIFrame\"");

WriteLiteral(" name=\"siteIFrame\"");

WriteLiteral("></iframe>\r\n        <div");

WriteLiteral(" class=\"clickOverlay\"");

WriteLiteral(" data-bind=\"visible: $root.ClickTrackingModeEnabled()\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"mouseTracker\"");

WriteLiteral("></div>\r\n            <div");

WriteLiteral(" class=\"clickHighlight\"");

WriteLiteral("></div>\r\n            <div");

WriteLiteral(" class=\"selectedHighlight\"");

WriteLiteral("></div>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" id=\"importExport\"");

WriteLiteral(" style=\"display: none;position: absolute;width: 600px;left: calc(50% - 300px);top" +
": 40%;z-index: 999999;background: white;padding: 20px;\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-wrap \"");

WriteLiteral(">\r\n            <h4>Import / Export Content</h4>\r\n            <div");

WriteLiteral(" style=\"font-size: 14px; padding-top: 10px;\"");

WriteLiteral(" data-bind=\"visible: !$root.ImportInProgress() && !$root.ExportInProgress()\"");

WriteLiteral(">An easy way to move CMS content between websites and environments.</div>\r\n    " +
"        <div");

WriteLiteral(" style=\"font-size: 14px; padding-top: 10px;\"");

WriteLiteral(" data-bind=\"visible: !$root.ImportInProgress() && !$root.ExportInProgress()\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" style=\"padding-right: 20px;\"");

WriteLiteral("><input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"importExportType\"");

WriteLiteral(" value=\"import\"");

WriteLiteral(" data-bind=\"checked: $root.ImportExportType\"");

WriteLiteral("/> Import</label>\r\n                <label><input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"importExportType\"");

WriteLiteral(" value=\"export\"");

WriteLiteral(" data-bind=\"checked: $root.ImportExportType\"");

WriteLiteral("/> Export</label>\r\n            </div>\r\n            <!-- ko if: $root.ImportExpor" +
"tType() === \'import\' -->\r\n            <div");

WriteLiteral(" style=\"font-size: 14px; padding-top: 10px;\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" data-bind=\"visible: !$root.ImportInProgress()\"");

WriteLiteral(">\r\n                    <div>\r\n                        <div");

WriteLiteral(" style=\"padding-bottom: 10px;\"");

WriteLiteral(">Select a file that was created using Export Content</div>\r\n                       " +
" <input");

WriteLiteral(" type=\"file\"");

WriteLiteral(" name=\"importFile\"");

WriteLiteral(" id=\"ImportFile\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" accept=\".zip\"");

WriteLiteral("/>\r\n                    </div>\r\n                    <div");

WriteLiteral(" data-bind=\"visible: $root.ShowImportWarning()\"");

WriteLiteral(" style=\"color: red; padding-top: 10px;\"");

WriteLiteral(">\r\n                        WARNING: This process is destructive and will replace all c" +
"ontent for the current site with the file selected. Are you absolutely sure you want to" +
" proceed?\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" style=\"margin: 10px 0;\"");

WriteLiteral(" data-bind=\"visible: $root.ImportInProgress()\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" data-bind=\"visible: !$root.UpdatingPageState()\"");

WriteLiteral(">Import in progress. This may take several minutes...</div>\r\n                 " +
"   <div");

WriteLiteral(" data-bind=\"visible: $root.UpdatingPageState()\"");

WriteLiteral(">Import complete.<br/>Updating page states. This may take several more minutes.<" +
"/div>\r\n                </div>\r\n                <div");

WriteLiteral(" style=\"margin: 20px 0 0 0; color: red;\"");

WriteLiteral(" data-bind=\"visible: $root.ImportError(), text: $root.ImportError()\"");

WriteLiteral("></div>\r\n            </div>\r\n            <!-- /ko -->\r\n            <!-- ko if: $root" +
".ImportExportType() === \'export\' -->\r\n            <div");

WriteLiteral(" style=\"font-size: 14px; padding-top: 10px;\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" data-bind=\"visible: !$root.ExportInProgress()\"");

WriteLiteral(" style=\"padding-bottom: 10px;\"");

WriteLiteral(">\r\n                    <label><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" name=\"onlyPublished\"");

WriteLiteral(" data-bind=\"checked: $root.ExportOnlyPublished\"");

WriteLiteral(" /> Only published</label>\r\n                    <br />\r\n                    <label" +
"><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" name=\"inSpireFormat\"");

WriteLiteral(" data-bind=\"checked: $root.ExportInSpireFormat\"");

WriteLiteral(" /> In Spire format</label>\r\n                </div>\r\n                <div");

WriteLiteral(" data-bind=\"visible: !$root.ExportInProgress()\"");

WriteLiteral(">Website content will be packaged into a single file for downloading.</div>\r\n    " +
"            <div");

WriteLiteral(" data-bind=\"visible: $root.ExportInProgress()\"");

WriteLiteral(">Export in progress. This may take several minutes.</div>\r\n            </div>\r\n  " +
"          <!-- /ko -->\r\n            <div");

WriteLiteral(" style=\"font-size: 14px; padding-top: 20px; text-align: right;\"");

WriteLiteral(" data-bind=\"visible: !$root.ImportInProgress() && !$root.ExportInProgress()\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" data-bind=\"click: function() { $root.HideImportExportModal(); }\"");

WriteLiteral(">Cancel</button>\r\n                <!-- ko if: $root.ImportExportType() === \'impo" +
"rt\' -->\r\n                <button");

WriteLiteral(" data-bind=\"click: function() { $root.ContinueImport(\'");

            
            #line 405 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                             Write(SiteContext.Current.WebsiteDto.Id);

            
            #line default
            #line hidden
WriteLiteral("\', \'");

            
            #line 405 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                Write(SiteContext.Current.WebsiteDto.MicroSiteIdentifiers.Split(',').First().Trim());

            
            #line default
            #line hidden
WriteLiteral("\'); }\"");

WriteLiteral(">Continue</button>\r\n                <!-- /ko -->\r\n                <!-- ko if: $root" +
".ImportExportType() === \'export\' -->\r\n                <button");

WriteLiteral(" data-bind=\"click: function() { $root.ContinueExport(\'");

            
            #line 407 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                              Write(SiteContext.Current.WebsiteDto.Name);

            
            #line default
            #line hidden
WriteLiteral("\', \'");

            
            #line 407 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                                                  Write(SiteContext.Current.WebsiteDto.Id);

            
            #line default
            #line hidden
WriteLiteral("\'); }\"");

WriteLiteral(">Continue</button>\r\n                <a");

WriteLiteral(" download");

WriteLiteral(" data-bind=\"visible: false, attr: { href: \'/admin/export/getfile\' + $root.Expo" +
"rtFileQueryString() }\"");

WriteLiteral(" id=\"exportFileDownloadLink\"");

WriteLiteral(" ></a>\r\n                <!-- /ko -->\r\n            </div>\r\n        </div>\r\n  " +
"  </div>\r\n    <div");

WriteLiteral(" id=\"restoreContent\"");

WriteLiteral(" style=\"display: none; position: absolute; width: 600px; left: calc(50% - 300px);" +
" top: 40%; z-index: 999999; background: white; padding: 20px;\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n            <h4>Restore Content</h4>\r\n            <div");

WriteLiteral(" data-bind=\"visible: !$root.RestoreContentInProgress()\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" style=\"font-size: 14px; padding-top: 10px;\">\r\n                    <select");

WriteLiteral(" id=\"restoreContentWebsite\"");

WriteLiteral(" style=\"margin-bottom: 0;\"");

WriteLiteral(">\r\n                        <option");

WriteLiteral(" value=\"null\"");

WriteLiteral(">All Websites</option>\r\n");

            
            #line 421 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                         foreach (var website in Model.Websites)
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <option");

WriteAttribute("value", Tuple.Create(" value=\"", 33612), Tuple.Create("\"", 33632)
, Tuple.Create(Tuple.Create("", 33620), Tuple.Create<System.Object, System.Int32>(website.Key
            
            #line 422 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
               , 33620), false)
);

WriteLiteral(">");

            
            #line 422 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                              Write(website.Value);

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

            
            #line 423 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                    </select>\r\n                </div>\r\n                <div");

WriteLiteral(" data-bind=\"visible: $root.IsBackupOlderThanDay()\"");

WriteLiteral(" style=\"font-size: 14px; color: red; padding-top: 10px;\"");

WriteLiteral(">\r\n                    WARNING: The backup was made on <span");

WriteLiteral(" data-bind=\"text: $root.BackupCreateDate()\"");

WriteLiteral("></span> - are you sure you wish to restore from this backup?\r\n                </d" +
"iv>\r\n                <div");

WriteLiteral(" data-bind=\"visible: $root.ShowRestoreContentWarning()\"");

WriteLiteral(" style=\"font-size: 14px; color: red; padding-top: 10px;\"");

WriteLiteral(">\r\n                    WARNING: This action is irreversible and will replace all the co" +
"ntent for the current site with the content in the backup table - are you SURE you wis" +
"h to continue?\r\n                </div>\r\n                <div");

WriteLiteral(" style=\"font-size: 14px; padding-top: 20px; text-align: right;\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" data-bind=\"click: function() { $root.HideRestoreContentModal(); }\"");

WriteLiteral(">Cancel</button>\r\n                    <button");

WriteLiteral(" data-bind=\"click: function() { $root.ContinueRestoreContent(\'");

            
            #line 437 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
                                                                                          Write(SiteContext.Current.WebsiteDto.MicroSiteIdentifiers.Split(',').First().Trim());

            
            #line default
            #line hidden
WriteLiteral("\'); }\"");

WriteLiteral(">Continue</button>\r\n                </div>\r\n            </div>\r\n            <div");

WriteLiteral(" data-bind=\"visible: $root.RestoreContentInProgress()\"");

WriteLiteral(" style=\"font-size: 14px; padding-top: 10px;\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" data-bind=\"visible: !$root.UpdatingPageState()\"");

WriteLiteral(">Restoring content. This may take several minutes.</div>\r\n                <div");

WriteLiteral(" data-bind=\"visible: $root.UpdatingPageState()\"");

WriteLiteral(">Content restored.<br/>Updating page states. This may take several more minutes.</d" +
"iv>\r\n            </div>\r\n            <div");

WriteLiteral(" style=\"margin: 20px 0 0 0; color: red;\"");

WriteLiteral(" data-bind=\"visible: $root.RestoreContentError(), text: $root.RestoreContentError(" +
")\"");

WriteLiteral("></div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n");

            
            #line 446 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
Write(Html.Script(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

    
    #line default
    #line hidden
WriteLiteralTo(__razor_template_writer, "<script>\r\n    $(function() {\r\n        jalnotec.contentAdmin.setup({\r\n            nodeMen" +
"uParameters: ");

            
            #line 449 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
WriteTo(__razor_template_writer, Html.Raw(JsonConvert.SerializeObject(new
        {
            SupressFolderLinks = SiteContext.Current.WebsiteDto.ParentWebsiteId != null,
            DefaultIsDynamic = false,
            DefaultIsDynamicShared = false,
            SetHomePageUrl = "/Content/Item/",
            EditUrl = Url.Action("Edit", "ContentItems") + "?Key=",
            DeleteUrl = "/ContentAdmin/ContentItems/Delete?ContentKey=",
            DeleteLinkedUrl = Url.Action("DeleteLinkedPage", "ContentItems") + "?VariantKey=",
            AddUrl = Url.Action("Add", "ContentItems") + "?IsPage=true&parentKey=",
            CopyUrl = Url.Action("CopyPage", "ContentItems") + "?ContentKey=",
            AddLinkedUrl = Url.Action("AddLinkedPage", "ContentItems") + "?ParentVariantKey=",
            DeleteLinkUrl = Url.Action("Unlink", "ContentItems") + "?VariantKey=",
            AddSharedUrl = Url.Action("Add", "ContentItems", new { IsSharedContent = true, IsFolder = true }),
            SetActionRulesUrl = Url.Action("PageVariantRules", "Variants") + "?contentKey=",
            SetAsDefaultVariantUrl = Url.Action("SetAsDefaultVariant", "Variants") + "?contentKey=",
            AddVariantUrl = Url.Action("AddVariant", "Variants") + "?VariantKey=",
            CopyVariantUrl = Url.Action("CopyPage", "ContentItems") + "?IsVariant=true&ContentKey=",
            DeleteVariantUrl = Url.Action("DeleteVariants", "Variants") + "?VariantKey=",
            ReorderUrl = Url.Action("ReorderVariants", "Variants") + "?VariantKey=",
            NewExperimentUrl = Url.Action("NewExperiment", "Experiments") + "?ContentKey=",
            NoUrl = "NoUrl",
            EditScheduleUrl = Url.Action("EditScheduledExperiment", "Experiments") + "?ExperimentId=",
            DeleteExperimentUrl = Url.Action("DeleteExperiment", "Experiments") + "?ExperimentId=",
            StopExperimentUrl = Url.Action("EndExperiment", "Experiments") + "?ExperimentId=",
            ViewResultsUrl = "/admin/data/experiments/"
        })));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n        });\r\n\r\n        jalnotec.contentAdmin.updateShell(\'");

            
            #line 483 "/Areas/ContentAdmin/Views/Shell/Index.cshtml"
WriteTo(__razor_template_writer, Html.Raw(JsonConvert.SerializeObject(Model, new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeHtml }).Replace("\\", "\\\\").Replace("'", "\\'")));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\');\r\n\r\n        ko.applyBindings(jalnotec.contentAdmin.shellViewModel);\r\n    });\r\n\r\n<" +
"/script>");
})));

WriteLiteral("\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
