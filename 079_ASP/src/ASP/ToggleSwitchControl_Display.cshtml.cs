#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/ToggleSwitchControl_Display.cshtml")]
    #line 1 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl_Display.cshtml"
    public class _Areas_Admin_Views_Data_ControlTypes_ToggleSwitchControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.ToggleSwitchControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_ToggleSwitchControl_Display_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<span>{{");


            
            #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl_Display.cshtml"
Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
WriteLiteral(" == true || ");


            
            #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl_Display.cshtml"
                                      Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
WriteLiteral(" == \'true\' || ");


            
            #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl_Display.cshtml"
                                                      Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
WriteLiteral(" == \'True\' ? \'");


            
            #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl_Display.cshtml"
                                                                                  Write(Model.ControlType.GetTrueLabel());

            
            #line default
            #line hidden
WriteLiteral("\' : \'");


            
            #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl_Display.cshtml"
                                                                                                             Write(Model.ControlType.GetFalseLabel());

            
            #line default
            #line hidden
WriteLiteral("\'}}</span>");


        }
    }
}
#pragma warning restore 1591
