/*
 * Serves job quotes over HTTP under api/v1/jobquotes: listing them, fetching one by id and
 * patching one. Each action passes three things to the inherited ExecuteAsync: its mapper, a job
 * quote service method and the bound input. The mappers in this document expose MapParameter,
 * which turns API input into a service parameter, and MapResult, which turns a service result into
 * an API model. Access goes through RememberUserAuthorize, and the base class receives the cookie
 * manager.
 */
namespace Jalnotec.JobQuote.WebApi.V1
{
    using System.Threading.Tasks;
    using System.Web.Http;
    using System.Web.Http.Description;
    using Jalnotec.Core.Attributes;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.JobQuote.Services;
    using Jalnotec.JobQuote.WebApi.V1.ApiModels;
    using Jalnotec.JobQuote.WebApi.V1.Mappers.Interfaces;

	[Route("api/v1/jobquotes")]
    [RememberUserAuthorize]
    public class JobQuotesV1Controller : BaseApiController
    {
        private readonly IJobQuoteService jobQuoteService;
        private readonly IGetJobQuoteCollectionMapper getJobQuoteCollectionMapper;
        private readonly IGetJobQuoteMapper getJobQuoteMapper;
        private readonly IPatchJobQuoteMapper patchJobQuoteMapper;

        public JobQuotesV1Controller(
            ICookieManager cookieManager,
            IJobQuoteService jobQuoteService,
            IGetJobQuoteCollectionMapper getJobQuoteCollectionMapper,
            IGetJobQuoteMapper getJobQuoteMapper,
            IPatchJobQuoteMapper patchJobQuoteMapper)
            : base(cookieManager)
        {
            this.jobQuoteService = jobQuoteService;
            this.getJobQuoteCollectionMapper = getJobQuoteCollectionMapper;
            this.getJobQuoteMapper = getJobQuoteMapper;
            this.patchJobQuoteMapper = patchJobQuoteMapper;
        }

        /// <summary>
        /// GetJobQuoteCollectionMapper links to the route name "JobQuotesV1" to build the
        /// collection Uri, so renaming it here breaks that link.
        /// </summary>
        [Route("", Name = "JobQuotesV1")]
        [ResponseType(typeof(JobQuoteCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetCollectionAsync(
            [FromUri] JobQuoteCollectionParameter parameter)
        {
            return ExecuteAsync(this.getJobQuoteCollectionMapper, this.jobQuoteService.GetJobQuoteCollection, parameter);
        }

        /// <summary>
        /// GetJobQuoteMapper builds each quote's Uri from the route name "JobQuoteV1" with a
        /// jobQuoteId value, so this name and template must stay in step with it.
        /// </summary>
        [Route("{jobQuoteId}", Name = "JobQuoteV1")]
        [ResponseType(typeof(JobQuoteModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetAsync(string jobQuoteId)
        {
            return ExecuteAsync(this.getJobQuoteMapper, this.jobQuoteService.GetJobQuote, jobQuoteId);
        }

        [HttpPatch]
        [Route("{jobQuoteId}")]
        [ResponseType(typeof(JobQuoteModel))]
        public Task<IHttpActionResult> PatchAsync(
            string jobQuoteId,
            [FromBody] JobQuoteModel parameter)
        {
            // The patch mapper receives the body model, so the service gets its input from the
            // mapped JobQuoteModel.
            return ExecuteAsync(this.patchJobQuoteMapper, this.jobQuoteService.UpdateJobQuote, parameter);
        }
    }
}
