#pragma warning disable 1591

namespace ASP
{
    using System.Web.Mvc.Html;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/WebsiteCategoriesTreeControl.cshtml")]
    #line 1 "..\..\Areas\Admin\Views\Data\ControlTypes\WebsiteCategoriesTreeControl.cshtml"
    public class _Areas_Admin_Views_Data_ControlTypes_WebsiteCategoriesTreeControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel>
    {
        public _Areas_Admin_Views_Data_ControlTypes_WebsiteCategoriesTreeControl_cshtml()
        {
        }
        public override void Execute()
        {

            
            #line 4 "..\..\Areas\Admin\Views\Data\ControlTypes\WebsiteCategoriesTreeControl.cshtml"
Write(Html.Action("CategoryTree", "Data", new { mode = Jalnotec.Admin.Models.CategoryTreeMode.ControlsListConfiguration }));

            
            #line default
            #line hidden

        }
    }
}
#pragma warning restore 1591
