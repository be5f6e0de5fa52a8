namespace ASP {
    using System.Web.UI;
    using Jalnotec.Admin.Models;
    using Jalnotec.WebFramework.Mvc;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/TextFieldControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_TextFieldControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.TextFieldControl>> {
        public _Areas_Admin_Views_Data_ControlTypes_TextFieldControl_Display_cshtml() {
        }
        public override void Execute() {
            
            #line 1 "Areas/Admin/Views/Data/ControlTypes/TextFieldControl_Display.cshtml"
             if (Model.ControlType.IsPassword)
            {

                #line default
                #line hidden
            
            #line 3 "Areas/Admin/Views/Data/ControlTypes/TextFieldControl_Display.cshtml"
WriteLiteral("    ");
WriteLiteral("**************\r\n");

#line default
#line hidden
            
            #line 4 "Areas/Admin/Views/Data/ControlTypes/TextFieldControl_Display.cshtml"
            }
            else 
            {

                #line default
                #line hidden
            
            #line 6 "Areas/Admin/Views/Data/ControlTypes/TextFieldControl_Display.cshtml"
WriteLiteral("    ");
WriteLiteral("{{::");
Write(Model.ListPageModelBinding);
WriteLiteral(" ");
Write(Html.Raw(Model.ControlType.DisplayFilter != "" ? "| " + Model.ControlType.DisplayFilter : ""));
WriteLiteral("}}\r\n");

#line default
#line hidden
            
            #line 7 "Areas/Admin/Views/Data/ControlTypes/TextFieldControl_Display.cshtml"
                                                                                                                                                                         
            }
            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
