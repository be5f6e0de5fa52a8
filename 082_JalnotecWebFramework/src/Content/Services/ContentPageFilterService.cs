/*
 * Works out which page content keys are restricted for the current user and caches that list per
 * user for 20 minutes. On a cache miss, RetrieveRestrictedPages loads the newest live version of
 * each page and maps it to an AbstractPage. It attaches the page's live ExcludeFromSignInRequired
 * field, if any, and then runs every IFilter<> located for the page's class. A page counts as
 * restricted as soon as one filter's Execute returns a FilterResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Providers;

namespace Jalnotec.WebFramework.Content.Services
{
    public class ContentPageFilterService : IContentPageFilterService, IDependency
    {
        private IContentItemTypeProvider contentItemTypeProvider;

        private IUnitOfWorkFactory unitOfWorkFactory;

        private IHierarchicalGenericTypeLocator hierarchicalGenericTypeLocator;

        private IContentItemMapper contentItemMapper;

        private ICacheManager cacheManager;

        public ContentPageFilterService(IContentItemTypeProvider contentItemTypeProvider, IUnitOfWorkFactory unitOfWorkFactory, IHierarchicalGenericTypeLocator hierarchicalGenericTypeLocator, IContentItemMapper contentItemMapper, ICacheManager cacheManager)
        {
            this.contentItemTypeProvider = contentItemTypeProvider;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.hierarchicalGenericTypeLocator = hierarchicalGenericTypeLocator;
            this.contentItemMapper = contentItemMapper;
            this.cacheManager = cacheManager;
        }

        public IEnumerable<object> GetRestrictedPages()
        {
            // Visitors with no profile all share the Guid.Empty key and so share one cached list.
            var cacheKey = $"ContentSearchRestrictions.{SiteContext.Current.UserProfileDto?.Id ?? Guid.Empty}";
            return this.cacheManager.Get<IEnumerable<object>>(cacheKey, RetrieveRestrictedPages, new TimeSpan?(TimeSpan.FromMinutes(20.0)));
        }

        protected IEnumerable<object> RetrieveRestrictedPages()
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            var restrictedContentKeys = new List<object>();
            var now = DateTimeProvider.Current.Now;
            // A version is live when it is not retracted and both ApprovedOn and PublishOn are
            // strictly before now. For each ContentKey the version with the latest PublishOn is
            // kept. Mapping runs in memory after ToList, and items that do not map to an
            // AbstractPage are dropped.
            var pages = unitOfWork.DataProvider.LinqQuery<ContentItem>().Where(ci => !ci.IsRetracted && ci.IsPage && ci.ApprovedOn < (DateTimeOffset?)now && ci.PublishOn < (DateTimeOffset?)now).GroupBy(ci => ci.ContentKey).Select(g => g.OrderByDescending(o => o.PublishOn).FirstOrDefault()).ToList().Select(o => new { Page = this.contentItemMapper.Map(o) as AbstractPage, o.Class }).Where(o => o.Page != null).ToList();
            var contentKeys = pages.Select(o => o.Page.ContentKey).ToArray();
            // The same live-version rule applies to fields: per content key, only the latest
            // published ExcludeFromSignInRequired field is kept. The grouping happens in memory
            // after AsEnumerable.
            var excludeFromSignInRequiredFields = unitOfWork.DataProvider.LinqQuery<ContentItemField>().Where(o => contentKeys.Contains(o.ContentKey) && o.FieldName == "ExcludeFromSignInRequired" && !o.IsRetracted && o.ApprovedOn < (DateTimeOffset?)now && o.PublishOn < (DateTimeOffset?)now).AsEnumerable().GroupBy(o => o.ContentKey).ToDictionary(o => o.Key, o => o.OrderByDescending(p => p.PublishOn).First());
            var unsupportedPages = pages.Where(o => o.Page.Class == "UnsupportedPage");
            // Each unsupported class name is logged once, through the HashSet. These pages are
            // then left out of filtering and never marked restricted.
            if (unsupportedPages.Any())
                LogHelper.For(this).Error("Unsupported page types found in database: " + string.Join(", ", new HashSet<string>(unsupportedPages.Select(o => o.Class))));
            foreach (var abstractPage in pages.Where(o => o.Page.Class != "UnsupportedPage").Select(o => o.Page))
            {
                ContentItemField contentItemField;
                // When the page has no such field, TryGetValue leaves contentItemField null and
                // nothing is attached.
                excludeFromSignInRequiredFields.TryGetValue(abstractPage.ContentKey, out contentItemField);
                if (contentItemField != null)
                    abstractPage.CurrentContentItemFields.Add(contentItemField.FieldName, this.contentItemMapper.Map(contentItemField));
                foreach (var instancesFor in this.hierarchicalGenericTypeLocator.LocateInstancesFor(this.contentItemTypeProvider.GetTypeForClassName(abstractPage.Class), typeof(IFilter<>)))
                {
                    // Execute is found by reflection. If it is missing, or returns null or
                    // anything that is not a FilterResult, the page stays unrestricted by that
                    // filter.
                    if (instancesFor.GetType().GetMethod("Execute")?.Invoke(instancesFor, new object[] { abstractPage }) is FilterResult)
                    {
                        restrictedContentKeys.Add(abstractPage.ContentKey);
                        // The loop stops at the first restricting filter, so each key is added at
                        // most once.
                        break;
                    }
                }
            }

            return restrictedContentKeys;
        }
    }
}
