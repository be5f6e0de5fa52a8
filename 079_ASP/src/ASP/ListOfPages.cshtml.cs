#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Web;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web.Mvc.Html;
    
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.WebFramework.Extensions;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/ContentItemFields/ListOfPages.cshtml")]
    public class _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_ListOfPages_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.WebFramework.ContentAdmin.Models.ContentItems.EditContentFieldModel<Jalnotec.ContentLibrary.ContentFields.ListOfPagesContentFieldAttribute>>
    {
        public System.Web.WebPages.HelperResult Row(int variantKey, int x)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {

var pageName = "";
if (variantKey != default(int))
{
    try
    {
        pageName = (this.Content.GetPageByVariantKey(variantKey).Page ?? new Jalnotec.ContentLibrary.Pages.ContentPage()).Title;
    }
    catch (Jalnotec.Core.Exceptions.ContentVariantNotFoundException) { }
}

WriteLiteralTo(__razor_helper_writer, "    <li");

WriteLiteralTo(__razor_helper_writer, " data-pagerow=\"\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-selectPageWrap\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <input");

WriteLiteralTo(__razor_helper_writer, " type=\"hidden\"");

WriteAttributeTo(__razor_helper_writer, "name", Tuple.Create(" name=\"", 1317), Tuple.Create("\"", 1363)
, Tuple.Create(Tuple.Create("", 1324), Tuple.Create<System.Object, System.Int32>(Model.FieldName + "[" + x + "]", 1324), false)
);

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 1364), Tuple.Create("\"", 1396)
, Tuple.Create(Tuple.Create("", 1369), Tuple.Create<System.Object, System.Int32>(Model.FieldName + x, 1369), false)
);

WriteAttributeTo(__razor_helper_writer, "value", Tuple.Create(" value=\"", 1397), Tuple.Create("\"", 1452)
, Tuple.Create(Tuple.Create("", 1405), Tuple.Create<System.Object, System.Int32>(variantKey == default(int) ? "" : variantKey.ToString(), 1405), false)
);

WriteLiteralTo(__razor_helper_writer, " ");

    if (Model.ContentFieldAttribute.IsRequired)
    {

WriteLiteralTo(__razor_helper_writer, " ");

WriteLiteralTo(__razor_helper_writer, " data-val=\"true\" data-val-required=\"Value is required\" ");

WriteLiteralTo(__razor_helper_writer, "  ");

    }

WriteLiteralTo(__razor_helper_writer, " />\r\n            <input");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-selectPageName\"");

WriteLiteralTo(__razor_helper_writer, " type=\"text\"");

WriteAttributeTo(__razor_helper_writer, "name", Tuple.Create(" name=\"", 1639), Tuple.Create("\"", 1693)
, Tuple.Create(Tuple.Create("", 1646), Tuple.Create("pageName", 1646), true)
, Tuple.Create(Tuple.Create("", 1654), Tuple.Create<System.Object, System.Int32>(Model.FieldName + "[" + x + "]", 1654), false)
);

WriteAttributeTo(__razor_helper_writer, "value", Tuple.Create(" value=\"", 1694), Tuple.Create("\"", 1711)
, Tuple.Create(Tuple.Create("", 1702), Tuple.Create<System.Object, System.Int32>(pageName, 1702), false)
);

WriteLiteralTo(__razor_helper_writer, " readonly=\"readonly\"");

WriteLiteralTo(__razor_helper_writer, " disabled=\"disabled\"");

WriteLiteralTo(__razor_helper_writer, " style=\"width: 50%; float: left;\"");

WriteLiteralTo(__razor_helper_writer, " />\r\n            <button");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-button cms-btn-primary cms-browse\"");

WriteLiteralTo(__razor_helper_writer, " data-rowIndex=\"");

WriteTo(__razor_helper_writer, x);

WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">Browse</button>\r\n            <button");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-button cms-moveUp\"");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">Move Up</button>\r\n            <button");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-button cms-moveDown\"");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">Move Down</button>\r\n            <button");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-button cms-remove\"");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">Remove</button>\r\n            <span");

WriteLiteralTo(__razor_helper_writer, " data-valmsg-replace=\"true\"");

