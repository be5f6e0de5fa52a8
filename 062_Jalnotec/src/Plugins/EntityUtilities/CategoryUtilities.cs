/*
 * Answers questions about catalog categories for a website: whether a category and all its
 * ancestors are active, how categories nest, and how many products a category has. Two tables are
 * read from the database: the root categories active now, and a map from parent id to its active
 * children. Both are combined into one id-to-category lookup. Each table is kept per website for
 * the life of the instance, and when the category menu cache setting is on it also goes through a
 * shared CategoryCache entry keyed by website, microsite and language. Product counts come from
 * search facets, which are loaded on the first call and then reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Caching;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Plugins.EntityUtilities
{
    public class CategoryUtilities : EntityUtilities<Category>, ICategoryUtilities
    {
        protected readonly ICatalogPathBuilder CatalogPathBuilder;
        protected readonly Lazy<IProductSearchProvider> ProductSearchProvider;
        protected readonly PerformanceSettings PerformanceSettings;

        /// <summary>
        /// Per-website memo of the parent-to-children map, filled by the first lookup for that
        /// website on this instance.
        /// </summary>
        private readonly Dictionary<Guid, Dictionary<Guid, List<ICategory>>> parentIdToSubCategoryDictionary;
        private readonly Dictionary<Guid, Dictionary<Guid, ICategory>> websiteCategoryDictionary;
         private readonly Dictionary<Guid, Dictionary<Guid, ICategory>> websiteBaseCategoryDictionary;
        /// <summary>
        /// Facet counts by category id, not keyed by website; the first call to
        /// GetCategoryProductCount fills it for the current website and later calls reuse it.
        /// </summary>
        private Dictionary<Guid, int> categoryFacetDtos;
        /// <summary>
        /// Lazy, so the performance setting is read on first use rather than in the constructor.
        /// </summary>
        private readonly Lazy<bool> categoryMenuCacheEnabled;
        
        public CategoryUtilities(IUnitOfWorkFactory unitOfWorkFactory, ICatalogPathBuilder catalogPathBuilder, Lazy<IProductSearchProvider> productSearchProvider, PerformanceSettings performanceSettings)
        : base(unitOfWorkFactory)
        {
            this.CatalogPathBuilder = catalogPathBuilder;
            this.ProductSearchProvider = productSearchProvider;
            this.PerformanceSettings = performanceSettings;
            this.parentIdToSubCategoryDictionary = new Dictionary<Guid, Dictionary<Guid, List<ICategory>>>();
            this.websiteCategoryDictionary = new Dictionary<Guid, Dictionary<Guid, ICategory>>();
            this.websiteBaseCategoryDictionary = new Dictionary<Guid, Dictionary<Guid, ICategory>>();
            this.categoryMenuCacheEnabled = new Lazy<bool>(() => performanceSettings.CategoryMenuCacheEnabled);
        }

        [Obsolete("Use ICatalogPathBuilder.GetUrlSegmentSequence instead")]
        public virtual string GetCategoryPath(Category category)
        {
            return this.CatalogPathBuilder.GetUrlSegmentSequence(category);
        }

        [Obsolete("Use ICatalogPathBuilder.GetUrlSegmentSequence instead")]
        public virtual string GetCategoryProductPath(Category category, Product product)
        {
            return this.CatalogPathBuilder.GetUrlSegmentSequence(category, product);
        }

        public virtual bool IsActive(Category category)
        {
            // ActivateOn is inclusive and DeactivateOn exclusive, and a null DeactivateOn means no
            // end. The database queries below compare ActivateOn with a strict less-than instead.
            return category.ActivateOn <= DateTimeProvider.Current.Now && (category.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now;
        }

        /// <summary>
        /// Walks up the parent chain inside the given list and is true only when every category up
        /// to a root (null parent, or a category that is its own parent) is in the list. Example: C
        /// under B under A, all listed, gives true at depth 3; if B is missing the result is false.
        /// A chain deeper than 50, or a loop through two or more categories, returns false.
        /// </summary>
        public virtual bool CheckActiveCategory(Guid categoryId, IList<Category> activeCategories, int depth = 1)
        {
            if (depth > 50)
            {
                return false;
            }

            var category = activeCategories.FirstOrDefault(o => o.Id == categoryId);
            if (category == null)
            {
                return false;
            }

            return category.ParentId != null && category.ParentId != categoryId
                ? this.CheckActiveCategory(category.ParentId.Value, activeCategories, depth + 1)
                : true;
        }

        public virtual Dictionary<Guid, ICategory> GetActiveWebsiteBaseCategoryDictionary()
        {
            return this.GetActiveWebsiteBaseCategoryDictionary(SiteContext.Current.WebsiteDto.Id);
        }

        private Dictionary<Guid, ICategory> GetActiveWebsiteBaseCategoryDictionary(Guid websiteId)
        {
            if (this.websiteBaseCategoryDictionary.TryGetValue(websiteId, out var categoryDictionary))
            {
                return categoryDictionary;
            }

            // With the shared cache off, the table is built from this instance's unit of work and
            // memoized on the instance only.
            if (!this.categoryMenuCacheEnabled.Value)
            {
                this.websiteBaseCategoryDictionary[websiteId] = BuildBaseCategoryDictionary(this.UnitOfWork, websiteId);

                return this.websiteBaseCategoryDictionary[websiteId];
            }

            // A missing language becomes an empty code, so it still forms a distinct key.
            string languageCode = SiteContext.Current.LanguageDto?.LanguageCode ?? string.Empty;
            // The key includes microsite and language, so each combination gets its own shared
            // entry even though the build filters only by website.
            string key = GetBaseCategoryDictionaryKey(websiteId, SiteContext.Current.Microsite, languageCode);
            // The factory also stores the result on the instance, but a cache hit does not, so
            // later calls on this instance go back to the shared cache.
            return CategoryCache.BaseCategoryDictionary.GetOrAdd(key, temp =>
            {
                this.websiteBaseCategoryDictionary[websiteId] = BuildBaseCategoryDictionary(this.UnitOfWork, websiteId);
                return this.websiteBaseCategoryDictionary[websiteId];
            });

        }

        public string GetBaseCategoryDictionaryKey(Guid websiteId, string microsite, string languageCode)
        {
            return string.Format("ActiveWebsiteBaseCategoryDictionaryCacheKey-{0}-{1}-{2}", websiteId, microsite, languageCode);
        }

        public virtual Dictionary<Guid, ICategory> GetActiveWebsiteCategoryDictionary()
        {
            return this.GetActiveWebsiteCategoryDictionary(SiteContext.Current.WebsiteDto.Id);
        }

        private Dictionary<Guid, ICategory> GetActiveWebsiteCategoryDictionary(Guid websiteId)
        {
            if (this.websiteCategoryDictionary.TryGetValue(websiteId, out var categoryDictionary))
            {
                return categoryDictionary;
            }

            // Flattens every child list and adds the roots. Children have a parent and roots do
            // not, so the two sets never share an id, which ToDictionary requires. A category
            // whose ancestor is inactive can still appear here; IsCategoryActive checks the chain.
            this.websiteCategoryDictionary[websiteId] = (from o in this.GetParentIdToSubCategoryDictionary(websiteId).SelectMany(o => o.Value)
                                                            select o).Concat(from o in this.GetActiveWebsiteBaseCategoryDictionary(websiteId)
                                                                             select o.Value).ToDictionary(o => o.Id, o => o);

            return this.websiteCategoryDictionary[websiteId];
        }

        public virtual Dictionary<Guid, List<ICategory>> GetParentIdToSubCategoryDictionary()
        {
            return this.GetParentIdToSubCategoryDictionary(SiteContext.Current.WebsiteDto.Id);
        }

        private Dictionary<Guid, List<ICategory>> GetParentIdToSubCategoryDictionary(Guid websiteId)
        {
            if (this.parentIdToSubCategoryDictionary.TryGetValue(websiteId, out var categoryDictionary))
            {
                return categoryDictionary;
            }

            if (!this.categoryMenuCacheEnabled.Value)
            {
                this.parentIdToSubCategoryDictionary[websiteId] = BuildParentIdToSubCategoryDictionary(this.UnitOfWork, websiteId);

                return this.parentIdToSubCategoryDictionary[websiteId];
            }

            string languageCode = SiteContext.Current.LanguageDto?.LanguageCode ?? string.Empty;
            // Same cache scheme as the root table, with its own key prefix.
            string key = GetParentIdToSubCategoryDictionaryKey(websiteId, SiteContext.Current.Microsite, languageCode);
            return CategoryCache.ParentIdToSubCategoryDictionary.GetOrAdd(key, temp =>
            {
                this.parentIdToSubCategoryDictionary[websiteId] = BuildParentIdToSubCategoryDictionary(this.UnitOfWork, websiteId);
                return this.parentIdToSubCategoryDictionary[websiteId];
            });
        }

        public string GetParentIdToSubCategoryDictionaryKey(Guid websiteId, string microsite, string languageCode)
        {
            return string.Format("ParentIdToSubCategoryDictionaryCacheKey-{0}-{1}-{2}", websiteId, microsite, languageCode);
        }

        public virtual bool IsCategoryActive(Guid websiteId, Guid categoryId)
        {
            return this.IsCategoryActive(websiteId, categoryId, this.GetActiveWebsiteCategoryDictionary(websiteId));
        }

        public virtual bool IsCategoryActive(Guid categoryId)
        {
            return this.IsCategoryActive(categoryId, this.GetActiveWebsiteCategoryDictionary());
        }

        /// <summary>
        /// Returns the facet count when it is positive. Otherwise it returns -1 if any descendant
        /// has hits, else 0. Example: A has 0 hits and its child B has 5, so A gets -1. A child's
        /// -1 is also nonzero, which carries hits up several levels.
        /// </summary>
        public virtual int GetCategoryProductCount(Guid categoryId)
        {
            if (this.categoryFacetDtos == null)
            {
                // ToDictionary throws if the facets list a category id twice.
                this.categoryFacetDtos = this.ProductSearchProvider.Value.GetAllCategoryFacets(SiteContext.Current.WebsiteDto.Id).ToDictionary(o => o.CategoryId, o => o.Count);
            }

            if (this.categoryFacetDtos.TryGetValue(categoryId, out int count) && count > 0)
            {
                return count;
            }

            // A leaf with no children maps to an empty list, which gives 0 through Any. A category
            // absent from the map falls through to the final 0.
            this.GetParentIdToSubCategoryDictionary().TryGetValue(categoryId, out var temp);
            if (temp != null)
            {
                // A count of -1 means the category has no direct hits but at least one descendant
                // does, so callers must not treat the value as a real product count. The recursion
                // follows the subcategory lists and skips a category listed as its own child.
                return temp.Any(c => c.Id != categoryId && this.GetCategoryProductCount(c.Id) != 0) ? -1 : 0;
            }

            return 0;
        }

        public virtual bool BrandCategoryHasProducts(Guid categoryId, Guid brandId, Guid? productLineId = null)
        {
            // Each returned id string is parsed into a Guid, and the whole list is rebuilt on
            // every call before the membership test.
            return this.ProductSearchProvider.Value.GetAllAllowedBrandCategoryIds(brandId, productLineId, SiteContext.Current.WebsiteDto.Id).Select(o => new Guid(o)).ToList().Contains(categoryId);
        }

        /// <summary>
        /// Includes CustomProperties so that each CategoryDto is built from a fully loaded row.
        /// </summary>
        public Dictionary<Guid, ICategory> BuildBaseCategoryDictionary(IUnitOfWork unitOfWork, Guid websiteId)
        {
            return unitOfWork.GetRepository<Category>().GetTableAsNoTracking().Include(o => o.CustomProperties)
                .Where(o => o.WebsiteId == websiteId && o.ParentId == null && o.ActivateOn < DateTimeProvider.Current.Now && (o.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now)
                .ToDictionary(o => o.Id, o => (ICategory)new CategoryDto(o));
        }

        public Dictionary<Guid, List<ICategory>> BuildParentIdToSubCategoryDictionary(IUnitOfWork unitOfWork, Guid websiteId)
        {
            var categoryTable = unitOfWork.GetRepository<Category>().GetTableAsNoTracking();
            // Taking the time once gives both queries the same instant.
            var now = DateTimeProvider.Current.Now;
            // Grouping runs in memory after AsEnumerable. Each key is a parent id and its value
            // lists that parent's active children. The parent itself may be inactive.
            var categoriesWithParentsDictionary = categoryTable.Include(o => o.CustomProperties)
                .Where(o => o.WebsiteId == websiteId && o.ParentId != null && o.ActivateOn < now && (o.DeactivateOn == null || o.DeactivateOn > now))
                .AsEnumerable()
                .GroupBy(o => o.ParentId.Value)
                .ToDictionary(o => o.Key, o => o.Select(x => (ICategory)new CategoryDto(x)).ToList());

            // Adds an empty list for active categories that no row names as a parent. The inner
            // Any checks all rows, whatever their website or activity. A category whose only
            // children are inactive therefore lands in neither part and is absent from the map.
            var categoriesWithoutParents = categoryTable.Where(o => o.WebsiteId == websiteId && o.ActivateOn < now && (o.DeactivateOn == null || o.DeactivateOn > now) && !categoryTable.Any(p => p.ParentId == o.Id))
                .Select(o => o.Id)
                .AsEnumerable()
                .ToDictionary(id => id, _ => new List<ICategory>());

            // Keys in the first part have at least one child row and keys in the second have none,
            // so the two parts cannot collide in ToDictionary.
            return categoriesWithParentsDictionary.Concat(categoriesWithoutParents).ToDictionary(o => o.Key, o => o.Value);
        }

        protected virtual bool IsCategoryActive(Guid categoryId, Dictionary<Guid, ICategory> activeCategoryDictionary, int depth = 1)
        {
            return this.IsCategoryActive(SiteContext.Current.WebsiteDto.Id, categoryId, activeCategoryDictionary, depth);
        }

        /// <summary>
        /// The dictionary holds only categories active now, so this is true only when the category
        /// and every ancestor are present. Example: with C under B under A, and B deactivated, C is
        /// false at depth 2. Chains deeper than 50 and parent loops return false.
        /// </summary>
        protected virtual bool IsCategoryActive(Guid websiteId, Guid categoryId, Dictionary<Guid, ICategory> activeCategoryDictionary, int depth = 1)
        {
            if (depth > 50)
            {
                return false;
            }

            if (!activeCategoryDictionary.TryGetValue(categoryId, out var category) || category == null)
            {
                return false;
            }

            return category.ParentId != null && category.ParentId != categoryId
                ? this.IsCategoryActive(websiteId, category.ParentId.Value, activeCategoryDictionary, depth + 1)
                : true;
        }
    }
}
