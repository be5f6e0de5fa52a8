#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Core.Applications;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Exceptions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Plugins.Emails;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.Accounts;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.SystemSetting.Groups.ProductCatalog;
    using Jalnotec.Core.SystemSetting.Groups.Search;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.SystemSetting.Groups.WarehousePickup;
    using Jalnotec.Core.Translation;
    using Jalnotec.Core.Translation.TranslationSettings;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Entities.Dtos.WarehouseDirectories;
    using Jalnotec.Data.Entities.Dtos.WarehousePickup;
    using Jalnotec.Data.Entities.Events;
    using Jalnotec.Data.Entities.Events.EventHandling;
    using Jalnotec.Data.Providers.EntityFramework;
    using Jalnotec.Plugins.Caching;
    using Jalnotec.Plugins.Geography;
    using Jalnotec.Plugins.Styling;
    using Jalnotec.Plugins.Translations;
    using Jalnotec.WebFramework.Caching;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.HtmlHelpers;
    using Jalnotec.WebFramework.JsonFramework;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Rendering;
    using Jalnotec.WebFramework.Settings;
    using Jalnotec.WebFramework.SiteSelection.SiteSettings;
    using Jalnotec.WebFramework.UI;
    using Jalnotec.WebFramework.ViewProviders;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    using Jalnotec.ContentAdmin.HtmlHelpers;
    using Jalnotec.ContentLibrary.Pages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Vmi/SwitchModePopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_Vmi_SwitchModePopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
public _Themes_Responsive_Views_Directives_Vmi_SwitchModePopup_cshtml()
        {
        }
        public override void Execute()
        {

WriteLiteral("<div");

WriteLiteral(" id=\"switchModePopup\"");

WriteLiteral(" class=\"reveal-modal popup-vmi-location\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <h2>[% translate \'Continue to VMI\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div>\r\n                        <p>[% siteMessage \'Cart_Change_T" +
"o_Vmi\' %]</p>\r\n                        <p>[% translate \'Would you like to continue?\' %]</p>\r" +
"\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" ng-click=\"vm.backToCart()\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Back To Cart\' %]</button>\r\n                    <button");

WriteLiteral(" ng-click=\"vm.switchMode()\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Continue\' %]</button>\r\n                </div>\r\n            </div>\r\n" +
"            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