WriteLiteralTo(__razor_helper_writer, " data-valmsg-for=\"");

WriteTo(__razor_helper_writer, Model.FieldName +  "[" + x + "]");

WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, "></span>\r\n        </div>\r\n    </li>\r\n");
});
        }

        public System.Web.WebPages.HelperResult RenderNode(Jalnotec.WebFramework.Content.AbstractPage abstractPage)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {

WriteLiteralTo(__razor_helper_writer, "    <li>\r\n        <a");

WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

WriteLiteralTo(__razor_helper_writer, " data-variantKey=\"");

WriteTo(__razor_helper_writer, abstractPage.VariantKey);

WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, abstractPage.Title);

WriteLiteralTo(__razor_helper_writer, "</a>\r\n");

            var childPages = this.Content.GetChildPagesForVariantKey<Jalnotec.WebFramework.Content.AbstractPage>(abstractPage.VariantKey.Value, true).AllPages.Where(o => !(o is AbstractNavigationPage));

WriteLiteralTo(__razor_helper_writer, "\r\n");

            if (childPages.Any())
            {

WriteLiteralTo(__razor_helper_writer, "            <ul>\r\n");

                foreach (var child in childPages)
                {

WriteTo(__razor_helper_writer, RenderNode(child));

                }

WriteLiteralTo(__razor_helper_writer, "            </ul>\r\n");

            }

WriteLiteralTo(__razor_helper_writer, "    </li>\r\n");
});
        }

        public _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_ListOfPages_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n");

WriteLiteral("\r\n");

    var fieldValue = Model.GetValue<IList<int>>();

WriteLiteral("\r\n\r\n<div");

WriteAttribute("class", Tuple.Create(" class=\"", 2367), Tuple.Create("\"", 2425)
, Tuple.Create(Tuple.Create("", 2375), Tuple.Create("cms-listEditor", 2375), true)
, Tuple.Create(Tuple.Create(" ", 2389), Tuple.Create("list-", 2390), true)
, Tuple.Create(Tuple.Create("", 2395), Tuple.Create<System.Object, System.Int32>(Model.FieldName, 2395), false)
, Tuple.Create(Tuple.Create(" ", 2416), Tuple.Create("clearfix", 2417), true)
);

WriteLiteral(">\r\n    <label");

WriteAttribute("for", Tuple.Create(" for=\"", 2439), Tuple.Create("\"", 2466)
, Tuple.Create(Tuple.Create("", 2445), Tuple.Create<System.Object, System.Int32>(Model.FieldName, 2445), false)
);

WriteLiteral(">\r\n");

WriteLiteral("        ");

Write(Model.DisplayName);

WriteLiteral("\r\n");

    if (Model.ContentFieldAttribute.IsRequired)
    {

WriteLiteral("            <span");

WriteLiteral(" class=\"required\"");

WriteLiteral(">(required)</span>\r\n");

    }

WriteLiteral("        ");

Write(Html.Partial("ContentItemFields/_ContextDisplay", Model.ContentItemFieldModel));

WriteLiteral("\r\n    </label>\r\n\r\n    <div");

WriteLiteral(" class=\"cms-selectPageWrap\"");

WriteAttribute("id", Tuple.Create(" id=\"", 2783), Tuple.Create("\"", 2829)
, Tuple.Create(Tuple.Create("", 2788), Tuple.Create("cms-selectPageWrap", 2788), true)
, Tuple.Create(Tuple.Create("", 2806), Tuple.Create<System.Object, System.Int32>(Model.FieldName, 2806), false)
);

WriteLiteral(">\r\n        <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 2861), Tuple.Create("\"", 2891)
, Tuple.Create(Tuple.Create("", 2868), Tuple.Create<System.Object, System.Int32>(Model.FieldName, 2868), false)
);

WriteLiteral(" class=\"cms-emptyArrayField\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" disabled=\"disabled\"");

WriteLiteral(" />\r\n        <ul>\r\n");

            for(int x = 0; x < fieldValue.Count(); x++)
            {

Write(Row(fieldValue[x], x));

            }

WriteLiteral("            ");

            if (!fieldValue.Any())
            {

Write(Row(0, 0));

            }

WriteLiteral("            <li");

