#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/TimePickerControl_Display.cshtml")]
    #line 1 "..\..\Areas\Admin\Views\Data\ControlTypes\TimePickerControl_Display.cshtml"
    public class _Areas_Admin_Views_Data_ControlTypes_TimePickerControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.TimePickerControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_TimePickerControl_Display_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("{{::");


            
            #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\TimePickerControl_Display.cshtml"
Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
WriteLiteral(" | date:\'shortTime\' }}");


        }
    }
}
#pragma warning restore 1591
