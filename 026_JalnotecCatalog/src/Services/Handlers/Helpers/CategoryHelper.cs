/*
 * Provides category data for the catalog: a map from each category id to its active child
 * categories, built from the database and cached, plus product counts per category.
 * GetCategoryDictionary serves the map from an instance field first, then from the cache, and only
 * then calls BuildCategoryDictionary. CategoryProductCount first uses search facets loaded once
 * per instance and falls back to walking that map recursively. GetCustomerProductInclude turns a
 * restriction setting into a nullable flag.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Catalog;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using StackExchange.Profiling;

namespace Jalnotec.Catalog.Services.Handlers.Helpers
{
    public class CategoryHelper : ICategoryHelper, IDependency
    {
        #region Constructor

        protected readonly System.Lazy<ICacheManager> CacheManager;
        protected readonly ICatalogCacheKeyProvider CatalogCacheKeyProvider;
        protected readonly System.Lazy<IProductSearchProvider> ProductSearchProvider;
        protected readonly PerformanceSettings PerformanceSettings;
        protected readonly ProductRestrictionsSettings ProductRestrictionsSettings;

        public CategoryHelper(
            System.Lazy<ICacheManager> cacheManager,
            System.Lazy<IProductSearchProvider> productSearchProvider,
            ICatalogCacheKeyProvider catalogCacheKeyProvider,
            PerformanceSettings performanceSettings,
            ProductRestrictionsSettings productRestrictionsSettings)
        {
            this.CacheManager = cacheManager;
            this.ProductSearchProvider = productSearchProvider;
            this.CatalogCacheKeyProvider = catalogCacheKeyProvider;
            this.PerformanceSettings = performanceSettings;
            this.ProductRestrictionsSettings = productRestrictionsSettings;
        }

        #endregion

        #region Cached Data

        /// <summary>
        /// Per-instance copy of the category map; once it is set, later calls skip building the key
        /// and looking up the cache.
        /// </summary>
        private Dictionary<System.Guid, List<Category>> categoryDictionary;

        /// <summary>
        /// Fetched on the first CategoryProductCount call and reused afterwards, whatever website
        /// id later calls pass.
        /// </summary>
        protected List<CategoryFacetDto> CategoryFacetDtos { get; set; }

        #endregion

        protected const string AllCategoryFacetsSessionKey = "AllCategoryFacets";

        public virtual List<CategoryFacetDto> AllCategoryFacets(IUnitOfWork unitOfWork, System.Guid websiteId)
        {
            return this.ProductSearchProvider.Value.GetAllCategoryFacets(websiteId);
        }

        public virtual Dictionary<System.Guid, List<Category>> GetCategoryDictionary(IUnitOfWork unitOfWork)
        {
            if (this.categoryDictionary != null)
            {
                return this.categoryDictionary;
            }

            // A missing language yields an empty code, so the key keeps a fixed shape ending in a
            // dash.
            var languageCode = SiteContext.Current.LanguageDto?.LanguageCode ?? string.Empty;
            // Website, microsite and language each get their own cache entry.
            var cacheKey = this.CatalogCacheKeyProvider.BuildKey($"CategoryDictionaryCacheKey-{SiteContext.Current.WebsiteDto.Id}-{SiteContext.Current.Microsite}-{languageCode}");
            if (this.CacheManager.Value.Contains(cacheKey))
            {
                this.categoryDictionary = this.CacheManager.Value.Get<Dictionary<System.Guid, List<Category>>>(cacheKey);
                return this.categoryDictionary;
            }

            using (MiniProfiler.Current.Step("BuildCategoryTree"))
            {
                var categoryDictionary = this.BuildCategoryDictionary(unitOfWork);

                var categoryMenuCacheEnabled = this.PerformanceSettings.CategoryMenuCacheEnabled;
                // Entries live 15 minutes when the category menu cache setting is on, and only 15
                // seconds otherwise.
                this.CacheManager.Value.Add(cacheKey, categoryDictionary, categoryMenuCacheEnabled ? System.TimeSpan.FromMinutes(15) : System.TimeSpan.FromSeconds(15));
                this.categoryDictionary = categoryDictionary;
                return categoryDictionary;
            }
        }

        public virtual Dictionary<System.Guid, List<Category>> BuildCategoryDictionary(IUnitOfWork unitOfWork)
        {
            // The current data provider settings are saved here and restored in the finally block,
            // so the caller's unit of work gets them back even if a query throws.
            var dataProviderConfiguration = unitOfWork.DataProvider.GetConfiguration();
            unitOfWork.DataProvider.SetConfiguration(new DataProviderConfiguration
            {
                ChangeTrackingEnabled = false,
                LazyLoadingEnabled = false,
                ProxyCreationEnabled = false
            });

            try
            {
                var categoryRepository = unitOfWork.GetRepository<Category>();
                var currentWebsite = SiteContext.Current.WebsiteDto;
                // Keys are parent ids and values are that parent's currently active children
                // (ActivateOn before now, and DeactivateOn unset or later); the parent's own dates
                // are not checked here.
                var activeParentCategories = categoryRepository.GetTable().Expand(o => o.CustomProperties)
                    .Where(o => o.Website.Id == currentWebsite.Id && o.Parent != null && o.ActivateOn < DateTimeProvider.Current.Now && (o.DeactivateOn == null || o.DeactivateOn > DateTimeProvider.Current.Now))
                    .GroupBy(o => o.Parent.Id)
                    .ToDictionary(o => o.Key, o => o.ToList());

                var categoryTable = categoryRepository.GetTable();
                // Adds active categories that have no child at all, whether active or not, each
                // mapped to an empty list.
                var categoryChildren = categoryRepository.GetTable().Expand(o => o.CustomProperties)
                    .Where(o => o.Website.Id == currentWebsite.Id && o.ActivateOn < DateTimeProvider.Current.Now && (o.DeactivateOn == null || o.DeactivateOn > DateTimeProvider.Current.Now) && !categoryTable.Any(p => p.Parent != null && p.Parent.Id == o.Id))
                    .ToDictionary(o => o.Id, o => new List<Category>());

                // The key sets never overlap, since a first-set key has a child and a second-set
                // key has none, so ToDictionary meets no duplicates. For example, root A with
                // active leaf B and inactive C gives {A: [B], B: []}; a parent whose children are
                // all inactive gets no entry.
                return activeParentCategories.Concat(categoryChildren).ToDictionary(o => o.Key, o => o.Value);
            }
            finally
            {
                unitOfWork.DataProvider.SetConfiguration(dataProviderConfiguration);
            }
        }

        public virtual int CategoryProductCount(IUnitOfWork unitOfWork, System.Guid websiteId, System.Guid categoryId, bool? customerProductInclude)
        {
            if (this.CategoryFacetDtos == null)
            {
                this.CategoryFacetDtos = this.AllCategoryFacets(unitOfWork, websiteId);
            }

            var categoryFacet = this.CategoryFacetDtos.FirstOrDefault(o => o.CategoryId == categoryId);
            if (categoryFacet != null && categoryFacet.Count > 0)
            {
                return categoryFacet.Count;
            }

            this.GetCategoryDictionary(unitOfWork).TryGetValue(categoryId, out var categoryList);
            if (categoryList != null)
            {
                // Recurses through the children: an empty list gives 0, and any child with a
                // non-zero result (a count or -1) makes this category -1, meaning some descendant
                // has products but no exact count is known.
                return !categoryList.Any(c => this.CategoryProductCount(unitOfWork, websiteId, c.Id, customerProductInclude) != 0) ? 0 : -1;
            }

            return 0;
        }

        public virtual bool? GetCustomerProductInclude(IUnitOfWork unitOfWork)
        {
            var customerProductsInclude = this.ProductRestrictionsSettings.CustomerProductsInclude;
            bool? customerProductInclude = null;
            if (customerProductsInclude != CustomerProductsIncludeType.Ignore)
            {
                // Ignore gives null, True gives true, and every other setting gives false.
                customerProductInclude = customerProductsInclude == CustomerProductsIncludeType.True;
            }

            return customerProductInclude;
        }
    }
}