WriteLiteral(" class=\"cms-buttonRow\"");

WriteLiteral("><button");

WriteLiteral(" class=\"cms-button cms-btn-secondary cms-add\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">Add</button></li>\r\n        </ul>\r\n        <div");

WriteLiteral(" class=\"cms-selectPageHolder\"");

WriteLiteral(">\r\n            <input");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 3395), Tuple.Create("\"", 3433)
, Tuple.Create(Tuple.Create("", 3402), Tuple.Create("rowIndex", 3402), true)
, Tuple.Create(Tuple.Create("", 3410), Tuple.Create<System.Object, System.Int32>(Model.FieldName, 3410), false)
);

WriteLiteral(" />\r\n            <ul");

WriteLiteral(" style=\"\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

Write(RenderNode(Content.GetPage<Jalnotec.ContentLibrary.Pages.HomePage>().Page));

WriteLiteral("\r\n            </ul>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n");

Write(Html.Script(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<script>\r\n    var isRequired = ");

WriteTo(__razor_template_writer, Model.ContentFieldAttribute.IsRequired.ToString().ToLower());

WriteLiteralTo(__razor_template_writer, ";\r\n    (function ($) {\r\n        var $list = $(\".list-");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "\");\r\n" +
"        if (!isRequired) {\r\n" +
"            $list.parents(\"form\").submit(function() {\r\n" +
"                var $rows = $list.find(\"li[data-pageRow='']\");\r\n" +
"                var $clickRemove = [];\r\n" +
"                $rows.each(function() {\r\n" +
"                    if ($(this).find(\"input[type=hidden]\").val() === \"\") {\r\n" +
"                        $clickRemove.push($(this).find(\".cms-remove\"));\r\n" +
"                    }    \r\n" +
"                });\r\n" +
"                for(var x = 0; x < $clickRemove.length; x++) {\r\n" +
"                     $clickRemove[x].click();\r\n" +
"                }\r\n" +
"            });   \r\n" +
"        }\r\n" +
"        \r\n" +
"        var fixRows = function () {\r\n" +
"            if (!isRequired) {\r\n" +
"                var $emptyArrayField = $list.find(\".cms-emptyArrayField\");\r\n" +
"                $emptyArrayField.removeAttr(\"disabled\");   \r\n" +
"            }\r\n" +
"            var $rows = $list.find(\"li[data-pageRow='']\");\r\n" +
"            $rows.find(\"button\").css(\"visibility\", \"visible\");\r\n" +
"            $rows.filter(\":first\").find(\".cms-moveUp\").css(\"visibility\", \"hidden\");\r\n" +
"            $rows.filter(\":last\").find(\".cms-moveDown\").css(\"visibility\", \"hidden\");\r\n" +
"            $rows.each(function (index) {\r\n" +
"                var $row = $(this);\r\n" +
"                $row.find('input[name ^= \"pageName\"]').attr(\"name\", \"pageName");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "[\" + index + \"]\");\r\n                $row.find('input[name ^= \"");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "\"]').attr(\"name\", \"");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "[\" + index + \"]\");\r\n" +
"                $row.find('.cms-browse').attr(\"data-rowIndex\", index);\r\n" +
"                $row.find(\"span\").attr(\"data-valmsg-for\", \"");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "[\" + index + \"]\");\r\n" +
"                if (!isRequired) {\r\n" +
"                     var $hidden = $row.find(\"input[type=hidden]\");\r\n" +
"                     if ($hidden.val() === \"\") {\r\n" +
"                         $hidden.attr(\"disabled\", \"disabled\");\r\n" +
"                     } else {\r\n" +
"                         $hidden.removeAttr(\"disabled\");\r\n" +
"                         $emptyArrayField.attr(\"disabled\", \"disabled\");\r\n" +
"                     }   \r\n" +
"                }\r\n" +
"            });\r\n" +
"\r\n" +
"            jalnotec.contentAdmin.setupFormValidation($list.closest(\"form\"));\r\n" +
"        };\r\n" +
"        fixRows();\r\n" +
"        $list.on(\"click\", \".cms-moveUp\", function (e) {\r\n" +
"            e.preventDefault();\r\n" +
"            var $row = $(this).parents(\"li:first\");\r\n" +
"            $row.insertBefore($row.prev());\r\n" +
"            fixRows();\r\n" +
"        });\r\n" +
"        $list.on(\"click\", \".cms-moveDown\", function (e) {\r\n" +
"            e.preventDefault();\r\n" +
"            var $row = $(this).parents(\"li:first\");\r\n" +
"            $row.insertAfter($row.next());\r\n" +
"            fixRows();\r\n" +
"        });\r\n" +
"        $list.on(\"click\", \".cms-remove\", function (e) {\r\n" +
"            e.preventDefault();\r\n" +
"            if ($list.find(\"li[data-pageRow='']\").length > 1) {\r\n" +
"                $(this).parents(\"li:first\").remove();\r\n" +
"            } else {\r\n" +
"                var $row = $(this).parents(\"li:first\");\r\n" +
"                $row.find(\"input\").val(\"\");\r\n" +
"                if (!isRequired) {\r\n" +
"                    $row.find(\"input[type=hidden]\").attr(\"disabled\", \"disabled\");   \r\n" +
"                }\r\n" +
"            }\r\n" +
"            \r\n" +
"            fixRows();\r\n" +
"        });\r\n" +
"        $list.on(\"click\", \".cms-add\", function (e) {\r\n" +
"            e.preventDefault();\r\n" +
"            var $clone = $list.find(\"ul li:first\").clone();\r\n" +
"            $clone.find(\"input\").val(\"\");\r\n" +
"            $list.find(\"ul li.cms-buttonRow\").before($clone);\r\n" +
"            fixRows();\r\n" +
"        });\r\n" +
"    })(jQuery);\r\n" +
"</script>");

})));

