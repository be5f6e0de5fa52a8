/*
 * Registers AutoMapper maps from the API request to the service parameter and from the service
 * result to the API response model.
 */
using AutoMapper;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.RealTimePricing.WebApi.V1.ApiModels;

namespace Jalnotec.RealTimePricing.WebApi.V1.Mappers
{
    public class RealTimePricingMapperProfile : Profile
    {
        public RealTimePricingMapperProfile()
        {
            this.CreateMap<RealTimePricingParameter, GetRealTimePricingParameter>();
            this.CreateMap<GetRealTimePricingResult, RealTimePricingModel>();
        }
    }
}
