#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using Jalnotec.Admin.ControlTypes;
    using Jalnotec.Admin.DataTypeValidators;
    using Jalnotec.Admin.Models;
    using Jalnotec.Admin.Repositories;
    using Jalnotec.Admin.RequestModels;
    using Jalnotec.Admin.Services;
    using Jalnotec.Admin.TableBuilderExtensions;
    using Jalnotec.Admin.Utilities;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Pages.Services;
    using Jalnotec.ContentLibrary.Products;
    using Jalnotec.ContentLibrary.Products.Services;
    using Jalnotec.ContentLibrary.UrlHandlers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers.Installation;
    using Jalnotec.Core.SystemSetting.Groups.Search;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Api.Extensions;
    using Jalnotec.Core.WebApi.FileHandlers;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Install.Migrations;
    using Jalnotec.Data.Providers.QueryExtenders;
    using Jalnotec.Data.QueryExtenders;
    using Jalnotec.Install.Migrations;
    using Jalnotec.Install.Migrations.v5_2;
    using Jalnotec.Plugins.Content;
    using Jalnotec.Plugins.InventoryProvider.Core.Localizations;
    using Jalnotec.Plugins.Search;
    using Jalnotec.Plugins.Shipping;
    using Jalnotec.Plugins.Tax;
    using Jalnotec.WebFramework.Content.Elements;
    using Jalnotec.WebFramework.Content.Elements.Settings.Lists;
    using Jalnotec.WebFramework.Content.Elements.Settings.Validations;
    using Jalnotec.WebFramework.Content.Rendering;
    using Jalnotec.WebFramework.Content.Rendering.Settings.Lists;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Tags.Config;
    using Jalnotec.WebFramework.Tags.Rendering;
    using Newtonsoft.Json;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Net.Http;
    using System.Timers;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.WebPages;
    using System.Web.WebPages.Instrumentation;
    
    [GeneratedCode("RazorGenerator", "2.0.0.0"), PageVirtualPath("~/Areas/Admin/Views/Data/ControlTypes/DateTimePickerControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_DateTimePickerControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.DateTimePickerControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_DateTimePickerControl_cshtml()
        {
        }

        public override void Execute()
        {
            
            #line 15 "..\..\Areas\Admin\Views\Data\ControlTypes\DateTimePickerControl.cshtml"
 if (Model.PropertyDefinition.CanEdit)
{
    var validator = Model.DataTypeValidator as DateTimeOffsetValidator;
    if (validator == null)
    {
        throw new ArgumentException("DateTimePickerControl used for a non-datetime property. " + Model.Name);
    }
    DateTimeOffset? minValue = validator.MinValue;
    DateTimeOffset? maxValue = validator.MaxValue;
    bool required = Model.PropertyDefinition.IsRequired;

            
            #line default
            #line hidden
Write(Html.Partial("FormControlContainer", new FormControlContainerModel
    {
        ControlTypeViewModel = Model,
        FieldContent = item => new HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<isa-date-time-picker");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 770), Tuple.Create("\"", 789), 
            Tuple.Create(Tuple.Create("", 775), Tuple.Create<System.Object, System.Int32>(Model.Id, 775), false));

WriteAttributeTo(__razor_template_writer, "name", Tuple.Create("\r\n                                              name=\"", 790), Tuple.Create("\"", 858), 
            Tuple.Create(Tuple.Create("", 844), Tuple.Create<System.Object, System.Int32>(Model.Id, 844), false));

WriteAttributeTo(__razor_template_writer, "model", Tuple.Create("\r\n                                              model=\"", 859), Tuple.Create("\"", 946), 
            Tuple.Create(Tuple.Create("", 914), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding, 914), false));

WriteAttributeTo(__razor_template_writer, "control-min", Tuple.Create("\r\n                                              control-min=\"", 947), Tuple.Create("\"", 1064), 
            Tuple.Create(Tuple.Create("", 1008), Tuple.Create<System.Object, System.Int32>(minValue.HasValue ? minValue.Value.ToString("o") : "", 1008), false));

WriteAttributeTo(__razor_template_writer, "control-max", Tuple.Create("\r\n                                              control-max=\"", 1065), Tuple.Create("\"", 1182), 
            Tuple.Create(Tuple.Create("", 1126), Tuple.Create<System.Object, System.Int32>(maxValue.HasValue ? maxValue.Value.ToString("o") : "", 1126), false));

WriteLiteralTo(__razor_template_writer, "\r\n                                              date-format=\"yyyy-MM-ddTHH:mm:sszzz\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                              ");

            if (required)
            {
WriteLiteralTo(__razor_template_writer, " ");

WriteLiteralTo(__razor_template_writer, " required=\"true\" ");

WriteLiteralTo(__razor_template_writer, " ");
            }

WriteLiteralTo(__razor_template_writer, "></isa-date-time-picker>\r\n");

        })
    }));

            
            #line 40 "..\..\Areas\Admin\Views\Data\ControlTypes\DateTimePickerControl.cshtml"
}
else
{

            
            #line default
            #line hidden
Write(Html.Partial("FormControlContainer", new FormControlContainerModel
    {
        ControlTypeViewModel = Model,
        FieldContent = item => new HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<div");

WriteLiteralTo(__razor_template_writer, " class=\"readonly\"");

WriteAttributeTo(__razor_template_writer, "ng-bind", Tuple.Create(" ng-bind=\"", 1574), Tuple.Create("\"", 1727), 
            Tuple.Create(Tuple.Create("", 1584), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding, 1584), false), 
            Tuple.Create(Tuple.Create(" ", 1616), Tuple.Create("|", 1617), true), 
            Tuple.Create(Tuple.Create(" ", 1618), Tuple.Create("date:", 1619), true), 
            Tuple.Create(Tuple.Create(" ", 1624), Tuple.Create("\'", 1625), true), 
            Tuple.Create(Tuple.Create("", 1626), Tuple.Create<System.Object, System.Int32>(Model.ControlType.DateTimeFormat.IsBlank() ? "short" : Model.ControlType.DateTimeFormat, 1626), false), 
            Tuple.Create(Tuple.Create("", 1726), Tuple.Create("\'", 1726), true));

WriteLiteralTo(__razor_template_writer, "></div>\r\n");

        })
    }));

            
            #line 53 "..\..\Areas\Admin\Views\Data\ControlTypes\DateTimePickerControl.cshtml"
}

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
