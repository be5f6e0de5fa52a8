namespace Jalnotec.RealTimePricing.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.RealTimePricing.WebApi.V1.ApiModels;

    /// <summary>
    /// Maps the GetRealTimePricing API's request to its service parameter and the service result to the API model.
    /// </summary>
    public interface IGetRealTimePricingMapper : IWebApiMapper<RealTimePricingParameter, GetRealTimePricingParameter, GetRealTimePricingResult, RealTimePricingModel>
    {
    }
}
