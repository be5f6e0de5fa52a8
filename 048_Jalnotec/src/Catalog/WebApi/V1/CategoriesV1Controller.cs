/*
 * Serves category data under api/v1/categories, plus one route at api/v1/catalogpages. Three
 * actions pass their input, a mapper and a catalog service method to the base ExecuteAsync
 * pipeline. GetFeederData works differently: it resolves category utilities and a path builder
 * from the dependency locator and returns short lists of category ids with their catalog URLs. It
 * returns 404 when feeder APIs are disabled or the requested type is not recognised.
 */
namespace Jalnotec.Catalog.WebApi.V1
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web.Http;
    using System.Web.Http.Description;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Data.Entities;

    [RoutePrefix("api/v1/categories")]
    public class CategoriesV1Controller : BaseApiController
    {
        protected readonly ICatalogService CatalogService;
        protected readonly IGetCatalogPageMapper GetCatalogPageMapper;
        protected readonly IGetCategoryMapper GetCategoryMapper;
        /// <summary>
        /// Despite its name, this holds the category collection mapper that GetCollectionAsync
        /// uses.
        /// </summary>
        protected readonly IGetCategoryCollectionMapper GetCategoryTreeMapper;

        public CategoriesV1Controller(ICookieManager cookieManager, ICatalogService catalogService, IGetCatalogPageMapper getCatalogPageMapper, IGetCategoryCollectionMapper getCategoryTreeMapper, IGetCategoryMapper getCategoryMapper)
            : base(cookieManager)
        {
            this.CatalogService = catalogService;
            this.GetCatalogPageMapper = getCatalogPageMapper;
            this.GetCategoryMapper = getCategoryMapper;
            this.GetCategoryTreeMapper = getCategoryTreeMapper;
        }

        /// <summary>
        /// The leading ~ makes this route skip the RoutePrefix, so it answers at
        /// api/v1/catalogpages and takes the catalog path from the query string.
        /// </summary>
        [Route("~/api/v1/catalogpages", Name = "CatalogPagesV1")]
        [HttpGet]
        [ResponseType(typeof(CatalogPageModel))]
        public Task<IHttpActionResult> GetAsync(string path)
        {
            return this.ExecuteAsync<IGetCatalogPageMapper, string, GetCatalogPageParameter, GetCatalogPageResult, CatalogPageModel>(this.GetCatalogPageMapper, this.CatalogService.GetCatalogPage, path);
        }

        [HttpGet]
        [Route("", Name = "CategoriesV1")]
        [ResponseType(typeof(CategoryCollectionModel))]
        public Task<IHttpActionResult> GetCollectionAsync([FromUri]CategoryCollectionParameter parameter)
        {
            return this.ExecuteAsync<IGetCategoryCollectionMapper, CategoryCollectionParameter, GetCategoryCollectionParameter, GetCategoryCollectionResult, CategoryCollectionModel>(this.GetCategoryTreeMapper, this.CatalogService.GetCategoryCollection, parameter);
        }

        [HttpGet]
        [Route("{categoryId}", Name = "CategoryV1")]
        [ResponseType(typeof(CategoryModel))]
        public Task<IHttpActionResult> GetByIdAsync(Guid categoryId)
        {
            return this.ExecuteAsync<IGetCategoryMapper, Guid, GetCategoryParameter, GetCategoryResult, CategoryModel>(this.GetCategoryMapper, this.CatalogService.GetCategory, categoryId);
        }

        /// <summary>
        /// Attribute routing ranks the literal segment feederData ahead of the {categoryId}
        /// parameter, so this request does not reach GetByIdAsync.
        /// </summary>
        [HttpGet]
        [Route("feederData", Name = "CategoryFeederData")]
        public IHttpActionResult GetFeederData(string type)
        {
            // The check comes first, so when feeder APIs are disabled no utilities are resolved
            // and the caller gets a plain 404.
            if (!this.GetFeederApisEnabled())
            {
                return this.NotFound();
            }

            var categoryUtilities = DependencyLocator.Current.GetInstance<ICategoryUtilities>();
            var catalogPathBuilder = DependencyLocator.Current.GetInstance<ICatalogPathBuilder>();

            // The comparison ignores case, so "CategoryDetail" and "categorydetail" both select
            // this branch.
            if (type.EqualsIgnoreCase("categoryDetail"))
            {
                // Take(100) runs after the active filter, so the response holds up to 100 active
                // categories, each with a URL built with a null second argument.
                return this.Ok(categoryUtilities.GetActiveWebsiteBaseCategoryDictionary().Values
                    .Where(o => categoryUtilities.IsCategoryActive(o.Id))
                    .Select(o => new { CategoryId = o.Id, Url = catalogPathBuilder.MakeCatalogUrlPath(o, null) })
                    .Take(100));
            }

            if (type.EqualsIgnoreCase("productList"))
            {
                // Keys whose sub-category list is empty are the leaf categories. The first 100
                // leaves are taken before any active or website filtering.
                var productListIds = categoryUtilities.GetParentIdToSubCategoryDictionary()
                    .Where(o => o.Value.Count == 0)
                    .Select(o => o.Key)
                    .Take(100)
                    .ToList();

                // Because the cap of 100 is applied before filtering, the result can be shorter.
                // For example, if 3 of the 100 leaves are inactive, 97 rows come back.
                return this.Ok(categoryUtilities.GetActiveWebsiteCategoryDictionary()
                    .Where(o => productListIds.Contains(o.Key))
                    .Select(o => o.Value)
                    .Where(o => categoryUtilities.IsCategoryActive(o.Id))
                    .Select(o => new { ProductListId = o.Id, Url = catalogPathBuilder.MakeCatalogUrlPath(o, null) }));
            }

            // Any other type value, including an empty one, falls through to 404.
            return this.NotFound();
        }
    }
}
