#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Areas\Admin\Views\Directives\CreateDefaultEmailTemplateModal.cshtml"
    using System;
    
    #line default
    #line hidden
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using Jalnotec.Admin.Extensions;
    
    #line 2 "..\..\Areas\Admin\Views\Directives\CreateDefaultEmailTemplateModal.cshtml"
    using Jalnotec.WebFramework.Mvc;
    
    #line default
    #line hidden
    using System.Web.UI;
    
    #line 3 "..\..\Areas\Admin\Views\Directives\CreateDefaultEmailTemplateModal.cshtml"
    using Jalnotec.WebFramework.Rendering;
    
    #line default
    #line hidden
    using WebActivatorEx;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/CreateDefaultEmailTemplateModal.cshtml")]
    public class _Areas_Admin_Views_Directives_CreateDefaultEmailTemplateModal_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic> {
        public _Areas_Admin_Views_Directives_CreateDefaultEmailTemplateModal_cshtml() {
        }
        public override void Execute() {

            
            #line 1 "..\..\Areas\Admin\Views\Directives\CreateDefaultEmailTemplateModal.cshtml"
  
    string templatePlaceholder = TS("Select Template");
	string websitePlaceholder = TS("Select Website");
	templatePlaceholder = string.Format("'{0}'", templatePlaceholder);
	websitePlaceholder = string.Format("'{0}'", websitePlaceholder);

            
            #line default
            #line hidden
WriteLiteral("\r\n<div>\r\n    <div");

WriteLiteral(" class=\"modal--medium\"");

WriteLiteral(" zf-modal");

WriteLiteral(" id=\"createDefaultEmailTemplateModal\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">");

            
            #line 12 "..\..\Areas\Admin\Views\Directives\CreateDefaultEmailTemplateModal.cshtml"
                  Write(TS("Create Email Template"));

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n            <a zf-close");

WriteLiteral(" class=\"close-button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content grid-block form-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"grid-block  medium-up-1\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"grid-content\"");

WriteLiteral(" style=\"margin-top: 1em; margin-bottom: 1em;\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 19 "..\..\Areas\Admin\Views\Directives\CreateDefaultEmailTemplateModal.cshtml"
                   Write(Html.FormControl(
                        item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
                            WriteLiteralTo(__razor_template_writer, "<label>");
                            WriteTo(__razor_template_writer, TS("Template"));
                            WriteLiteralTo(__razor_template_writer, "</label>");
                        }),
                        item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
                            WriteLiteralTo(__razor_template_writer, "<div");
                            WriteLiteralTo(__razor_template_writer, " id=\"tst_createDefaultEmailTemplateModal_defaultTemplate\"");
                            WriteLiteralTo(__razor_template_writer, " class=\"large\"");
                            WriteLiteralTo(__razor_template_writer, ">\r\n                                <input kendo-combo-box");
                            WriteLiteralTo(__razor_template_writer, "\r\n                                       ng-model=\"vm.defaultTemplate\"");
                            WriteLiteralTo(__razor_template_writer, "\r\n                                       k-data-source=\"vm.defaultTemplates\"");
                            WriteAttributeTo(__razor_template_writer, "k-placeholder",
                                Tuple.Create("\r\n                                       k-placeholder=\"", 1253),
                                Tuple.Create("\"", 1329),
                                Tuple.Create(Tuple.Create("", 1309), Tuple.Create<object, int>(templatePlaceholder, 1309), false));
                            WriteLiteralTo(__razor_template_writer, "\r\n                                       k-filter=\"'contains'\"");
                            WriteLiteralTo(__razor_template_writer, "\r\n                                       style=\"width: 100%\"");
                            WriteLiteralTo(__razor_template_writer, "/>\r\n                                 <div");
                            WriteLiteralTo(__razor_template_writer, " class=\"error-messages\"");
                            WriteLiteralTo(__razor_template_writer, ">\r\n                                     <span");
                            WriteLiteralTo(__razor_template_writer, " id=\"tst_createDefaultEmailTemplateModal_defaultTemplateRequired\"");
                            WriteLiteralTo(__razor_template_writer, " ng-if=\"vm.defaultTemplateRequiredError\"");
                            WriteLiteralTo(__razor_template_writer, "><i");
                            WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-triangle-exclamation\"");
                            WriteLiteralTo(__razor_template_writer, "></i>Default template is required!</span>\r\n                                     <span");
                            WriteLiteralTo(__razor_template_writer, " id=\"tst_createDefaultEmailTemplateModal_defaultTemplateDuplicated\"");
                            WriteLiteralTo(__razor_template_writer, " ng-if=\"vm.defaultTemplateDuplicatedError\"");
                            WriteLiteralTo(__razor_template_writer, "><i");
                            WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-triangle-exclamation\"");
                            WriteLiteralTo(__razor_template_writer, "></i>The default template and website already exists.</span>\r\n                                 </div>\r\n                            </div>");
                        })));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"grid-content\"");

WriteLiteral(" style=\"margin-top: 1em; margin-bottom: 1em;\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 30 "..\..\Areas\Admin\Views\Directives\CreateDefaultEmailTemplateModal.cshtml"
                   Write(Html.FormControl(
                        item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
                            WriteLiteralTo(__razor_template_writer, "<label>");
                            WriteTo(__razor_template_writer, TS("Website"));
                            WriteLiteralTo(__razor_template_writer, "</label>");
                        }),
                        item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
                            WriteLiteralTo(__razor_template_writer, "<div");
                            WriteLiteralTo(__razor_template_writer, " id=\"tst_createDefaultEmailTemplateModal_website\"");
                            WriteLiteralTo(__razor_template_writer, " class=\"large\"");
                            WriteLiteralTo(__razor_template_writer, ">\r\n                                <input kendo-combo-box");
                            WriteLiteralTo(__razor_template_writer, "\r\n                                       ng-model=\"vm.websiteId\"");
                            WriteLiteralTo(__razor_template_writer, "\r\n                                       k-data-source=\"vm.websites\"");
                            WriteAttributeTo(__razor_template_writer, "k-placeholder",
                                Tuple.Create("\r\n                                       k-placeholder=\"", 2599),
                                Tuple.Create("\"", 2674),
                                Tuple.Create(Tuple.Create("", 2655), Tuple.Create<object, int>(websitePlaceholder, 2655), false));
                            WriteLiteralTo(__razor_template_writer, "\r\n                                       k-data-text-field=\"'name'\"");
                            WriteLiteralTo(__razor_template_writer, "\r\n                                       k-data-value-field=\"'id'\"");
                            WriteLiteralTo(__razor_template_writer, "\r\n                                       k-auto-bind=\"true\"");
                            WriteLiteralTo(__razor_template_writer, "\r\n                                       k-filter=\"'contains'\"");
                            WriteLiteralTo(__razor_template_writer, "\r\n                                       style=\"width: 100%\"");
                            WriteLiteralTo(__razor_template_writer, "/>\r\n                            </div>");
                        })));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button zf-close");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(">");

            
            #line 44 "..\..\Areas\Admin\Views\Directives\CreateDefaultEmailTemplateModal.cshtml"
                                                 Write(TS("Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            <button");

WriteLiteral(" id=\"tst_createDefaultEmailTemplateModal_Create\"");

WriteLiteral(" ng-click=\"vm.create()\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">");

            
            #line 45 "..\..\Areas\Admin\Views\Directives\CreateDefaultEmailTemplateModal.cshtml"
                                                                                             Write(TS("Create"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
