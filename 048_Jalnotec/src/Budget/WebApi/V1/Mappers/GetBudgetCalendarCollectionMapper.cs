/*
 * Builds the budget calendar list response. A calendar collection request needs no input, so the
 * service parameter is always a new empty one. The response gets a self link from the
 * "BudgetCalendarsV1" route, and each calendar in the service result is converted through the
 * injected single-calendar mapper. Each entry therefore carries its own Uri, the same as a
 * single-calendar response.
 */
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Budget.WebApi.V1.ApiModels;
using Jalnotec.Budget.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.WebApi.Interfaces;
using System.Net.Http;

namespace Jalnotec.Budget.WebApi.V1.Mappers
{
    public class GetBudgetCalendarCollectionMapper : IGetBudgetCalendarCollectionMapper
    {
        protected readonly IGetBudgetCalendarMapper GetBudgetCalendarMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetBudgetCalendarCollectionMapper(IGetBudgetCalendarMapper getBudgetCalendarMapper, IUrlHelper urlHelper)
        {
            GetBudgetCalendarMapper = getBudgetCalendarMapper;
            UrlHelper = urlHelper;
        }

        /// <summary>
        /// apiParameter and request are not read here, so any value, including null, produces the
        /// same empty parameter.
        /// </summary>
        public virtual GetBudgetCalendarCollectionParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new GetBudgetCalendarCollectionParameter();
        }

        public virtual BudgetCalendarCollectionModel MapResult(GetBudgetCalendarCollectionResult serviceResult, HttpRequestMessage request)
        {
            // Add is later called on BudgetCalendarCollection without creating it here, so the
            // model must supply the list. An empty service result yields a model with only the Uri
            // and an empty list.
            var result = new BudgetCalendarCollectionModel
            {
                Uri = UrlHelper.Link("BudgetCalendarsV1", null, request),
            };

            // Entries keep the order of the service results, and each is mapped against the same
            // request so its link uses the same host.
            foreach (var budgetCalendar in serviceResult.GetBudgetCalendarResults)
            {
                result.BudgetCalendarCollection.Add(GetBudgetCalendarMapper.MapResult(budgetCalendar, request));
            }

            return result;
        }
    }
}
