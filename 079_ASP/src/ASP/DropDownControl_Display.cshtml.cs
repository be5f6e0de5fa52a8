namespace ASP
{
    using System;
    using System.Linq;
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
    using System.Linq;
    
    using Jalnotec.WebFramework.Mvc;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/DropDownControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_DropDownControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.DropDownControl>> {
        public _Areas_Admin_Views_Data_ControlTypes_DropDownControl_Display_cshtml() {
        }
        public override void Execute() {
			
            
            
            string jsListOptions = string.Join("||", Model.ControlType.GetListOptions(Model.PropertyDefinition));

WriteLiteral("\r\n\r\n<isa-standard-display");

WriteAttribute("list-options", Tuple.Create(" list-options=\"", 231)
, Tuple.Create("\"", 253)
, Tuple.Create(Tuple.Create("", 246), Tuple.Create<System.Object, System.Int32>(jsListOptions
, 246), false)
);

WriteAttribute("entity-id", Tuple.Create(" entity-id=\"", 254)
, Tuple.Create("\"", 304)
, Tuple.Create(Tuple.Create("", 266), Tuple.Create("{{", 266), true)
, Tuple.Create(Tuple.Create("", 268), Tuple.Create<System.Object, System.Int32>(Model.ListPageModelBinding
, 268), false)
, Tuple.Create(Tuple.Create("", 302), Tuple.Create("}}", 302), true)
);

WriteLiteral("></isa-standard-display>");

        }
    }
}
