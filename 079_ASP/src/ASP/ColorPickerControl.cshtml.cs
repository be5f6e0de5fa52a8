#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Areas\Admin\Views\Data\ControlTypes\ColorPickerControl.cshtml"
    using System;
    
    #line default
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    
    #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\ColorPickerControl.cshtml"
    using System.Web.WebPages;
    
    #line default
    #line hidden
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/ColorPickerControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_ColorPickerControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.ColorPickerControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_ColorPickerControl_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 7 "..\..\Areas\Admin\Views\Data\ControlTypes\ColorPickerControl.cshtml"
  
    if (Model.PropertyDefinition.CanEdit)
    {
        var maxLength = 6;
        var minLength = 6;
        var required = false;
        var regExp = @"^([A-Fa-f0-9]{6})?$";

            
            #line default
            #line hidden
            
            #line 12 "..\..\Areas\Admin\Views\Data\ControlTypes\ColorPickerControl.cshtml"
   Write(Html.Partial("FormControlContainer", new Jalnotec.Admin.Models.FormControlContainerModel
{
    ControlTypeViewModel = Model,
    FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<span");

WriteLiteralTo(__razor_template_writer, " class=\"inline-label small\"");

WriteLiteralTo(__razor_template_writer, " ><input\r\n                                 autocomplete=\"off\" autocorrect=\"off\" autocapitalize=\"off\" spellcheck=\"false\"\r\n                                 type=\"text\"\r\n                                 id=\"");

WriteTo(__razor_template_writer, Model.Id);

WriteLiteralTo(__razor_template_writer, "\"\r\n                                 name=\"");

WriteTo(__razor_template_writer, Model.Id);

WriteLiteralTo(__razor_template_writer, "\"\r\n                                 ng-model=\"");

WriteTo(__razor_template_writer, Model.EditPageModelBinding);

WriteLiteralTo(__razor_template_writer, "\"\r\n");

WriteTo(__razor_template_writer, !regExp.IsBlank() ? "pattern=" + regExp : "");

WriteLiteralTo(__razor_template_writer, "\r\n");

WriteTo(__razor_template_writer, maxLength > 0 ? "maxlength=" + maxLength.ToString() : "");

WriteLiteralTo(__razor_template_writer, "\r\n");

WriteTo(__razor_template_writer, minLength > 0 ? "minlength=" + minLength.ToString() : "");

WriteLiteralTo(__razor_template_writer, "\r\n");

WriteTo(__razor_template_writer, required ? "required" : "");

WriteLiteralTo(__razor_template_writer, "/>\r\n                           <div");

WriteLiteralTo(__razor_template_writer, " class=\"color-swatch\"");

WriteAttributeTo(__razor_template_writer, "style", Tuple.Create(" style=\"", 1200), Tuple.Create("\"", 1263)
, Tuple.Create(Tuple.Create("", 1208), Tuple.Create("background-color:", 1208), true)
, Tuple.Create(Tuple.Create(" ", 1225), Tuple.Create("#{{", 1226), true)
, Tuple.Create(Tuple.Create("", 1229), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
, 1229), false)
, Tuple.Create(Tuple.Create("", 1261), Tuple.Create("}}", 1261), true)
);

WriteLiteralTo(__razor_template_writer, "></div>\r\n                        </span>\r\n");

})
}));

            
            #line default
            #line hidden
            
            #line 32 "..\..\Areas\Admin\Views\Data\ControlTypes\ColorPickerControl.cshtml"
    } else
    {

            
            #line default
            #line hidden
            
            #line 35 "..\..\Areas\Admin\Views\Data\ControlTypes\ColorPickerControl.cshtml"
   Write(Html.Partial("FormControlContainer", new Jalnotec.Admin.Models.FormControlContainerModel
{
    ControlTypeViewModel = Model,
    FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<div");

WriteLiteralTo(__razor_template_writer, " class=\"readonly\"");

WriteLiteralTo(__razor_template_writer, ">{{::");

WriteTo(__razor_template_writer, Model.EditPageModelBinding);

WriteLiteralTo(__razor_template_writer, " }}</div>\r\n");

})
}));

            
            #line default
            #line hidden
            
            #line 42 "..\..\Areas\Admin\Views\Data\ControlTypes\ColorPickerControl.cshtml"
    }

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
