/*
 * Serves the version 2 product REST endpoints: the product list, a single product, and the
 * also-purchased, related-product and variant-child lists. Each of these actions hands its query
 * model, its mapper and a product service method to the shared ExecuteAsync helper. For the
 * also-purchased action, the type arguments match that mapper's MapParameter input and output and
 * its MapResult input and output. Two further feeder-data actions bypass the mappers and service
 * entirely. They query the data repositories directly, then return a product id together with its
 * canonical URL path.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Catalog.WebApi.V2.ApiModels.Product;
using Jalnotec.Catalog.WebApi.V2.Mappers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.WebApi.V2
{
    using Jalnotec.Catalog.Services.V2;

    /// <summary>
    /// Each Route template below is appended to this prefix. For example,
    /// "{ProductId}/alsopurchased" answers at api/v2/products/{ProductId}/alsopurchased.
    /// </summary>
    [RoutePrefix("api/v2/products")]
    public class ProductsV2Controller : BaseApiController
    {
        public const string CollectionRouteName = "ProductsV2";
        public const string SingleRouteName = "ProductV2";
        /// <summary>
        /// Mappers use these route names to generate links, for example
        /// GetAlsoPurchasedCollectionMapper.MapResult for its self and paging links. The Route
        /// attributes below name their routes through these same constants, so changing a value
        /// keeps routing and link generation in step.
        /// </summary>
        public const string AlsoPurchasedCollectionRouteName = "AlsoPurchasedCollectionV2";
        public const string RelatedProductCollectionRouteName = "RelatedProductCollectionV2";
        public const string VariantChildCollectionRouteName = "VariantChildCollectionV2";
        public const string VariantChildRouteName = "VariantChildV2";
        /// <summary>
        /// Wrapped in Lazy so the path builder is only created when a feeder action reads Value;
        /// the mapped endpoints never touch it.
        /// </summary>
        private readonly Lazy<ICatalogPathBuilder> catalogPathBuilder;

        private readonly IGetProductCollectionMapper getProductCollectionMapper;
        private readonly IGetProductMapper getProductMapper;
        private readonly IGetAlsoPurchasedCollectionMapper getAlsoPurchasedCollectionMapper;
        private readonly IGetRelatedProductCollectionMapper getRelatedProductCollectionMapper;
        private readonly IGetVariantChildCollectionMapper getVariantChildCollectionMapper;
        private readonly IGetVariantChildMapper getVariantChildMapper;
        private readonly IProductService productService;
        /// <summary>
        /// Used only by the two feeder-data actions, which read repositories directly instead of
        /// going through productService.
        /// </summary>
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public ProductsV2Controller(
            ICookieManager cookieManager,
            IGetProductCollectionMapper getProductCollectionMapper,
            IGetProductMapper getProductMapper,
            IGetAlsoPurchasedCollectionMapper getAlsoPurchasedCollectionMapper,
            IGetRelatedProductCollectionMapper getRelatedProductCollectionMapper,
            IGetVariantChildCollectionMapper getVariantChildCollectionMapper,
            IGetVariantChildMapper getVariantChildMapper,
            IProductService productService,
            IUnitOfWorkFactory unitOfWorkFactory,
            Lazy<ICatalogPathBuilder> catalogPathBuilder)
            : base(cookieManager)
        {
            this.getProductCollectionMapper = getProductCollectionMapper;
            this.getProductMapper = getProductMapper;
            this.getAlsoPurchasedCollectionMapper = getAlsoPurchasedCollectionMapper;
            this.getRelatedProductCollectionMapper = getRelatedProductCollectionMapper;
            this.getVariantChildCollectionMapper = getVariantChildCollectionMapper;
            this.getVariantChildMapper = getVariantChildMapper;
            this.productService = productService;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.catalogPathBuilder = catalogPathBuilder;
        }

        /// <summary>
        /// Its type arguments run in order: mapper, API query model, service parameter, service
        /// result and response model.
        /// </summary>
        [Route("", Name = CollectionRouteName)]
        [ResponseType(typeof(ProductCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetAsync([FromUri] ProductCollectionParameter model) =>
            this.ExecuteAsync<IGetProductCollectionMapper, ProductCollectionParameter, Services.V2.Parameters.GetProductCollectionParameter, Services.V2.Results.GetProductCollectionResult, ProductCollectionModel>(
                this.getProductCollectionMapper,
                this.productService.GetProductCollection,
                model);

        /// <summary>
        /// Binds ProductId from the route segment into ProductParameter through FromUri.
        /// </summary>
        [Route("{ProductId}", Name = SingleRouteName)]
        [ResponseType(typeof(ProductModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetAsync([FromUri] ProductParameter parameter) =>
            this.ExecuteAsync<IGetProductMapper, ProductParameter, Services.V2.Parameters.GetProductParameter, Services.V2.Results.GetProductResult, ProductModel>(
                this.getProductMapper,
                this.productService.GetProduct,
                parameter);

        [Route("{ProductId}/alsopurchased", Name = AlsoPurchasedCollectionRouteName)]
        [ResponseType(typeof(ProductCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetAlsoPurchasedCollectionAsync([FromUri] AlsoPurchasedCollectionParameter parameter) =>
            this.ExecuteAsync<IGetAlsoPurchasedCollectionMapper, AlsoPurchasedCollectionParameter, Services.V2.Parameters.GetAlsoPurchasedCollectionParameter, Services.V2.Results.GetAlsoPurchasedCollectionResult, ProductCollectionModel>(
                this.getAlsoPurchasedCollectionMapper,
                productService.GetAlsoPurchasedCollection,
                parameter);

        [Route("{ProductId}/relatedproducts", Name = RelatedProductCollectionRouteName)]
        [ResponseType(typeof(ProductCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetRelatedProductCollectionAsync([FromUri] RelatedProductCollectionParameter parameter) =>
            this.ExecuteAsync<IGetRelatedProductCollectionMapper, RelatedProductCollectionParameter, Services.V2.Parameters.GetRelatedProductCollectionParameter, Services.V2.Results.GetRelatedProductCollectionResult, ProductCollectionModel>(
                this.getRelatedProductCollectionMapper,
                productService.GetRelatedProductCollection,
                parameter);

        [Route("{ProductId}/variantchildren", Name = VariantChildCollectionRouteName)]
        [ResponseType(typeof(ProductCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetVariantChildCollectionAsync([FromUri] VariantChildCollectionParameter parameter) =>
            this.ExecuteAsync<IGetVariantChildCollectionMapper, VariantChildCollectionParameter, Services.V2.Parameters.GetVariantChildCollectionParameter, Services.V2.Results.GetVariantChildCollectionResult, ProductCollectionModel>(
                this.getVariantChildCollectionMapper,
                this.productService.GetVariantChildCollection,
                parameter);

        /// <summary>
        /// Both route segments, ProductId and VariantChildId, bind into the same
        /// VariantChildParameter.
        /// </summary>
        [Route("{ProductId}/variantchildren/{VariantChildId}", Name = VariantChildRouteName)]
        [ResponseType(typeof(ProductModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetVariantChildAsync([FromUri] VariantChildParameter parameter) =>
            this.ExecuteAsync<IGetVariantChildMapper, VariantChildParameter, Services.V2.Parameters.GetVariantChildParameter, Services.V2.Results.GetVariantChildResult, ProductModel>(
                this.getVariantChildMapper,
                this.productService.GetVariantChild,
                parameter);

        /// <summary>
        /// There is no HttpGet attribute here, so Web API's naming convention makes this a GET
        /// action because the method name starts with "Get".
        /// </summary>
        [Route("feederData/productWithMostAttributes")]
        public IHttpActionResult GetProductWithMostAttributes()
        {
            // When feeder APIs are disabled the action answers 404, so the endpoint looks as if it
            // does not exist.
            if (!GetFeederApisEnabled())
            {
                return this.NotFound();
            }

            IUnitOfWork unitOfWork = unitOfWorkFactory.GetUnitOfWork();
            // Counts attribute value rows per product and takes the product id with the highest
            // count. For example, product X with 5 rows beats product Y with 3. Ties are not
            // broken by any further ordering. With no rows at all, FirstOrDefault yields the
            // type's default value.
            var productIdWithMostAttributes = unitOfWork.GetRepository<ProductAttributeValue>().GetTableAsNoTracking()
                .Select(o => o.ProductId)
                .GroupBy(o => o)
                .OrderByDescending(o => o.Count())
                .Select(o => o.Key)
                .Take(1)
                .FirstOrDefault();

            // First needs exactly this id to match a Product row; if no row matches, it throws
            // rather than returning null.
            string productUrlSegment = unitOfWork.GetRepository<Product>()
                .GetTableAsNoTracking()
                .Where(o => o.Id == productIdWithMostAttributes)
                .Select(o => o.UrlSegment)
                .First();

            // Reading Value here creates the lazily held path builder on first use.
            string urlPath = catalogPathBuilder.Value.MakeCanonicalProductUrlPath(productUrlSegment);

            // The anonymous object is serialized with the property names ProductId and Url.
            return Ok(new { ProductId = productIdWithMostAttributes, Url = urlPath });
        }

        [Route("feederData/productWithMostVariants")]
        public IHttpActionResult GetProductWithMostVariants()
        {
            if (!GetFeederApisEnabled())
            {
                return this.NotFound();
            }

            IUnitOfWork unitOfWork = unitOfWorkFactory.GetUnitOfWork();
            // Only child products have StyleParentId set, so grouping on it counts children per
            // parent. For example, parent A with 3 children beats parent B with 2, and the key
            // returned is A's id.
            var productIdWithMostVariants = unitOfWork.GetRepository<Product>()
                .GetTableAsNoTracking()
                .Where(o => o.StyleParentId != null)
                .Select(o => o.StyleParentId)
                .GroupBy(o => o)
                .OrderByDescending(o => o.Count())
                .Select(o => o.Key)
                .Take(1)
                .FirstOrDefault();

            // Because the key from the query above is a parent's id, the URL segment and path
            // returned belong to the parent product, not to any of its children.
            string productUrlSegment = unitOfWork.GetRepository<Product>()
                .GetTableAsNoTracking()
                .Where(o => o.Id == productIdWithMostVariants)
                .Select(o => o.UrlSegment)
                .First();

            string urlPath = catalogPathBuilder.Value.MakeCanonicalProductUrlPath(productUrlSegment);

            return Ok(new { ProductId = productIdWithMostVariants, Url = urlPath });
        }
    }
}
