namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using AttributeValue = System.Web.WebPages.AttributeValue;
    using Jalnotec.ContentLibrary.ContentFields;
    using System.Linq;
    using Jalnotec.WebFramework.Extensions;
    using Jalnotec.WebFramework.Content.Attributes;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/ContentItemFields/List.cshtml")]
    public class _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_List_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.WebFramework.ContentAdmin.Models.ContentItems.EditContentFieldModel<Jalnotec.ContentLibrary.ContentFields.ListContentFieldAttribute>>
    {
        public System.Web.WebPages.HelperResult Row(string value, int x) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
            WriteLiteralTo(__razor_helper_writer, "    <li>\r\n        <input");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 1097), Tuple.Create("\"", 1123)
, Tuple.Create(Tuple.Create("", 1102), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 1102), false)
);

WriteLiteralTo(__razor_helper_writer, " type=\"text\"");

WriteAttributeTo(__razor_helper_writer, "name", Tuple.Create(" name=\"", 1136), Tuple.Create("\"", 1170)
, Tuple.Create(Tuple.Create("", 1143), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 1143), false)
, Tuple.Create(Tuple.Create("", 1166), Tuple.Create("[", 1166), true)
, Tuple.Create(Tuple.Create("", 1167), Tuple.Create<System.Object, System.Int32>(x
, 1167), false)
, Tuple.Create(Tuple.Create("", 1169), Tuple.Create("]", 1169), true)
);

WriteAttributeTo(__razor_helper_writer, "value", Tuple.Create(" value=\"", 1171), Tuple.Create("\"", 1185)
, Tuple.Create(Tuple.Create("", 1179), Tuple.Create<System.Object, System.Int32>(value
, 1179), false)
);

WriteLiteralTo(__razor_helper_writer, "\r\n            ");

             if (Model.ContentFieldAttribute.IsRequired || !Model.ContentFieldAttribute.RegExValidation.IsBlank())
            {

WriteLiteralTo(__razor_helper_writer, " ");

WriteLiteralTo(__razor_helper_writer, " data-val=\"true\" ");

WriteLiteralTo(__razor_helper_writer, " ");

            }

WriteLiteralTo(__razor_helper_writer, "            ");

             if (Model.ContentFieldAttribute.IsRequired)
            {

WriteLiteralTo(__razor_helper_writer, " ");

WriteLiteralTo(__razor_helper_writer, " data-val-required=\"Value is required\" ");

WriteLiteralTo(__razor_helper_writer, " ");

            }



WriteLiteralTo(__razor_helper_writer, "            ");

             if (!Model.ContentFieldAttribute.RegExValidation.IsBlank())
            {

WriteLiteralTo(__razor_helper_writer, " ");

WriteLiteralTo(__razor_helper_writer, " data-val-regex=\"");

WriteTo(__razor_helper_writer, Model.ContentFieldAttribute.InvalidRegExMessage);

WriteLiteralTo(__razor_helper_writer, "\" data-val-regex-pattern=\"");

WriteTo(__razor_helper_writer, Html.Raw(Model.ContentFieldAttribute.RegExValidation));

WriteLiteralTo(__razor_helper_writer, "\" ");

WriteLiteralTo(__razor_helper_writer, "  ");

            }


WriteLiteralTo(__razor_helper_writer, "            />\r\n        <button");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-button cms-moveUp\"");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">Move Up</button>\r\n        <button");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-button cms-moveDown\"");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">Move Down</button>\r\n        <button");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-button cms-remove\"");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">Remove</button>\r\n        <span");

WriteLiteralTo(__razor_helper_writer, " data-valmsg-replace=\"true\"");

WriteLiteralTo(__razor_helper_writer, " data-valmsg-for=\"");

WriteTo(__razor_helper_writer, Model.FieldName);

WriteLiteralTo(__razor_helper_writer, "[");

WriteTo(__razor_helper_writer, x);

WriteLiteralTo(__razor_helper_writer, "]\"");

WriteLiteralTo(__razor_helper_writer, "></span>\r\n    </li>\r\n");

            });
}

public override void Execute()
{
WriteLiteral("<div");

WriteAttribute("class", Tuple.Create(" class=\"", 247), Tuple.Create("\"", 296)
, Tuple.Create(Tuple.Create("", 255), Tuple.Create("cms-listEditor", 255), true)
, Tuple.Create(Tuple.Create(" ", 269), Tuple.Create("list-", 270), true)
, Tuple.Create(Tuple.Create("", 275), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 275), false)
);

