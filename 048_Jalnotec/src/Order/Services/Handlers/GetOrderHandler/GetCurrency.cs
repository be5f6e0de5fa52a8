/*
 * Looks up the Currency row whose code matches the order history's currency code and stores it on
 * the result, or null when none matches.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;

namespace Jalnotec.Order.Services.Handlers.GetOrderHandler
{
    [DependencyName("GetCurrency")]
    public sealed class GetCurrency : HandlerBase<GetOrderParameter, GetOrderResult>
    {
        public override int Order => 1200;

        public override GetOrderResult Execute(IUnitOfWork unitOfWork, GetOrderParameter parameter, GetOrderResult result)
        {
            // Requires result.OrderHistory to be set already, either by GetSettings from the
            // parameter or by MapRealTimeDataSet from real-time data.
            result.Currency = unitOfWork.GetRepository<Currency>().GetTable().FirstOrDefault(o => o.CurrencyCode == result.OrderHistory.CurrencyCode);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
