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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/MyJobQuotesView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_MyJobQuotesView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_MyJobQuotesView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"MyJobQuotesController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" ng-show=\"!vm.jobs || vm.jobs.length === 0\"");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral("><h3>[% siteMessage \'Rfq_NoJobsMessage\' %]</h3></div>\r\n    <div");

WriteLiteral(" ng-show=\"vm.jobs && vm.jobs.length > 0\"");

WriteLiteral(">\r\n        <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral("><span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-bind=\"vm.jobs.length\"");

WriteLiteral("></span> <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">[% translate \'jobs\' %]</span></h3>\r\n        <div");

WriteLiteral(" class=\"overflow-table medium\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"info-tbl my-jobs\"");

WriteLiteral(">\r\n                <tbody>\r\n                    <tr>\r\n                        <th");

WriteLiteral(" class=\"col-num\"");

WriteLiteral("><span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">[% translate \'Job #\' %]</span></th>\r\n                        <th");

WriteLiteral(" class=\"col-submitted\"");

WriteLiteral(">[% translate \'Job Name\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-exp\"");

WriteLiteral(">[% translate \'Expires\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-cust\"");

WriteLiteral(">[% translate \'Customer\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(">[% translate \'Ship To / Pick Up\' %]</th>\r\n                    </tr>\r\n                    <tr");

WriteLiteral(" ng-repeat=\"job in vm.jobs\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" class=\"col-num\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                                <a");

WriteLiteral(" href=\"[% urlForPage \'JobQuoteDetailsPage\' %]?jobQuoteId={{job.id}}\"");

WriteLiteral(" title=\"[% translate \'View Job\' %]\"");

WriteLiteral(" ng-bind=\"job.orderNumber\"");

WriteLiteral("></a>\r\n                            </span>\r\n                        </td>\r\n                        <td");

WriteLiteral(" class=\"col-submitted\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"job.jobName\"");

WriteLiteral("></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-exp\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"job.expirationDate | date:\'shortDate\'\"");

WriteLiteral("></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-cust\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"job.customerName\"");

WriteLiteral("></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"job.shipToFullAddress\"");

WriteLiteral("></span></td>\r\n                    </tr>\r\n                </tbody>\r\n            </table>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
