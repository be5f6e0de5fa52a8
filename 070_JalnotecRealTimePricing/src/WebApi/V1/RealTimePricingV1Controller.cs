/*
 * Exposes real-time pricing as a POST endpoint at api/v1/realtimepricing. The request body, the
 * mapper and the pricing service's GetPricing method are handed to the base controller's execution
 * pipeline. The Execute override then rewrites a 201 Created result into a 200 OK that carries the
 * same model.
 */
namespace Jalnotec.RealTimePricing.WebApi.V1
{
    using System.Threading.Tasks;
    using System.Web.Http;
    using System.Web.Http.Description;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.Websites;
    using Jalnotec.Core.WebApi;
    using Jalnotec.RealTimePricing.WebApi.V1.ApiModels;
    using Jalnotec.RealTimePricing.WebApi.V1.Mappers.Interfaces;

    [RoutePrefix("api/v1/realtimepricing")]
    public class RealTimePricingV1Controller : BaseApiController
    {
        private readonly IGetRealTimePricingMapper realTimePricingMapper;
        private readonly IRealTimePricingService realTimePricingService;

        public RealTimePricingV1Controller(ICookieManager cookieManager, IGetRealTimePricingMapper realTimePricingMapper, IRealTimePricingService realTimePricingService)
            : base(cookieManager)
        {
            this.realTimePricingMapper = realTimePricingMapper;
            this.realTimePricingService = realTimePricingService;
        }

        ////This method actually executes a getRealTimePricing to return the real time pricing
        [Route("", Name = "RealTimePricingV1")]
        [ResponseType(typeof(RealTimePricingModel))]
        [HttpPost]
        public Task<IHttpActionResult> PostAsync([FromBody] RealTimePricingParameter parameter)
        {
            // The five type arguments fix the pipeline: the API parameter goes through the mapper
            // to the service parameter, GetPricing turns that into a service result, and the
            // result is mapped back to RealTimePricingModel.
            return this.ExecuteAsync<IGetRealTimePricingMapper, RealTimePricingParameter, GetRealTimePricingParameter, GetRealTimePricingResult, RealTimePricingModel>(this.realTimePricingMapper, this.realTimePricingService.GetPricing, parameter);
        }

        public override IHttpActionResult Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(TMapper mapper, System.Func<TServiceParameter, TServiceResult> serviceMethod, TApiParameter apiParameter)
        {
            var result = base.Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(mapper, serviceMethod, apiParameter);

            // The exact-type check matches only CreatedNegotiatedContentResult of TApiResult, and
            // any other result, such as an error, is returned unchanged. For example, a Created
            // result holding a RealTimePricingModel leaves as Ok with that same model.
            return result.GetType() == typeof(System.Web.Http.Results.CreatedNegotiatedContentResult<TApiResult>)
                ? Ok(((System.Web.Http.Results.CreatedNegotiatedContentResult<TApiResult>)result).Content)
                : result;
        }
    }
}
