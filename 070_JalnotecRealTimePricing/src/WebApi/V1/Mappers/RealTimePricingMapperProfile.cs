/*
 * Registers AutoMapper maps from the v1 API parameter to the service parameter, and from the
 * service result to the API model.
 */
namespace Jalnotec.RealTimePricing.WebApi.V1.Mappers
{
    using AutoMapper;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.RealTimePricing.WebApi.V1.ApiModels;

    public class RealTimePricingMapperProfile : Profile
    {
    protected override void Configure()
        {
            this.CreateMap<RealTimePricingParameter, GetRealTimePricingParameter>();
            this.CreateMap<GetRealTimePricingResult, RealTimePricingModel>();
        }
    }
}
