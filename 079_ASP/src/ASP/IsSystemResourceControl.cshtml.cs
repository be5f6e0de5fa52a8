#pragma warning disable 1591

namespace ASP
{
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
    using Jalnotec.Admin.ControlTypes;
    using Jalnotec.Admin.Models;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.WebPages;
    using Jalnotec.Data.Entities;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/IsSystemResourceControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_IsSystemResourceControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.IsSystemResourceControl>>
    {
        public override void Execute()
        {
            
            #line 28 "..\..\Areas\Admin\Views\Data\ControlTypes\IsSystemResourceControl.cshtml"
Write(Html.Partial("FormControlContainer", new FormControlContainerModel {
        ControlTypeViewModel = (ControlTypeViewModel)Model,
        FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<div");

WriteLiteralTo(__razor_template_writer, " class=\"readonly\"");

WriteLiteralTo(__razor_template_writer, "><img");

WriteAttributeTo(__razor_template_writer, "ng-if", Tuple.Create(" ng-if=\"", 283), Tuple.Create("\"", 323)
            
            #line 31 "..\..\Areas\Admin\Views\Data\ControlTypes\IsSystemResourceControl.cshtml"
, Tuple.Create(Tuple.Create("", 291), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
            
            #line default
            #line hidden
, 291), false)
);

WriteLiteralTo(__razor_template_writer, " width=\"16\"");

WriteLiteralTo(__razor_template_writer, " height=\"17\"");

WriteAttributeTo(__razor_template_writer, "title", Tuple.Create(" title=\"", 347), Tuple.Create("\"", 384)
            
            #line 32 "..\..\Areas\Admin\Views\Data\ControlTypes\IsSystemResourceControl.cshtml"
, Tuple.Create(Tuple.Create("", 355), Tuple.Create<System.Object, System.Int32>(Model.ControlType.Title
            
            #line default
            #line hidden
, 355), false)
);

WriteAttributeTo(__razor_template_writer, "src", Tuple.Create(" src=\"", 385), Tuple.Create("\"", 429)
            
            #line 32 "..\..\Areas\Admin\Views\Data\ControlTypes\IsSystemResourceControl.cshtml"
, Tuple.Create(Tuple.Create("", 391), Tuple.Create<System.Object, System.Int32>(Model.ControlType.SystemIconPath
            
            #line default
            #line hidden
, 391), false)
);

WriteLiteralTo(__razor_template_writer, "/></div>\r\n");

}),
    }));

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
