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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/IsSystemResourceControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_IsSystemResourceControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.IsSystemResourceControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_IsSystemResourceControl_Display_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<img");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 106), Tuple.Create("\"", 146)
, Tuple.Create(Tuple.Create("", 114), Tuple.Create<System.Object, System.Int32>(Model.ListPageModelBinding
, 114), false)
);


WriteLiteral(" width=\"16\"");


WriteLiteral(" height=\"17\"");


WriteAttribute("title", Tuple.Create(" title=\"", 170), Tuple.Create("\"", 207)
, Tuple.Create(Tuple.Create("", 178), Tuple.Create<System.Object, System.Int32>(Model.ControlType.Title, 178), false)
);


WriteAttribute("src", Tuple.Create(" src=\"", 208), Tuple.Create("\"", 252)
, Tuple.Create(Tuple.Create("", 214), Tuple.Create<System.Object, System.Int32>(Model.ControlType.SystemIconPath, 214), false)
);


WriteLiteral(" />");


        }
    }
}
#pragma warning restore 1591
