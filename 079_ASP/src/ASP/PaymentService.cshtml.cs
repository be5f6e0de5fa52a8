namespace ASP
{
    using Jalnotec.Common.Localization;
    using Jalnotec.WebFramework.Mvc;
    using Newtonsoft.Json;
    using System.Web.Optimization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.Providers;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Common.Routing;
    using Jalnotec.Core.Interfaces.Data;
    using System.Web;
    using System.Web.WebPages;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Conditions.ConditionProperty;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Security;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.SystemSetting.Groups.SharedSettings;
    using Jalnotec.Core.Translation;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Repositories.DbDefinitionExtensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Content;
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Parcels/PaymentService.cshtml")]
    public class _Areas_Admin_Views_Parcels_PaymentService_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Areas_Admin_Views_Parcels_PaymentService_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n<div");

WriteLiteral(" id=\"paymentService\"");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(" ng-controller=\"PaymentServiceController as vm\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"instructions\"");

WriteLiteral(">\r\n            <span>");

Write(TS.Invoke("The Payment Service configuration page"));

WriteLiteral("</span>\r\n        </div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(">\r\n        <h1");

WriteLiteral(" class=\"title left\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

Write(TS.Invoke("Payment Service"));

WriteLiteral("\r\n        </h1>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" id=\"payment-service-container\"");

WriteLiteral("\r\n         class=\"grid-block\"");

WriteLiteral("\r\n         data-environment-key=\"");

Write(SettingsGroupProvider.Current.Get<PaymentSettings>().SpreedlyEnvironmentKey);

WriteLiteral("\"");

WriteLiteral("\r\n         data-url=\"");

Write(AppSettingProvider.Current["PAYMENT_SERVICE_URL"]);

WriteLiteral("\"");

WriteLiteral("\r\n         data-access-token=\"");

Write(DependencyLocator.Current.GetInstance<ICookieManager>().Get("talroria_token"));

WriteLiteral("\"");

WriteLiteral("\r\n         >\r\n        <single-spa-parcel");

WriteLiteral(" parcel-config=\"parcelConfig\"");

WriteLiteral(" props=\"props\"");

WriteLiteral(" style=\"width: 100%; padding: 10px;\"");

WriteLiteral(" />\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
