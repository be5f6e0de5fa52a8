/*
 * Works out which content pages count as restricted for the current user and caches their content
 * keys per user profile for twenty minutes. When the list is rebuilt, it reads the newest live
 * version of each page, attaches that page's newest live ExcludeFromSignInRequired field, and runs
 * the IFilter instances located for the page's content type. A page's key is returned as soon as
 * one filter's Execute yields a FilterResult. Pages that map to UnsupportedPage are logged and
 * never filtered.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Providers;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Query
{
    public class ContentPageFilterService : IContentPageFilterService, IDependency
    {
        protected readonly ICacheManager CacheManager;
        protected readonly IContentItemMapper ContentItemMapper;
        protected readonly IContentItemTypeProvider ContentItemTypeProvider;
        protected readonly Core.BootStrapper.IHierarchicalGenericTypeLocator HierarchicalGenericTypeLocator;

        public ContentPageFilterService(
            IContentItemTypeProvider contentItemTypeProvider,
            IUnitOfWorkFactory unitOfWorkFactory,
            Core.BootStrapper.IHierarchicalGenericTypeLocator hierarchicalGenericTypeLocator,
            IContentItemMapper contentItemMapper,
            ICacheManager cacheManager)
        {
            this.CacheManager = cacheManager;
            this.ContentItemMapper = contentItemMapper;
            this.ContentItemTypeProvider = contentItemTypeProvider;
            this.HierarchicalGenericTypeLocator = hierarchicalGenericTypeLocator;
            // One unit of work is taken at construction and reused by every retrieval this
            // instance makes.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }
        protected Core.Interfaces.Data.IUnitOfWork UnitOfWork { get; set; }

        public IEnumerable<object> GetRestrictedPages()
        {
            // Visitors without a user profile all share one cache entry, while each profile id
            // gets its own list.
            var cacheKey = $"ContentSearchRestrictions.{SiteContext.Current.UserProfileDto?.Id ?? Guid.Empty}";
            // RetrieveRestrictedPages is passed as the factory for this key, with a twenty-minute
            // lifetime.
            return this.CacheManager.Get(cacheKey, this.RetrieveRestrictedPages, TimeSpan.FromMinutes(20));
        }

        protected IEnumerable<object> RetrieveRestrictedPages()
        {
            var result = new List<object>();
            var now = Common.Providers.DateTimeProvider.Current.Now;
#pragma warning disable SA1503 // Braces should not be omitted
            // Keeps rows that are not retracted, are pages, and were both approved and published
            // before now, then takes the row with the latest PublishOn for each ContentKey.
            // Mapping runs in memory after ToList, and rows that do not map to an AbstractPage are
            // dropped. The query stays deferred, so each later enumeration maps the rows again.
            var records = this.UnitOfWork.DataProvider
                .LinqQuery<Data.Entities.ContentItem>()
                .Where(ci => !ci.IsRetracted && ci.IsPage && ci.ApprovedOn < now && ci.PublishOn < now)
                .GroupBy(ci => ci.ContentKey)
                .Select(g => g.OrderByDescending(o => o.PublishOn).FirstOrDefault())
                .ToList()
                .Select(o => new { Page = this.ContentItemMapper.Map(o) as AbstractPage, Class = o.Class })
                .Where(o => o.Page is not null);

            var contentKeys = records.Select(o => o.Page.ContentKey).ToArray();
            // For each content key, only the newest live ExcludeFromSignInRequired row is kept,
            // and keys without such a row are absent from the dictionary.
            var fields = this.UnitOfWork.DataProvider
                .LinqQuery<Data.Entities.ContentItemField>()
                .Where(o => contentKeys.Contains(o.ContentKey) && o.FieldName == "ExcludeFromSignInRequired" && !o.IsRetracted && o.ApprovedOn < now && o.PublishOn < now)
                .AsEnumerable()
                .GroupBy(o => o.ContentKey)
                .ToDictionary(
                    o => o.Key,
                    o => o.OrderByDescending(p => p.PublishOn).First());

            var unsupported = records.Where(o => o.Page.Class == "UnsupportedPage");
            if (unsupported.Any())
            {
                // The HashSet reduces the stored class names behind these pages to distinct values
                // before they are logged.
                Common.Logging.LogHelper.For(this).Error("Unsupported page types found in database: " + string.Join(", ", new HashSet<string>(unsupported.Select(o => o.Class))));
            }

            var supported = records.Where(o => o.Page.Class != "UnsupportedPage").Select(o => o.Page);
            foreach (var page in supported)
            {
                // A missing key leaves field null, so the page gets no extra field.
                fields.TryGetValue(page.ContentKey, out var field);
                if (field is not null)
                {
                    page.CurrentContentItemFields.Add(field.FieldName, this.ContentItemMapper.Map(field));
                }

                // Filters are located from the page's content type. The first one whose result is
                // a FilterResult marks the page and ends the loop, so each key is added at most
                // once.
                foreach (var filter in this.HierarchicalGenericTypeLocator.LocateInstancesFor(this.ContentItemTypeProvider.GetTypeForClassName(page.Class), typeof(IFilter<>)))
                {
                    // Execute is looked up by name through reflection, because the filter's
                    // generic argument differs with the page type.
                    var filterResult = filter.GetType().GetMethod("Execute").Invoke(filter, new object[] { page });
                    if (filterResult is FilterResult)
                    {
                        result.Add(page.ContentKey);
                        break;
                    }
                }
            }

            return result;
#pragma warning restore SA1503 // Braces should not be omitted
        }
    }
}
