namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.ContentAdmin.Models.ContentItems;
    using Jalnotec.ContentAdmin.Models.Pages;
    using Jalnotec.ContentAdmin.Services;
    using Jalnotec.ContentLibrary.Models.Fields;
    using Jalnotec.Core;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.ContentLibrary;
    using Jalnotec.WebFramework.Store;
    using Jalnotec.WebFramework.Extensions;
    
    #line 1 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\SelectedPageLinkedContent.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 1 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\SelectedPageLinkedContent.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\SelectedPageLinkedContent.cshtml"
    using Jalnotec.Core.Exceptions;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\SelectedPageLinkedContent.cshtml"
    using Jalnotec.WebFramework.Content;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\SelectedPageLinkedContent.cshtml"
    using Jalnotec.ContentLibrary.Pages;
    
    #line default
    #line hidden
    using System;
    using System.Collections.Generic;
     using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/ContentItemFields/SelectedPageLinkedContent.cshtml")]
    public class _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_SelectedPageLinkedContent_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.ContentAdmin.Models.ContentItems.AddLinkedPageViewModel>
    {
        public System.Web.WebPages.HelperResult RenderNode(Jalnotec.WebFramework.Content.AbstractPage abstractPage)
        { 
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <li>\r\n        <a");
WriteLiteralTo(__razor_helper_writer, " href=\"#\"");
WriteLiteralTo(__razor_helper_writer, " data-variantkey=\"");



WriteTo(__razor_helper_writer, abstractPage.VariantKey);
WriteLiteralTo(__razor_helper_writer, "\"");
WriteLiteralTo(__razor_helper_writer, ">");
WriteTo(__razor_helper_writer, abstractPage.Name);
WriteLiteralTo(__razor_helper_writer, "</a>\r\n");
IList<AbstractPage> childPages = Content.GetChildPagesForVariantKey<AbstractPage>(abstractPage.VariantKey.Value, true).AllPages;
WriteLiteralTo(__razor_helper_writer, "\r\n");
if (childPages.Any())
                {
WriteLiteralTo(__razor_helper_writer, "            <ul>\r\n");
    
                    foreach (var childPage in childPages)
                    {
WriteTo(__razor_helper_writer, RenderNode(childPage));
    
                    }
                
WriteLiteralTo(__razor_helper_writer, "            </ul>\r\n");
}
WriteLiteralTo(__razor_helper_writer, "    </li>\r\n");
});
        
        }
        public _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_SelectedPageLinkedContent_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

string title = string.Empty;
    if (Model.SelectedPageVariantKey != 0)
        try
        {
            AbstractPage page = Content.GetPageByVariantKey(Model.SelectedPageVariantKey, false).Page;
            if (page == null)
                page = new ContentPage();
            title = page.Name;
        }
        catch (ContentVariantNotFoundException ex)
        {
        }

WriteLiteral("\r\n<div");

WriteLiteral(" class=\"cms-selectPageWrap cms-add-linked-page\"");

WriteLiteral(" id=\"cms-selectPageWrapContentKey\"");

WriteLiteral(">\r\n");

WriteLiteral("    ");

Write(Html.HiddenFor(m => m.ParentWebsiteHomePageContentKey));

WriteLiteral("\r\n    <label");

WriteLiteral(" for=\"SelectedPageContentKey\"");

WriteLiteral(">Linked Content</label>\r\n");

WriteLiteral("    ");

Write(Html.ValidationMessage("Name"));

WriteLiteral("\r\n    ");

WriteLiteral("\r\n    <div");

WriteLiteral(" style=\"overflow: hidden; height: 1px; width: 1px; margin: -100px; position: absolut" +
"e;\"");

WriteLiteral(">\r\n        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"SelectedPageVariantKey\"");

WriteLiteral(" id=\"SelectedPageContentKey\"");

WriteAttribute("value", Tuple.Create(" value=\"", 1310), Tuple.Create("\"", 1427)
, Tuple.Create(Tuple.Create("", 1334), Tuple.Create<System.Object, System.Int32>(Model.SelectedPageVariantKey
!= 0 ? Model.SelectedPageVariantKey.ToString() : ""
, 1334), false)
);

WriteLiteral(" data-val=\"true\"");

WriteLiteral(" data-val-required=\"Value is required\"");

WriteLiteral(" />\r\n    </div>\r\n    <input");

WriteLiteral(" class=\"cms-selectPageName\"");

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 1548), Tuple.Create("\"", 1565)
, Tuple.Create(Tuple.Create("", 1556), Tuple.Create<System.Object, System.Int32>(title
, 1556), false)
);

WriteLiteral(" readonly=\"readonly\"");

WriteLiteral(" disabled=\"disabled\"");

WriteLiteral(" />\r\n    <button");

WriteLiteral(" class=\"cms-button cms-btn-primary cms-browse\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">Browse</button>\r\n    <div");

WriteLiteral(" class=\"cms-selectPageHolder\"");

WriteLiteral(">\r\n        <ul");

WriteLiteral(" style=\"\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

Write(RenderNode(Content.GetPageByVariantKey(Model.ParentWebsiteHomePageContentKey, false)
                .Page));

WriteLiteral("\r\n        </ul>\r\n    </div>\r\n    <span");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral(" data-valmsg-for=\"SelectedPageVariantKey\"");

WriteLiteral("></span>\r\n</div>\r\n\r\n");

WriteLiteral("\r\n");

Write(Html.Script(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<script>\r\n        (function () {\r\n            var $selectPageWrap = $(\"#cms-select" +
"PageWrapContentKey\");\r\n            $selectPageWrap.find(\".cms-selectPageHolder\").on(" +
"\"click\", \"a\", function (e) {\r\n                e.preventDefault();\r\n              " +
"  e.stopPropagation();\r\n                $selectPageWrap.find(\".cms-selectPageHolder\"" +
").hide();\r\n                var $this = $(this);\r\n                $selectPageWrap.fi" +
"nd(\"[name=SelectedPageVariantKey]\").val($this.attr(\"data-variantKey\"));\r\n           " +
"     $selectPageWrap.find(\".cms-selectPageName\").val($this.text());\r\n            });\r" +
"\n            $selectPageWrap.find(\".cms-browse\").click(function (e) {\r\n              " +
"  $selectPageWrap.find(\".cms-selectPageHolder\").show();\r\n                e.stopPropag" +
"ation();\r\n            });\r\n            $selectPageWrap.find(\".cms-selectPageHolder\")" +
".click(function (e) {\r\n                e.stopPropagation();\r\n            });\r\n        " +
"    $(document).click(function (e) {\r\n                $selectPageWrap.find(\".cms-sele" +
"ctPageHolder\").hide();\r\n            });\r\n        })();\r\n    </script>\r\n");

                            })));

        }
    }
}
#pragma warning restore 1591
