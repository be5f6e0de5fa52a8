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
    using Jalnotec.Admin.DataTypeValidators;
    using Jalnotec.Admin.Models;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.WebPages;
    using Jalnotec.Data.Entities;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/IntegerFieldControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_IntegerFieldControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.IntegerFieldControl>>
    {
        public override void Execute()
        {
            if (Model.PropertyDefinition.CanEdit)
            {
                var integerValidator = Model.DataTypeValidator as IntegerValidator;
                if (integerValidator == null)
                {
                    throw new ArgumentException("IntegerFieldControl used for a non-integer property.");
                }

                var maxValue = integerValidator.MaxValue;
                var minValue = integerValidator.MinValue;
                var required = Model.PropertyDefinition.IsRequired;

                Write(Html.Partial("FormControlContainer", new FormControlContainerModel {
                    ControlTypeViewModel = (ControlTypeViewModel)Model,
                    FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<input");

WriteLiteralTo(__razor_template_writer, " type=\"number\"");

WriteLiteralTo(__razor_template_writer, " string-to-integer");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create("\r\n                               id=\"", 746), Tuple.Create("\"", 797)
            
            #line 26 "..\..\Areas\Admin\Views\Data\ControlTypes\IntegerFieldControl.cshtml"
, Tuple.Create(Tuple.Create("", 783), Tuple.Create<System.Object, System.Int32>(Model.Id
            
            #line default
            #line hidden
, 783), false)
);

WriteAttributeTo(__razor_template_writer, "name", Tuple.Create("\r\n                               name=\"", 798), Tuple.Create("\"", 851)
            
            #line 27 "..\..\Areas\Admin\Views\Data\ControlTypes\IntegerFieldControl.cshtml"
, Tuple.Create(Tuple.Create("", 837), Tuple.Create<System.Object, System.Int32>(Model.Id
            
            #line default
            #line hidden
, 837), false)
);

WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create("\r\n                               ng-model=\"", 852), Tuple.Create("\"", 927)
            
            #line 28 "..\..\Areas\Admin\Views\Data\ControlTypes\IntegerFieldControl.cshtml"
, Tuple.Create(Tuple.Create("", 895), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
            
            #line default
            #line hidden
, 895), false)
);

WriteLiteralTo(__razor_template_writer, "\r\n                               pattern=\"-?\\d*\"");

WriteLiteralTo(__razor_template_writer, "\r\n                               step=\"1\"");

WriteAttributeTo(__razor_template_writer, "class", Tuple.Create("\r\n                               class=\"", 1017), Tuple.Create("\"", 1114)
            
            #line 31 "..\..\Areas\Admin\Views\Data\ControlTypes\IntegerFieldControl.cshtml"
, Tuple.Create(Tuple.Create("", 1057), Tuple.Create<System.Object, System.Int32>(Model.ControlType.DisplayWidth.ToString().ToLower()
            
            #line default
            #line hidden
, 1057), false)
);

WriteAttributeTo(__razor_template_writer, "ng-disabled", Tuple.Create("\r\n                               ng-disabled=\"", 1115), Tuple.Create("\"", 1202)
            
            #line 32 "..\..\Areas\Admin\Views\Data\ControlTypes\IntegerFieldControl.cshtml"
, Tuple.Create(Tuple.Create("", 1161), Tuple.Create<System.Object, System.Int32>(Model.ControlType.IsDisabledBinding
            
            #line default
            #line hidden
, 1161), false)
);

WriteLiteralTo(__razor_template_writer, "\r\n                               data-test-selector=\"");

            
            #line 33 "..\..\Areas\Admin\Views\Data\ControlTypes\IntegerFieldControl.cshtml"
WriteTo(__razor_template_writer, Model.Id);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\"");

WriteLiteralTo(__razor_template_writer, "\r\n                               ");

            
            #line 34 "..\..\Areas\Admin\Views\Data\ControlTypes\IntegerFieldControl.cshtml"
   WriteTo(__razor_template_writer, required ? "required" : "");

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n");

            
            #line 35 "..\..\Areas\Admin\Views\Data\ControlTypes\IntegerFieldControl.cshtml"
   WriteTo(__razor_template_writer, maxValue == null ? "" : "max=" + maxValue);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n");

            
            #line 36 "..\..\Areas\Admin\Views\Data\ControlTypes\IntegerFieldControl.cshtml"
   WriteTo(__razor_template_writer, minValue == null ? "" : "min=" + minValue);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, " />\r\n");

}),
                }));
            }
            else
            {
                Write(Html.Partial("FormControlContainer",new FormControlContainerModel {
                    ControlTypeViewModel = (ControlTypeViewModel)Model,
                    FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<div");

WriteLiteralTo(__razor_template_writer, " class=\"readonly\"");

WriteAttributeTo(__razor_template_writer, "ng-bind", Tuple.Create(" ng-bind=\"", 1676), Tuple.Create("\"", 1718)
            
            #line 42 "..\..\Areas\Admin\Views\Data\ControlTypes\IntegerFieldControl.cshtml"
, Tuple.Create(Tuple.Create("", 1686), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
            
            #line default
            #line hidden
, 1686), false)
);

WriteLiteralTo(__razor_template_writer, "></div>\r\n");

}),
                }));
            }
        }
    }
}
#pragma warning restore 1591
