/*
 * Exposes the product inventory check as a POST endpoint. ExecuteAsync is handed the injected
 * mapper, the inventory service's GetInventory method and the request body, and runs them through
 * the base controller's pipeline. The Execute override turns a Created result into a plain OK
 * carrying the same RealTimeInventoryModel. The lookup therefore answers with 200 and any other
 * result is left alone.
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
    [Route("api/v1/realtimeinventory")]
    public class RealTimeInventoryV1Controller : BaseApiController
    {
        private readonly IGetRealTimeInventoryMapper _realTimeInventoryMapper;
        private readonly IRealTimeInventoryService _realTimeInventoryService;

        public RealTimeInventoryV1Controller(
            ICookieManager cookieManager,
            IGetRealTimeInventoryMapper realTimeInventoryMapper,
            IRealTimeInventoryService realTimeInventoryService) : base(cookieManager)
        {
            this._realTimeInventoryMapper = realTimeInventoryMapper;
            this._realTimeInventoryService = realTimeInventoryService;
        }

        [Route("", Name = "RealTimeInventoryV1")]
        [ResponseType(typeof(RealTimeInventoryModel))]
        [HttpPost]
        public Task<IHttpActionResult> PostAsync([FromBody]RealTimeInventoryParameter parameter)
        {
            // The expand query string is read later by the mapper from the request, so it does not
            // appear in the body parameter.
            return this.ExecuteAsync(_realTimeInventoryMapper, _realTimeInventoryService.GetInventory, parameter);
        }

        public override IHttpActionResult Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(
            TMapper mapper,
            System.Func<TServiceParameter, TServiceResult> serviceMethod,
            TApiParameter apiParameter)
        {
            IHttpActionResult actionResult = base.Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(mapper, serviceMethod, apiParameter);
            // The exact runtime type is compared, so only
            // CreatedNegotiatedContentResult<TApiResult> is rewritten to Ok with its Content.
            // Errors and any other result type, including subclasses, are returned unchanged.
            return actionResult.GetType() != typeof(System.Web.Http.Results.CreatedNegotiatedContentResult<TApiResult>) ? actionResult : this.Ok(((System.Web.Http.Results.CreatedNegotiatedContentResult<TApiResult>)actionResult).Content);
        }
    }
}
