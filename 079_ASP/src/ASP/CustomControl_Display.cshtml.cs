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
    ///Class for _Areas_Admin_Views_Data_ControlTypes_CustomControl_Display_cshtml
    ///</summary>
    [PageVirtualPath("~/Areas/Admin/Views/Data/ControlTypes/CustomControl_Display.cshtml")]
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class _Areas_Admin_Views_Data_ControlTypes_CustomControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.CustomControl>>
    {
        /// <summary>
        /// Executes this instance.
        /// </summary>
        public override void Execute()
        {
            
            #line 3 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
  
            #line default
            #line hidden
            
            #line 3 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
   if (Model.ControlType.UseControllerToDisplayListValue)
    {
        
            #line default
            #line hidden

            WriteLiteral("    <isa-custom-control");
            
            #line 5 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
WriteAttribute("angular-controller", Tuple.Create(" angular-controller=\"", 188), Tuple.Create("\"", 250)
, 
            #line 5 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
Tuple.Create(Tuple.Create("", 209), Tuple.Create<System.Object, System.Int32>(Model.ControlType.AngularController
            #line default
            #line hidden
, 209), false)
);

            
            #line 6 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
WriteAttribute("template-url", Tuple.Create("\r\n                        template-url=\"", 251), Tuple.Create("\"", 326)
, 
            #line 6 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
Tuple.Create(Tuple.Create("", 291), Tuple.Create<System.Object, System.Int32>(Model.ControlType.TemplateUrl
            #line default
            #line hidden
, 291), false)
);

            WriteLiteral("\r\n                        model=\"entity\"");

            
            #line 8 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
WriteAttribute("selected-entity-id", Tuple.Create("\r\n                        selected-entity-id=\"", 367), Tuple.Create("\"", 447)
, 
            #line 8 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
Tuple.Create(Tuple.Create("", 413), Tuple.Create<System.Object, System.Int32>(Model.ListPageModelBinding
            #line default
            #line hidden
, 413), false)
);

            
            #line 9 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
WriteAttribute("label", Tuple.Create("\r\n                        label=\"", 448), Tuple.Create("\"", 502)
, 
            #line 9 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
Tuple.Create(Tuple.Create("", 481), Tuple.Create<System.Object, System.Int32>(TS(Model.Label)
            #line default
            #line hidden
, 481), false)
);

            
            #line 10 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
WriteAttribute("name", Tuple.Create("\r\n                        name=\"", 503), Tuple.Create("\"", 551)
, 
            #line 10 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
Tuple.Create(Tuple.Create("", 535), Tuple.Create<System.Object, System.Int32>(Model.Name
            #line default
            #line hidden
, 535), false)
);

            
            #line 11 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
WriteAttribute("key", Tuple.Create("\r\n                        key=\"", 552), Tuple.Create("\"", 597)
, 
            #line 11 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
Tuple.Create(Tuple.Create("", 583), Tuple.Create<System.Object, System.Int32>(Model.Id
            #line default
            #line hidden
, 583), false)
);

            WriteLiteral("\r\n                        is-display-version=\"true\"");

            WriteLiteral(">\r\n    </isa-custom-control>\r\n");

            
            #line 14 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
    }
    else
    {
        
            #line default
            #line hidden

            WriteLiteral("    <span>{{::");

            
            #line 17 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
         Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
            WriteLiteral("}}</span>\r\n");

            
            #line 18 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl_Display.cshtml"
    }

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
