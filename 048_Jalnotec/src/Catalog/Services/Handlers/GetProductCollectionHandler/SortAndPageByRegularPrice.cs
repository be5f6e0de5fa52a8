/*
 * Sorts a product collection by unit regular price and cuts out the requested page. It acts only
 * when the pricing service is not "List Price" and the sort code is 4 (ascending) or 5
 * (descending). If sort options exist but none matches the requested code, it pages without
 * sorting. With real-time pricing on, it first fetches prices for every product through the lazily
 * created pricing pipeline. If that call fails, it returns an error result instead of continuing.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("SortAndPageByRegularPrice")]
    public sealed class SortAndPageByRegularPrice : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        /// <summary>
        /// Lazy defers creating the pricing pipeline until a real-time price lookup is actually
        /// needed.
        /// </summary>
        private readonly Lazy<IPricingPipeline> pricingPipeline;

        public SortAndPageByRegularPrice(Lazy<IPricingPipeline> pricingPipeline)
        {
            this.pricingPipeline = pricingPipeline;
        }

        public override int Order
        {
            get
            {
                return 1200;
            }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            if (result.GetProductSettingsResult.PricingService == "List Price")
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (!(parameter.Sort.EqualsIgnoreCase("4") || parameter.Sort.EqualsIgnoreCase("5")))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A null SortOptions skips this check, so sorting still goes ahead.
            if (result.SortOptions != null && result.SortOptions.All(so => so.SortType != parameter.Sort))
            {
                result.ProductDtos = ApplyPaging(result.ProductDtos, result.Page, result.PageSize);

                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            IOrderedEnumerable<ProductDto> productDtos;
            if (result.GetProductSettingsResult.RealTimePricing)
            {
                // One pricing entry is built per product, keyed by product id, so a single
                // pipeline call prices the whole collection.
                var getProductPricingParameter = new GetProductPricingParameter(true)
                {
                    PricingServiceParameters = result.ProductDtos.ToDictionary(
                                          o => o.Id,
                                          o => new PricingServiceParameter(o.Id))
                };

                var productPricingResult = this.pricingPipeline.Value.GetProductPricing(getProductPricingParameter);

                // On failure the error result is returned at once and the next handler is not
                // called.
                if (productPricingResult.ResultCode != ResultCode.Success)
                {
                    return CreateErrorServiceResult(result, productPricingResult.SubCode, productPricingResult.Message);
                }

                foreach (var productDto in result.ProductDtos)
                {
                    // Products missing from the pricing result keep whatever Pricing they already
                    // had.
                    if (productPricingResult.ProductPriceDtos.TryGetValue(productDto.Id, out var pricingPipelineProduct))
                    {
                        productDto.Pricing = pricingPipelineProduct;
                    }
                }
            }

            // Products whose price cannot be shown or that have no pricing get int.MaxValue
            // ascending and int.MinValue descending, so they end up last in both directions.
            productDtos = parameter.Sort.EqualsIgnoreCase("4") ?
                result.ProductDtos.OrderBy(sp => (!sp.CanShowPrice || sp.Pricing == null) ? int.MaxValue : (decimal)sp.Pricing.UnitRegularPrice) :
                result.ProductDtos.OrderByDescending(sp => (!sp.CanShowPrice || sp.Pricing == null) ? int.MinValue : (decimal)sp.Pricing.UnitRegularPrice);

            result.ProductDtos = ApplyPaging(productDtos, result.Page, result.PageSize);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Page is 1-based: page 3 with size 20 skips 40 products and takes the next 20, and a page
        /// past the end yields an empty list.
        /// </summary>
        private static ReadOnlyCollection<ProductDto> ApplyPaging(IEnumerable<ProductDto> productDtos, int page, int pageSize)
        {
            return productDtos.Skip((page - 1) * pageSize).Take(pageSize).ToList().AsReadOnly();
        }
    }
}
