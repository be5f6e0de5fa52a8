/*
 * Prices the product being built when the caller asks for prices. It runs the pricing pipeline for
 * a single product and stores the price DTO on result.ProductDto.Pricing. It reads
 * result.IsSalesperson, set by CreateProductDto, and result.PricingUnitOfMeasure, set by
 * PopulateProductDtoUnitOfMeasure, so both must have run first. GetProductPricing is internal and
 * static so it can be called without the pipe. It decides whether pricing applies, builds the
 * pricing parameter from either an order line or the product context, and reports the outcome as a
 * code, subcode and message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    public sealed class PopulatePricing : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        private System.Lazy<IPricingPipeline> pricingPipeline;

        private Lazy<IProductUtilities> productUtilities;

        public PopulatePricing(System.Lazy<IPricingPipeline> pricingPipeline, System.Lazy<IProductUtilities> productUtilities)
        {
            this.pricingPipeline = pricingPipeline;
            this.productUtilities = productUtilities;
        }

        public int Order
        {
            get
            {
                return 1400;
            }
        }

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            if (!parameter.GetPrices)
            {
                return result;
            }

            (ResultCode resultCode, SubCode subCode, string message) = GetProductPricing(
                pricingPipeline.Value,
                productUtilities.Value,
                result.IsSalesperson,
                SiteContext.Current.CurrencyDto.CurrencyCode,
                result.PricingUnitOfMeasure,
                parameter.GetProductPriceParameter,
                parameter.Product,
                result.ProductDto);

            // Only an Error code turns the result into an error result. A success return,
            // including one where pricing was skipped, and any other code leave result unchanged.
            if (resultCode == ResultCode.Error)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, subCode, message);
            }

            return result;
        }

        internal static (ResultCode ResultCode, SubCode SubCode, string Message) GetProductPricing(IPricingPipeline pricingPipeline, IProductUtilities productUtilities, bool isSalesperson, string currencyCode, string pricingUnitOfMeasure, GetProductPriceParameter getProductPriceParameter, Product product, ProductDto productDto)
        {
            OrderLine orderLine = getProductPriceParameter?.OrderLine;
            // With no order line, a product that may not show its price gets no pricing; an order
            // line overrides CanShowPrice.
            if (!productDto.CanShowPrice && orderLine == null)
            {
                return (ResultCode.Success, SubCode.None, string.Empty);
            }

            // A quote-required product is priced only for an order line, and then only for a
            // salesperson or when the order's status is QuoteProposed or JobAccepted. Every skip
            // still reports success, with Pricing left as it was.
            if (productDto.QuoteRequired)
            {
                if (orderLine == null)
                {
                    return (ResultCode.Success, SubCode.None, string.Empty);
                }

                if (!isSalesperson && orderLine.CustomerOrder.Status != "QuoteProposed" && orderLine.CustomerOrder.Status != "JobAccepted")
                {
                    return (ResultCode.Success, SubCode.None, string.Empty);
                }
            }

            // An order line supplies its own order and line data. Otherwise the unit of measure,
            // the quantity (1 when none is given), the configuration data set and the currency
            // come from the request context.
            PricingServiceParameter pricingServiceParameter = getProductPriceParameter?.OrderLine != null
                ? new PricingServiceParameter(product.Id)
                {
                    CustomerOrderId = getProductPriceParameter.OrderLine.CustomerOrderId,
                    OrderLine = getProductPriceParameter.OrderLine,
                    Product = product
                }
                : new PricingServiceParameter(product.Id)
                {
                    Product = product,
                    UnitOfMeasure = pricingUnitOfMeasure,
                    QtyOrdered = getProductPriceParameter?.QtyOrdered ?? 1M,
                    ConfigDataSet = productUtilities.UpdateConfigDataSet(product, getProductPriceParameter?.Configuration),
                    CurrencyCode = currencyCode
                };

            // The pipeline takes a map of requests. This one holds a single entry under a fresh
            // Guid, so the first value in ProductPriceDtos is this product's price.
            GetProductPricingResult productPricingResult = pricingPipeline.GetProductPricing(new GetProductPricingParameter(false)
            {
                PricingServiceParameters = new Dictionary<Guid, PricingServiceParameter>
                {
                    { Guid.NewGuid(), pricingServiceParameter }
                }
            });

            if (productPricingResult.ResultCode != ResultCode.Success)
            {
                return (productPricingResult.ResultCode, productPricingResult.SubCode, productPricingResult.Message);
            }

            productDto.Pricing = productPricingResult.ProductPriceDtos.First().Value;

            return (ResultCode.Success, SubCode.None, string.Empty);
        }
    }
}
