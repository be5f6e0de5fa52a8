using System.Web.Http;
using Jalnotec.Core.Attributes;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Rfq.WebApi.V1.ApiModels;
using Jalnotec.Rfq.WebApi.V1.Mappers.Interfaces;
using System;
using System.Threading.Tasks;
using System.Web.Http.Description;

namespace Jalnotec.Rfq.WebApi.V1
{
	/// <summary>
	/// Applies to both actions, so fetching and updating a line both need a signed-in or remembered
	/// user.
	/// </summary>
	[RememberUserAuthorize]
	[Route("api/v1/quotes/{quoteid}/quotelines")]
	public class QuoteLinesV1Controller : BaseApiController
	{
		// Private Fields
		private Services.IQuoteService _quoteService;
		/// <summary>
		/// Each action has its own mapper because their input and parameter types differ.
		/// </summary>
		private IPatchQuoteLineMapper _patchQuoteLineMapper;
		private IGetQuoteLineMapper _getQuoteLineMapper;

		/// <summary>
		/// Initializes a new instance of the <see cref="QuoteLinesV1Controller" /> class.
		/// </summary>
		/// <param name="cookieManager">The cookieManager.</param>
		/// <param name="quoteService">The quoteService.</param>
		/// <param name="patchQuoteLineMapper">The patchQuoteLineMapper.</param>
		/// <param name="getQuoteLineMapper">The getQuoteLineMapper.</param>
		public QuoteLinesV1Controller(
			ICookieManager cookieManager,
			Services.IQuoteService quoteService,
			IPatchQuoteLineMapper patchQuoteLineMapper,
			IGetQuoteLineMapper getQuoteLineMapper)
			: base(cookieManager)
		{
			// Stored as given, with no null checks here.
			_quoteService = quoteService;
			_patchQuoteLineMapper = patchQuoteLineMapper;
			_getQuoteLineMapper = getQuoteLineMapper;
		}

		/// <summary>
		/// GET api/v1/quotes/{quoteId}/quotelines/{quoteLineId}
		/// <para>quoteId is required.</para>
		/// <para>quoteLineId is required.</para>
		/// </summary>
		/// <param name="quoteId">quoteId query string parameter</param>
		/// <param name="quoteLineId">quoteLineId query string parameter</param>
		/// <returns>A single QuoteLineModel object</returns>
		[HttpGet]
		[Route("{quotelineid:guid}", Name = "QuoteLineV1")]
		[ResponseType(typeof(QuoteLineModel))]
		public Task<IHttpActionResult> GetAsync(string quoteId, string quoteLineId)
		{
			// The generic arguments fix the pipeline: the mapper turns the line id string into a
			// GetQuoteLineParameter, GetQuoteLine returns a GetQuoteLineResult, and the mapper
			// turns that into the QuoteLineModel sent back. The guid route constraint means a
			// non-GUID line id never reaches this action.
			return ExecuteAsync<IGetQuoteLineMapper, string, GetQuoteLineParameter, GetQuoteLineResult, QuoteLineModel>(_getQuoteLineMapper, _quoteService.GetQuoteLine, quoteLineId);
		}

		/// <summary>
		/// PATCH api/v1/quotes/{quoteId}/quotelines/{quoteLineId}
		/// <para>quoteId is required.</para>
		/// <para>quoteLineId is required.</para>
		/// </summary>
		/// <param name="quoteId">quoteId path parameter</param>
		/// <param name="quoteLineId">quoteLineId path parameter</param>
		/// <param name="quoteLineModel">QuoteLineModel object</param>
		/// <returns>A single QuoteLineModel object</returns>
		[HttpPatch]
		[Route("{quotelineid:guid}")]
		[ResponseType(typeof(QuoteLineModel))]
		public Task<IHttpActionResult> PatchAsync(Guid quoteId, Guid quoteLineId, [FromBody] QuoteLineModel quoteLineModel)
		{
			// The body model is the mapper's only input, so the UpdateQuoteLineParameter is built
			// from the QuoteLineModel alone. The UpdateQuoteLineResult is mapped back into a
			// QuoteLineModel.
			return ExecuteAsync<IPatchQuoteLineMapper, QuoteLineModel, UpdateQuoteLineParameter, UpdateQuoteLineResult, QuoteLineModel>(_patchQuoteLineMapper, _quoteService.UpdateQuoteLine, quoteLineModel);
		}
	}
}
