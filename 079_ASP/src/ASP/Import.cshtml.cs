namespace ASP
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Web;
    using System.Web.Hosting;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Jalnotec.Admin.Localization;
    using Jalnotec.Common.Localization.Dictionary;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Scripting;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.SystemSetting.Groups.ApplicationDictionary;
    using Jalnotec.Core.SystemSetting.Groups.GeneralSettingGroup;
    using Jalnotec.Core.SystemSetting.Groups.ImageSetting;
    using Jalnotec.Core.SystemSetting.Groups.SiteStyleSetting;
    using Jalnotec.Core.Translation;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Mvc;
    using Microsoft.CSharp.RuntimeBinder;
    using Newtonsoft.Json;
    using RazorGenerator.Mvc;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Import/Import.cshtml")]
    public class _Areas_Admin_Views_Import_Import_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Core.ApplicationDictionary.EntityDefinitionDto>
    {
        public _Areas_Admin_Views_Import_Import_cshtml()
        {
        }
        public override void Execute()
        {

            
            #line 10 "..\..\Areas\Admin\Views\Import\Import.cshtml"
 
    string vueControlId = string.Format("tst_{0}Import", Model.PluralizedName); 
    var chooseFile = TS.Invoke("Choose File");
    var noChosenLabel = TS.Invoke("No file Chosen");

#line default
#line hidden
WriteLiteral("\r\n\r\n<isa-import");

WriteAttribute("pluralized-entity-name", Tuple.Create(" pluralized-entity-name=\"", 265), Tuple.Create("\"", 316)
            
            #line 17 "..\..\Areas\Admin\Views\Import\Import.cshtml"
, Tuple.Create(Tuple.Create("", 290), Tuple.Create<System.Object, System.Int32>(Model.PluralizedName
            
            #line default
            #line hidden
, 290), false)
);

WriteAttribute("pluralized-entity-label", Tuple.Create(" pluralized-entity-label=\"", 317), Tuple.Create("\"", 374)
            
            #line 18 "..\..\Areas\Admin\Views\Import\Import.cshtml"
, Tuple.Create(Tuple.Create("", 343), Tuple.Create<System.Object, System.Int32>(TS.Invoke(Model.PluralizedLabel)
            
            #line default
            #line hidden
, 343), false)
);

WriteAttribute("no-file-chosen-label", Tuple.Create(" no-file-chosen-label=\"", 375), Tuple.Create("\"", 416)
            
            #line 19 "..\..\Areas\Admin\Views\Import\Import.cshtml"
, Tuple.Create(Tuple.Create("", 398), Tuple.Create<System.Object, System.Int32>(noChosenLabel
            
            #line default
            #line hidden
, 398), false)
);

WriteLiteral(" class=\"vertical grid-block\"");

WriteAttribute("id", Tuple.Create(" id=\"", 445), Tuple.Create("\"", 464)
            
            #line 20 "..\..\Areas\Admin\Views\Import\Import.cshtml"
, Tuple.Create(Tuple.Create("", 450), Tuple.Create<System.Object, System.Int32>(vueControlId
            
            #line default
            #line hidden
, 450), false)
);

WriteLiteral("></isa-import>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"import\"");

WriteLiteral(">\r\n    <div class=\"title-bar\">\r\n        <h1 class=\"title left\">");

            
            #line 24 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                           Write(TS.Invoke("Import"));

            
            #line default
            #line hidden
WriteLiteral(" ");

            
            #line 24 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                   Write(Model.PluralizedLabel);

            
            #line default
            #line hidden
WriteLiteral("</h1>\r\n    </div>\r\n\r\n    <div class=\"grid-block ng-scope form-content\">\r\n        <form name=\"importForm\" novalidate class=\"vertical grid-content import\">\r\n            <div class=\"import__section import__section--dark\">\r\n                <p class=\"text-center\">\r\n                    ");

            
            #line 30 "..\..\Areas\Admin\Views\Import\Import.cshtml"
               Write(TS.Invoke("The Imports page is shared across multiple entities, such as Customers, Products, Warehouses, Orders, etc. and provides numerous options for importing data from an Excel formatted file. Because of the various options,it is recommended to refer to the corresponding documentation in the Help Center."));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </p>\r\n            </div>\r\n            <div ng-if=\"vm.assignments.length > 1\" class=\"import__section grid-content form-section\">\r\n                <div class=\"medium-6\">\r\n                    <h2>");

            
            #line 34 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                   Write(TS.Invoke("What would you like to import"));

            
            #line default
            #line hidden
WriteLiteral("?</h2>\r\n\r\n");

WriteLiteral("                    <select id=\"");

            
            #line 35 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                          Write(vueControlId);

            
            #line default
            #line hidden
WriteLiteral(@"_ImportAssignment""
                            ng-model=""vm.importAssignment""
                            ng-init=""""
                            ng-options=""assignment as assignment.label for assignment in vm.assignments""
                            class=""medium-8""></select>
                </div>
            </div>
            <div class=""import__section grid-content"">
                <h2>");

            
            #line 43 "..\..\Areas\Admin\Views\Import\Import.cshtml"
               Write(TS.Invoke("Select File"));

            
            #line default
            #line hidden
WriteLiteral("</h2>\r\n                <div class=\"formitem float-left\">\r\n                    <div class=\"grid-block\">\r\n                    <label for=\"importFile\" class=\"btn\" style=\"\r\n                        border: 1px solid;\r\n                        background: #F0F0F0;\r\n                        margin: 0px 4px 0px 0px;\r\n                        padding: 1px 6px;\r\n                        width: max-content;\r\n                        height: 23.6px;\r\n                    \">");

            
            #line 53 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                      Write(chooseFile);

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                    <label id=\"fileLabel\">");

            
            #line 54 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                     Write(noChosenLabel);

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n");

WriteLiteral("                    <input class=\"inputfile ");

            
            #line 55 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                    Write(vueControlId);

            
            #line default
            #line hidden
WriteLiteral("_fileToImport\" type=\"file\" name=\"importFile\" id=\"importFile\" style=\"display: none;\"  >\r\n                    </div>\r\n                    <div class=\"error-messages\">\r\n                        <span ng-if=\"!vm.isSelectedFileValid\"><i class=\"fa-light fa-triangle-exclamation\"></i>");

            
            #line 57 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                                                                            Write(TS.Invoke("Please select a valid XLS or XLSX file"));

            
            #line default
            #line hidden
WriteLiteral(@"</span>
                    </div>
                </div>
                <a ng-if=""vm.showDownloadTemplate()""
                   class=""button float-right secondary""
                   href=""/SystemResources/ImportExport/SampleImports/SampleImport_{{vm.importAssignment.value}}.xlsx""
                   target=""_blank"">");

            
            #line 62 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                         Write(TS.Invoke("Download Template"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n            </div>\r\n            <div class=\"import__section grid-content\">\r\n                <h2>");

            
            #line 64 "..\..\Areas\Admin\Views\Import\Import.cshtml"
               Write(TS.Invoke("Import Options"));

            
            #line default
            #line hidden
WriteLiteral("</h2>\r\n                <div class=\"grid-block form-control\" ng-if=\"vm.displaySendActivationEmail()\">\r\n                    <div class=\"medium-4 grid-content\">\r\n                        <label>\r\n                            <span>");

            
            #line 67 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                             Write(TS.Invoke("Send activation email"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n");

            
            #line 68 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                             if (Model.PluralizedName == "userProfiles")
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <a isa-tool-tip");

WriteLiteral(@"
                                   href=""javascript:;""");

WriteLiteral(@"
                                   class=""button button-icon help""");

WriteAttribute("content", Tuple.Create("\r\n                                   content=\"", 3889), Tuple.Create("\"", 4060)
            
            #line 71 "..\..\Areas\Admin\Views\Import\Import.cshtml"
, Tuple.Create(Tuple.Create("", 3935), Tuple.Create<System.Object, System.Int32>(TS.Invoke("In order to send activation emails, users being imported must have customers assigned and the current website allowed"), 3935), false)
, Tuple.Create(Tuple.Create("", 4059), Tuple.Create(".", 4059), true)
);

WriteLiteral(@"
                                   position=""top center""");

WriteLiteral(" offset=\"0 -2px\"");

WriteLiteral(">\r\n                                    <i");

WriteLiteral(" class=\"fa-light fa-circle-question\"");

WriteLiteral("></i>\r\n                                </a>\r\n");

            
            #line 74 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                        </label>\r\n                    </div>\r\n                    <div class=\"medium-6 grid-content\">\r\n                        <div class=\"flip-switch\" id=\"");

            
            #line 84 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                 Write(vueControlId);

            
            #line default
            #line hidden
WriteLiteral("_SendActivationEmail\">\r\n                            <input type=\"checkbox\" id=\"checkbox1\" ng-model=\"vm.sendActivationEmail\" />\r\n                            <label for=\"checkbox1\">\r\n                                <div class=\"switch-inner\">\r\n                                    <span class=\"switch-on\">");

            
            #line 87 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                       Write(TS.Invoke("Yes"));

            
            #line default
            #line hidden
WriteLiteral("<i class=\"fa-light fa-circle-check\"></i></span>\r\n                                    <span class=\"switch-off\"><i class=\"fa-light fa-circle-check\"></i>");

            
            #line 88 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                                               Write(TS.Invoke("No"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                </div>\r\n                            </label>\r\n                        </div>\r\n                    </div>\r\n                    <div class=\"medium-2\">\r\n                    </div>\r\n                </div>\r\n                <div class=\"grid-block form-control\">\r\n                    <div class=\"medium-4 grid-content\">\r\n                        <label>\r\n                            ");

            
            #line 99 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                       Write(TS.Invoke("Validate file before importing"));

            
            #line default
            #line hidden
WriteLiteral(@"
                            <a href=""javascript:void(0)"" class=""button button-icon tst_tooltip_rank help tooltip drop-theme-twipsy drop-target drop-element-attached-bottom drop-element-attached-center drop-target-attached-top drop-target-attached-center drop-enabled drop-abutted drop-abutted-top"" isa-tool-tip=""""
                               content=""");

            
            #line 101 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                Write(TS.Invoke("If yes, the import will attempt to import each record individually, record any potential errors, and then remove the record. If any errors are found, they will be added to each row in a downloadable file. If no errors are found, the file will be imported. Note that dependent/child records will all fail on a validate because the parent record will not persist during this function"));

            
            #line default
            #line hidden
WriteLiteral(".\" position=\"top center\" offset=\"0 -2px\">\r\n                                <i class=\"fa-light fa-circle-question\"></i>\r\n                            </a>\r\n                        </label>\r\n                    </div>\r\n                    <div class=\"medium-6 grid-content\">\r\n                        <div class=\"flip-switch\" id=\"");

            
            #line 106 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                 Write(vueControlId);

            
            #line default
            #line hidden
WriteLiteral(@"_ValidateFileBeforeImporting"">
                            <input type=""checkbox"" id=""checkbox2"" ng-model=""vm.validateBefore"" />
                            <label for=""checkbox2"">
                                <div class=""switch-inner"">
                                    <span class=""switch-on"">");

            
            #line 109 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                       Write(TS.Invoke("Yes"));

            
            #line default
            #line hidden
WriteLiteral("<i class=\"fa-light fa-circle-check\"></i></span>\r\n                                    <span class=\"switch-off\"><i class=\"fa-light fa-circle-check\"></i>");

            
            #line 110 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                                               Write(TS.Invoke("No"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                </div>\r\n                            </label>\r\n                        </div>\r\n                    </div>\r\n                    <div class=\"medium-2\">\r\n                    </div>\r\n                </div>\r\n                <div class=\"grid-block form-control\">\r\n                    <div class=\"medium-4 grid-content\">\r\n                        <label>\r\n                            ");

            
            #line 121 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                       Write(TS.Invoke("Ignore blank cells"));

            
            #line default
            #line hidden
WriteLiteral(@"
                            <a href=""javascript:void(0)"" class=""button button-icon tst_tooltip_rank help tooltip drop-theme-twipsy drop-target drop-element-attached-bottom drop-element-attached-center drop-target-attached-top drop-target-attached-center drop-enabled drop-abutted drop-abutted-top"" isa-tool-tip=""""
                               content=""");

            
            #line 123 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                Write(TS.Invoke("If yes, blank cells will not be imported and won't overwrite existing data with null values"));

            
            #line default
            #line hidden
WriteLiteral(".\" position=\"top center\" offset=\"0 -2px\">\r\n                                <i class=\"fa-light fa-circle-question\"></i>\r\n                            </a>\r\n                        </label>\r\n                    </div>\r\n                    <div class=\"medium-6 grid-content\">\r\n                        <div class=\"flip-switch\">\r\n                            <input type=\"checkbox\" id=\"checkbox3\" ng-model=\"vm.ignoreBlankCells\" />\r\n                            <label for=\"checkbox3\">\r\n                                <div class=\"switch-inner\">\r\n                                    <span class=\"switch-on\">");

            
            #line 131 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                       Write(TS.Invoke("Yes"));

            
            #line default
            #line hidden
WriteLiteral("<i class=\"fa-light fa-circle-check\"></i></span>\r\n                                    <span class=\"switch-off\"><i class=\"fa-light fa-circle-check\"></i>");

            
            #line 132 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                                               Write(TS.Invoke("No"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                </div>\r\n                            </label>\r\n                        </div>\r\n                    </div>\r\n                    <div class=\"medium-2\">\r\n                    </div>\r\n                </div>\r\n                <div class=\"grid-block form-control\">\r\n                    <div class=\"medium-4 grid-content\">\r\n                        <label>\r\n                            ");

            
            #line 143 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                       Write(TS.Invoke("Update existing records"));

            
            #line default
            #line hidden
WriteLiteral(@"
                            <a href=""javascript:void(0)"" class=""button button-icon tst_tooltip_rank help tooltip drop-theme-twipsy drop-target drop-element-attached-bottom drop-element-attached-center drop-target-attached-top drop-target-attached-center drop-enabled drop-abutted drop-abutted-top"" isa-tool-tip=""""
                               content=""");

            
            #line 145 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                Write(TS.Invoke("If yes, imported records that match existing records will update the existing records. If no, the system will record an error for any record already existing in the database. This setting is intended to allow importation of new records only"));

            
            #line default
            #line hidden
WriteLiteral(".\" position=\"top center\" offset=\"0 -2px\">\r\n                                <i class=\"fa-light fa-circle-question\"></i>\r\n                            </a>\r\n                        </label>\r\n                    </div>\r\n                    <div class=\"medium-6 grid-content\">\r\n                        <div class=\"flip-switch\">\r\n                            <input type=\"checkbox\" id=\"checkbox4\" ng-model=\"vm.updateExistingRecords\" />\r\n                            <label for=\"checkbox4\">\r\n                                <div class=\"switch-inner\">\r\n                                    <span class=\"switch-on\">");

            
            #line 153 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                       Write(TS.Invoke("Yes"));

            
            #line default
            #line hidden
WriteLiteral("<i class=\"fa-light fa-circle-check\"></i></span>\r\n                                    <span class=\"switch-off\"><i class=\"fa-light fa-circle-check\"></i>");

            
            #line 154 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                                               Write(TS.Invoke("No"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                </div>\r\n                            </label>\r\n                        </div>\r\n                    </div>\r\n                    <div class=\"medium-2\">\r\n                    </div>\r\n                </div>\r\n                <div ng-if=\"vm.updateExistingRecords\" class=\"grid-block form-control\">\r\n                    <div class=\"medium-4 grid-content\">\r\n                        <label>\r\n                            ");

            
            #line 165 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                       Write(TS.Invoke("Ignore modified date"));

            
            #line default
            #line hidden
WriteLiteral(@"
                            <a href=""javascript:void(0)"" class=""button button-icon tst_tooltip_rank help tooltip drop-theme-twipsy drop-target drop-element-attached-bottom drop-element-attached-center drop-target-attached-top drop-target-attached-center drop-enabled drop-abutted drop-abutted-top"" isa-tool-tip=""""
                               content=""");

            
            #line 167 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                Write(TS.Invoke("When records are exported, it includes the ID and modified timestamp. When they are re-imported with changes, the system checks to see if the record was changed subsequent to the export and, if it was, it will record an error unless this setting is set to yes. If the modified date is not in the spreadsheet this setting will have no impact"));

            
            #line default
            #line hidden
WriteLiteral(".\" position=\"top center\" offset=\"0 -2px\">\r\n                                <i class=\"fa-light fa-circle-question\"></i>\r\n                            </a>\r\n                        </label>\r\n                    </div>\r\n                    <div class=\"medium-6 grid-content\">\r\n                        <div class=\"flip-switch\">\r\n                            <input type=\"checkbox\" id=\"checkbox5\" ng-model=\"vm.ignoreModifiedDate\" />\r\n                            <label for=\"checkbox5\">\r\n                                <div class=\"switch-inner\">\r\n                                    <span class=\"switch-on\">");

            
            #line 175 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                       Write(TS.Invoke("Yes"));

            
            #line default
            #line hidden
WriteLiteral("<i class=\"fa-light fa-circle-check\"></i></span>\r\n                                    <span class=\"switch-off\"><i class=\"fa-light fa-circle-check\"></i>");

            
            #line 176 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                                               Write(TS.Invoke("No"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                </div>\r\n                            </label>\r\n                        </div>\r\n                    </div>\r\n                    <div class=\"medium-2\">\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <span class=\"right\">\r\n                <input type=\"submit\" id=\"");

            
            #line 186 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                  Write(vueControlId);

            
            #line default
            #line hidden
WriteLiteral("_startImport\" class=\"button float-right\" value=\"");

            
            #line 186 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                                                                Write(TS.Invoke("Import"));

            
            #line default
            #line hidden
WriteLiteral("\" ng-click=\"vm.import()\" ng-disabled=\"!vm.isImportButtonEnabled\" />\r\n                <a class" +
"=\"button float-right tertiary\" href=\"javascript:void(0);\" ng-click=\"vm.cancel" +
"()\">");

            
            #line 187 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                                                                  Write(TS.Invoke("Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n            </span>\r\n        </form>\r\n    </div>\r\n    <div zf-modal=\"uploadModal\"" +
" overlay-close=\"false\" id=\"uploadModal\" class=\"collapse modal--small\">\r\n        <" +
"div class=\"modal-content\">\r\n            <div ng-show=\"!vm.showUploadError\">\r\n " +
"               <div class=\"loader float-left\"></div>\r\n                <div cl" +
"ass=\"uploading__text\">");

            
            #line 194 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                          Write(TS.Invoke("Uploading File"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n            </div>\r\n            <div id=\"tst_errorUploadingFile\" class=\"e" +
"rror-message\" ng-show=\"vm.showUploadError\">\r\n                <b>");

            
            #line 197 "..\..\Areas\Admin\Views\Import\Import.cshtml"
              Write(TS.Invoke("Error Uploading File"));

            
            #line default
            #line hidden
WriteLiteral(@"</b>
                <p class=""errormsg"">
                    {{vm.preValidationErrorMessage}}
                </p>
                <ul>
                    <li ng-repeat=""field in vm.fieldsInError"">{{field}}</li>
                </ul>
            </div>
        </div>
        <div class=""modal-footer"">
            <a zf-close=""uploadModal"" class=""button"" ng-click=""vm.cancelUpload()"">");

            
            #line 205 "..\..\Areas\Admin\Views\Import\Import.cshtml"
                                                                          Write(TS.Invoke("Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n        </div>\r\n    </div>\r\n</script>");

        }
    }
}
#pragma warning restore 1591
