#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using WebActivatorEx;
    using Jalnotec.Admin;
    using Jalnotec.WebFramework.Admin;
    using Jalnotec.ContentAdmin;
    using Jalnotec.ContentLibrary;
    using Jalnotec.WebFramework.ContentAdmin.Models.ContentItems;
    using Jalnotec.Core.Plugins.HtmlContentProcessor;
    using Jalnotec.Core.Plugins.Security;
    using Jalnotec.Core.Plugins.ContentSecurity;
    using Jalnotec.Core.Plugins.Emailing;
    using Jalnotec.Widgets;
    using Jalnotec.Core.Plugins.EntityUtilities.Handlers;
    using Jalnotec.WebFramework;
    using Jalnotec.WebFramework.Content.Attributes;
    using Jalnotec.WebFramework.ContentAdmin.Areas.Common;
    using Jalnotec.WebFramework.Extensions;
    using Jalnotec.WebFramework.Menus;
    using Jalnotec.WebFramework.TagHelpers;
    using Jalnotec.WebFramework.Utility;
    using Kendo.Mvc;
    using Kendo.Mvc.UI;
    using Newtonsoft.Json;
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/ContentItemFields/FilePicker.cshtml")]
    public partial class _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_FilePicker_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.WebFramework.ContentAdmin.Models.ContentItems.EditContentFieldModel<Jalnotec.ContentLibrary.ContentFields.FilePickerFieldAttribute>>
    {
        public _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_FilePicker_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("<label");

WriteAttribute("for", Tuple.Create(" for=\"", 248), Tuple.Create("\"", 275)
, Tuple.Create(Tuple.Create("", 254), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 254), false)
);

WriteLiteral(">\r\n");

WriteLiteral("    ");

            
            #line 6 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\FilePicker.cshtml"
Write(Model.DisplayName);

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 7 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\FilePicker.cshtml"
     if (Model.ContentFieldAttribute.IsRequired)
    {

            
            #line default
            #line hidden
WriteLiteral("        <span");

WriteLiteral(" class=\"required\"");

WriteLiteral(">(required)</span>\r\n");

            
            #line 9 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\FilePicker.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("    ");

            
            #line 10 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\FilePicker.cshtml"
Write(Html.Partial("ContentItemFields/_ContextDisplay", Model.ContentItemFieldModel));

            
            #line default
            #line hidden
WriteLiteral("\r\n</label>\r\n<span");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral(" data-valmsg-for=\"");

            
            #line 12 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\FilePicker.cshtml"
                                                                                                Write(Model.FieldName);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("></span>\r\n<div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n    <input");

WriteAttribute("id", Tuple.Create(" id=\"", 645), Tuple.Create("\"", 666)
, Tuple.Create(Tuple.Create("", 650), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 650), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("name", Tuple.Create(" name=\"", 679), Tuple.Create("\"", 702)
, Tuple.Create(Tuple.Create("", 686), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 686), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 703), Tuple.Create("\"", 738)
, Tuple.Create(Tuple.Create("", 711), Tuple.Create<System.Object, System.Int32>(Model.GetValue<string>()
, 711), false)
);

WriteLiteral("\r\n           ");

            
            #line 15 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\FilePicker.cshtml"
                     if (Model.ContentFieldAttribute.IsRequired)
                    {

            
            #line default
            #line hidden
WriteLiteral(" ");

WriteLiteral(" data-val=\"true\" data-val-required=\"Value is required\" ");

WriteLiteral("  ");

            
            #line 17 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\FilePicker.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral(" style=\"width: 75%; display: inline-block; float: left;\" />\r\n    <button");

WriteLiteral(" type=\"button\"");

WriteAttribute("class", Tuple.Create(" class=\"", 956), Tuple.Create("\"", 1015)
, Tuple.Create(Tuple.Create("", 964), Tuple.Create("cms-button", 964), true)
, Tuple.Create(Tuple.Create(" ", 974), Tuple.Create("cms-btn-primary", 975), true)
, Tuple.Create(Tuple.Create(" ", 990), Tuple.Create("browse", 991), true)
, Tuple.Create(Tuple.Create("", 997), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 997), false)
);

WriteLiteral(" style=\"width: 20%; float: right; height: 32px;\"");

WriteLiteral(">");

            
            #line 18 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\FilePicker.cshtml"
                                                                                                                                                      Write(TS.Invoke("Browse"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n</div>\r\n\r\n");

            
            #line 21 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\FilePicker.cshtml"
Write(Html.Script(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "<script>\r\n        $(\".browse");

            
            #line 24 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\FilePicker.cshtml"
                   WriteTo(__razor_template_writer, Model.FieldName);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\").click(function(e) {\r\n            e.preventDefault();\r\n            CKFinder.popup({\r\n                chooseFiles: true,\r\n                resizeImages: false,\r\n                onInit(finder) {\r\n                    finder.on(\"files:choose\", evt => {\r\n                        $(\"input[name=");

            
            #line 31 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\FilePicker.cshtml"
                                                  WriteTo(__razor_template_writer, Model.FieldName);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "]\").val(evt.data.files.first().getUrl());\r\n                    });\r\n                    finder.on(\"file:choose:resizedImage\", evt => {\r\n                        $(\"input[name=");

            
            #line 34 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\FilePicker.cshtml"
                                                  WriteTo(__razor_template_writer, Model.FieldName);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "]\").val(evt.data.resizedUrl);\r\n                    });\r\n                },\r\n                plugins: [\r\n                    \'SearchFolder\',\r\n" +
"                ]\r\n            });\r\n        });\r\n    </script>\r\n");

            
            #line 43 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\FilePicker.cshtml"
})));

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
