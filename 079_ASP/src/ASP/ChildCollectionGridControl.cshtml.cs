#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Areas\Admin\Views\Data\ControlTypes\ChildCollectionGridControl.cshtml"
    using System;
    
    #line default
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    
    #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\ChildCollectionGridControl.cshtml"
    using System.Web.WebPages;
    
    #line default
    #line hidden
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/ChildCollectionGridControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_ChildCollectionGridControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.ChildCollectionGridControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_ChildCollectionGridControl_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 7 "..\..\Areas\Admin\Views\Data\ControlTypes\ChildCollectionGridControl.cshtml"
Write(Html.Action("ChildEntities", "Data", new { EntityName = Model.PropertyDefinition.EntityDefinition.Name, ChildCollectionName = Model.PropertyDefinition.Name, AdvancedGrid = Model.ControlType.UseAdvancedGrid, Area = "Admin" }));

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
