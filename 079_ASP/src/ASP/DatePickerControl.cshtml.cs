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
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using StackExchange.Profiling;
    using Jalnotec.Admin.ControlTypes;
    using Jalnotec.Admin.DataTypeValidators;
    using Jalnotec.Admin.Models;
    using Jalnotec.Admin.Utilities;
    using Jalnotec.Admin.Web;
    using Jalnotec.Admin.Web.Helpers;
    using Jalnotec.Admin.Web.TagHelpers;
    using Jalnotec.Admin.Web.UI;
    using Jalnotec.ContentAdmin.Web.ViewModels;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.ContextServices.Website;
    using Jalnotec.Core.Messaging;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.ServiceBus;
    using Jalnotec.Core.SystemSetting.Groups.General;
    using Jalnotec.Core.SystemSetting.Groups.Products;
    using Jalnotec.Core.Translation;
    using Jalnotec.Core.Websites;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Plugins.Scusa;
    using Jalnotec.Plugins.Scusa.Models;
    using Jalnotec.Plugins.Scusa.Models.V1;
    using Jalnotec.ContentLibrary.Localization;
    using Jalnotec.ContentLibrary.Services.Interfaces;
    using Jalnotec.ContentLibrary.Services.Results;
    using Jalnotec.ContentLibrary.Web.TagHelpers;
    using Jalnotec.ContentLibrary.Web.UI;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Extensions;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Attributes;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Plugins.Utilities.Expressions;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Providers;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Mvc.Localization;
    using RazorGenerator.Mvc;
    
    /// <summary>
    ///Class for _Areas_Admin_Views_Data_ControlTypes_DatePickerControl_cshtml
    ///</summary>
    [PageVirtualPath("~/Areas/Admin/Views/Data/ControlTypes/DatePickerControl.cshtml")]
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class _Areas_Admin_Views_Data_ControlTypes_DatePickerControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.DatePickerControl>>
    {
        /// <summary>
        /// Executes this instance.
        /// </summary>
        public override void Execute()
        {
            
            #line 3 "..\..\Areas\Admin\Views\Data\ControlTypes\DatePickerControl.cshtml"
  
            #line default
            #line hidden
            
            #line 3 "..\..\Areas\Admin\Views\Data\ControlTypes\DatePickerControl.cshtml"
   if (Model.PropertyDefinition.CanEdit)
    {
        var dateTimeValidator = Model.DataTypeValidator as DateTimeValidator;
        if (dateTimeValidator is null)
        {
            throw new ArgumentException("DatePickerControl used for a non-datetime property. " + Model.Name);
        }

        var minValue = dateTimeValidator.MinValue;
        var maxValue = dateTimeValidator.MaxValue;
        var required = Model.PropertyDefinition.IsRequired;

        
            #line default
            #line hidden
            
            #line 15 "..\..\Areas\Admin\Views\Data\ControlTypes\DatePickerControl.cshtml"
   Write(Html.Partial("FormControlContainer", new FormControlContainerModel
    {
        ControlTypeViewModel = Model,
        FieldContent = (item)=> new HelperResult(__razor_helper_writer => {
            
            #line default
            #line hidden

            WriteLiteralTo(__razor_helper_writer, "<isa-date-picker");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 751), Tuple.Create("\"", 770)
            
            #line 17 "..\..\Areas\Admin\Views\Data\ControlTypes\DatePickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 756), Tuple.Create<System.Object, System.Int32>(Model.Id
            
            #line default
            #line hidden
, 756), false)
);

WriteAttributeTo(__razor_helper_writer, "name", Tuple.Create("\r\n                                         name=\"", 771), Tuple.Create("\"", 834)
            
            #line 18 "..\..\Areas\Admin\Views\Data\ControlTypes\DatePickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 820), Tuple.Create<System.Object, System.Int32>(Model.Id
            
            #line default
            #line hidden
, 820), false)
);

WriteAttributeTo(__razor_helper_writer, "model", Tuple.Create("\r\n                                         model=\"", 835), Tuple.Create("\"", 917)
            
            #line 19 "..\..\Areas\Admin\Views\Data\ControlTypes\DatePickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 885), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
            
            #line default
            #line hidden
, 885), false)
);

