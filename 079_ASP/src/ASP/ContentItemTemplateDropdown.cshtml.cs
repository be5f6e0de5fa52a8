namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using WebActivatorEx;
    using System.Web.WebPages;
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/Shared/ContentItemTemplateDropdown.cshtml")]
    public class _Areas_ContentAdmin_Views_Shared_ContentItemTemplateDropdown_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.ContentAdmin.Models.ContentItems.TemplateDropdownViewModel>
    {
        public _Areas_ContentAdmin_Views_Shared_ContentItemTemplateDropdown_cshtml()
        {
        }
        public override void Execute()
        {

            
            #line 1 "..\..\Areas\ContentAdmin\Views\Shared\ContentItemTemplateDropdown.cshtml"
  
    var htmlAttributes = new { data_postUrl = Url.Action("ContentItemTemplateDropDown", "ContentItems", new { Model.IsPage }), @class = "cms-templateSelect" };

            
            #line default
            #line hidden
            
            #line 3 "..\..\Areas\ContentAdmin\Views\Shared\ContentItemTemplateDropdown.cshtml"
Write(Html.DropDownList("Template", Model.ContentItemTemplates, "Select Template", htmlAttributes));

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
