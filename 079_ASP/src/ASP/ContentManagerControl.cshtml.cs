#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Linq;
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

    using Newtonsoft.Json;

    using Jalnotec.Admin.Models;
    using Jalnotec.ContentAdmin.UrlLibrary.Areas.Admin.Models;
    using Jalnotec.ContentLibrary;
    using Jalnotec.ContentLibrary.Models;
    using Jalnotec.ContentLibrary.Services.DTOs;
    using Jalnotec.Core.Plugins.Caching;
    using Jalnotec.Core.Plugins.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Plugins.Utilities.Extensions;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.SystemSetting.Groups.ContentManagement;
    using Jalnotec.Core.Translation;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Personalization.Providers;

    #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
    using Jalnotec.Core.Plugins.OptiAI;

    #line default
    #line hidden

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/ContentManagerControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_ContentManagerControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.ContentManagerControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_ContentManagerControl_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("\r\n\r\n");


            
            #line 6 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
  
    var openAiSettings = new OptiAISettings();
    var isOpenAiConfigured = openAiSettings.AppKey != null && openAiSettings.AppSecret != null && openAiSettings.Url != null;
    var isProductPage = this.Request.Path.Split('/').SkipWhile(x => x != "products").Skip(1).FirstOrDefault() != null;
    var refreshDescriptionSetting = Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<OptiAISystemSettings>();
    var showRewriteContentButton = isOpenAiConfigured && isProductPage && refreshDescriptionSetting.ProductDescriptionGeneration;

#line default
#line hidden
WriteLiteral("<div");

WriteLiteral(" class=\"content-manager tst_contentManagerControl\"");

WriteLiteral(">\r\n    <isa-content-manager");

WriteAttribute("ng-init", Tuple.Create(" ng-init=\"", 1031), Tuple.Create("\"", 1168)
, Tuple.Create(Tuple.Create("", 1041), Tuple.Create("contentMngrController.customInit(", 1041), true)
, 
#line 11 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
   Tuple.Create(Tuple.Create("", 1074), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
#line default
#line hidden
, 1074), false)
, Tuple.Create(Tuple.Create("", 1108), Tuple.Create(",", 1108), true)
, Tuple.Create(Tuple.Create(" ", 1109), Tuple.Create("entityDetailsCtrl,", 1110), true)
, Tuple.Create(Tuple.Create(" ", 1128), Tuple.Create("\'", 1129), true)
, 
#line 11 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
   Tuple.Create(Tuple.Create("", 1130), Tuple.Create<System.Object, System.Int32>(Model.ControlType.TextEditor
#line default
#line hidden
, 1130), false)
, Tuple.Create(Tuple.Create("", 1166), Tuple.Create("\')", 1166), true)
);

WriteLiteral(">\r\n        <div>\r\n");

WriteLiteral("            ");

Write(Html.Action("ContentEntities", "Data", new {resourceType="contentManager", collection="contents", area="Admin" }));

#line default
#line hidden
WriteLiteral("\r\n");


            
            #line 14 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
             if (Model.PropertyDefinition.CanEdit)
            {

#line default
#line hidden
WriteLiteral("                <div");

WriteLiteral(" class=\"menu-group\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" ng-if=\"contentMngrController.content.approvedOn !== null\"");

WriteLiteral(" class=\"revision-preview-title\"");

WriteLiteral(">");

            
            #line 16 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                                                                                   Write(TS.Invoke("Revision Review"));

#line default
#line hidden
WriteLiteral("</span>\r\n                    <span");

WriteLiteral(" ng-if=\"contentMngrController.content.approvedOn === null\"");

WriteLiteral(" class=\"revision-preview-title\"");

WriteLiteral(">");

            
            #line 17 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                                                                                   Write(TS.Invoke("Revision Edit"));

#line default
#line hidden
WriteLiteral("</span>\r\n                    <ul");

WriteLiteral(" class=\"menu-bar\"");

WriteLiteral(">\r\n                        <li><a");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" ng-click=\"contentMngrController.previewRevision()\"");

WriteLiteral(" ng-disabled=\"!contentMngrController.allowPreviewRevision()\"");

WriteLiteral(">");

            
            #line 18 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                                                                                                                                                                                                                                    Write(TS.Invoke("Preview Revision"));

#line default
#line hidden
WriteLiteral("</a></li>\r\n                        <li><a");

WriteLiteral(" class=\"button tertiary tst_contentManagerControl_deleteRevision\"");

WriteLiteral(" ng-click=\"contentMngrController.showDeleteRevisionConfirmation()\"");

WriteLiteral(" ng-disabled=\"!contentMngrController.allowDelete()\"");

WriteLiteral(">");

            
            #line 19 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                                                                                                                                                                                                                                                                                 Write(TS.Invoke("Delete Revision"));

