/*
 * Fetches real-time product prices when the pricing service setting is RealTime and the caller
 * asks for them. A request is built from the caller's pricing parameters, using the same keys as
 * the price DTOs. Products that already have a price not needing real-time pricing are removed
 * from that request. The service results are then either merged into the existing DTOs or replace
 * them outright.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;

namespace Jalnotec.RealTimePricing.Pipes
{
    public sealed class CalculateProductRealTimePricing : IPipe<GetProductPricingParameter, GetProductPricingResult>
    {
        private readonly Lazy<IRealTimePricingService> realTimePricingService;
        private readonly PricingSettings pricingSettings;
        private readonly IOrderLineUtilities orderLineUtilities;

        public CalculateProductRealTimePricing(Lazy<IRealTimePricingService> realTimePricingService, PricingSettings pricingSettings, IOrderLineUtilities orderLineUtilities)
        {
            this.realTimePricingService = realTimePricingService;
            this.pricingSettings = pricingSettings;
            this.orderLineUtilities = orderLineUtilities;
        }

        public int Order => 150;

        public GetProductPricingResult Execute(Jalnotec.Core.Interfaces.Data.IUnitOfWork unitOfWork, GetProductPricingParameter parameter, GetProductPricingResult result)
        {
            if (this.pricingSettings.Service != "RealTime" || !parameter.PerformRealTimePricing)
            {
                return result;
            }

            var serviceParameters = this.GetRealTimePricingParameter(parameter);
            var priceDtos = result.ProductPriceDtos;
            // The flag is true when earlier prices exist and at least one of them does not require
            // a real-time price. It controls both the pruning below and the choice between merging
            // and replacing later. For example, with DTO A needing a real-time price and DTO B
            // not, B is dropped from the request, and A's result is merged in while B's DTO stays
            // as it is.
            var flag = priceDtos != null && priceDtos.Any(o => !o.Value.RequiresRealTimePrice);

            if (flag)
            {
                foreach (var parameterPair in result.ProductPriceDtos.Where(o => !o.Value.RequiresRealTimePrice))
                {
                    if (serviceParameters.ProductPriceParameters.ContainsKey(parameterPair.Key))
                    {
                        serviceParameters.ProductPriceParameters.Remove(parameterPair.Key);
                    }
                }

                // When every requested product is already priced, the method returns without
                // calling the service.
                if (!serviceParameters.ProductPriceParameters.Any())
                {
                    return result;
                }
            }

            // When no products are requested, the service is not called.
            if (!serviceParameters.ProductPriceParameters.Any())
            {
                return result;
            }

            // The service instance is created lazily on this first use.
            var realTimePricingResult = realTimePricingService.Value.GetPricing(serviceParameters);
            // Errors are copied onto the result and the existing DTOs are left untouched.
            if (realTimePricingResult.ResultCode == Jalnotec.Core.Services.ResultCode.Error)
            {
                result.ResultCode = realTimePricingResult.ResultCode;
                result.SubCode = realTimePricingResult.SubCode;
                result.Messages = realTimePricingResult.Messages;
                return result;
            }

            if (flag)
            {
                // Each returned entry overwrites the DTO with the same key, or is added if the key
                // is new. This keeps the prices that did not need real-time pricing.
                foreach (var priceDtoPair in realTimePricingResult.RealTimePricingResults)
                {
                    if (result.ProductPriceDtos.ContainsKey(priceDtoPair.Key))
                    {
                        result.ProductPriceDtos[priceDtoPair.Key] = priceDtoPair.Value;
                    }
                    else
                    {
                        result.ProductPriceDtos.Add(priceDtoPair);
                    }
                }
            }
            else
            {
                // The whole dictionary is replaced. Existing DTOs whose keys are not in the
                // response are dropped, and a null ProductPriceDtos becomes the response
                // dictionary.
                result.ProductPriceDtos = realTimePricingResult.RealTimePricingResults;
            }

            return result;
        }

        private GetRealTimePricingParameter GetRealTimePricingParameter(GetProductPricingParameter parameter)
        {
            var realTimePricingParameter = new GetRealTimePricingParameter
            {
                ProductPriceParameters = new Dictionary<Guid, ProductPriceParameter>()
            };
            foreach (var servicePair in parameter.PricingServiceParameters)
            {
                var productPriceParameter = new ProductPriceParameter
                {
                    ProductId = servicePair.Value.ProductId.ToString(),
                    QtyOrdered = servicePair.Value.QtyOrdered,
                    UnitOfMeasure = servicePair.Value.UnitOfMeasure
                };
                // When an order line is attached, its quantity and unit of measure override the
                // parameter's own values, and its section options become the configuration.
                // Otherwise Configuration is left unset.
                if (servicePair.Value.OrderLine != null)
                {
                    productPriceParameter.QtyOrdered = servicePair.Value.OrderLine.QtyOrdered;
                    productPriceParameter.UnitOfMeasure = servicePair.Value.OrderLine.UnitOfMeasure;
                    productPriceParameter.Configuration = this.orderLineUtilities.GetSectionOptions(servicePair.Value.OrderLine).ToList();
                }

                // Requests are keyed by the pricing parameter's key. That key is what the pruning
                // and merging above match against ProductPriceDtos.
                realTimePricingParameter.ProductPriceParameters.Add(servicePair.Key, productPriceParameter);
            }

            return realTimePricingParameter;
        }
    }
}
