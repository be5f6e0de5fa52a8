/*
 * Exposes bill-to records over HTTP under api/v1/billtos, with list, single get, create and
 * partial update actions. Each action hands a mapper, the matching customer service method and its
 * bound input to the inherited ExecuteAsync, so the controller itself only picks those three per
 * action. The mappers and the service arrive through the constructor, and the cookie manager is
 * only forwarded to the base class. The RememberUserAuthorize attribute on the class applies to
 * every action.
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
    [RoutePrefix("api/v1/billtos")]
    public class BillTosV1Controller : BaseApiController
    {
        /// <summary>
        /// Each action uses exactly one of these mappers together with customerService; all are set
        /// once in the constructor and never replaced.
        /// </summary>
        private readonly ICustomerService customerService;
        private readonly IGetBillToCollectionMapper getBillToCollectionMapper;
        private readonly IGetBillToMapper getBillToMapper;
        private readonly IPostBillToMapper postBillToMapper;
        private readonly IPatchBillToMapper patchBillToMapper;

        /// <summary>
        /// The cookie manager is not kept here; it is only handed to BaseApiController.
        /// </summary>
        public BillTosV1Controller(ICookieManager cookieManager, ICustomerService customerService, IGetBillToCollectionMapper getBillToCollectionMapper, IGetBillToMapper getBillToMapper, IPostBillToMapper postBillToMapper, IPatchBillToMapper  patchBillToMapper  ) : base(cookieManager)
        {
            this.customerService = customerService;
            this.getBillToCollectionMapper = getBillToCollectionMapper;
            this.getBillToMapper = getBillToMapper;
            this.postBillToMapper = postBillToMapper;
            this.patchBillToMapper = patchBillToMapper;
        }

        [Route("", Name = "BillTosV1")]
        [ResponseType(typeof(BillToCollectionModel))]
        [HttpGet]
        public async Task<IHttpActionResult> GetCollectionAsync([FromUri] BillToCollectionParameter parameter)
        {
            // The type arguments name, in order, the mapper, the bound query input, the service
            // parameter, the service result and the returned model; ExecuteAsync receives the
            // mapper, the service method as a delegate and the raw input.
            return await this.ExecuteAsync<IGetBillToCollectionMapper, BillToCollectionParameter, GetBillToCollectionParameter, GetBillToCollectionResult, BillToCollectionModel>(this.getBillToCollectionMapper, this.customerService.GetBillToCollection, parameter);
        }

        [Route("{billToId}", Name = "BillToV1")]
        [ResponseType(typeof(BillToModel))]
        [HttpGet]
        public async Task<IHttpActionResult> GetAsync(string billToId)
        {
            // The id from the route is passed as a plain string, so turning it into a
            // GetBillToParameter is left to the mapper.
            return await this.ExecuteAsync<IGetBillToMapper, string, GetBillToParameter, GetBillToResult, BillToModel>(this.getBillToMapper, this.customerService.GetBillTo, billToId);
        }

        [Route("")]
        [ResponseType(typeof(BillToModel))]
        [HttpPost]
        public async Task<IHttpActionResult> PostAsync([FromBody] BillToModel billToModel)
        {
            // The posted BillToModel is both the input and, once the AddBillTo result is mapped
            // back, the response type.
            return await this.ExecuteAsync<IPostBillToMapper, BillToModel, AddBillToParameter, AddBillToResult, BillToModel>(this.postBillToMapper, this.customerService.AddBillTo, billToModel);
        }

        [Route("{billToId}")]
        [ResponseType(typeof(BillToModel))]
        [HttpPatch]
        public async Task<IHttpActionResult> PatchAsync(string billToId, [FromBody] BillToModel billToModel)
        {
            return await this.ExecuteAsync<IPatchBillToMapper, BillToModel, UpdateBillToParameter, UpdateBillToResult, BillToModel>(this.patchBillToMapper, this.customerService.UpdateBillTo, billToModel);
        }
    }
}
