/*
 * Loads the website's restriction groups as an id-to-display-type map through the cache manager,
 * keyed by website, and stores it on the result for the Show, ShowOnly and Hide pipes. When the
 * website has no groups, it ends early with a filter built only from the default visibility
 * filters.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using Jalnotec.Core.Interfaces.Data;
    
    public sealed class GetWebsiteRestrictionGroups : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        private readonly ICacheManager cacheManager;
        private readonly PerformanceSettings performanceSettings;

        public GetWebsiteRestrictionGroups(ICacheManager cacheManager, PerformanceSettings performanceSettings)
        {
            this.cacheManager = cacheManager;
            this.performanceSettings = performanceSettings;
        }

        public int Order
        {
            get { return 400; }
        }

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // On a cache miss the factory runs the query from GetWebsiteRestrictionGroupQuery; the
            // duration setting is in minutes, so a setting of 15 keeps the map for 15 minutes.
            result.WebsiteRestrictionGroups = this.cacheManager.GetOrAdd(
                $"WebsiteRestrictionGroup-{parameter.SiteContext.WebsiteDto.Id}",
                () => result.WebsiteRestrictionGroupQuery.ToDictionary(o => o.Id, o => o.DisplayType),
                TimeSpan.FromMinutes(this.performanceSettings.WebsiteRestrictionGroupCacheDuration));

            if (result.WebsiteRestrictionGroups.Any())
            {
                return result;
            }

            // With no groups, the And of DefaultVisibilityFilters becomes the whole filter and
            // ExitPipeline is flagged, because no customer group can change the result.
            result.RestrictionGroupFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(result.DefaultVisibilityFilters, Operation.And);
            result.ExitPipeline = true;
            return result;
        }
    }
}
