#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web.Mvc.Html;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/TimePickerControl.cshtml")]
    #line 1 "..\..\Areas\Admin\Views\Data\ControlTypes\TimePickerControl.cshtml"
    public class _Areas_Admin_Views_Data_ControlTypes_TimePickerControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.TimePickerControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_TimePickerControl_cshtml()
        {
        }
        public override void Execute()
        {

            
            #line 3 "..\..\Areas\Admin\Views\Data\ControlTypes\TimePickerControl.cshtml"
  
    if (Model.PropertyDefinition.CanEdit)
    {
        var validator = Model.DataTypeValidator as Jalnotec.Admin.DataTypeValidators.DateTimeOffsetValidator;
        if (validator == null)
        {
            throw new ArgumentException("TimePickerControl used for a non-datetime property. " + Model.Name);
        }

        var minValue = ((Jalnotec.Admin.DataTypeValidators.DateTimeOffsetValidator)Model.DataTypeValidator).MinValue;
        var maxValue = ((Jalnotec.Admin.DataTypeValidators.DateTimeOffsetValidator)Model.DataTypeValidator).MaxValue;
        var required = Model.PropertyDefinition.IsRequired;

            
            #line default
            #line hidden

            
            #line 15 "..\..\Areas\Admin\Views\Data\ControlTypes\TimePickerControl.cshtml"
Write(Html.Partial("FormControlContainer",
        new Jalnotec.Admin.Models.FormControlContainerModel
        {
            ControlTypeViewModel = Model,
            FieldContent = item =>
                           
                           new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<div");

WriteLiteralTo(__razor_template_writer, " ng-if=\"isTabActive === undefined || isTabActive\"");

WriteLiteralTo(__razor_template_writer, ">\r\n            <isa-time-picker");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 825), Tuple.Create("\"", 844)
, Tuple.Create(Tuple.Create("", 830), Tuple.Create<System.Object, System.Int32>(Model.Id
, 830), false)
);

WriteAttributeTo(__razor_template_writer, "name", Tuple.Create("\r\n                             name=\"", 845), Tuple.Create("\"", 896)
, Tuple.Create(Tuple.Create("", 882), Tuple.Create<System.Object, System.Int32>(Model.Id
, 882), false)
);

WriteAttributeTo(__razor_template_writer, "model", Tuple.Create("\r\n                             model=\"", 897), Tuple.Create("\"", 967)
, Tuple.Create(Tuple.Create("", 935), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
, 935), false)
);

WriteAttributeTo(__razor_template_writer, "control-min", Tuple.Create("\r\n                             control-min=\"", 968), Tuple.Create("\"", 1068)
, Tuple.Create(Tuple.Create("", 1012), Tuple.Create<System.Object, System.Int32>(minValue.HasValue ? minValue.Value.ToString("o") : ""
, 1012), false)
);

WriteAttributeTo(__razor_template_writer, "control-max", Tuple.Create("\r\n                             control-max=\"", 1069), Tuple.Create("\"", 1169)
, Tuple.Create(Tuple.Create("", 1113), Tuple.Create<System.Object, System.Int32>(maxValue.HasValue ? maxValue.Value.ToString("o") : ""
, 1113), false)
);

WriteLiteralTo(__razor_template_writer, "\r\n                             date-format=\"yyyy-MM-ddTHH:mm:ss.fffffffzzz\"");

WriteLiteralTo(__razor_template_writer, " moment-format=\"h:mm A\"");

WriteLiteralTo(__razor_template_writer, "\r\n                             ");


            
            #line 28 "..\..\Areas\Admin\Views\Data\ControlTypes\TimePickerControl.cshtml"
                         if (@required)
                        {

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, " ");

WriteLiteralTo(__razor_template_writer, " required=\"true\" ");

WriteLiteralTo(__razor_template_writer, " ");


            
            #line 31 "..\..\Areas\Admin\Views\Data\ControlTypes\TimePickerControl.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "></isa-time-picker>\r\n        </div>\r\n");

})

                           
                       }));

            
            #line default
            #line hidden

            
            #line 37 "..\..\Areas\Admin\Views\Data\ControlTypes\TimePickerControl.cshtml"
}
else
{

            
            #line default
            #line hidden

            
            #line 39 "..\..\Areas\Admin\Views\Data\ControlTypes\TimePickerControl.cshtml"
Write(Html.Partial("FormControlContainer",
        new Jalnotec.Admin.Models.FormControlContainerModel
        {
            ControlTypeViewModel = Model,
            FieldContent = item =>
                           
                           new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<div");

WriteLiteralTo(__razor_template_writer, " class=\"readonly\"");

WriteLiteralTo(__razor_template_writer, ">{{::");


            
            #line 41 "..\..\Areas\Admin\Views\Data\ControlTypes\TimePickerControl.cshtml"
                          WriteTo(__razor_template_writer, Model.EditPageModelBinding);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, " | date:\'shortTime\' }}</div>\r\n");

})

                           
                       }));

            
            #line default
            #line hidden

            
            #line 44 "..\..\Areas\Admin\Views\Data\ControlTypes\TimePickerControl.cshtml"
}

            
            #line default
            #line hidden

        }
    }
}
#pragma warning restore 1591
