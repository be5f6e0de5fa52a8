/*
 * Resolves variant keys to the content item shown for each. It queries non-retracted items with
 * matching keys, keeps the current version per ContentKey, and groups the results by variant key.
 * In each group, the first non-default item whose rules pass is chosen; if none passes, the
 * group's default variant is used. Rules are evaluated against the cached catalog context and the
 * site context. Any requested key left unresolved raises ContentVariantNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Exceptions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.RulesEngine;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Plugins.Content
{
    public class ContentVariantEngine : IContentVariantEngine
    {
        private readonly IPerRequestCacheManager perRequestCacheManager;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IRulesEngine RulesEngine;

        public ContentVariantEngine(
            IUnitOfWorkFactory unitOfWorkFactory,
            IRulesEngine rulesEngine,
            IPerRequestCacheManager perRequestCacheManager)
        {
            this.perRequestCacheManager = perRequestCacheManager;
            // The unit of work is obtained once and reused for every query this instance makes.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.RulesEngine = rulesEngine;
        }

        public virtual ContentItem FindContentItemVariant(int variantKey, bool includeUnpublished = false)
        {
            // A missing key throws further down, so this returns the resolved item or throws
            // rather than returning null.
            return this.FindContentItemVariants(new List<int>
                {
                    variantKey
                }, includeUnpublished)
                .FirstOrDefault();
        }

        public virtual IList<ContentItem> FindContentItemVariants(IList<int> variantKeys, bool includeUnpublished = false)
        {
            // An empty list returns without querying; a null list throws here.
            if (!variantKeys.Any())
            {
                return Enumerable.Empty<ContentItem>().ToList();
            }

            var contentItemsTable = this.UnitOfWork.GetRepository<ContentItem>()
                .GetTable();

            // Rule clauses are loaded with the items for the rules engine. The keys are cast to
            // int? to match the nullable VariantKey column.
            var contentItemsQuery = contentItemsTable
                .Include(o => o.RuleManager.RuleClauses)
                .Where(o => o.IsRetracted == false &&
                    o.VariantKey != null)
                .WhereContains(o => o.VariantKey, variantKeys.Cast<int?>());

            if (includeUnpublished == false)
            {
                // Among items with the same ContentKey, only the latest one already published is
                // kept. With PublishOn times t1 < t2 <= now < t3, only the t2 item survives, and
                // the t3 item is dropped.
                contentItemsQuery = contentItemsQuery
                        .Where(o => o.PublishOn != null && o.PublishOn <= DateTimeProvider.Current.Now)
                        .Where(o => !contentItemsTable
                            .Any(possibleMoreCurrentItem => possibleMoreCurrentItem.ContentKey == o.ContentKey &&
                                possibleMoreCurrentItem.PublishOn > o.PublishOn &&
                                possibleMoreCurrentItem.PublishOn <= DateTimeProvider.Current.Now));
            }
            else
            {
                // A missing PublishOn counts as later than any date, so an undated item hides the
                // dated versions. Items without PublishOn are never excluded themselves, because
                // comparing null gives false.
                contentItemsQuery = contentItemsQuery
                        .Where(o => !contentItemsTable
                            .Any(p => p.ContentKey == o.ContentKey &&
                                (p.PublishOn ?? DateTimeOffset.MaxValue) > o.PublishOn));
            }

            // Sorting happens in memory before grouping, and GroupBy keeps that order. As a
            // result, the lowest SortOrder item is tried first within each group. The groups, and
            // so the returned list, follow this order rather than the order of variantKeys.
            // Duplicate keys yield one item.
            var variantGroups = contentItemsQuery
                .AsEnumerable()
                .OrderBy(o => o.SortOrder)
                .GroupBy(o => o.VariantKey);

            // Uses a new, empty CatalogContext when none is cached for this request, which leaves
            // category, product and brand null.
            var catalogContext = perRequestCacheManager.Get("CatalogContext_Current", () => new CatalogContext());
            var category = (Category)null;
            if (catalogContext.CategoryId.HasValue)
            {
                category = this.UnitOfWork.GetRepository<Category>().Get(catalogContext.CategoryId.Value);
            }

            var product = (Product)null;
            if (catalogContext.ProductId.HasValue)
            {
                product = this.UnitOfWork.GetRepository<Product>().Get(catalogContext.ProductId.Value);
            }

            var brand = (Brand)null;
            if (catalogContext.BrandId.HasValue)
            {
                brand = this.UnitOfWork.GetRepository<Brand>().Get(catalogContext.BrandId.Value);
            }

            // This list may contain nulls; it is passed unchanged to every rule evaluation.
            var ruleObjects = new List<object>
                                  {
                                      category,
                                      product,
                                      brand,
                                      SiteContext.Current.BillTo,
                                      SiteContext.Current.ShipTo,
                                      SiteContext.Current.UserProfileDto,
                                      SiteContext.Current.LanguageDto
                                  };

            var contentItems = new List<ContentItem>();
            var variantKeysFound = new HashSet<int>();

            foreach (var variantGroup in variantGroups)
            {
                ContentItem contentItem;
                var variantKey = variantGroup.Key;
                if (variantKey != null)
                {
                    variantKeysFound.Add(variantKey.Value);
                }

                // Example: X (SortOrder 1, rules fail), Y (2, rules pass) and default D give Y; if
                // no rules pass, D is chosen.
                contentItem = variantGroup.FirstOrDefault(o => !o.IsDefaultVariant &&
                        o.RuleManager != null &&
                        this.RulesEngine.Execute(o, ruleObjects)) ??
                    variantGroup.FirstOrDefault(o => o.IsDefaultVariant);

                if (contentItem == null)
                {
                    throw new ContentVariantNotFoundException($"No PageVariant with VariantKey {variantKey} that matches the variant rules and there is no default defined.");
                }

                contentItems.Add(contentItem);
            }

            // Catches keys that returned no rows at all, for example when every item is retracted
            // or not yet published.
            foreach (var variantKey in variantKeys)
            {
                if (variantKeysFound.Contains(variantKey))
                {
                    continue;
                }

                throw new ContentVariantNotFoundException($"No PageVariant with VariantKey {variantKey} that matches the variant rules and there is no default defined.");
            }

            return contentItems;
        }
    }
}
