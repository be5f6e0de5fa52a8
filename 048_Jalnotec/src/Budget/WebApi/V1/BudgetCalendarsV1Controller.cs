/*
 * Exposes budget calendars over authorized HTTP routes under api/v1/budgetcalendars: list all,
 * fetch one fiscal year, and patch one. Each action passes a mapper, a budget service method and
 * the API input to the inherited ExecuteAsync. The mapper turns the input and request into a
 * service parameter, and it turns the service result back into the response model. Routing and
 * model binding decide what reaches each action, and the service does the work.
 */
using System.Web.Http;
using System.Threading.Tasks;
using System.Web.Http.Description;
using Jalnotec.Budget.Services;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Budget.WebApi.V1.ApiModels;
using Jalnotec.Budget.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Budget.WebApi.V1
{
    [Authorize]
    [Route("api/v1/budgetcalendars")]
    public class BudgetCalendarsV1Controller : BaseApiController
    {
        /// <summary>
        /// The mappers here are chosen to match the generic arguments each ExecuteAsync call
        /// expects.
        /// </summary>
        private readonly IBudgetService _budgetService;
        private readonly IGetBudgetCalendarMapper _getBudgetCalendarMapper;
        private readonly IPatchBudgetCalendarMapper _patchBudgetCalendarMapper;
        private readonly IGetBudgetCalendarCollectionMapper _getBudgetCalendarCollectionMapper;

        public BudgetCalendarsV1Controller(
            ICookieManager cookieManager,
            IBudgetService budgetService,
            IGetBudgetCalendarMapper getBudgetCalendarMapper,
            IPatchBudgetCalendarMapper patchBudgetCalendarMapper,
            IGetBudgetCalendarCollectionMapper getBudgetCalendarCollectionMapper) : base(cookieManager)
        {
            _budgetService = budgetService;
            _getBudgetCalendarMapper = getBudgetCalendarMapper;
            _patchBudgetCalendarMapper = patchBudgetCalendarMapper;
            _getBudgetCalendarCollectionMapper = getBudgetCalendarCollectionMapper;
        }

        /// <summary>
        /// The route name "BudgetCalendarsV1" is what GetBudgetCalendarCollectionMapper passes to
        /// UrlHelper.Link for the collection Uri, so renaming it changes or breaks that link.
        /// </summary>
        [Route("", Name = "BudgetCalendarsV1")]
        [HttpGet]
        [ResponseType(typeof(BudgetCalendarCollectionModel))]
        public Task<IHttpActionResult> GetCollectionAsync()
        {
            // The type arguments are, in order: the mapper, the API input, the service parameter,
            // the service result and the response model. The API input is an empty string because
            // GetBudgetCalendarCollectionMapper.MapParameter ignores it.
            return this.ExecuteAsync<IGetBudgetCalendarCollectionMapper, string, GetBudgetCalendarCollectionParameter, GetBudgetCalendarCollectionResult, BudgetCalendarCollectionModel>(
                _getBudgetCalendarCollectionMapper, _budgetService.GetBudgetCalendarCollection, string.Empty);
        }

        /// <summary>
        /// The route name "BudgetCalendarV1" is used by GetBudgetCalendarMapper to build each
        /// calendar's Uri from its FiscalYear.
        /// </summary>
        [Route("{fiscalYear}", Name = "BudgetCalendarV1")]
        [HttpGet]
        [ResponseType(typeof(BudgetCalendarModel))]
        public Task<IHttpActionResult> GetAsync(int fiscalYear)
        {
            // The fiscal year reaches the service through GetBudgetCalendarMapper.MapParameter,
            // which reads it from the request's route data rather than from this method's
            // argument.
            return this.ExecuteAsync<IGetBudgetCalendarMapper, string, GetBudgetCalendarParameter, GetBudgetCalendarResult, BudgetCalendarModel>(
                _getBudgetCalendarMapper, _budgetService.GetBudgetCalendar, string.Empty);
        }
        
        [Route("{fiscalYear}")]
        [HttpPatch]
        [ResponseType(typeof(BudgetCalendarModel))]
        public Task<IHttpActionResult> PatchAsync([FromBody] BudgetCalendarModel parameter)
        {
            // The body model is handed to the patch mapper as is, and UpdateBudgetCalendar's
            // result is mapped back into a BudgetCalendarModel for the response.
            return this.ExecuteAsync<IPatchBudgetCalendarMapper, BudgetCalendarModel, UpdateBudgetCalendarParameter, UpdateBudgetCalendarResult, BudgetCalendarModel>(
                _patchBudgetCalendarMapper, _budgetService.UpdateBudgetCalendar, parameter);
        }
    }
}
