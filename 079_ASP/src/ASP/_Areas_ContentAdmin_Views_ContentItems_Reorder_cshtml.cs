#pragma warning disable 1591

namespace ASP
{
    using Jalnotec.Common.Extensions;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Attributes;
    using Jalnotec.WebFramework.Infrastructure;
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using WebMatrix.Data;
    using WebGrease;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/Reorder.cshtml")]
    public class _Areas_ContentAdmin_Views_ContentItems_Reorder_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
public System.Web.WebPages.HelperResult BuildTree(AbstractPage abstractPage) {
  return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
    
#line 26 "..\..\Areas\ContentAdmin\Views\ContentItems\Reorder.cshtml"
    
    var allowedChildren = abstractPage.GetType().GetCustomAttribute<AllowedChildrenAttribute>();
    var allowedChildrenClasses = string.Join(" ", allowedChildren != null ? string.Join(" ", allowedChildren.AllowedChildren.Select(o => "ac-" + o.Name)) : "ac-Any");
    var allowedParents = abstractPage.GetType().GetCustomAttribute<AllowedParentsAttribute>();
    var allowedParentsClasses = string.Join(" ", allowedParents != null ? string.Join(" ", allowedParents.AllowedParents.Select(o => "ap-" + o.Name)) : "ap-Any");

    
#line default
#line hidden
WriteLiteralTo(__razor_helper_writer, "    <li");

WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 1012), Tuple.Create("\"", 1091)
                  , Tuple.Create(Tuple.Create("", 1020), Tuple.Create("clearfix", 1020), true)
                  , Tuple.Create(Tuple.Create(" ", 1028), Tuple.Create("cms-contentItem", 1029), true)
                  , new System.Web.WebPages.AttributeValue(Tuple.Create<System.Tuple<string,int>, System.Tuple<object,int>, System.Boolean>(" ", Tuple.Create((object)(allowedChildrenClasses), 1045), false))
                  , new System.Web.WebPages.AttributeValue(Tuple.Create<System.Tuple<string,int>, System.Tuple<object,int>, System.Boolean>(" ", Tuple.Create((object)(allowedParentsClasses), 1069), false))
);

WriteLiteralTo(__razor_helper_writer, " data-sortorder=\"");

#line 30 "..\..\Areas\ContentAdmin\Views\ContentItems\Reorder.cshtml"
      WriteTo(__razor_helper_writer, abstractPage.SortOrder);

#line default
#line hidden
WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, " data-variantKey=\"");

#line 30 "..\..\Areas\ContentAdmin\Views\ContentItems\Reorder.cshtml"
                            WriteTo(__razor_helper_writer, abstractPage.VariantKey);

#line default
#line hidden
WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, "\r\n        data-contentType=\"");

#line 31 "..\..\Areas\ContentAdmin\Views\ContentItems\Reorder.cshtml"
                      WriteTo(__razor_helper_writer, abstractPage.GetType().Name);

#line default
#line hidden
WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <span>");

#line 32 "..\..\Areas\ContentAdmin\Views\ContentItems\Reorder.cshtml"
         WriteTo(__razor_helper_writer, abstractPage.DisplayName());

#line default
#line hidden
WriteLiteralTo(__razor_helper_writer, "</span>\r\n");

#line 34 "..\..\Areas\ContentAdmin\Views\ContentItems\Reorder.cshtml"
          
            var childPages = Content.GetChildPagesForVariantKey<AbstractPage>(abstractPage.VariantKey.Value).AllPages;
        
        
#line default
#line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n        <ul");

WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 1454), Tuple.Create("\"", 1522)
                  , Tuple.Create(Tuple.Create("", 1462), Tuple.Create("cms-reorderList", 1462), true)
                  , new System.Web.WebPages.AttributeValue(Tuple.Create<System.Tuple<string,int>, System.Tuple<object,int>, System.Boolean>(" ", Tuple.Create((object)(childPages.Any() ? "" : "cms-emptyList"), 1478), false))
);

WriteLiteralTo(__razor_helper_writer, ">\r\n");

#line 38 "..\..\Areas\ContentAdmin\Views\ContentItems\Reorder.cshtml"
             foreach (AbstractPage page in childPages)
            {
            
#line default
#line hidden
#line 39 "..\..\Areas\ContentAdmin\Views\ContentItems\Reorder.cshtml"
      WriteTo(__razor_helper_writer, BuildTree(page));
            
#line default
#line hidden
#line 40 "..\..\Areas\ContentAdmin\Views\ContentItems\Reorder.cshtml"
}
            
#line default
#line hidden
#line 41 "..\..\Areas\ContentAdmin\Views\ContentItems\Reorder.cshtml"
        
#line default
#line hidden
WriteLiteralTo(__razor_helper_writer, "        </ul>\r\n    </li>\r\n");

});
}

        public _Areas_ContentAdmin_Views_ContentItems_Reorder_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

        
        #line 2 "..\..\Areas\ContentAdmin\Views\ContentItems\Reorder.cshtml"
  
    Layout = "/Areas/ContentAdmin/Views/Shared/_ModalLayout.cshtml";

        
        #line default
        #line hidden
WriteLiteral("\r\n\r\n");

DefineSection("ClassName", () => {

WriteLiteral(" cms-reorderModal ");

});

DefineSection("Header", () => {

WriteLiteral(" Reorder Pages ");

});

WriteLiteral("\r\n<div");

WriteLiteral(" id=\"tst_reorderPagesModal\"");

WriteLiteral(">\r\n    <ul");

WriteLiteral(" class=\"cms-rootReorderList\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

        
        #line 16 "..\..\Areas\ContentAdmin\Views\ContentItems\Reorder.cshtml"
   Write(BuildTree(Content.GetPage<HomePage>().Page));

        
        #line default
        #line hidden
WriteLiteral("\r\n    </ul>\r\n    <div");

WriteLiteral(" class=\"buttonArea\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"cms-button cms-close\"");

WriteLiteral(">Cancel</button>\r\n        <a");

WriteAttribute("href", Tuple.Create(" href=\"", 1864), Tuple.Create("\"", 1909)
, Tuple.Create(Tuple.Create("", 1871), Tuple.Create<System.Object, System.Int32>(Url.Action("Reorder", "ContentItems")
, 1871), false)
);

WriteLiteral(" id=\"tst_reorderPagesModal_save\"");

WriteLiteral(" class=\"cms-button cms-actionButton cms-saveButton overlay-on-top\"");

WriteLiteral(">Save</a>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
