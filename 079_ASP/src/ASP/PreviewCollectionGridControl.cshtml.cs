#pragma warning disable 1591

namespace ASP
{
    using System.Web.Mvc.Html;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/PreviewCollectionGridControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_PreviewCollectionGridControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.PreviewCollectionGridControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_PreviewCollectionGridControl_cshtml()
        {
        }
        public override void Execute()
        {

Write(Html.Action("PreviewCollection", "Data", new
{
    entityName = Model.PropertyDefinition.EntityDefinition.Name,
    propertyName = Model.PropertyDefinition.Name,
    useAdvancedGrid = ((Jalnotec.Admin.ControlTypes.ChildCollectionGridControl) Model.ControlType).UseAdvancedGrid,
    area = "Admin"
}));
        }
    }
}
#pragma warning restore 1591
