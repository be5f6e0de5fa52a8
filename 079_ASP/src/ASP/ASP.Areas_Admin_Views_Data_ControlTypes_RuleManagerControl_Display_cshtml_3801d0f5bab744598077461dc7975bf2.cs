namespace ASP {
    using System.Web.UI;
    using Jalnotec.WebFramework.Mvc;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/RuleManagerControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_RuleManagerControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object> {
        public _Areas_Admin_Views_Data_ControlTypes_RuleManagerControl_Display_cshtml() {
        }
        public override void Execute() {
        }
    }
}
#pragma warning restore 1591
