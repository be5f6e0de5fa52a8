#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Areas\Admin\Views\Data\ControlTypes\ColorPickerControl_Display.cshtml"
    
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
    
    #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\ColorPickerControl_Display.cshtml"
    using System.Web.WebPages;
    
    #line default
    #line hidden
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/ColorPickerControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_ColorPickerControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.ColorPickerControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_ColorPickerControl_Display_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("{{::");

            
            #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\ColorPickerControl_Display.cshtml"
Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
WriteLiteral(" }}");

        }
    }
}
#pragma warning restore 1591
