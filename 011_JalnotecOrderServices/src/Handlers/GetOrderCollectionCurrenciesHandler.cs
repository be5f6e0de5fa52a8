/*
 * Fills the result's currency lookup for the orders already in OrderHistoryCollection, so each
 * distinct currency code is read from the Currency table once per request. It runs at Order 800 in
 * the GetOrderCollection chain, then always hands the same result on to NextHandler.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName("GetOrderCollectionCurrenciesHandler")]
    public class GetOrderCollectionCurrenciesHandler : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        public override int Order => 800;

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            foreach (var order in result.OrderHistoryCollection)
            {
                if (!result.Currencies.ContainsKey(order.CurrencyCode))
                {
                    // FirstOrDefault yields null when no Currency row has this code. The null is
                    // still added under the code, so ContainsKey is then true and the code is not
                    // queried again; readers of Currencies must allow a null value.
                    var currency = unitOfWork.GetRepository<Currency>().GetTable().Where(x => x.CurrencyCode == order.CurrencyCode).FirstOrDefault();
                    result.Currencies.Add(order.CurrencyCode, currency);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
