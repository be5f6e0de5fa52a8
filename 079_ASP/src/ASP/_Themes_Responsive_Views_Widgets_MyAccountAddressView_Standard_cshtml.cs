#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Elmah;
    using Jalnotec.Admin.Extensions;
    using Jalnotec.Admin.Helpers;
    using Jalnotec.Admin.Interfaces;
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentLibrary.ContentManagement.WidgetBuilders;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.Context;
    using Jalnotec.Core;
    using Jalnotec.Core.Constants;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Context.Scopes;
    using Jalnotec.Core.Context.Services;
    using Jalnotec.Core.Encryption;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Exceptions;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Caching;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Embedded;
    using Jalnotec.Core.Interfaces.ExtensionMethods;
    using Jalnotec.Core.Interfaces.Membership;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Aspects;
    using Jalnotec.Core.Plugins.Clonable;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Factory;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.SearchList;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Plugins.Utilities.SortStrategies;
    using Jalnotec.Core.Plugins.Validation;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.Common;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.SystemSetting.Groups.Setup;
    using Jalnotec.Core.SystemSetting.Groups.SiteManagement;
    using Jalnotec.Core.SystemSetting.Groups.UserManagement;
    using Jalnotec.Core.SystemSetting.Groups.Website;
    using Jalnotec.Core.Translation;
    using Jalnotec.Core.Translation.TranslationServices.Dictionary;
    using Jalnotec.Core.UrlBuilders;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Core.Websites.UrlBuilding;
    using Jalnotec.Data.EntityModelHelpers;
    using Jalnotec.Data.Repositories.Enums;
    using Jalnotec.Data.Repositories.Interfaces.Aggregations;
    using Jalnotec.Data.Repositories.StandardEntities;
    using Jalnotec.Data.Transactions;
    using Jalnotec.Plugins.Geographies;
    using Jalnotec.Plugins.Header;
    using Jalnotec.Plugins.Search.AwsCloudSearch;
    using Jalnotec.Plugins.Search.AwsCloudSearch.AddedDuringUpgrade;
    using Jalnotec.Plugins.Search.AwsCloudSearch.AddedPaginationIssues;
    using Jalnotec.Plugins.Search.AwsCloudSearch.AddedSwitchSearchProviderPlugin;
    using Jalnotec.Plugins.Search.AwsCloudSearch.CloudSearchWrapper;
    using Jalnotec.Plugins.Search.AwsCloudSearch.Pipelines.GetItemsByCategoryListFilter;
    using Jalnotec.Plugins.Search.AwsCloudSearch.Utilities;
    using Jalnotec.Plugins.Search.Elasticsearch;
    using Jalnotec.Plugins.Search.Elasticsearch.AddedSwitchSearchProviderPlugin;
    using Jalnotec.Plugins.Search.Elasticsearch.ElasticsearchClient;
    using Jalnotec.Plugins.Search.Elasticsearch.ElasticsearchClient.Auth;
    using Jalnotec.Plugins.Search.Elasticsearch.ElasticsearchClient.Extensions;
    using Jalnotec.Plugins.Search.Elasticsearch.ElasticsearchClient.Extensions.SemanticKernel;
    using Jalnotec.Plugins.Search.Elasticsearch.ElasticsearchClient.Field;
    using Jalnotec.Plugins.Search.Elasticsearch.ElasticsearchClient.Parameter;
    using Jalnotec.Plugins.Search.Elasticsearch.ElasticsearchClient.Response;
    using Jalnotec.Plugins.Search.Elasticsearch.ElasticsearchClient.Response.Bulk;
    using Jalnotec.Plugins.Search.Elasticsearch.ElasticsearchClient.Response.Metadata;
    using Jalnotec.Plugins.Search.Elasticsearch.ElasticsearchClient.Response.Search;
    using Jalnotec.Plugins.Search.Elasticsearch.ElasticsearchClient.VectorSearch;
    using Jalnotec.Plugins.Search.Elasticsearch.Extensions.A_B_C_FunctionalWords;
    using Jalnotec.Plugins.Search.Elasticsearch.HealthCheckShowMapping;
    using Jalnotec.Plugins.Search.Elasticsearch.Pipelines.ES_Configuration;
    using Jalnotec.Plugins.Search.Elasticsearch.Pipelines.IndexReports;
    using Jalnotec.Plugins.Search.Elasticsearch.Utilities;
    using Jalnotec.Plugins.SmartForms;
    using Jalnotec.Plugins.Subscriptions.Jobs;
    using Jalnotec.Plugins.Subscriptions.Migrations;
    using Jalnotec.WebFramework.Mvc;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using Newtonsoft.Json.Linq;
    using RazorGenerator.Mvc;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/MyAccountAddressView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_MyAccountAddressView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_MyAccountAddressView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<form");

