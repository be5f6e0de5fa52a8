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
    ///Class for _Areas_Admin_Views_Data_ControlTypes_CustomControl_cshtml
    ///</summary>
    [PageVirtualPath("~/Areas/Admin/Views/Data/ControlTypes/CustomControl.cshtml")]
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class _Areas_Admin_Views_Data_ControlTypes_CustomControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.CustomControl>>
    {
        /// <summary>
        /// Executes this instance.
        /// </summary>
        public override void Execute()
        {
            WriteLiteral("<isa-custom-control");
            
            #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl.cshtml"
WriteAttribute("angular-controller", Tuple.Create(" angular-controller=\"", 119), Tuple.Create("\"", 181)
, 
            #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl.cshtml"
Tuple.Create(Tuple.Create("", 140), Tuple.Create<System.Object, System.Int32>(Model.ControlType.AngularController
            #line default
            #line hidden
, 140), false)
);

            
            #line 3 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl.cshtml"
WriteAttribute("template-url", Tuple.Create("\r\n            template-url=\"", 182), Tuple.Create("\"", 245)
, 
            #line 3 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl.cshtml"
Tuple.Create(Tuple.Create("", 210), Tuple.Create<System.Object, System.Int32>(Model.ControlType.TemplateUrl
            #line default
            #line hidden
, 210), false)
);

            WriteLiteral("\r\n            model=\"entityDetailsCtrl.model\"");

            WriteLiteral("\r\n            form=\"entityDetailsCtrl.form\"");

            
            #line 5 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl.cshtml"
WriteAttribute("selected-entity-id", Tuple.Create("\r\n            selected-entity-id=\"", 334), Tuple.Create("\"", 397)
, 
            #line 5 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl.cshtml"
Tuple.Create(Tuple.Create("", 368), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
            #line default
            #line hidden
, 368), false)
);

            
            #line 6 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl.cshtml"
WriteAttribute("label", Tuple.Create("\r\n            label=\"", 398), Tuple.Create("\"", 435)
, 
            #line 6 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl.cshtml"
Tuple.Create(Tuple.Create("", 419), Tuple.Create<System.Object, System.Int32>(TS(Model.Label)
            #line default
            #line hidden
, 419), false)
);

            
            #line 7 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl.cshtml"
WriteAttribute("name", Tuple.Create("\r\n            name=\"", 436), Tuple.Create("\"", 467)
, 
            #line 7 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl.cshtml"
Tuple.Create(Tuple.Create("", 456), Tuple.Create<System.Object, System.Int32>(Model.Name
            #line default
            #line hidden
, 456), false)
);

            
            #line 8 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl.cshtml"
WriteAttribute("key", Tuple.Create("\r\n            key=\"", 468), Tuple.Create("\"", 496)
, 
            #line 8 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl.cshtml"
Tuple.Create(Tuple.Create("", 487), Tuple.Create<System.Object, System.Int32>(Model.Id
            #line default
            #line hidden
, 487), false)
);

            WriteLiteral("\r\n            is-display-version=\"\"");

            WriteLiteral("\r\n            ");

            
            #line 10 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl.cshtml"
             if (!Model.PropertyDefinition.CanEdit)
            {
                
            #line default
            #line hidden

            WriteLiteral("                ");

            WriteLiteral("disabled=\"disabled\"");

            WriteLiteral("\r\n");

            
            #line 12 "..\..\Areas\Admin\Views\Data\ControlTypes\CustomControl.cshtml"
            }
            
            #line default
            #line hidden
            WriteLiteral("            >\r\n</isa-custom-control>");

        }
    }
}
#pragma warning restore 1591
