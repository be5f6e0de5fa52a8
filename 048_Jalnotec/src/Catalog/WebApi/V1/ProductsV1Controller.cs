/*
 * Exposes product catalog reads over HTTP under api/v1/products, plus a few absolute routes that
 * start with "~" and so ignore the prefix. Most actions pair one constructor-injected mapper with
 * the matching product service method and pass both, with the bound request parameter, to the
 * inherited ExecuteAsync. BatchGet and GetFeederData instead call the service directly and build
 * their responses themselves. The mappers and the service are assigned once in the constructor and
 * then only read, so every action shares the same instances.
 */
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using ProductPriceParameter = Jalnotec.Catalog.WebApi.V1.ApiModels.ProductPriceParameter;
using Jalnotec.Data.Repositories.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Core.Services;
using Jalnotec.Common.Dependencies;

namespace Jalnotec.Catalog.WebApi.V1
{
    /// <summary>
    /// Relative routes below are appended to this prefix, for example "{productId}/price" becomes
    /// api/v1/products/{productId}/price.
    /// </summary>
    [RoutePrefix("api/v1/products")]
    public class ProductsV1Controller : BaseApiController
    {
        /// <summary>
        /// Each mapper field is used by exactly one kind of response; the cross-sell mapper is
        /// shared by the website-level and product-level cross-sell actions.
        /// </summary>
        private readonly IGetAutocompleteProductCollectionMapper getAutocompleteProductsCollectionMapper;
        private readonly IGetCrossSellCollectionMapper getCrossSellCollectionMapper;
        private readonly IGetProductMapper getProductMapper;
        private readonly IGetProductCollectionMapper getProductCollectionMapper;
        private readonly IGetProductPriceMapper getProductPriceMapper;
        private readonly IGetProductAvailabilityMapper getProductAvailabilityMapper;
        private readonly IGetProductSettingsMapper getProductSettingsMapper;
        private readonly IProductService productService;            
   
        /// <summary>
        /// The cookie manager is only handed to the base controller; everything else is stored in
        /// fields for the actions.
        /// </summary>
        public ProductsV1Controller(
            ICookieManager cookieManager,
            IProductService productService,
            IGetProductCollectionMapper getProductCollectionMapper,
            IGetProductMapper getProductMapper,
            IGetProductPriceMapper getProductPriceMapper,
            IGetProductAvailabilityMapper getProductAvailabilityMapper,
            IGetAutocompleteProductCollectionMapper getAutocompleteProductsCollectionMapper,
            IGetCrossSellCollectionMapper getCrossSellCollectionMapper,
            IGetProductSettingsMapper getProductSettingsMapper) : base(cookieManager)
        {
            this.productService = productService;
            this.getProductCollectionMapper = getProductCollectionMapper;
            this.getProductMapper = getProductMapper;
            this.getProductPriceMapper = getProductPriceMapper;         
            this.getProductAvailabilityMapper = getProductAvailabilityMapper;
            this.getAutocompleteProductsCollectionMapper = getAutocompleteProductsCollectionMapper;
            this.getCrossSellCollectionMapper = getCrossSellCollectionMapper;
            this.getProductSettingsMapper = getProductSettingsMapper;

        }

