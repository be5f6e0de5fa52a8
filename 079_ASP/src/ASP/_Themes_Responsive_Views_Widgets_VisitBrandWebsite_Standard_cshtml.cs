#pragma warning disable 1591
namespace ASP
{
    using System.ComponentModel.DataAnnotations;
    using System.Dynamic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.ContentLibrary.Blocks;
    using Jalnotec.ContentLibrary.Globalization;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.StyleClasses;
    using Jalnotec.ContentLibrary.Templates;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Routing;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Core.WebApi.Validation;
    using Jalnotec.Modules.Localization.WebHelpers;
    using Jalnotec.Plugins.DependencyInjection;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Routing;
    using Jalnotec.WebFramework.WebApi.OutputCacheDependencies;
    using Jalnotec.WebFramework.WebApi.PageDataTracking;
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/VisitBrandWebsite/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_VisitBrandWebsite_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_VisitBrandWebsite_Standard_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("<div");

WriteLiteral(" ng-controller=\"VisitBrandWebsiteController as vm\"");

WriteLiteral(" class=\"widget-visitBrandWebsite\"");

WriteLiteral(" ng-cloak>\r\n    <a");

WriteLiteral(" ng-if=\"vm.externalUrl\"");

WriteLiteral(" ng-href=\"{{vm.externalUrl}}\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">[% translate \'Visit Brand Website\' %]</a>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
