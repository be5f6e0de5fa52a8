#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;
    using Jalnotec.Admin.Models;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/PreformattedTextControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_PreformattedTextControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.PreformattedTextControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_PreformattedTextControl_cshtml()
        {
        }
        public override void Execute()
        {

Write(Html.Partial("FormControlContainer", new FormControlContainerModel
{
    ControlTypeViewModel = Model,
    FieldContent = item =>
    {
        return new HelperResult(__razor_template_writer =>
        {
        WriteLiteralTo(__razor_template_writer, "<pre");

        WriteLiteralTo(__razor_template_writer, " class=\"readonly\"");

        
        #line 7 "..\..\Areas\Admin\Views\Data\ControlTypes\PreformattedTextControl.cshtml"
        WriteAttributeTo(__razor_template_writer, "style", Tuple.Create(" style=\"", 278), Tuple.Create("\"", 324)
        , Tuple.Create(Tuple.Create("", 286), Tuple.Create<System.Object, System.Int32>(Model.ControlType?.Style ?? ""
        , 286), false)
        );

        WriteLiteralTo(__razor_template_writer, " >{{::");

        
        #line 7 "..\..\Areas\Admin\Views\Data\ControlTypes\PreformattedTextControl.cshtml"
                                                                                                           WriteTo(__razor_template_writer, Model.EditPageModelBinding);

        
        #line default
        #line hidden
        WriteLiteralTo(__razor_template_writer, " ");

        
        #line 7 "..\..\Areas\Admin\Views\Data\ControlTypes\PreformattedTextControl.cshtml"
                                                                                                                            WriteTo(__razor_template_writer, Html.Raw(Model.ControlType.DisplayFilter != "" ? $"| {Model.ControlType.DisplayFilter}" : ""));

        
        #line default
        #line hidden
        WriteLiteralTo(__razor_template_writer, "}}</pre>\r\n");
        });
    }
}));
        }
    }
}
#pragma warning restore 1591
