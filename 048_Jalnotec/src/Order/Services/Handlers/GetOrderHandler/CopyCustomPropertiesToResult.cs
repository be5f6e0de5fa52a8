/*
 * Copies custom property values from the order history entity onto the order result, and from each
 * history line onto its line result. When no order history was supplied or mapped, it only passes
 * the result on.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;

namespace Jalnotec.Order.Services.Handlers.GetOrderHandler
{
    [DependencyName("CopyCustomPropertiesToResult")]
    public sealed class CopyCustomPropertiesToResult : HandlerBase<GetOrderParameter, GetOrderResult>
    {
        public override int Order => 1400;

        public override GetOrderResult Execute(IUnitOfWork unitOfWork, GetOrderParameter parameter, GetOrderResult result)
        {
            // With no history there is nothing to copy from, so the chain continues unchanged.
            if (result.OrderHistory == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            HandlerBase.CopyCustomPropertiesToResult(result.OrderHistory, result);
            // This list holds whatever line results GetLines added, so when lines were not
            // requested only the header copy happens.
            foreach (var getOrderLineResult in result.GetOrderLineResults)
            {
                HandlerBase.CopyCustomPropertiesToResult(getOrderLineResult.OrderHistoryLine, getOrderLineResult);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
