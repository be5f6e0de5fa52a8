/*
 * Exposes the cart inventory check as a POST endpoint. ExecuteAsync is handed the injected mapper,
 * the cart inventory service method and the request body, and runs them through the base
 * controller's pipeline. The Execute override then turns a Created result into a plain OK carrying
 * the same content. The client therefore gets a 200 response with RealTimeCartInventoryModel, and
 * any other result passes through unchanged.
 */
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.RealTimeInventory.Services;
using Jalnotec.RealTimeInventory.WebApi.V1.ApiModels;
using Jalnotec.RealTimeInventory.WebApi.V1.Mappers.Interfaces;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace Jalnotec.RealTimeInventory.WebApi.V1
{
    [Route("api/v1/realtimecartinventory")]
    public class RealTimeCartInventoryV1Controller : BaseApiController
    {
        private readonly IGetRealTimeCartInventoryMapper _realTimeCartInventoryMapper;
        private readonly IRealTimeCartInventoryService _realTimeCartInventoryService;

        public RealTimeCartInventoryV1Controller(
            ICookieManager cookieManager,
            IGetRealTimeCartInventoryMapper realTimeCartInventoryMapper,
            IRealTimeCartInventoryService realTimeCartInventoryService) : base(cookieManager)
        {
            this._realTimeCartInventoryMapper = realTimeCartInventoryMapper;
            this._realTimeCartInventoryService = realTimeCartInventoryService;
        }

        [Route("", Name = "RealTimeCartInventoryV1")]
        [ResponseType(typeof(RealTimeCartInventoryModel))]
        [HttpPost]
        public Task<IHttpActionResult> PostAsync([FromBody]RealTimeCartInventoryParameter parameter)
        {
            // The service method is passed as a delegate, so the base pipeline runs it between the
            // mapper's MapParameter and MapResult steps.
            return this.ExecuteAsync(_realTimeCartInventoryMapper, _realTimeCartInventoryService.GetCartInventory, parameter);
        }

        public override IHttpActionResult Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(
            TMapper mapper,
            System.Func<TServiceParameter, TServiceResult> serviceMethod,
            TApiParameter apiParameter)
        {
            IHttpActionResult actionResult = base.Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(mapper, serviceMethod, apiParameter);
            // The comparison uses the exact runtime type, so only
            // CreatedNegotiatedContentResult<TApiResult> is unwrapped and its Content re-sent
            // through Ok. Errors, subclasses and other results are returned as they are.
            return actionResult.GetType() != typeof(System.Web.Http.Results.CreatedNegotiatedContentResult<TApiResult>) ? actionResult : this.Ok(((System.Web.Http.Results.CreatedNegotiatedContentResult<TApiResult>)actionResult).Content);
        }
    }
}
