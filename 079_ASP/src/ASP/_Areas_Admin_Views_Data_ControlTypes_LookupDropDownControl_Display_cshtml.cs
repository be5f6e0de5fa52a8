#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/LookupDropDownControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_LookupDropDownControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.LookupDropDownControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_LookupDropDownControl_Display_cshtml()
        {
        }
        public override void Execute()
        {
            string pluralizedEntityName = Model.ControlType.GetPluralizedEntityName(Model.PropertyDefinition);

            
            #line 3 "..\..\Areas\Admin\Views\Data\ControlTypes\LookupDropDownControl_Display.cshtml"
  
	

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<isa-lookup-display");

WriteAttribute("pluralized-entity-name", Tuple.Create(" pluralized-entity-name=\"", 239), Tuple.Create("\"", 285)
, Tuple.Create(Tuple.Create("", 264), Tuple.Create<System.Object, System.Int32>(pluralizedEntityName, 264), false)
);

WriteAttribute("entity-id", Tuple.Create("\r\n                    entity-id=\"", 286), Tuple.Create("\"", 357)
, Tuple.Create(Tuple.Create("", 319), Tuple.Create("{{", 319), true)
, Tuple.Create(Tuple.Create("", 321), Tuple.Create<System.Object, System.Int32>(Model.ListPageModelBinding, 321), false)
, Tuple.Create(Tuple.Create("", 355), Tuple.Create("}}", 355), true)
);

WriteAttribute("null-option-text", Tuple.Create("\r\n                    null-option-text=\"", 358), Tuple.Create("\"", 436)
, Tuple.Create(Tuple.Create("", 398), Tuple.Create<System.Object, System.Int32>(Model.ControlType.NullOptionText, 398), false)
);

WriteLiteral("></isa-lookup-display>");

        }
    }
}
#pragma warning restore 1591
