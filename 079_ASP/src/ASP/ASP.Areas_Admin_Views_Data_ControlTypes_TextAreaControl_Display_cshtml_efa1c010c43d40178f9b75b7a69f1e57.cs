namespace ASP {
    using System.Web.UI;
    using Jalnotec.Admin.Models;
    using Jalnotec.WebFramework.Mvc;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/TextAreaControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_TextAreaControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel> {
        public _Areas_Admin_Views_Data_ControlTypes_TextAreaControl_Display_cshtml() {
        }
        public override void Execute() {
            
            #line 1 "Areas/Admin/Views/Data/ControlTypes/TextAreaControl_Display.cshtml"
WriteLiteral("<span>{{::");
Write(Model.ListPageModelBinding);
WriteLiteral("}}</span>");

#line default
#line hidden
        }
    }
}
#pragma warning restore 1591
