/*
 * Exposes invoice endpoints under api/v1/invoices: a filtered, paged list, one invoice by id, and
 * a share action. Each action hands a mapper, a service method and the raw request input to a
 * base-class Execute or ExecuteAsync helper. The five type arguments follow the mapper's
 * signatures: MapParameter's input and output, then MapResult's input and output. So the mapper
 * turns API input into a service parameter, and the service result back into an API model. No
 * action calls a service directly, and the controller keeps no state beyond its injected
 * dependencies.
 */
using System.ComponentModel;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Jalnotec.Core.Attributes;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Email.Services;
using Jalnotec.Email.Services.Parameters;
using Jalnotec.Email.Services.Results;
using Jalnotec.Email.WebApi.V1.ApiModels;
using Jalnotec.Invoice.Services;
using Jalnotec.Invoice.Services.Parameters;
using Jalnotec.Invoice.Services.Results;
using Jalnotec.Invoice.WebApi.V1.ApiModels;
using Jalnotec.Invoice.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Invoice.WebApi.V1
{
    [RememberUserAuthorize]
    [Route("api/v1/invoices")]
    public class InvoicesV1Controller : BaseApiController
    {
        private readonly IInvoiceService invoiceService;
        private readonly IGetInvoiceCollectionMapper getInvoiceCollectionMapper;
        private readonly IGetInvoiceMapper getInvoiceMapper;
        private readonly Mappers.PostShareInvoiceMapper postShareInvoiceMapper;
        private readonly IShareEntityService shareEntityService;

        public InvoicesV1Controller(
            ICookieManager cookieManager,
            IInvoiceService invoiceService,
            IGetInvoiceCollectionMapper getInvoiceCollectionMapper,
            IGetInvoiceMapper getInvoiceMapper,
            Mappers.PostShareInvoiceMapper postShareInvoiceMapper,
            IShareEntityService shareEntityService)
            : base(cookieManager)
        {
            this.invoiceService = invoiceService;
            this.getInvoiceCollectionMapper = getInvoiceCollectionMapper;
            this.getInvoiceMapper = getInvoiceMapper;
            this.postShareInvoiceMapper = postShareInvoiceMapper;
            this.shareEntityService = shareEntityService;
        }

        /// <summary>
        /// GetInvoiceCollectionMapper passes the route name InvoicesV1 to UrlHelper.Link to build
        /// the current, previous and next page links, so renaming this route breaks those links.
        /// </summary>
        [Route("", Name = "InvoicesV1")]
        [System.Web.Http.Description.ResponseType(typeof(InvoiceCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetCollectionAsync([System.Web.Http.FromUri]InvoiceCollectionParameter parameter)
        {
            return this.ExecuteAsync<IGetInvoiceCollectionMapper, InvoiceCollectionParameter, GetInvoiceCollectionParameter, GetInvoiceCollectionResult, InvoiceCollectionModel>
            (this.getInvoiceCollectionMapper, this.invoiceService.GetInvoiceCollection, parameter);
        }

        [Route("{invoiceId}", Name = "InvoiceV1")]
        [System.Web.Http.Description.ResponseType(typeof(InvoiceModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetAsync(string invoiceId)
        {
            // Here the API input is the invoice id string itself, so the mapper receives it as-is
            // rather than a parameter object.
            return this.ExecuteAsync<IGetInvoiceMapper, string, GetInvoiceParameter, GetInvoiceResult, InvoiceModel>
            (this.getInvoiceMapper, this.invoiceService.GetInvoice, invoiceId);
        }

        [HttpPost]
        [Route("shareinvoice")]
        [System.Web.Http.Description.ResponseType(typeof(ShareEntityModel))]
        public IHttpActionResult Post([FromBody]ShareEntityModel shareEntityModel)
        {
            // Unlike the two GET actions, this one uses the synchronous Execute and a concrete
            // mapper class instead of an interface.
            return this.Execute<Mappers.PostShareInvoiceMapper, ShareEntityModel, ShareEntityParameter, ShareEntityResult, ShareEntityModel>(
                this.postShareInvoiceMapper,
                this.shareEntityService.ShareEntity,
                shareEntityModel);
        }
    }
}
