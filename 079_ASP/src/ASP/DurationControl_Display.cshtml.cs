namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Admin.Models;
    using System.Web.Mvc.Html;
    using X = Jalnotec.Admin.ControlTypes.DropDownControl;
    using Jalnotec.Admin.DataTypeValidators;
    using Jalnotec.Admin;
    using Jalnotec.Admin.Models;
    using System.Web.Razor;
    using System.Web.Mvc;
    
    using Jalnotec.WebFramework.Mvc;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/DurationControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_DurationControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel> {
        public _Areas_Admin_Views_Data_ControlTypes_DurationControl_Display_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<isa-duration");

WriteAttribute("duration", Tuple.Create(" duration=\"", 64)
, Tuple.Create("\"", 107)
, Tuple.Create(Tuple.Create("", 75), Tuple.Create<System.Object, System.Int32>(Model.ListPageModelBinding
, 75), false)
);

WriteLiteral(" />");

        }
    }
}
