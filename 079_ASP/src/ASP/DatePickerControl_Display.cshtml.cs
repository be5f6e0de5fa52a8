#pragma warning disable 1591

namespace ASP
{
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
    ///Class for _Areas_Admin_Views_Data_ControlTypes_DatePickerControl_Display_cshtml
    ///</summary>
    [PageVirtualPath("~/Areas/Admin/Views/Data/ControlTypes/DatePickerControl_Display.cshtml")]
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class _Areas_Admin_Views_Data_ControlTypes_DatePickerControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.DatePickerControl>>
    {
        /// <summary>
        /// Executes this instance.
        /// </summary>
        public override void Execute()
        {
            WriteLiteral("{{::");

            
            #line 3 "..\..\Areas\Admin\Views\Data\ControlTypes\DatePickerControl_Display.cshtml"
       Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
            WriteLiteral(" | date:\'shortDate\':\'UTC\' }}");

        }
    }
}
#pragma warning restore 1591
