/*
 * Exposes the real-time pricing endpoint as a POST: the request body goes through the mapper to
 * the pricing service and back to an API model. The controller also overrides the shared execute
 * step so that a created response is returned as a plain 200 OK.
 */
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.RealTimePricing.WebApi.V1.ApiModels;
using Jalnotec.RealTimePricing.WebApi.V1.Mappers.Interfaces;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using System.Web.Http.Description;

namespace Jalnotec.RealTimePricing.WebApi.V1
{
    [Route("api/v1/realtimepricing")]
    public class RealTimePricingV1Controller : BaseApiController
    {
        private readonly IGetRealTimePricingMapper realTimePricingMapper;
        private readonly IRealTimePricingService realTimePricingService;

        public RealTimePricingV1Controller(
            ICookieManager cookieManager,
            IGetRealTimePricingMapper realTimePricingMapper,
            IRealTimePricingService realTimePricingService)
            : base(cookieManager)
        {
            this.realTimePricingMapper = realTimePricingMapper;
            this.realTimePricingService = realTimePricingService;
        }

        /// <summary>
        /// The route name matches the one the mapper uses to build the response Uri.
        /// </summary>
        [Route("", Name = "RealTimePricingV1")]
        [ResponseType(typeof(RealTimePricingModel))]
        [HttpPost]
        public Task<IActionResult> PostAsync(
            [FromBody] RealTimePricingParameter parameter)
        {
            return this.ExecuteAsync<IGetRealTimePricingMapper, RealTimePricingParameter, GetRealTimePricingParameter, GetRealTimePricingResult, RealTimePricingModel>(this.realTimePricingMapper, this.realTimePricingService.GetPricing, parameter);
        }

        public override IActionResult Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(TMapper mapper, System.Func<TServiceParameter, TServiceResult> serviceMethod, TApiParameter apiParameter) 
        {
            var result = base.Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(mapper, serviceMethod, apiParameter);
            // The check is on the exact type, so only a CreatedResult itself is rewritten; any
            // other result, including errors, is returned unchanged.
            if (result.GetType() != typeof(CreatedResult))
            {
                return result;
            }
        
            // Keeps the created result's body but answers 200 OK instead.
            var returnResult = this.Ok(((CreatedResult) result).Value);
        
            return returnResult;
        }
    }
}