WriteLiteral(" id=\"addressForm\"");

WriteLiteral(" ng-controller=\"MyAccountAddressController as vm\"");

WriteLiteral(" ng-show=\"vm.countries\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"bill-to\"");

WriteLiteral(">\r\n        <h3>[% translate \'Billing Information\' %]</h3>\r\n        <div");

WriteLiteral(" class=\"bill-to-form\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"billing-info\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"required-msg\"");

WriteLiteral(" style=\"height: 53px; margin: 0\"");

WriteLiteral("><span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span>[% translate \'Required\' %]</div>\r\n                <braretia-address-edit");

WriteLiteral(" prefix=\"bt\"");

WriteLiteral(" address=\"vm.billTo\"");

WriteLiteral(" countries=\"vm.countries\"");

WriteLiteral(" address-fields=\"vm.addressFields.billToAddressFields\"");

WriteLiteral("\r\n                                  set-state-required-rule=\"vm.setStateRequiredRule(\'bt\', vm.billTo)\"");

WriteLiteral("></braretia-address-edit>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"ship-to\"");

WriteLiteral(">\r\n        <h3>[% translate \'Shipping Information\' %]</h3>\r\n        <div");

WriteLiteral(" class=\"ship-to-form\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"shipping-info\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"ship-select\"");

WriteLiteral(">\r\n                    <select");

WriteLiteral(" id=\"shipTo\"");

WriteLiteral(" name=\"shipTo\"");

WriteLiteral("\r\n                            ng-model=\"vm.shipTo\"");

WriteLiteral("\r\n                            ng-options=\"shipTo.label for shipTo in vm.billTo.shipTos\"");

WriteLiteral(" ng-change=\"vm.checkSelectedShipTo()\"");

WriteLiteral("></select>\r\n                </div>\r\n                <braretia-address-edit");

WriteLiteral(" prefix=\"st\"");

WriteLiteral(" address=\"vm.shipTo\"");

WriteLiteral(" countries=\"vm.countries\"");

WriteLiteral(" address-fields=\"vm.addressFields.shipToAddressFields\"");

WriteLiteral("\r\n                                  is-read-only=\"vm.isReadOnly\"");

WriteLiteral(" set-state-required-rule=\"vm.setStateRequiredRule(\'st\', vm.shipTo)\"");

WriteLiteral("></braretia-address-edit>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral("><button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" id=\"tst_addressForm_save\"");

WriteLiteral(" class=\"btn primary btn-save\"");

WriteLiteral(" ng-click=\"vm.save()\"");

WriteLiteral(">[% translate \'Save\' %]</button></div>\r\n</form>\r\n\r\n<braretia-popup-template");

WriteLiteral(" title=\"[% translate \'Address Saved\'%]\"");

WriteLiteral(" container-id=\"saveSuccess\"");

WriteLiteral(">\r\n    [% translate \'Address Saved\'%]\r\n</braretia-popup-template>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Account-AddressEdit\"");

WriteLiteral(">\r\n    [% partialView \'Account-AddressEdit\' %]\r\n</script>\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Account-AddressField\"");

WriteLiteral(">\r\n    [% partialView \'Account-AddressField\' %]\r\n</script>");

        }
    }
}
#pragma warning restore 1591
