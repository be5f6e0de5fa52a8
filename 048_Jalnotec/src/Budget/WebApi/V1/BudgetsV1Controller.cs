/*
 * Exposes budgets over authorized HTTP routes under api/v1/budgets: list budgets filtered by query
 * values, fetch one fiscal year's budget, and patch a budget. Each action passes a mapper and a
 * budget service method to the inherited ExecuteAsync. That call maps the bound API input to a
 * service parameter, invokes the service, and maps the result back into a response model. The
 * query and body types bound here are the sources of the AutoMapper maps declared in
 * BudgetMapperProfile.
 */
using System.Threading.Tasks;
using System.Web.Http.Description;
using Jalnotec.Budget.Services;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Budget.WebApi.V1.ApiModels;
using Jalnotec.Budget.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using System.Web.Http;

namespace Jalnotec.Budget.WebApi.V1
{
    [Authorize]
    [Route("api/v1/budgets")]
    public class BudgetsV1Controller : BaseApiController
    {
        private readonly IBudgetService _budgetService;
        private readonly IGetBudgetMapper _getBudgetMapper;
        private readonly IPatchBudgetMapper _patchBudgetMapper;
        private readonly IGetBudgetCollectionMapper _getBudgetCollectionMapper;

        public BudgetsV1Controller(
            ICookieManager cookieManager,
            IBudgetService budgetService,
            IGetBudgetMapper getBudgetMapper,
            IPatchBudgetMapper patchBudgetMapper,
            IGetBudgetCollectionMapper getBudgetCollectionMapper) : base(cookieManager)
        {
            _budgetService = budgetService;
            _getBudgetMapper = getBudgetMapper;
            _patchBudgetMapper = patchBudgetMapper;
            _getBudgetCollectionMapper = getBudgetCollectionMapper;
        }

        /// <summary>
        /// The route name "BudgetsV1" is used by GetBudgetCollectionMapper to build the
        /// collection's Uri.
        /// </summary>
        [Route("", Name = "BudgetsV1")]
        [HttpGet]
        [ResponseType(typeof(BudgetCollectionModel))]
        public Task<IHttpActionResult> GetCollectionAsync([FromUri] BudgetCollectionParameter parameter)
        {
            // If no query values are sent, the bound parameter may be null, and
            // GetBudgetCollectionMapper.MapParameter then substitutes a default
            // BudgetCollectionParameter.
            return this.ExecuteAsync<IGetBudgetCollectionMapper, BudgetCollectionParameter, GetBudgetCollectionParameter, GetBudgetCollectionResult, BudgetCollectionModel>(
                _getBudgetCollectionMapper, _budgetService.GetBudgetCollection, parameter);
        }

        [Route("{fiscalYear}", Name = "BudgetV1")]
        [HttpGet]
        [ResponseType(typeof(BudgetModel))]
        public Task<IHttpActionResult> GetAsync(int fiscalYear, [FromUri] BudgetParameter parameter)
        {
            // The query-bound BudgetParameter carries FullGrid, which BudgetMapperProfile maps
            // onto GetBudgetActualAmounts in GetBudgetParameter.
            return this.ExecuteAsync<IGetBudgetMapper, BudgetParameter, GetBudgetParameter, GetBudgetResult, BudgetModel>(
                _getBudgetMapper, _budgetService.GetBudget, parameter);
        }

        [Route("{fiscalYear}")]
        [HttpPatch]
        [ResponseType(typeof(BudgetModel))]
        public Task<IHttpActionResult> PatchAsync(int fiscalYear, [FromBody] BudgetModel parameter)
        {
            // The body's ShipToId and UserProfileId strings must parse as GUIDs when
            // BudgetMapperProfile converts the model to UpdateBudgetParameter. Guid.Parse throws
            // on malformed or null values.
            return this.ExecuteAsync<IPatchBudgetMapper, BudgetModel, UpdateBudgetParameter, UpdateBudgetResult, BudgetModel>(
                _patchBudgetMapper, _budgetService.UpdateBudget, parameter);
        }
    }
}