WriteLiteral("\r\n\r\n");

Write(Html.Script(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<script>\r\n" +
"    (function () {\r\n" +
"        $(\".cms-selectPageHolder\").on(\"click\", \"a\", function (e) {\r\n" +
"            var $this = $(this);\r\n" +
"            var $selectPageWrap = $('[id ^= \"cms-selectPageWrap");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "\"]');\r\n            var rowIndex = $selectPageWrap.find(\"[name=rowIndex");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "]\").val();\r\n" +
"            e.preventDefault();\r\n" +
"            e.stopPropagation();\r\n" +
"            $selectPageWrap.find(\".cms-selectPageHolder\").hide();\r\n" +
"            $selectPageWrap.find('[name=\"");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "[' + rowIndex + ']\"]').val($this.attr(\"data-variantKey\")).removeAttr(\"disabled\");\r\n" +
"            $selectPageWrap.find('[name=\"pageName");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "[' + rowIndex + ']\"]').val($this.text());\r\n" +
"            $selectPageWrap.find(\".cms-emptyArrayField\").attr(\"disabled\", \"disabled\");\r\n" +
"        });\r\n" +
"        $(\"#cms-selectPageWrap");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "\").on(\"click\", \".cms-browse\", function(e) {\r\n" +
"            var $this = $(this);\r\n" +
"            var $selectPageRow = $this.closest(\".cms-selectPageWrap\");\r\n" +
"            var $selectPageWrap = $('[id^=\"cms-selectPageWrap");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "\"]');\r\n" +
"\r\n" +
"            var $selectPageHolder = $selectPageWrap.find(\".cms-selectPageHolder\");\r\n" +
"            $selectPageHolder.css(\"top\", $selectPageRow.offset().top - $selectPageWrap.offset().top + $selectPageRow.outerHeight() - 5);\r\n" +
"            $selectPageHolder.show();\r\n" +
"\r\n" +
"            $selectPageWrap.find(\"[name=rowIndex");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "]\").val($this.attr(\"data-rowIndex\"));\r\n" +
"            e.stopPropagation();\r\n" +
"        });\r\n" +
"        $(document).click(function (e) {\r\n" +
"            $('[id ^= \"cms-selectPageWrap");

WriteTo(__razor_template_writer, Model.FieldName);

WriteLiteralTo(__razor_template_writer, "\"] .cms-selectPageHolder').hide();\r\n" +
"        });\r\n" +
"    })();\r\n" +
"</script>\r\n");

})));
        }
    }
}

#pragma warning restore 1591
