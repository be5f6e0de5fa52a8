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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/MyAccountView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_MyAccountView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_MyAccountView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"DashboardViewController as vm\"");

WriteLiteral(" ng-cloak");

WriteLiteral("\r\n     order-panel-type=\"[[Model.OrderApprovalsDashboardPanelType]]\"");

WriteLiteral("\r\n     requisition-panel-type=\"[[Model.RequisitionsDashboardPanelType]]\"");

WriteLiteral("\r\n     quote-panel-type=\"[[Model.RequestForQuoteDashboardPanelType]]\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"dash-left medium-3 large-3 columns\"");

WriteLiteral(">\r\n        <ul");

WriteLiteral(" class=\"quick-links\"");

WriteLiteral(">\r\n            <li");

WriteLiteral(" class=\"ql-head\"");

WriteLiteral(">\r\n                <h3>[% translate \'Quick Links\' %]</h3>\r\n            </li>\r\n            <li");

WriteLiteral(" ng-repeat=\"quickLink in vm.quickLinks | orderBy:\'quickLinkOrder\'\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" ng-href=\"{{quickLink.url}}\"");

WriteLiteral(" ng-attr-target=\"{{quickLink.openInNewTab ? \'_blank\' : undefined}}\"");

WriteLiteral("\r\n                   ng-attr-rel=\"{{quickLink.openInNewTab ? \'noopener noreferrer\' : undefined}}\"");

WriteLiteral(">{{quickLink.quickLinkText}}</a>\r\n            </li>\r\n        </ul>\r\n        <ul");

WriteLiteral(" class=\"user-lists\"");

WriteLiteral(">\r\n            <li");

WriteLiteral(" class=\"ul-head\"");

WriteLiteral(">\r\n                <h3>[% translate \'My Lists\' %]</h3>\r\n            </li>\r\n            <li");

WriteLiteral(" class=\"ul-orders\"");

WriteLiteral(" ng-repeat=\"wishlist in vm.wishListCollection\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" ng-href=\"[% urlForPage \'MyListDetailPage\' %]?id={{wishlist.id}}\"");

WriteLiteral(">{{wishlist.name}}</a>\r\n            </li>\r\n        </ul>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"dash-right medium-9 large-9 columns\"");

WriteLiteral(">\r\n\r\n        <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"input-lbl\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" class=\"braretia-dashboardAsHomepage\"");

WriteLiteral(" ng-click=\"vm.changeDashboardHomepage($event)\"");

WriteLiteral(" ng-checked=\"vm.dashboardIsHomepage\"");

WriteLiteral(" />\r\n                [% siteMessage \'Dashboard_MakeMyHomepage\' %]\r\n            </label>\r\n        </div>\r\n\r\n        <h2>[% translate \'Dashboard\' %]</h2>\r\n\r\n        <braretia-message-list></braretia-message-list>\r\n\r\n        <div>\r\n            <div");

WriteLiteral(" class=\"row dashboard\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"small-12 columns left dash-tiles\"");

WriteLiteral(">\r\n                    <ul");

WriteLiteral(" class=\"small-block-grid-2 large-block-grid-4 tiles-list\"");

WriteLiteral(">\r\n                        <li");

WriteLiteral(" ng-repeat=\"panel in vm.panels\"");

WriteLiteral(" ng-class=\"vm.getCssClass(panel.panelType)\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" ng-href=\"{{panel.url}}\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(">\r\n                                <span>{{panel.text}}</span>\r\n                            </a>\r\n                            <span");

WriteLiteral(" class=\"db-counter\"");

WriteLiteral(" ng-bind=\"panel.count\"");

WriteLiteral("></span>\r\n                        </li>\r\n                    </ul>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n        [% zone \'DashboardWidgets\' %]\r\n\r\n        <div");

WriteLiteral(" class=\"row dash-orders\"");

WriteLiteral(" ng-show=\"vm.canViewOrders\"");

WriteLiteral(">\r\n            <h3>[% translate \'Recent Orders\' %]</h3>\r\n            <a");

WriteLiteral(" href=\"[% urlForPage \'OrdersPage\' %]\"");

WriteLiteral(" class=\"btn secondary btn-view-all\"");

WriteLiteral(">[% translate \'View All\' %]</a>\r\n            <braretia-recent-orders></braretia-recent-orders>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"row dash-quotes\"");

WriteLiteral(" ng-show=\"vm.canRequestQuote\"");

WriteLiteral(">\r\n            <h3>[% translate \'Recent Quotes\' %]</h3>\r\n            <a");

WriteLiteral(" href=\"[% urlForPage \'RfqMyQuotesPage\' %]\"");

WriteLiteral(" class=\"btn secondary btn-view-all\"");

WriteLiteral(">[% translate \'View All\' %]</a>\r\n            <braretia-recent-quotes");

WriteLiteral(" is-sales-person=\"vm.isSalesPerson\"");

WriteLiteral("></braretia-recent-quotes>\r\n        </div>\r\n    </div>\r\n\r\n    <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Messages-MessageList\"");

WriteLiteral(">\r\n        [% partialView \'Messages-MessageList\' %]\r\n    </script>\r\n\r\n    <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/History-RecentOrders\"");

WriteLiteral(">\r\n        [% partialView \'History-RecentOrders\' %]\r\n    </script>\r\n\r\n    <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Rfq-RecentQuotes\"");

WriteLiteral(">\r\n        [% partialView \'Rfq-RecentQuotes\' %]\r\n    </script>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
