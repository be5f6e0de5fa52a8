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
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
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
    
    [GeneratedCode("RazorGenerator", "2.0.0.0"), PageVirtualPath("~/Areas/Admin/Views/Data/ControlTypes/DateTimePickerControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_DateTimePickerControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.DateTimePickerControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_DateTimePickerControl_Display_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("{{::");


            
            #line 3 "..\..\Areas\Admin\Views\Data\ControlTypes\DateTimePickerControl_Display.cshtml"
        Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
WriteLiteral(" | date:\'");


            
            #line 3 "..\..\Areas\Admin\Views\Data\ControlTypes\DateTimePickerControl_Display.cshtml"
                                            Write(Model.ControlType.DateTimeFormat.IsBlank() ? "short" : Model.ControlType.DateTimeFormat);

            
            #line default
            #line hidden
WriteLiteral("\' }}");

        }
    }
}
#pragma warning restore 1591
