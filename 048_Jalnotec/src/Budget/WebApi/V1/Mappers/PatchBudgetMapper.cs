/*
 * Converts between BudgetModel and the budget update service types by plain property copying
 * through the object-to-object mapper. Unlike GetBudgetMapper, it adds no link and no display
 * strings.
 */
using System.Net.Http;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Budget.WebApi.V1.ApiModels;
using Jalnotec.Budget.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;

namespace Jalnotec.Budget.WebApi.V1.Mappers
{
    public class PatchBudgetMapper : IPatchBudgetMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        public PatchBudgetMapper(IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        public virtual UpdateBudgetParameter MapParameter(BudgetModel apiParameter, HttpRequestMessage request)
        {
            // The fiscal year comes only from the body here; the route is not read.
            var result = this.ObjectToObjectMapper.Map<BudgetModel, UpdateBudgetParameter>(apiParameter);

            return result;
        }

        public virtual BudgetModel MapResult(UpdateBudgetResult serviceResult, HttpRequestMessage request)
        {
            // The Display strings on the returned lines are not filled, since no currency
            // formatting runs.
            var result = this.ObjectToObjectMapper.Map<UpdateBudgetResult, BudgetModel>(serviceResult);

            return result;
        }
    }
}
