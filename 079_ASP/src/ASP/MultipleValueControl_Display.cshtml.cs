#pragma warning disable 1591

namespace ASP
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/MultipleValueControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_MultipleValueControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.MultipleValueControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_MultipleValueControl_Display_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<isa-multiple-value-display");

WriteAttribute("ng-model", Tuple.Create(" ng-model=\"", 126), Tuple.Create("\"", 169)
, Tuple.Create(Tuple.Create("", 137), Tuple.Create<System.Object, System.Int32>(Model.ListPageModelBinding
, 137), false)
);

WriteAttribute("value-separator", Tuple.Create(" value-separator=\"", 170), Tuple.Create("\"", 226)
, Tuple.Create(Tuple.Create("", 188), Tuple.Create<System.Object, System.Int32>(Model.ControlType.ValueSeparator
, 188), false)
);

WriteLiteral(" />");

        }
    }
}
#pragma warning restore 1591
