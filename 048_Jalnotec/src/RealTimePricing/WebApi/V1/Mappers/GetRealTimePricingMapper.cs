/*
 * Converts between the real-time pricing API shapes and the service's parameter and result.
 * Requests gain a generated key per product, and results are flattened back into a list with a
 * link to the endpoint.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.RealTimePricing.WebApi.V1.ApiModels;
using Jalnotec.RealTimePricing.WebApi.V1.Mappers.Interfaces;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;

namespace Jalnotec.RealTimePricing.WebApi.V1.Mappers
{
    public class GetRealTimePricingMapper : IGetRealTimePricingMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetRealTimePricingMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper            = urlHelper;
        }

        public virtual GetRealTimePricingParameter MapParameter(RealTimePricingParameter apiParameter, HttpRequestMessage request)
        {
            // Each product parameter is keyed by a fresh Guid, so identical entries stay separate;
            // the list must not be null, or ToDictionary throws.
            return new GetRealTimePricingParameter
                       {
                           ProductPriceParameters = apiParameter.ProductPriceParameters.ToDictionary(productPriceParameter => System.Guid.NewGuid())
                       };
        }

        public virtual RealTimePricingModel MapResult(GetRealTimePricingResult serviceResult, HttpRequestMessage request)
        {
            var model = new RealTimePricingModel
                            {
                                RealTimePricingResults = new Collection<ProductPriceDto>()
                            };

            // Only the result values are kept, in the dictionary's enumeration order. Each DTO is
            // edited in place, so a null UnitOfMeasure goes out as an empty string.
            foreach (var productPriceDto in serviceResult.RealTimePricingResults.Values)
            {
                productPriceDto.UnitOfMeasure = productPriceDto.UnitOfMeasure ?? string.Empty;
                model.RealTimePricingResults.Add(productPriceDto);
            }

            model.Uri = this.UrlHelper.Link("RealTimePricingV1", null, request);

            return model;
        }
    }
}
