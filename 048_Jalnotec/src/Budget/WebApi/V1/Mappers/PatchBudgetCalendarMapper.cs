/*
 * Converts between the calendar API model and the calendar update service types by plain property
 * copying through the object-to-object mapper. Unlike GetBudgetMapper, it reads nothing from the
 * request and adds no link.
 */
using System.Net.Http;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Budget.WebApi.V1.ApiModels;
using Jalnotec.Budget.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;

namespace Jalnotec.Budget.WebApi.V1.Mappers
{
    public class PatchBudgetCalendarMapper : IPatchBudgetCalendarMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        public PatchBudgetCalendarMapper(IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        public virtual UpdateBudgetCalendarParameter MapParameter(BudgetCalendarModel apiParameter, HttpRequestMessage request)
        {
            // Whatever the mapper produces for a null body is passed through unchanged.
            var result = this.ObjectToObjectMapper.Map<BudgetCalendarModel, UpdateBudgetCalendarParameter>(apiParameter);

            return result;
        }

        public virtual BudgetCalendarModel MapResult(UpdateBudgetCalendarResult serviceResult, HttpRequestMessage request)
        {
            // The calendar entity on the result is not a property of BudgetCalendarModel.
            var result = this.ObjectToObjectMapper.Map<UpdateBudgetCalendarResult, BudgetCalendarModel>(serviceResult);

            return result;
        }
    }
}
