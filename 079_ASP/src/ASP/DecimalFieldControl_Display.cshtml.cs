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
    
    [GeneratedCode("RazorGenerator", "2.0.0.0"), PageVirtualPath("~/Areas/Admin/Views/Data/ControlTypes/DecimalFieldControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_DecimalFieldControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.DecimalFieldControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_DecimalFieldControl_Display_cshtml()
        {
        }

        public override void Execute()
        {
            
            #line 16 "..\..\Areas\Admin\Views\Data\ControlTypes\DecimalFieldControl_Display.cshtml"
 
    var validator = Model.DataTypeValidator as DecimalValidator;
    if (validator == null)
    {
        throw new ArgumentException("DecimalFieldControl used for a non-decimal property.");
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");


            
            #line 22 "..\..\Areas\Admin\Views\Data\ControlTypes\DecimalFieldControl_Display.cshtml"
 if (Model.ControlType.SearchBoostColoring)
{

            
            #line default
            #line hidden
WriteLiteral("    <span");

WriteAttribute("ng-class", Tuple.Create(" ng-class=\"", 414), Tuple.Create("\"", 555), 
            Tuple.Create(Tuple.Create("", 425), Tuple.Create("{", 425), true)
, 
            Tuple.Create(Tuple.Create(" ", 426), Tuple.Create("\'search-boost-positive\'", 427), true)
, 
            Tuple.Create(Tuple.Create(" ", 450), Tuple.Create(":", 451), true)
, 
            Tuple.Create(Tuple.Create(" ", 452), Tuple.Create<System.Object, System.Int32>(Model.ListPageModelBinding, 453), false)
, 
            Tuple.Create(Tuple.Create(" ", 485), Tuple.Create(">", 486), true)
, 
            Tuple.Create(Tuple.Create(" ", 487), Tuple.Create("1,", 488), true)
, 
            Tuple.Create(Tuple.Create(" ", 490), Tuple.Create("\'search-boost-negative\'", 491), true)
, 
            Tuple.Create(Tuple.Create(" ", 514), Tuple.Create(":", 515), true)
, 
            Tuple.Create(Tuple.Create(" ", 516), Tuple.Create<System.Object, System.Int32>(Model.ListPageModelBinding, 517), false)
, 
            Tuple.Create(Tuple.Create(" ", 549), Tuple.Create("<", 550), true)
, 
            Tuple.Create(Tuple.Create(" ", 551), Tuple.Create("1", 552), true)
, 
            Tuple.Create(Tuple.Create(" ", 553), Tuple.Create("}", 554), true));

WriteLiteral(">\r\n        {{::");


            
            #line 25 "..\..\Areas\Admin\Views\Data\ControlTypes\DecimalFieldControl_Display.cshtml"
       Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
WriteLiteral(" | number ");


            
            #line 25 "..\..\Areas\Admin\Views\Data\ControlTypes\DecimalFieldControl_Display.cshtml"
                               Write(validator.DecimalPlaces >= 0 ? string.Format(": {0}", validator.DecimalPlaces) : "");

            
            #line default
            #line hidden
WriteLiteral("}}\r\n    </span>\r\n");


            
            #line 27 "..\..\Areas\Admin\Views\Data\ControlTypes\DecimalFieldControl_Display.cshtml"
}
else
{

            
            #line default
            #line hidden
WriteLiteral("    ");

WriteLiteral("{{::");


            
            #line 29 "..\..\Areas\Admin\Views\Data\ControlTypes\DecimalFieldControl_Display.cshtml"
          Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
WriteLiteral(" | number ");


            
            #line 29 "..\..\Areas\Admin\Views\Data\ControlTypes\DecimalFieldControl_Display.cshtml"
                                  Write(validator.DecimalPlaces >= 0 ? string.Format(": {0}", validator.DecimalPlaces) : "");

            
            #line default
            #line hidden
WriteLiteral("}}");

WriteLiteral("\r\n");

}

        }
    }
}
#pragma warning restore 1591