        /// <summary>
        /// Get a collection of Products
        /// </summary>
        /// <param name="model">See Parameter model for a full list of parameters</param>
        /// <returns>A collection of product models</returns>
        [Route("", Name = "ProductsV1")]
        [ResponseType(typeof(ProductCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetCollectionAsync([FromUri] ProductCollectionParameter model)
        {
          
            // The query string is bound into ProductCollectionParameter, which goes unchanged to
            // GetProductCollection together with the collection mapper.
            return ExecuteAsync(
                getProductCollectionMapper,
                productService.GetProductCollection,
                model);
        }

        /// <summary>
        /// Get autocomplete a collection of Products
        /// </summary>
        /// <param name="model">See AutocompleteProductCollectionParameter model for a full list of parameters</param>
        /// <returns>A collection of product models</returns>
        [Route("~/api/v1/autocomplete/products",Name="ProductsV1Autocomplete")]
        [ResponseType(typeof(AutocompleteProductCollectionModel))]
        [Obsolete("Use the /api/v1/autocomplete endpoint instead. This is being left around for backwards compatibility.")]
        [HttpGet]
        public Task<IHttpActionResult> GetAutoCompleteAsync([FromUri] AutocompleteProductCollectionParameter model)
        {
            // Kept on its own absolute route under api/v1/autocomplete/products; it uses the
            // autocomplete mapper and the GetAutocompleteProducts service method.
            return ExecuteAsync(
                getAutocompleteProductsCollectionMapper,
                productService.GetAutocompleteProducts,
                model);
        }

        /// <summary>
        /// Gets a single Product
        /// </summary>
        /// <param name="parameter">See Parameter model for a full list of parameters</param>
        /// <returns>The product model</returns>
        [HttpGet]
        [Route("{productId}", Name = "ProductV1")]
        [ResponseType(typeof(ProductModel))]
        public Task<IHttpActionResult> GetAsync([FromUri] ProductParameter parameter)
        {
            // The productId route segment is bound into ProductParameter through FromUri, along
            // with any query values.
            return ExecuteAsync(
                getProductMapper,
                productService.GetProduct,
                parameter);
        }

        /// <summary>
        /// Gets Cross Sells for the current website
        /// </summary>
        /// <returns>The cross sell collection model</returns>
        [Route("~/api/v1/websites/current/crosssells", Name = "WebsiteCrossSellsV1")]
        [ResponseType(typeof(CrossSellCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetCrossSellsAsync()
        {
            // GetCrossSellCollection also serves the per-product route below, which passes a
            // product id string; here an empty string is passed, so no product is named.
            return ExecuteAsync(
                getCrossSellCollectionMapper,
                productService.GetCrossSellCollection,
                string.Empty);
        }

        /// <summary>
        /// Gets the cross sells for a single product
        /// </summary>
        /// <param name="productId">The id of the product</param>
        /// <returns>The cross sell collection model</returns>
        [Route("{productId}/crosssells" , Name = "ProductCrossSellsV1")]
        [ResponseType(typeof(CrossSellCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetCrossSellAsync(Guid productId)
        {
            // The Guid is turned into its string form so the same string-typed service method can
            // be reused.
            return ExecuteAsync(
                getCrossSellCollectionMapper,
                productService.GetCrossSellCollection,
                productId.ToString());
        }

        /// <summary>
        /// Gets pricing information about a single product
        /// </summary>
        /// <param name="productPriceModel">See the ProductPriceModel and the ProductPriceParameter model for a full list of parameters</param>
        /// <returns>The product pricing model</returns>
        [Route("{productId}/price")]
        [ResponseType(typeof(ProductPriceModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetPriceAsync([FromUri] ProductPriceParameter productPriceModel)
        {
            // The productId in the route and the query values are bound together into the price
            // parameter before it goes to GetProductPrices.
            return ExecuteAsync(
                getProductPriceMapper,
                productService.GetProductPrices,
                productPriceModel);
        }

        /// <summary>
        /// Get product availability for a product
        /// </summary>
        /// <param name="productAvailabilityParameter">The ProductAvailabilityParameter model for a full list of parameters</param>
        /// <returns>The product availability model</returns>
        [Route("{productId}/availability")]
        [ResponseType(typeof(ProductPriceModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetAvailabilityAsync([FromUri] ProductAvailabilityParameter productAvailabilityParameter)
        {
            // Route and query values are bound into ProductAvailabilityParameter the same way as
            // in the price action.
            return ExecuteAsync(
                getProductAvailabilityMapper,
                productService.GetProductAvailability,
                productAvailabilityParameter);
        }
        
        /// <summary>
        /// Gets product settings
        /// </summary>
        /// <returns>The product settings model</returns>
        [Route("~/api/v1/settings/products")]
        [ResponseType(typeof(ProductSettingsModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetSettingsAsync()
        {
            // Settings take no input, so an empty string fills the parameter slot of ExecuteAsync.
            return ExecuteAsync(
                this.getProductSettingsMapper,
                this.productService.GetSettings,
                string.Empty);
        }

        /// <summary>
        /// Batch gets products
        /// </summary>
        /// <param name="parameter">A collection of extended names</param>
        /// <returns>A collection of product DTOs</returns>
        [HttpPost]
        [Route("batchget", Name = "BatchGetProductsV1")]
        [ResponseType(typeof(List<ProductDto>))]
        public IHttpActionResult BatchGet([FromBody] BatchGetProductParameter parameter)
        {
            // A missing body or a missing name list gives a 400 response before any service call
            // is made.
            if (parameter?.ExtendedNames == null)
            {
                return this.BadRequest("ExtendedNames cannot be null");
            }

            // The response list, with one entry for each name in the request.
            var products = new List<ProductDto>();

            // A single lookup is made for all names with prices included; duplicates are removed
            // ignoring case, so ["ABC","abc","X1"] is queried as ["ABC","X1"].
            var productCollectionParameter = new GetProductCollectionParameter
            {
                ExtendedNames = parameter.ExtendedNames.Distinct(StringComparer.CurrentCultureIgnoreCase).ToList(),
                GetPrices = true
            };

            // Products returned by this first lookup are then matched back to each requested name.
            var productCollectionResult = this.productService.GetProductCollection(productCollectionParameter);
            var productDtos = new List<ProductDto>();
            // On a failed or empty result productDtos stays empty, so every name then matches
            // nothing and gets a null entry.
            if (productCollectionResult.ResultCode == ResultCode.Success && productCollectionResult.ProductDtos != null && productCollectionResult.ProductDtos.Count > 0)
            {
                productDtos = productCollectionResult.ProductDtos.ToList();
            }
            // Loops over the original list, not the de-duplicated one, so a name sent twice yields
            // two entries in request order.
            foreach (var extName in parameter.ExtendedNames)
            {
                // A product matches when any of seven identifier fields equals the name ignoring
                // case, so one name can match several products through different fields.
                var result = productDtos.Where(o => o.CustomerName.EqualsIgnoreCase(extName) || o.ERPNumber.EqualsIgnoreCase(extName) || o.Name.EqualsIgnoreCase(extName) || o.ManufacturerItem.EqualsIgnoreCase(extName) || o.Sku.EqualsIgnoreCase(extName) || o.UPCCode.EqualsIgnoreCase(extName) || o.Unspsc.EqualsIgnoreCase(extName));


                ProductDto productDto = null;
                // With no match the entry stays null, and with one match that product is used;
                // more than one match needs the second lookup below.
                if (result.Count() <= 1)
                {
                    if (result.Count() == 1)
                    {
                        productDto = result.First();
                    }
                }
                else
                {
                    // For an ambiguous name, for example "X1" being the Sku of one product and the
                    // ERPNumber of another, the service is asked again for only that name, first
                    // page, with prices.
                    var localProductParameter = new GetProductCollectionParameter
                    {
                        ExtendedNames = new List<string> { extName },
                        Page = 1,
                        GetPrices = true
                    };
                    var localProductCollectionResult = this.productService.GetProductCollection(localProductParameter);


                    if (localProductCollectionResult.ResultCode == ResultCode.Success && localProductCollectionResult.ProductDtos != null && localProductCollectionResult.ProductDtos.Count > 0)
                    {
                        // The first product of that narrower lookup is used; if it fails or is
                        // empty, the entry stays null.
                        productDto = localProductCollectionResult.ProductDtos.First();
                    }
                }
                // Nulls are added as well, so index i of the response always lines up with index i
                // of ExtendedNames.
                products.Add(productDto);
            }
            return Ok(products);

        }

        /// <summary>
        /// Gets available feeder data for the website
        /// </summary>
        /// <returns>The feeder data</returns>
        [HttpGet]
        [Route("feederData", Name = "ProductFeederData")]
        public IHttpActionResult GetFeederData()
        {
            // When the inherited feeder check returns false, the endpoint answers 404, as if it
            // did not exist.
            if (!this.GetFeederApisEnabled())
            {
                return this.NotFound();
            }

            // The current website decides which default category each product's path is built
            // from.
            var websiteId = SiteContext.Current.WebsiteDto.Id;
            // These services come from the dependency locator rather than the constructor; both
            // repositories share one unit of work.
            var pathBuilder = DependencyLocator.Current.GetInstance<ICatalogPathBuilder>();
            var unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
            var productRepository = unitOfWork.GetTypedRepository<IProductRepository>();
            var categoryRepository = unitOfWork.GetTypedRepository<ICategoryRepository>();

            // Only a page size of 100 is set, with no page number or filter, so at most that many
            // products are listed.
            var products = productService.GetProductCollection(new GetProductCollectionParameter { PageSize = 100 });

            // Each product becomes a pair of its id and a catalog URL path built from its default
            // category and the repository entity; Select is deferred, so these lookups run when
            // the response content is enumerated.
            return Ok(products.ProductDtos
                .Select(o => new { category = categoryRepository.GetDefaultCategory(o.Id, websiteId), product = o })
                .Select(o => new KeyValuePair<Guid, string>(o.product.Id, pathBuilder.MakeCatalogUrlPath(o.category, productRepository.Get(o.product.Id), null))));
        }
    }
}