WriteAttributeTo(__razor_helper_writer, "control-min", Tuple.Create("\r\n                                         control-min=\"", 918), Tuple.Create("\"", 1030)
            
            #line 20 "..\..\Areas\Admin\Views\Data\ControlTypes\DatePickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 974), Tuple.Create<System.Object, System.Int32>(minValue.HasValue ? minValue.Value.ToString("o") : ""
            
            #line default
            #line hidden
, 974), false)
);

WriteAttributeTo(__razor_helper_writer, "control-max", Tuple.Create("\r\n                                         control-max=\"", 1031), Tuple.Create("\"", 1143)
            
            #line 21 "..\..\Areas\Admin\Views\Data\ControlTypes\DatePickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 1087), Tuple.Create<System.Object, System.Int32>(maxValue.HasValue ? maxValue.Value.ToString("o") : ""
            
            #line default
            #line hidden
, 1087), false)
);

            WriteLiteralTo(__razor_helper_writer, "\r\n                                         date-format=\"yyyy-MM-dd\"");

            WriteLiteralTo(__razor_helper_writer, " moment-format=\"YYYY-MM-DD\"");

            WriteLiteralTo(__razor_helper_writer, "\r\n                                         ");

            
            #line 23 "..\..\Areas\Admin\Views\Data\ControlTypes\DatePickerControl.cshtml"
                                    if (required)
                                    {
                                        
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, " ");
WriteLiteralTo(__razor_helper_writer, " required=\"true\" ");
WriteLiteralTo(__razor_helper_writer, " ");
            
            #line 25 "..\..\Areas\Admin\Views\Data\ControlTypes\DatePickerControl.cshtml"
                                        } 
            
            #line default
            #line hidden
__razor_helper_writer.Write("></isa-date-picker>\r\n");
        })
    }));

            
            #line default
            #line hidden
            
            #line 29 "..\..\Areas\Admin\Views\Data\ControlTypes\DatePickerControl.cshtml"
    }
    else
    {
        
            #line default
            #line hidden

            
            #line 32 "..\..\Areas\Admin\Views\Data\ControlTypes\DatePickerControl.cshtml"
   Write(Html.Partial("FormControlContainer", new FormControlContainerModel
    {
        ControlTypeViewModel = Model,
        FieldContent = (item) => new HelperResult(__razor_helper_writer => {
            WriteLiteralTo(__razor_helper_writer, "<div class=\"readonly\"");

WriteAttributeTo(__razor_helper_writer, "ng-bind", Tuple.Create(" ng-bind=\"", 1535), Tuple.Create("\"", 1605)
            
            #line 34 "..\..\Areas\Admin\Views\Data\ControlTypes\DatePickerControl.cshtml"
      , Tuple.Create(Tuple.Create("", 1545), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
            
            #line default
            #line hidden
, 1545), false), Tuple.Create(Tuple.Create(" ", 1577), Tuple.Create("|", 1578), true), Tuple.Create(Tuple.Create(" ", 1579), Tuple.Create("date:", 1580), true), Tuple.Create(Tuple.Create(" ", 1585), Tuple.Create("\'shortDate\'", 1586), true), Tuple.Create(Tuple.Create(" ", 1597), Tuple.Create(":", 1598), true), Tuple.Create(Tuple.Create(" ", 1599), Tuple.Create("\'UTC\'", 1600), true));

            __razor_helper_writer.Write("></div>\r\n");
        })
    }));

            
            #line default
            #line hidden
            
            #line 39 "..\..\Areas\Admin\Views\Data\ControlTypes\DatePickerControl.cshtml"
    }
            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