#line default
#line hidden
WriteLiteral("</a></li>\r\n");


            
            #line 20 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                         if(showRewriteContentButton) 
                         { 

#line default
#line hidden
WriteLiteral("                            <li>\r\n                                <isa-button-dropdown");

WriteLiteral(" \r\n                                    angular-controller=\"ButtonDropdownController\"");

WriteLiteral("\r\n                                    ng-disabled=\"!contentMngrController.allowCreateRev" +
"ision()\"");

WriteLiteral("\r\n                                    text=\"Create Revision\"");

WriteLiteral("\r\n                                    icon=\"fa-light fa-angle-down\"");

WriteLiteral("\r\n                                >\r\n                                        <a");

WriteLiteral(" ng-click=\"contentMngrController.autoGenerateNewContentRevision()\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-sparkles button-dropdown-icon\"");

WriteLiteral("></i>");

            
            #line 27 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                                                                                    Write(TS.Invoke("Auto Generate New Content"));

#line default
#line hidden
WriteLiteral("</a>\r\n                                        <div");

WriteLiteral(" ng-class=\"{\'cursor-not-allowed\': !contentMngrController.showRewriteGeneration()" +
"}\"");

WriteLiteral(">\r\n                                            <a");

WriteLiteral(" \r\n                                                ng-class=\"{\'anchor-di" +
"sabled\': !contentMngrController.showRewriteGeneration()}\"");

WriteLiteral("\r\n                                                ng-disabled=\"!contentMngrContro" +
"ller.showRewriteGeneration()\"");

WriteLiteral("\r\n                                                ng-click=\"contentMngrController" +
".autoRewriteRevision()\"");

WriteLiteral(">\r\n                                                <i");

WriteLiteral(" class=\"fa-light fa-arrows-repeat button-dropdown-icon\"");

WriteLiteral("></i> ");

            
            #line 34 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                                                                            Write(TS.Invoke("Auto Rewrite"));

#line default
#line hidden
WriteLiteral("</a>\r\n                                        </div>\r\n                                        <a");

WriteLiteral(" ng-click=\"contentMngrController.manuallyCreateRevision();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-pen button-dropdown-icon\"");

WriteLiteral("></i>");

            
            #line 36 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                                                                                   Write(TS.Invoke("Manually Create Revision"));

#line default
#line hidden
WriteLiteral("</a>\r\n                                </isa-button-dropdown>\r\n                     " +
"       </li>\r\n");


            
            #line 39 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                        }
                        else { 

#line default
#line hidden
WriteLiteral("                        <li><a");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" ng-click=\"contentMngrController.createRevision()\"");

WriteLiteral(" ng-disabled=\"!contentMngrController.allowCreateRevision()\"");

WriteLiteral(">");

            
            #line 40 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                                                                                                                                                                                                                    Write(TS.Invoke("Create Revision"));

#line default
#line hidden
WriteLiteral("</a></li>\r\n");


            
            #line 41 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                        }

#line default
#line hidden
WriteLiteral("                        \r\n                        <li><a");

WriteLiteral(" class=\"button menu-bar__primary-button\"");

WriteLiteral(" ng-click=\"contentMngrController.publish()\"");

WriteLiteral(" ng-disabled=\"!contentMngrController.allowPublish()\"");

WriteLiteral(">");

            
            #line 42 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                                                                                                                                                                                                                     Write(TS.Invoke("Publish"));

#line default
#line hidden
WriteLiteral("</a></li>\r\n                    </ul>\r\n                </div>\r\n");


            
            #line 45 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n");


            
            #line 47 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
             if (Model.ControlType.TextEditor == Jalnotec.Admin.ControlTypes.TextEditor.Wysiwyg)
            {

#line default
#line hidden
WriteLiteral("                <textarea");

WriteLiteral(" id=\"ckeditcontent\"");

WriteLiteral(" ck-editor readonly");

WriteLiteral(" ng-model=\"contentMngrController.content.html\"");

WriteLiteral("\r\n                    data-html-body-only=\"");

            
            #line 49 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                    Write(Model.PropertyDefinition.HtmlBodyOnly.ToString().ToLower());

#line default
#line hidden
WriteLiteral("\"");

WriteLiteral(" ng-change=\"contentMngrController.doDirtyCheck()\"");

WriteLiteral("></textarea>\r\n");


            
            #line 50 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
            }
            else if (Model.ControlType.TextEditor == Jalnotec.Admin.ControlTypes.TextEditor.Html)
            {

#line default
#line hidden
WriteLiteral("                <ace-editor-control");

WriteLiteral(" content=\"contentMngrController.content.html\"");

WriteLiteral(" resource-type=\"HTML\"");

WriteLiteral(" read-only=\"contentMngrController.content.approvedOn !== null\"");

WriteLiteral("></ace-editor-control>\r\n");


            
            #line 52 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
            }

#line default
#line hidden
WriteLiteral("        </div>\r\n    </isa-content-manager>\r\n</div>\r\n\r\n<div");

WriteLiteral(" class=\"modal-overlay modal--medium\"");

WriteLiteral(" zf-modal");

WriteLiteral(" zf-closable=\"modal\"");

WriteLiteral(" id=\"approveAndPublish\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" ng-controller=\"PublishController as publishCtrl\"");

WriteLiteral(" ng-cloak>\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">");

            
            #line 60 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                        Write(TS.Invoke("Approve and Publish"));

#line default
#line hidden
WriteLiteral("</h4>\r\n            <a");

WriteLiteral(" zf-close=\"\"");

WriteLiteral(" class=\"close-button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n            <p>");

            
            #line 63 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
          Write(TS.Invoke("Publish"));

#line default
#line hidden
WriteLiteral("</p>\r\n            <div");

WriteLiteral(" class=\"formitem\"");

WriteLiteral(" ng-class=\"{\'fi-invalid\': publishCtrl.validateDate() === true}\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"date\"");

WriteLiteral(" k-options=\"publishCtrl.datePickerOptions\"");

WriteLiteral(" kendo-date-time-picker");

WriteLiteral(" ng-model=\"publishCtrl.displayDate\"");

WriteLiteral(" k-ng-model=\"publishCtrl.date\"");

WriteLiteral(" />\r\n                <span");

WriteLiteral(" class=\"formitem-error error-message\"");

WriteLiteral(">");

            
            #line 65 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                                             Write(TS.Invoke("Publish date is not valid!"));

#line default
#line hidden
WriteLiteral("</span>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button zf-close");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(">");

            
            #line 68 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                              Write(TS.Invoke("Cancel"));

#line default
#line hidden
WriteLiteral("</button>\r\n            <button");

WriteLiteral(" ng-click=\"publishCtrl.publish()\"");

WriteLiteral(" ng-disabled=\"publishCtrl.validateDate()\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">");

            
            #line 69 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                                                                                                Write(TS.Invoke("Publish"));

#line default
#line hidden
WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<div");

WriteLiteral(" class=\"modal--medium tst_contentManagerControl_deleteRevisionConfirmation\"");

WriteLiteral(" zf-modal");

WriteLiteral(" zf-closable=\"modal\"");

WriteLiteral(" id=\"deleteRevisionConfirmation\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n        <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">");

            
            #line 75 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                    Write(TS.Invoke("Delete content revision"));

#line default
#line hidden
WriteLiteral("</h4>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n        <p>");

            
            #line 77 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
      Write(TS.Invoke("Are you sure you wish to delete?"));

#line default
#line hidden
WriteLiteral("</p>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n        <button zf-close");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(">");

            
            #line 79 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                          Write(TS.Invoke("Cancel"));

#line default
#line hidden
WriteLiteral("</button>\r\n        <button");

WriteLiteral(" ng-click=\"contentMngrController.deleteRevision()\"");

WriteLiteral(" class=\"button secondary tst_contentManagerControl_deleteRevisionConfirmation_de" +
"lete\"");

WriteLiteral(">");

            
            #line 80 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                                                                                                                                              Write(TS.Invoke("Delete"));

#line default
#line hidden
WriteLiteral("</button>\r\n    </div>\r\n</div>\r\n\r\n\r\n\r\n<div");

WriteLiteral(" class=\"modal-overlay modal--large content-manager-create-revision-modal\"");

WriteLiteral(" zf-modal");

WriteLiteral(" zf-closable=\"modal\"");

WriteLiteral(" id=\"createRevision\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" ng-controller=\"CreateContentRevisionController as vm\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">");

            
            #line 86 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                        Write(TS.Invoke("Create Revision"));

#line default
#line hidden
WriteLiteral("</h4>\r\n            <a");

WriteLiteral(" zf-close=\"\"");

WriteLiteral(" class=\"close-button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

Write(Html.Action("CreateContentRevision", "Data", new { area = "Admin", textEditor = Model.ControlType.TextEditor }));

#line default
#line hidden
WriteLiteral("\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button zf-close");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(">");

            
            #line 92 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                              Write(TS.Invoke("Cancel"));

#line default
#line hidden
WriteLiteral("</button>\r\n            <button");

WriteLiteral(" class=\"button\"");

WriteLiteral(" ng-click=\"vm.save()\"");

WriteLiteral(" ng-disabled=\"!vm.allowSave()\"");

WriteLiteral(">");

            
            #line 93 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                                                                   Write(TS.Invoke("Save"));

#line default
#line hidden
WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<div");

WriteLiteral(" class=\"modal-overlay modal--large content-manager-preview-revision-modal\"");

WriteLiteral(" zf-modal");

WriteLiteral(" zf-closable=\"modal\"");

WriteLiteral(" id=\"previewRevision\"");

WriteLiteral(">\r\n    <div>\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">");

            
            #line 99 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                        Write(TS.Invoke("Preview Revision"));

#line default
#line hidden
WriteLiteral("</h4>\r\n            <a");

WriteLiteral(" zf-close=\"\"");

WriteLiteral(" class=\"close-button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n            <iframe");

WriteLiteral(" id=\"previewRevisionIframe\"");

WriteLiteral(" class=\"lockframe\"");

WriteLiteral("></iframe>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button zf-close");

WriteLiteral(" class=\"button\"");

WriteLiteral(">");

            
            #line 104 "..\..\Areas\Admin\Views\Data\ControlTypes\ContentManagerControl.cshtml"
                                         Write(TS.Invoke("Close"));

#line default
#line hidden
WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n");


        }
    }
}
#pragma warning restore 1591
