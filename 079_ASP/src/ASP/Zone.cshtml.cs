namespace ASP
{
    using System.Linq;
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
    using Jalnotec.Admin.FormBuilder.Models.FormBuilder;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/Zone.cshtml")]
    public class _Areas_Admin_Views_Data_Zone_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.FormBuilder.Models.FormBuilder.ZoneViewModel>
    {
        public _Areas_Admin_Views_Data_Zone_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 3 "..\..\Areas\Admin\Views\Data\Zone.cshtml"
     foreach (var element in Model.Elements.OrderBy(o => o.SortOrder))
    {

            
            #line default
            #line hidden
            
            #line 5 "..\..\Areas\Admin\Views\Data\Zone.cshtml"
                 Write(Html.Partial("FormElements/" + element.GetType().Name, element));

            
            #line default
            #line hidden
            
            #line 6 "..\..\Areas\Admin\Views\Data\Zone.cshtml"
    }

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
