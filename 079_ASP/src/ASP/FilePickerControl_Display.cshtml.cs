#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/FilePickerControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_FilePickerControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.FilePickerControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_FilePickerControl_Display_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("{{::");

            
            #line 1 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl_Display.cshtml"
Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
WriteLiteral("}}");

        }
    }
}
#pragma warning restore 1591