WriteLiteral(">\r\n    <label");

WriteAttribute("for", Tuple.Create(" for=\"", 310), Tuple.Create("\"", 337)
, Tuple.Create(Tuple.Create("", 316), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 316), false)
);

WriteLiteral(">\r\n");

WriteLiteral("        ");

Write(Model.DisplayName);

WriteLiteral("\r\n");

            
            #line 2 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\List.cshtml"
            
            #line default
            #line hidden
            
            #line 2 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\List.cshtml"
             if (Model.ContentFieldAttribute.IsRequired)
            {

            
            #line default
            #line hidden
WriteLiteral("            <span");

WriteLiteral(" class=\"required\"");

WriteLiteral(">(required)</span>\r\n");

            
            #line 4 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\List.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("        ");

Write(Html.Partial("ContentItemFields/_ContextDisplay", Model.ContentItemFieldModel));

WriteLiteral("\r\n    </label>\r\n    <ul>\r\n");

            
            #line 9 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\List.cshtml"
      
        IList<string> values = Model.GetValue<IList<string>>();
        
            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 12 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\List.cshtml"
        for (int i = 0; i < values.Count(); i++) {
            
            #line default
            #line hidden
Write(Row(values[i], i));

            
            #line 13 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\List.cshtml"
        }
            
            #line default
            #line hidden
WriteLiteral("        ");

            
            #line 14 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\List.cshtml"
         if (!values.Any()) {

            
            #line default
            #line hidden
Write(Row("", 0));

            
            #line 15 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\List.cshtml"
        }
            
            #line default
            #line hidden
WriteLiteral("        <li");

WriteLiteral(" class=\"cms-buttonRow\"");

WriteLiteral("><button");

WriteLiteral(" class=\"cms-button cms-btn-secondary cms-add\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">Add</button></li>\r\n    </ul>\r\n</div>\r\n\r\n");

WriteLiteral("\r\n");

Write(Html.Script(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<script>\r\n                  (function($) {\r\n                      var $list = $(\".list-");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "\");\r\n                      var fixRows = function() {\r\n                          var $rows = $list.find(\"li:not(.cms-buttonRow)\");\r\n                          $rows.find(\"button\").css(\"visibility\", \"visible\");\r\n                          $rows.filter(\":first\").find(\".cms-moveUp\").css(\"visibility\", \"hidden\");\r\n                          $rows.filter(\":last\").find(\".cms-moveDown\").css(\"visibility\", \"hidden\");\r\n                          if ($rows.length <= 1) {\r\n                              $rows.find(\".cms-remove\").css(\"visibility\", \"hidden\");\r\n                          }\r\n                          $rows.each(function(index) {\r\n                              var $row = $(this);\r\n                              $row.find(\"input[type=text]\").attr(\"name\", \"");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "[\" + index + \"]\");\r\n                              $row.find(\"span\").attr(\"data-valmsg-for\", \"");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "[\" + index + \"]\");\r\n                          });\r\n\r\n                          jalnotec.contentAdmin.setupFormValidation($list.closest(\"form\"));\r\n                      };\r\n                      fixRows();\r\n                      $list.on(\"click\", \".cms-moveUp\", function(e) {\r\n                          e.preventDefault();\r\n                          var $row = $(this).parents(\"li:first\");\r\n                          $row.insertBefore($row.prev());\r\n                          fixRows();\r\n                      });\r\n                      $list.on(\"click\", \".cms-moveDown\", function (e) {\r\n                          e.preventDefault();\r\n                          var $row = $(this).parents(\"li:first\");\r\n                          $row.insertAfter($row.next());\r\n                          fixRows();\r\n                      });\r\n                      $list.on(\"click\", \".cms-remove\", function(e) {\r\n                          e.preventDefault();\r\n                          $(this).parents(\"li:first\").remove();\r\n                          fixRows();\r\n                      });\r\n                      $list.on(\"click\", \".cms-add\", function (e) {\r\n                          e.preventDefault();\r\n                          var $clone = $list.find(\"ul li:first\").clone();\r\n                          $clone.find(\"input[type=text]\").val(\"\");\r\n                          $list.find(\"ul li.cms-buttonRow\").before($clone);\r\n                          fixRows();\r\n                      });\r\n                  })(jQuery);\r\n              </script>");
})));

}
}
}
#pragma warning restore 1591
