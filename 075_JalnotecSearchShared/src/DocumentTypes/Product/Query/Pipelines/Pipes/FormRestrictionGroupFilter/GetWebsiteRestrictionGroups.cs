/*
 * Loads the website's restriction groups as an id-to-display-type dictionary, shares it through
 * the application cache, and stores it on the result. When the website has no groups, it builds
 * the final restriction group filter from the default visibility filters alone and flags the
 * pipeline to exit instead of going on to customer matching.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Entities;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class GetWebsiteRestrictionGroups : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        private readonly ICacheManager cacheManager;

        private readonly PerformanceSettings performanceSettings;

        public GetWebsiteRestrictionGroups(ICacheManager cacheManager, PerformanceSettings performanceSettings)
        {
            this.cacheManager = cacheManager;
            this.performanceSettings = performanceSettings;
        }

        public int Order => 400;

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // The factory runs WebsiteRestrictionGroupQuery only on a cache miss. The key includes
            // the website id, so each website has its own entry, and the entry lives for
            // WebsiteRestrictionGroupCacheDuration minutes; for example, a setting of 15 keeps it
            // for 15 minutes. ToDictionary throws if the query yields the same Id twice.
            result.WebsiteRestrictionGroups = cacheManager.GetOrAdd(
                                                                     $"WebsiteRestrictionGroup-{parameter.SiteContext.WebsiteDto.Id}",
                                                                     () => result.WebsiteRestrictionGroupQuery
                                                                                 .Select(o => new
                                                                                              {
                                                                                                  o.Id,
                                                                                                  o.DisplayType
                                                                                              })
                                                                                 .ToDictionary(o => o.Id, o => o.DisplayType),
                                                                     TimeSpan.FromMinutes(performanceSettings.WebsiteRestrictionGroupCacheDuration));

            if (result.WebsiteRestrictionGroups.Any())
            {
                return result;
            }

            // Relies on DefaultVisibilityFilters having been filled by GetDefaultVisibilityFilters
            // (Order 200).
            result.RestrictionGroupFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(result.DefaultVisibilityFilters);
            result.ExitPipeline = true;

            return result;
        }
    }
}
