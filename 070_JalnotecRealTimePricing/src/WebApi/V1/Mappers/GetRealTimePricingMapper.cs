/*
 * Converts between the v1 API request and response types and the real-time pricing service's
 * parameter and result types. MapParameter builds the service parameter from the posted product
 * list. MapResult flattens the service's keyed prices into a plain collection and attaches the
 * link to the endpoint's route.
 */
namespace Jalnotec.RealTimePricing.WebApi.V1.Mappers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.RealTimePricing.WebApi.V1.ApiModels;
    using Jalnotec.RealTimePricing.WebApi.V1.Mappers.Interfaces;

    public class GetRealTimePricingMapper : IGetRealTimePricingMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetRealTimePricingMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetRealTimePricingParameter MapParameter(RealTimePricingParameter apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = new GetRealTimePricingParameter();

            ////Real Time Pricing v1 API doesn't support identifying which price was for which product or any values other than final price
            IDictionary<Guid, ProductPriceParameter> map = apiParameter.ProductPriceParameters.ToDictionary(productPriceParameter => Guid.NewGuid());

            serviceParameter.ProductPriceParameters = map;

            return serviceParameter;
        }

        public virtual RealTimePricingModel MapResult(GetRealTimePricingResult serviceResult, HttpRequestMessage request)
        {
            var result = new RealTimePricingModel
            {
                RealTimePricingResults = new System.Collections.ObjectModel.Collection<ProductPriceDto>()
            };

            foreach (var price in serviceResult.RealTimePricingResults.Values)
            {
                // Null units of measure become empty strings. The same DTO instances from the
                // service result are added, not copies, so the result's own prices are changed as
                // well.
                price.UnitOfMeasure = price.UnitOfMeasure ?? string.Empty;
                result.RealTimePricingResults.Add(price);
            }

            // The Uri points at the controller's named route RealTimePricingV1, with no route
            // values.
            result.Uri = this.UrlHelper.Link("RealTimePricingV1", null, request);

            return result;
        }
    }
}
