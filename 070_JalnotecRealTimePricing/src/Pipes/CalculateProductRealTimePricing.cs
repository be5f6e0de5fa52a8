/*
 * Fetches product prices from the real-time pricing service for a product pricing request and
 * stores them on the result as price DTOs keyed like the request. It builds one request from the
 * caller's pricing parameters and leaves out products whose existing DTO says no real-time price
 * is needed. It skips the call when nothing remains. An error from the service is copied onto the
 * result; otherwise the returned prices either merge into the existing DTOs or replace them
 * outright.
 */
namespace Jalnotec.RealTimePricing.Pipes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;

    public sealed class CalculateProductRealTimePricing : IPipe<GetProductPricingParameter, GetProductPricingResult>
    {
        private readonly System.Lazy<IRealTimePricingService> RealTimePricingService;
        private readonly PricingSettings PricingSettings;
        private readonly IOrderLineUtilities OrderLineUtilities;

        public CalculateProductRealTimePricing(Lazy<IRealTimePricingService> realTimePricingService, PricingSettings pricingSettings, IOrderLineUtilities orderLineUtilities)
        {
            this.RealTimePricingService = realTimePricingService;
            this.PricingSettings = pricingSettings;
            this.OrderLineUtilities = orderLineUtilities;
        }

        public int Order
        {
            get
            {
                return 150;
            }
        }

        public GetProductPricingResult Execute(IUnitOfWork unitOfWork, GetProductPricingParameter parameter, GetProductPricingResult result)
        {
            // The configured service must be "RealTime" and the caller must also ask for real-time
            // pricing; otherwise earlier prices stand.
            if (this.PricingSettings.Service != "RealTime" || !parameter.PerformRealTimePricing)
            {
                return result;
            }

            GetRealTimePricingParameter realTimePricingParameter = this.GetRealTimePricingParameter(parameter);
            // True only when DTOs already exist and at least one is marked as not needing a
            // real-time price; a null dictionary counts as false.
            var overloadedParameters = result.ProductPriceDtos?.Any(o => o.Value.RequiresRealTimePrice == false) == true;

            GetRealTimePricingResult realTimePricingResult;
            if (overloadedParameters == true)
            {
                // Those products are dropped from the request so their existing prices are kept;
                // for example, with DTOs A (not needed) and B (needed) and a request for A, B and
                // C, only B and C are sent.
                foreach (var priceDto in result.ProductPriceDtos.Where(o => o.Value.RequiresRealTimePrice == false))
                {
                    if (realTimePricingParameter.ProductPriceParameters.ContainsKey(priceDto.Key))
                    {
                        realTimePricingParameter.ProductPriceParameters.Remove(priceDto.Key);
                    }
                }

                if (!realTimePricingParameter.ProductPriceParameters.Any())
                {
                    return result;
                }
            }

            // With no products to price, the service is not called.
            if (!realTimePricingParameter.ProductPriceParameters.Any())
            {
                return result;
            }

            realTimePricingResult = this.RealTimePricingService.Value.GetPricing(realTimePricingParameter);

            if (realTimePricingResult.ResultCode == ResultCode.Error)
            {
                result.ResultCode = realTimePricingResult.ResultCode;
                result.SubCode = realTimePricingResult.SubCode;
                result.Messages = realTimePricingResult.Messages;

                return result;
            }

            // In the merge case, returned entries overwrite or add to the existing DTOs, so
            // entries left out of the request, like A above, keep their earlier price.
            if (overloadedParameters == true)
            {
                foreach (var priceDto in realTimePricingResult.RealTimePricingResults)
                {
                    if (result.ProductPriceDtos.ContainsKey(priceDto.Key))
                    {
                        result.ProductPriceDtos[priceDto.Key] = priceDto.Value;
                    }
                    else
                    {
                        result.ProductPriceDtos.Add(priceDto);
                    }
                }
            }
            else
            {
                // With nothing to keep, the service's dictionary becomes the result's DTOs,
                // dropping any earlier entries it does not contain.
                result.ProductPriceDtos = realTimePricingResult.RealTimePricingResults;
            }

            return result;
        }

        private GetRealTimePricingParameter GetRealTimePricingParameter(GetProductPricingParameter parameter)
        {
            var realTimePricingParameter = new GetRealTimePricingParameter
            {
                ProductPriceParameters = new Dictionary<System.Guid, ProductPriceParameter>(),
            };

            foreach (var pricingParameter in parameter.PricingServiceParameters)
            {
                var productPriceParameter = new ProductPriceParameter
                {
                    ProductId = pricingParameter.Value.ProductId.ToString(),
                    QtyOrdered = pricingParameter.Value.QtyOrdered,
                    UnitOfMeasure = pricingParameter.Value.UnitOfMeasure,
                };

                // When an order line is attached, its quantity and unit of measure replace the
                // ones on the parameter, and its section options are sent as the configuration.
                if (pricingParameter.Value.OrderLine != null)
                {
                    productPriceParameter.QtyOrdered = pricingParameter.Value.OrderLine.QtyOrdered;
                    productPriceParameter.UnitOfMeasure = pricingParameter.Value.OrderLine.UnitOfMeasure;
                    productPriceParameter.Configuration = this.OrderLineUtilities.GetSectionOptions(pricingParameter.Value.OrderLine).ToList();
                }

                // Keys come straight from the caller's parameters, and these are the keys compared
                // with the DTO keys when products are left out of the request.
                realTimePricingParameter.ProductPriceParameters.Add(pricingParameter.Key, productPriceParameter);
            }

            return realTimePricingParameter;
        }
    }
}
