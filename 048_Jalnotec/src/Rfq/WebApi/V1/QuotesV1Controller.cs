/*
 * Exposes quote endpoints under api/v1/quotes plus a quote settings endpoint. Each action hands a
 * mapper, a quote service method and its raw input to the base class's ExecuteAsync. The type
 * arguments name, in order, the mapper, the API input, the service parameter, the service result
 * and the returned model. They match each mapper's MapParameter and MapResult signatures.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Core.Attributes;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi;
using Jalnotec.Rfq.Services;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Rfq.WebApi.V1.ApiModels;
using Jalnotec.Rfq.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Rfq.WebApi.V1
{
    /// <summary>
    /// Every action needs the RememberUserAuthorize check; the route prefix applies to all actions
    /// but the settings one.
    /// </summary>
    [RememberUserAuthorize]
    [Route("api/v1/quotes")]
    public class QuotesV1Controller : BaseApiController
    {
        /// <summary>
        /// Injected mappers, each paired with one action below; the quote service supplies every
        /// service call.
        /// </summary>
        private readonly IQuoteService quoteService;
        private readonly IGetQuoteMapper getQuoteMapper;
        private readonly IGetQuoteCollectionMapper getQuoteCollectionMapper;
        private readonly IPostQuoteMapper postQuoteMapper;
        private readonly IPatchQuoteMapper patchQuoteMapper;
        private readonly IDeleteQuoteMapper deleteQuoteMapper;
        private readonly IPostMessageMapper _postRfqMessageMapper;
        private readonly IGetQuoteSettingsMapper _getQuoteSettingsMapper;

        /// <summary>
        /// The cookie manager goes to BaseApiController; the rest are kept for the actions.
        /// </summary>
        public QuotesV1Controller(
            ICookieManager cookieManager,
            IQuoteService quoteService,
            IGetQuoteMapper getQuoteMapper,
            IGetQuoteCollectionMapper getQuoteCollectionMapper,
            IPostQuoteMapper postQuoteMapper,
            IPatchQuoteMapper patchQuoteMapper,
            IDeleteQuoteMapper deleteQuoteMapper,
            IPostMessageMapper postRfqMessageMapper,
            IGetQuoteSettingsMapper getQuoteSettingsMapper)
            : base(cookieManager)
        {
            this.quoteService = quoteService;
            this.getQuoteMapper = getQuoteMapper;
            this.getQuoteCollectionMapper = getQuoteCollectionMapper;
            this.postQuoteMapper = postQuoteMapper;
            this.patchQuoteMapper = patchQuoteMapper;
            this.deleteQuoteMapper = deleteQuoteMapper;
            _postRfqMessageMapper = postRfqMessageMapper;
            _getQuoteSettingsMapper = getQuoteSettingsMapper;
        }

        /// <summary>
        /// The "~" prefix bypasses api/v1/quotes, so this action answers GET api/v1/settings/quote.
        /// </summary>
        [Route("~/api/v1/settings/quote", Name = "QuoteSettingsV1")]
        [ResponseType(typeof(QuoteSettingsModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetSettingsAsync()
        {
            // No request input exists, so an empty string fills the API input slot.
            return this.ExecuteAsync<IGetQuoteSettingsMapper, string, GetSettingsParameter, GetQuoteSettingsResult, QuoteSettingsModel>(this._getQuoteSettingsMapper, this.quoteService.GetSettings, string.Empty);
        }

        /// <summary>
        /// The name "QuotesV1" is the link the collection mapper writes into its Uri.
        /// </summary>
        [Route("", Name = "QuotesV1")]
        [ResponseType(typeof(QuoteCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetCollectionAsync([FromUri] QuoteCollectionParameter quoteParameter)
        {
            return this.ExecuteAsync<IGetQuoteCollectionMapper, QuoteCollectionParameter, GetQuoteCollectionParameter, GetQuoteCollectionResult, QuoteCollectionModel>(this.getQuoteCollectionMapper, this.quoteService.GetQuoteCollection, quoteParameter);
        }

        /// <summary>
        /// The guid constraint keeps non-GUID ids from matching; "QuoteV1" names the per-quote
        /// links built by the collection mapper.
        /// </summary>
        [Route("{quoteid:guid}", Name = "QuoteV1")]
        [ResponseType(typeof(QuoteModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetAsync(string quoteId)
        {
            return this.ExecuteAsync<IGetQuoteMapper, string, GetQuoteParameter, GetQuoteResult, QuoteModel>(this.getQuoteMapper, this.quoteService.GetQuote, quoteId);
        }

        [HttpPost]
        [Route("")]
        [ResponseType(typeof(QuoteModel))]
        public Task<IHttpActionResult> PostAsync([FromBody] QuoteParameter quoteParameter)
        {
            // Creates a quote from the body; no id appears in this route.
            return this.ExecuteAsync<IPostQuoteMapper, QuoteParameter, AddQuoteParameter, AddQuoteResult, QuoteModel>(this.postQuoteMapper, this.quoteService.AddQuote, quoteParameter);
        }

        [HttpPatch]
        [Route("{quoteid:guid}")]
        [ResponseType(typeof(QuoteModel))]
        public Task<IHttpActionResult> PatchAsync(Guid quoteId, [FromBody] QuoteParameter quoteParameter)
        {
            // Only the body goes to ExecuteAsync; the quoteId route value is not passed in this
            // call.
            return this.ExecuteAsync<IPatchQuoteMapper, QuoteParameter, UpdateQuoteParameter, UpdateQuoteResult, QuoteModel>(this.patchQuoteMapper, this.quoteService.UpdateQuote, quoteParameter);
        }

        [HttpDelete]
        [Route("{quoteid:guid}")]
        [ResponseType(typeof(QuoteModel))]
        public Task<IHttpActionResult> DeleteAsync(string quoteId)
        {
            // DeleteQuoteMapper's MapResult returns null, so no quote model is built from the
            // removal.
            return this.ExecuteAsync<IDeleteQuoteMapper, string, RemoveQuoteParameter, RemoveQuoteResult, QuoteModel>(this.deleteQuoteMapper, this.quoteService.RemoveQuote, quoteId);
        }

        /// <summary>
        /// Marked obsolete in favour of MessagesV1Controller's post; as in PatchAsync, only the
        /// body reaches ExecuteAsync.
        /// </summary>
        [Obsolete("Use post method of MessagesV1Controller instead.")]
        [Route("{quoteid:guid}/messages")]
        [ResponseType(typeof(MessageModel))]
        [HttpPost]
        public Task<IHttpActionResult> PostMessageAsync(Guid quoteId, [FromBody] MessageModel messageParameter)
        {
            return this.ExecuteAsync<IPostMessageMapper, MessageModel, AddMessageParameter, AddMessageResult, MessageModel>(this._postRfqMessageMapper, this.quoteService.AddQuoteMessage, messageParameter);
        }
    }
}
