/*
 * Builds the budget list request and response. On the way in, it copies the query-bound filter
 * onto a new service parameter through the object-to-object mapper. On the way out, it creates a
 * collection model linked to the "BudgetsV1" route and fills it by converting each budget result
 * with the injected single-budget mapper. The collection response and its entries therefore share
 * the single-budget conversion.
 */
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Budget.WebApi.V1.ApiModels;
using Jalnotec.Budget.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using System.Net.Http;

namespace Jalnotec.Budget.WebApi.V1.Mappers
{
    public class GetBudgetCollectionMapper : IGetBudgetCollectionMapper
    {
        protected readonly IGetBudgetMapper GetBudgetMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetBudgetCollectionMapper(IGetBudgetMapper getBudgetMapper, IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            GetBudgetMapper = getBudgetMapper;
            ObjectToObjectMapper = objectToObjectMapper;
            UrlHelper = urlHelper;
        }

        public virtual GetBudgetCollectionParameter MapParameter(BudgetCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var result = new GetBudgetCollectionParameter();
            // Model binding can supply null when no query values are sent, so a default
            // BudgetCollectionParameter stands in and the service gets default filter values. The
            // Map overload fills the given instance, and its return value is sent on.
            return ObjectToObjectMapper.Map(apiParameter ?? new BudgetCollectionParameter(), result);
        }

        public virtual BudgetCollectionModel MapResult(GetBudgetCollectionResult serviceResult, HttpRequestMessage request)
        {
            // BudgetCollection is not created here, so the model must already hold the list that
            // the loop adds to. With no budget results, the response holds only the Uri and an
            // empty list.
            var result = new BudgetCollectionModel
            {
                Uri = UrlHelper.Link("BudgetsV1", null, request),
            };

            // Budgets are added in service-result order, and each is mapped against the same
            // request so its links resolve against the same host.
            foreach (var budget in serviceResult.GetBudgetResults)
            {
                result.BudgetCollection.Add(GetBudgetMapper.MapResult(budget, request));
            }

            return result;
        }
    }
}
