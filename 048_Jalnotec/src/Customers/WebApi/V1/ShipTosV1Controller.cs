/*
 * Exposes the ship-tos nested under a bill-to through api/v1/billtos/{billToId}/shiptos, with
 * list, single get, create and partial update actions. As in the bill-to controller, each action
 * passes a mapper, the matching ICustomerService method and its bound input to the inherited
 * ExecuteAsync. The constructor is the only place the mappers and service are set, and the cookie
 * manager goes straight to the base class. Every action falls under the RememberUserAuthorize
 * attribute on the class.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Core.Attributes;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Customers.Services;
using Jalnotec.Customers.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Customers.WebApi.V1.ApiModels;
using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Customers.WebApi.V1
{
    [RememberUserAuthorize]
    [RoutePrefix("api/v1/billtos/{billToId}/shiptos")]
    public class ShipTosV1Controller : BaseApiController
    {
        private readonly ICustomerService customerService;
        private readonly IGetShipToCollectionMapper getShipToCollectionMapper;
        private readonly IGetShipToMapper getShipToMapper;
        private readonly IPostShipToMapper postShipToMapper;
        private readonly IPatchShipToMapper patchShipToMapper;

        public ShipTosV1Controller(
            ICookieManager cookieManager,
            ICustomerService customerService,
            IGetShipToCollectionMapper getShipToCollectionMapper,
            IGetShipToMapper getShipToMapper,
            IPostShipToMapper postShipToMapper,
            IPatchShipToMapper patchShipToMapper) : base(cookieManager)
        {
            this.customerService = customerService;
            this.getShipToCollectionMapper = getShipToCollectionMapper;
            this.getShipToMapper = getShipToMapper;
            this.postShipToMapper = postShipToMapper;
            this.patchShipToMapper = patchShipToMapper;
        }

        [Route("", Name = "ShipTosV1")]
        [ResponseType(typeof(ShipToCollectionModel))]
        [HttpGet]
        public async Task<IHttpActionResult> GetCollectionAsync([FromUri] ShipToCollectionParameter apiParameter)
        {
            // The query string is bound into ShipToCollectionParameter, and the mapper's type
            // arguments pair it with the service's GetShipToCollectionParameter and
            // GetShipToCollectionResult.
            return await this.ExecuteAsync<IGetShipToCollectionMapper, ShipToCollectionParameter, GetShipToCollectionParameter, GetShipToCollectionResult, ShipToCollectionModel>(this.getShipToCollectionMapper, this.customerService.GetShipToCollection, apiParameter);
        }

        [Route("{shipToId}", Name = "ShipToV1")]
        [ResponseType(typeof(ShipToModel))]
        [HttpGet]
        public async Task<IHttpActionResult> GetAsync(string billToId, string shipToId)
        {
            // The string type argument matches shipToId, the value handed to ExecuteAsync as the
            // input.
            return await this.ExecuteAsync<IGetShipToMapper, string, GetShipToParameter, GetShipToResult, ShipToModel>(this.getShipToMapper, this.customerService.GetShipTo, shipToId);
        }

        [Route("")]
        [ResponseType(typeof(ShipToModel))]
        [HttpPost]
        public async Task<IHttpActionResult> PostAsync(string billToId, [FromBody] ShipToModel shipToModel)
        {
            // The posted ShipToModel is mapped to AddShipToParameter, and the AddShipToResult is
            // mapped back to a ShipToModel for the response.
            return await this.ExecuteAsync<IPostShipToMapper, ShipToModel, AddShipToParameter, AddShipToResult, ShipToModel>(this.postShipToMapper, this.customerService.AddShipTo, shipToModel);
        }

        [Route("{shipToId}")]
        [ResponseType(typeof(ShipToModel))]
        [HttpPatch]
        public async Task<IHttpActionResult> PatchAsync(string billToId, string shipToId, [FromBody] ShipToModel shipToModel)
        {
            // The body goes through UpdateShipToParameter to UpdateShipTo, and the
            // UpdateShipToResult comes back as a ShipToModel.
            return await this.ExecuteAsync<IPatchShipToMapper, ShipToModel, UpdateShipToParameter, UpdateShipToResult, ShipToModel>(this.patchShipToMapper, this.customerService.UpdateShipTo, shipToModel);
        }
    }
}
