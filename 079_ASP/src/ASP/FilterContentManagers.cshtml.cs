#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/FilterContentManagers.cshtml")]
    public class _Areas_Admin_Views_Directives_FilterContentManagers_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Areas_Admin_Views_Directives_FilterContentManagers_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div class=\"grid-block content-manager-filter\">\r\n    <label class=\"conten" +
"t-manager-filter__label\">");
            
            #line 3 "..\..\Views\Directives\FilterContentManagers.cshtml"
                        Write(TS.Invoke("Only Show Content Waiting to be Published", Array.Empty<object>()));
            
            #line default
            #line hidden
WriteLiteral("</label>\r\n    <div class=\"flip-switch\">\r\n        <input string-to-boolean type=" +
"\"checkbox\" ng-model=\"vm.filterByPendingChanges\" id=\"filter-content-managers\"/>\r\n " +
"       <label for=\"filter-content-managers\">\r\n            <div class=\"switch-in" +
"ner\">\r\n                <span class=\"switch-on\">");
            
            #line 7 "..\..\Views\Directives\FilterContentManagers.cshtml"
                                    Write(TS.Invoke("Yes", Array.Empty<object>()));
            
            #line default
            #line hidden
WriteLiteral(" <i class=\"fa-light fa-circle-check\"></i></span>\r\n                <span cl" +
"ass=\"switch-off\"><i class=\"fa-light fa-circle-check\"></i>");
            
            #line 8 "..\..\Views\Directives\FilterContentManagers.cshtml"
                                                              Write(TS.Invoke("No", Array.Empty<object>()));
            
            #line default
            #line hidden
WriteLiteral("</span>\r\n            </div>\r\n        </label>\r\n    </div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
