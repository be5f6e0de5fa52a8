/*
 * Prices a batch of products in one pricing pipeline call and returns one price DTO per requested
 * entry, in request order. Execute requires that the current website can see both products and
 * prices. It then calls GetProductPricingResult, which loads every requested product, applies the
 * requested configuration selections to its configuration data set and sends all of them to the
 * pipeline together. Execute walks the same entries again, reloading each product, checking that
 * its price may be shown and taking its DTO from the pipeline result unless the product needs a
 * quote. Any failing entry ends the whole call with an error, so no partial list is returned.
 */
namespace Jalnotec.Catalog.Services.Handlers
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using Jalnotec.Catalog.Services.Handlers.Helpers;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("GetProductPriceCollectionHandler")]
    public class GetProductPriceCollectionHandler : HandlerBase<GetProductPriceCollectionParameter, GetProductPriceCollectionResult>
    {
        protected readonly System.Lazy<IGetProductHandlerHelper> GetProductHandlerHelper;
        protected readonly System.Lazy<IPricingPipeline> PricingPipeline;

        public GetProductPriceCollectionHandler(
            System.Lazy<IPricingPipeline> pricingPipeline,
            System.Lazy<IGetProductHandlerHelper> getProductHandlerHelper,
            System.Lazy<IProductUtilities> productUtilities)
        {
            this.GetProductHandlerHelper = getProductHandlerHelper;
            this.PricingPipeline = pricingPipeline;
            this.ProductUtilities = productUtilities;
        }

        /// <summary>
        /// Held lazily like the fields, but as a protected settable property.
        /// </summary>
        protected System.Lazy<IProductUtilities> ProductUtilities { get; set; }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetProductPriceCollectionResult Execute(IUnitOfWork unitOfWork, GetProductPriceCollectionParameter parameter, GetProductPriceCollectionResult result)
        {
            // Either check failing returns the same NotLoggedIn error.
            if (!this.GetProductHandlerHelper.Value.CurrentWebSiteCanSeeProducts(unitOfWork) || !this.GetProductHandlerHelper.Value.CurrentWebsiteCanSeePrice(unitOfWork))
            {
                return this.CreateErrorServiceResult<GetProductPriceCollectionResult>(result, SubCode.NotLoggedIn, null);
            }

            var productDtos = new List<ProductPriceDto>();
            var productRepository = unitOfWork.GetTypedRepository<IProductRepository>();

            try
            {
                // Pricing runs for every entry before any per-product check below, so a product
                // later refused by CanShowPrice, or one that needs a quote, has already been sent
                // to the pipeline.
                var productPricingResult = this.GetProductPricingResult(parameter, productRepository);
                foreach (var priceParameter in parameter.ProductPriceParameter)
                {
                    // The product is loaded a second time here, after the pricing step already
                    // loaded it, and a null returns ProductNotFound.
                    var product = productRepository.Get(priceParameter.ProductId);
                    if (product == null)
                    {
                        return this.ProductNotFoundResult(result);
                    }

                    // One product whose price may not be shown fails the whole batch with a
                    // Forbidden message.
                    if (!this.GetProductHandlerHelper.Value.CanShowPrice(unitOfWork, product))
                    {
                        return this.CreateErrorServiceResult<GetProductPriceCollectionResult>(result, SubCode.NotLoggedIn, "Forbidden");
                    }

                    ProductPriceDto productResult;
                    if (this.ProductUtilities.Value.IsQuoteRequired(product))
                    {
                        // A quote-required product gets a DTO carrying only ProductId, and the
                        // pipeline's price for it is not used.
                        productResult = new ProductPriceDto { ProductId = product.Id };
                    }
                    else
                    {
                        // The priced DTO is found by matching the product id key in the pipeline
                        // result, and its ProductId is then set from the requested entry.
                        productResult = productPricingResult.ProductPriceDtos.First(o => o.Key == product.Id).Value;
                        productResult.ProductId = priceParameter.ProductId;
                    }

                    productDtos.Add(productResult);
                }
            }
            catch (DataException)
            {
                // A DataException, such as the one GetProductPricingResult throws for an unknown
                // product id, is turned into ProductNotFound.
                return this.ProductNotFoundResult(result);
            }
            result.ResultCode = ResultCode.Success;
            result.PricingResults = productDtos.AsReadOnly();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Builds the pricing request keyed by product id and throws DataException at the first
        /// unknown product id. Because of that, a request with any missing product never reaches
        /// the pipeline.
        /// </summary>
        protected virtual GetProductPricingResult GetProductPricingResult(GetProductPriceCollectionParameter parameter, IProductRepository productRepository)
        {
            var pricingServiceParameters = new Dictionary<Guid, PricingServiceParameter>();
            foreach (var productPriceCollectionParameter in parameter.ProductPriceParameter)
            {
                var product = productRepository.Get(productPriceCollectionParameter.ProductId);
                if (product == null)
                {
                    throw new DataException($"Product {productPriceCollectionParameter.ProductId} not found.");
                }

                var configDataSet = this.ProductUtilities.Value.GetConfigDataSet(product);

                // Selections are applied only when the product has a configuration data set with a
                // SectionOption table and the request sends a Configuration list. Otherwise the
                // data set goes to the pipeline unchanged.
                if (configDataSet != null && productPriceCollectionParameter.Configuration != null && configDataSet.Tables.Contains("SectionOption"))
                {
                    foreach (DataRow sectionOption in configDataSet.Tables["SectionOption"].Rows)
                    {
                        var sectionOptionId = (Guid)sectionOption["SectionOptionId"];
                        // Each row's Selected flag becomes whether its SectionOptionId is in the
                        // request. With Configuration {A}, row A is set true and row B false, so
                        // options absent from the request are cleared rather than left as they
                        // were.
                        sectionOption["Selected"] = productPriceCollectionParameter.Configuration.Contains(sectionOptionId);
                    }
                }

                // A blank unit of measure is sent as an empty string, and a missing QtyOrdered is
                // sent as 1.
                var productPricingServiceParameters = new PricingServiceParameter(product.Id)
                {
                    UnitOfMeasure = productPriceCollectionParameter.UnitOfMeasure.IsBlank() ? string.Empty : productPriceCollectionParameter.UnitOfMeasure,
                    QtyOrdered = productPriceCollectionParameter.QtyOrdered ?? 1,
                    ConfigDataSet = configDataSet
                };

                // A repeated product id keeps the parameters of its last entry.
                pricingServiceParameters[product.Id] = productPricingServiceParameters;
            }

            GetProductPricingParameter priceParameter;
            priceParameter = new GetProductPricingParameter(false)
            {
                PricingServiceParameters = pricingServiceParameters
            };

            // The pipeline result is passed to PipelineHelper.VerifyResults before it is returned
            // to Execute.
            var productPricingResult = this.PricingPipeline.Value.GetProductPricing(priceParameter);
            PipelineHelper.VerifyResults(productPricingResult);
            return productPricingResult;
        }

        protected virtual T ProductNotFoundResult<T>(T result) where T : ResultBase, new()
        {
            return this.CreateErrorServiceResult(result, SubCode.ProductNotFound, "Product Not Found");
        }
    }
}
