#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/FormElements/ApplicationDictionaryViewOverrideF" +
        "ormElement.cshtml")]
    public class _Areas_Admin_Views_Data_FormElements_ApplicationDictionaryViewOverrideFormElement_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.FormBuilder.Elements.ApplicationDictionaryViewOverrideFormElement>
    {
        public _Areas_Admin_Views_Data_FormElements_ApplicationDictionaryViewOverrideFormElement_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 6 "..\..\Areas\Admin\Views\Data\FormElements\ApplicationDictionaryViewOverrideFormElement.cshtml"
            
            
            #line default
            #line hidden
            
            #line 7 "..\..\Areas\Admin\Views\Data\FormElements\ApplicationDictionaryViewOverrideFormElement.cshtml"
             if (Model.IsEditMode)
            {

            
            #line default
            #line hidden
WriteLiteral("    <div>\r\n        <span>Application Dictionary View Override Table</span>\r\n       " +
" <br />\r\n        <span>");

            
            #line 11 "..\..\Areas\Admin\Views\Data\FormElements\ApplicationDictionaryViewOverrideFormElement.cshtml"
         Write(Model.Fields);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n    </div>\r\n");

            
            #line 13 "..\..\Areas\Admin\Views\Data\FormElements\ApplicationDictionaryViewOverrideFormElement.cshtml"
}
else
{

            
            #line default
            #line hidden
WriteLiteral("    <isa-application-dictionary-view-override");

WriteLiteral(" ng-if=\"!entityDetailsCtrl.model.isCustomProperty\"");

WriteLiteral(" model=\"entityDetailsCtrl.model\"");

WriteAttribute("model-type", Tuple.Create(" model-type=\"", 405), Tuple.Create("\"", 439)
, Tuple.Create(Tuple.Create("", 418), Tuple.Create<System.Object, System.Int32>(Model.ModelType
, 418), false)
);

WriteAttribute("fields", Tuple.Create(" fields=\"", 440), Tuple.Create("\"", 467)
, Tuple.Create(Tuple.Create("", 449), Tuple.Create<System.Object, System.Int32>(Model.Fields
, 449), false)
);

WriteLiteral("></isa-application-dictionary-view-override>\r\n");

WriteLiteral("    <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"ApplicationDictionaryViewOverride\"");

WriteLiteral(">\r\n        <table class=\"table\">\r\n            <thead>\r\n                <tr>" +
"\r\n                    <th class=\"medium-2 override-table-heading\">");

            
            #line 19 "..\..\Areas\Admin\Views\Data\FormElements\ApplicationDictionaryViewOverrideFormElement.cshtml"
                                                           Write(TS("Name"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                    <th class=\"medium-2 override-table-heading\">");

            
            #line 20 "..\..\Areas\Admin\Views\Data\FormElements\ApplicationDictionaryViewOverrideFormElement.cshtml"
                                                           Write(TS("Base"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                    <th class=\"medium-2 override-table-heading\">");

            
            #line 21 "..\..\Areas\Admin\Views\Data\FormElements\ApplicationDictionaryViewOverrideFormElement.cshtml"
                                                           Write(TS("Override"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                    <th class=\"medium-2 override-table-heading\">");

            
            #line 22 "..\..\Areas\Admin\Views\Data\FormElements\ApplicationDictionaryViewOverrideFormElement.cshtml"
                                                           Write(TS("Current"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                </tr>\r\n            </thead>\r\n            <tbody>\r\n   " +
"             <tr ng-repeat=\"column in vm.fields.split(\',\')\">\r\n                   " +
" <td>{{vm.splitCamelCase(column)}}</td>\r\n                    <td>{{vm.definition" +
"[column]}}</td>\r\n                    <td>{{vm.model[column]}}</td>\r\n           " +
"         <td>{{vm.model[column] !== null ? vm.model[column] : vm.definition[column]" +
"}}</td>\r\n                </tr>\r\n            </tbody>\r\n        </table>\r\n  " +
"  </script>\r\n");

            
            #line 31 "..\..\Areas\Admin\Views\Data\FormElements\ApplicationDictionaryViewOverrideFormElement.cshtml"
}

            
            #line default
            #line hidden

        }
    }
}
#pragma warning restore 1591
