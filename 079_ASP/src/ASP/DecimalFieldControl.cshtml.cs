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
    
    [GeneratedCode("RazorGenerator", "2.0.0.0"), PageVirtualPath("~/Areas/Admin/Views/Data/ControlTypes/DecimalFieldControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_DecimalFieldControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.DecimalFieldControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_DecimalFieldControl_cshtml()
        {
        }

        public override void Execute()
        {
            
            #line 16 "..\..\Areas\Admin\Views\Data\ControlTypes\DecimalFieldControl.cshtml"
 
    var validator = Model.DataTypeValidator as DecimalValidator;
    if (validator == null)
    {
        throw new ArgumentException("DecimalFieldControl used for a non-decimal property.");
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n");


            
            #line 22 "..\..\Areas\Admin\Views\Data\ControlTypes\DecimalFieldControl.cshtml"
 if (Model.PropertyDefinition.CanEdit)
{
    decimal? maxValue = validator == null ? (decimal?) null : validator.MaxValue;
    decimal? minValue = validator == null ? (decimal?) null : validator.MinValue;
    bool required = Model.PropertyDefinition.IsRequired;
    int? integralPart = validator.Precision < 0
                            ? 28
                            : validator.DecimalPlaces is null or < 0
                                ? validator.Precision
                                : validator.Precision - validator.DecimalPlaces;

            
            #line default
            #line hidden
Write(Html.Partial("FormControlContainer", new FormControlContainerModel
    {
        ControlTypeViewModel = Model,
        FieldContent = item => new HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<input");

WriteLiteralTo(__razor_template_writer, " type=\"number\"");

WriteLiteralTo(__razor_template_writer, " string-to-decimal");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create("\r\n                               id=\"", 983), Tuple.Create("\"", 1034), 
            Tuple.Create(Tuple.Create("", 1020), Tuple.Create<System.Object, System.Int32>(Model.Id, 1020), false));

WriteAttributeTo(__razor_template_writer, "name", Tuple.Create("\r\n                               name=\"", 1035), Tuple.Create("\"", 1088), 
            Tuple.Create(Tuple.Create("", 1074), Tuple.Create<System.Object, System.Int32>(Model.Id, 1074), false));

WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create("\r\n                               ng-model=\"", 1089), Tuple.Create("\"", 1164), 
            Tuple.Create(Tuple.Create("", 1132), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding, 1132), false));

WriteAttributeTo(__razor_template_writer, "pattern", Tuple.Create("\r\n                               pattern=\"", 1165), Tuple.Create("\"", 1328), 
            Tuple.Create(Tuple.Create("", 1207), Tuple.Create("-?\\d", 1207), true), 
            Tuple.Create(Tuple.Create("", 1211), Tuple.Create<System.Object, System.Int32>("{0," + integralPart + "}", 1211), false), 
            Tuple.Create(Tuple.Create("", 1240), Tuple.Create("([\\.|,]\\d", 1240), true), 
            Tuple.Create(Tuple.Create("", 1249), Tuple.Create<System.Object, System.Int32>(validator.DecimalPlaces is null or < 0 ? "*" : "{0," + validator.DecimalPlaces + "}", 1249), false), 
            Tuple.Create(Tuple.Create("", 1326), Tuple.Create(")?", 1326), true));

WriteLiteralTo(__razor_template_writer, "\r\n                               step=\"any\"");

WriteAttributeTo(__razor_template_writer, "class", Tuple.Create("\r\n                               class=\"", 1372), Tuple.Create("\"", 1491), 
            Tuple.Create(Tuple.Create("", 1412), Tuple.Create<System.Object, System.Int32>(Model.ControlType.DisplayWidth.ToString().ToLower(), 1412), false), 
            Tuple.Create(Tuple.Create(" ", 1469), Tuple.Create("decimal-field-control", 1470), true));

WriteLiteralTo(__razor_template_writer, "\r\n                               ");

WriteTo(__razor_template_writer, required ? "required" : "");

WriteLiteralTo(__razor_template_writer, "\r\n");

WriteTo(__razor_template_writer, maxValue is not null ? "max=" + maxValue : "");

WriteLiteralTo(__razor_template_writer, "\r\n");

WriteTo(__razor_template_writer, minValue is not null ? "min=" + minValue : "");

WriteLiteralTo(__razor_template_writer, " />\r\n");

        })
    }));

            
            #line 48 "..\..\Areas\Admin\Views\Data\ControlTypes\DecimalFieldControl.cshtml"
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

WriteLiteralTo(__razor_template_writer, ">{{::");

WriteTo(__razor_template_writer, Model.EditPageModelBinding);

WriteLiteralTo(__razor_template_writer, " | number ");

WriteTo(__razor_template_writer, validator.DecimalPlaces >= 0 ? string.Format(": {0}", validator.DecimalPlaces) : "");

WriteLiteralTo(__razor_template_writer, "}}</div>\r\n");

        })
    }));

            
            #line 58 "..\..\Areas\Admin\Views\Data\ControlTypes\DecimalFieldControl.cshtml"
}

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
