#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;
    using Jalnotec.Admin.DataTypeValidators;
    using Jalnotec.Admin.Models;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/ProductKitSectionOptionPriceControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_ProductKitSectionOptionPriceControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.ProductKitSectionOptionPriceControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_ProductKitSectionOptionPriceControl_cshtml()
        {
        }
        public override void Execute()
        {
DecimalValidator validator = Model.DataTypeValidator as DecimalValidator;

if (validator == null)
{
    throw new ArgumentException("ProductKitSectionOptionPriceControl used for a non-decimal property.");
}

WriteLiteral("\r\n");

#line 12 "..\..\Areas\Admin\Views\Data\ControlTypes\ProductKitSectionOptionPriceControl.cshtml"
 if (Model.PropertyDefinition.CanEdit)
{
    decimal? maxValue = validator == null ? null : validator.MaxValue;
    decimal? minValue = validator == null ? null : validator.MinValue;
    bool required = Model.PropertyDefinition.IsRequired;
    int? integralPart = validator.Precision < 0 ? 28 : validator.DecimalPlaces >= 0 ? validator.Precision - validator.DecimalPlaces : (int?) validator.Precision;

    
#line default
#line hidden
#line 19 "..\..\Areas\Admin\Views\Data\ControlTypes\ProductKitSectionOptionPriceControl.cshtml"
Write(Html.Partial("FormControlContainer", new FormControlContainerModel
    {
        ControlTypeViewModel = Model,
        FieldContent = item =>
        {
            return new HelperResult(__razor_template_writer =>
            {
            WriteLiteralTo(__razor_template_writer, "<input");

WriteLiteralTo(__razor_template_writer, " type=\"number\"");

WriteLiteralTo(__razor_template_writer, " string-to-decimal");

            
            #line 25 "..\..\Areas\Admin\Views\Data\ControlTypes\ProductKitSectionOptionPriceControl.cshtml"
WriteAttributeTo(__razor_template_writer, "id", Tuple.Create("\r\n                               id=\"", 1000), Tuple.Create("\"", 1046)
            , Tuple.Create(Tuple.Create("", 1037), Tuple.Create<System.Object, System.Int32>(Model.Id
            , 1037), false)
            );

            
            #line 26 "..\..\Areas\Admin\Views\Data\ControlTypes\ProductKitSectionOptionPriceControl.cshtml"
WriteAttributeTo(__razor_template_writer, "name", Tuple.Create("\r\n                               name=\"", 1047), Tuple.Create("\"", 1095)
            , Tuple.Create(Tuple.Create("", 1086), Tuple.Create<System.Object, System.Int32>(Model.Id
            , 1086), false)
            );

            
            #line 27 "..\..\Areas\Admin\Views\Data\ControlTypes\ProductKitSectionOptionPriceControl.cshtml"
WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create("\r\n                               ng-model=\"", 1096), Tuple.Create("\"", 1166)
            , Tuple.Create(Tuple.Create("", 1139), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
            , 1139), false)
            );

            
            #line 28 "..\..\Areas\Admin\Views\Data\ControlTypes\ProductKitSectionOptionPriceControl.cshtml"
WriteAttributeTo(__razor_template_writer, "pattern", Tuple.Create("\r\n                               pattern=\"", 1167), Tuple.Create("\"", 1330)
            , Tuple.Create(Tuple.Create("", 1209), Tuple.Create("-?\\d", 1209), true)
            , Tuple.Create(Tuple.Create("", 1213), Tuple.Create<System.Object, System.Int32>("{0," + integralPart + "}"
            , 1213), false)
            , Tuple.Create(Tuple.Create("", 1242), Tuple.Create("([\\.|,]\\d", 1242), true)
            , Tuple.Create(Tuple.Create("", 1251), Tuple.Create<System.Object, System.Int32>(validator.DecimalPlaces >= 0 ? "{0," + validator.DecimalPlaces + "}" : "*"
            , 1251), false)
            , Tuple.Create(Tuple.Create("", 1328), Tuple.Create(")?", 1328), true)
            );

WriteLiteralTo(__razor_template_writer, "\r\n                               step=\"any\"");

            
            #line 29 "..\..\Areas\Admin\Views\Data\ControlTypes\ProductKitSectionOptionPriceControl.cshtml"
WriteAttributeTo(__razor_template_writer, "class", Tuple.Create("\r\n                               class=\"", 1374), Tuple.Create("\"", 1488)
            , Tuple.Create(Tuple.Create("", 1414), Tuple.Create<System.Object, System.Int32>(Model.ControlType.DisplayWidth.ToString().ToLower()
            , 1414), false)
            , Tuple.Create(Tuple.Create(" ", 1466), Tuple.Create("decimal-field-control", 1467), true)
            );
WriteLiteralTo(__razor_template_writer, "\r\n                               ");

            
            #line 30 "..\..\Areas\Admin\Views\Data\ControlTypes\ProductKitSectionOptionPriceControl.cshtml"
                          WriteTo(__razor_template_writer, required ? "required" : "");

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n");

            
            #line 31 "..\..\Areas\Admin\Views\Data\ControlTypes\ProductKitSectionOptionPriceControl.cshtml"
                               WriteTo(__razor_template_writer, maxValue.HasValue ? $"max={maxValue}" : "");

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n");

            
            #line 32 "..\..\Areas\Admin\Views\Data\ControlTypes\ProductKitSectionOptionPriceControl.cshtml"
                               WriteTo(__razor_template_writer, minValue.HasValue ? $"min={minValue}" : "");

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, " />\r\n");
        });
    }
}));

#line default
#line hidden

#line 34 "..\..\Areas\Admin\Views\Data\ControlTypes\ProductKitSectionOptionPriceControl.cshtml"
    return;
}

#line default
#line hidden

            
            #line 36 "..\..\Areas\Admin\Views\Data\ControlTypes\ProductKitSectionOptionPriceControl.cshtml"
Write(Html.Partial("FormControlContainer", new FormControlContainerModel
{
    ControlTypeViewModel = Model,
    FieldContent = item =>
    {
        return new HelperResult(__razor_template_writer =>
        {
        WriteLiteralTo(__razor_template_writer, "<div");

        WriteLiteralTo(__razor_template_writer, " class=\"readonly\"");

        WriteLiteralTo(__razor_template_writer, ">{{::");

        
        #line 38 "..\..\Areas\Admin\Views\Data\ControlTypes\ProductKitSectionOptionPriceControl.cshtml"
                                                                           WriteTo(__razor_template_writer, Model.EditPageModelBinding);

        
        #line default
        #line hidden
        WriteLiteralTo(__razor_template_writer, " | number ");

        
        #line 38 "..\..\Areas\Admin\Views\Data\ControlTypes\ProductKitSectionOptionPriceControl.cshtml"
                                                                                                 WriteTo(__razor_template_writer, validator.DecimalPlaces >= 0 ? $": {validator.DecimalPlaces}" : "");

        
        #line default
        #line hidden
        WriteLiteralTo(__razor_template_writer, "}}</div>\r\n");
        });
    }
}));
        }
    }
}
#pragma warning restore 1591
