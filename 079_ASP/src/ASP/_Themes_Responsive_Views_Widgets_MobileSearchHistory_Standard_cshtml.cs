namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using WebMatrix.Data;
    using WebGrease.Css.Extensions;
	using Jalnotec.WebFramework.Mvc;
	using System.Security.Authentication;
	using Jalnotec.Location.Services.Resources;
	using Newtonsoft.Json;
	using Jalnotec.Core.Providers;
	using Jalnotec.Common;
	using Jalnotec.ContentLibrary.Widgets.Responsive;
	using Jalnotec.Core.Context.Api.Owin;
	using Jalnotec.Core.Globalization;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Localization;
	using Jalnotec.Core.Plugins.Pipelines;
	using Jalnotec.Core.Services;
	using Jalnotec.Core.StateHandling.PipelineObjects;
	using Jalnotec.Core.SystemSetting;
	using Jalnotec.Core.SystemSetting.Groups.Administration;
	using Jalnotec.Core.SystemSetting.Groups.CarouselSettings;
	using Jalnotec.Core.SystemSetting.Groups.GeneralSettings;
	using Jalnotec.Core.SystemSetting.Groups.ResponsivePage;
	using Jalnotec.Core.SystemSetting.Groups.SiteMessages;
	using Jalnotec.Core.SystemSetting.Groups.SiteMessages.StandardPipelines.GeoIpRedirect;
	using Jalnotec.Core.SystemSetting.Groups.StructuredData;
	using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
	using Jalnotec.Core.WebPages;
	using Jalnotec.Core.Widgets;
	using Jalnotec.Data.Entities.Dtos;
	using Jalnotec.Data.Entities.Dtos.Interfaces;
	using Jalnotec.Data.Extensions;
	using Jalnotec.Data.Providers.Databases;
	using Jalnotec.Data.Repositories.Interfaces;
	using Jalnotec.Plugins.Security;
	using Jalnotec.WebFramework.Api;
	using Jalnotec.WebFramework.Mvc.Routing.WebApi;
	using Jalnotec.WebFramework.Optimization;
	using Jalnotec.WebFramework;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/MobileSearchHistory/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_MobileSearchHistory_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<System.Object> {
        public _Themes_Responsive_Views_Widgets_MobileSearchHistory_Standard_cshtml() {
        }
        public override void Execute() {
WriteLiteral("[% if IsEditingMode and CurrentPage.ContentKey == Model.PageContentKey -%]\r\n<div");

WriteLiteral(" class=\"widget-mobileSearchHistory\"");

WriteLiteral(">\r\n    [% zone \'Mobile Search History\' label: \'Search History\' %]\r\n</div>\r\n[% else " +
"-%]\r\n<div");

WriteLiteral(" class=\"widget-mobileSearchHistory\"");

WriteLiteral(">\r\n    <h3>[[Model.Title]]</h3>\r\n</div>\r\n[% endif -%]\r\n");

        }
    }
}
