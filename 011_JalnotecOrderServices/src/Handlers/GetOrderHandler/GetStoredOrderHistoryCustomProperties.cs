/*
 * A late step in the get-order handler chain. When a stored order history is present, it passes
 * that history and each line's stored history line to CopyCustomPropertiesToResult, together with
 * the matching result object, and then hands control to the next handler.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;

namespace Jalnotec.Order.Services.Handlers.GetOrderHandler
{
    [DependencyName("GetStoredOrderHistoryCustomProperties")]
	public class GetStoredOrderHistoryCustomProperties : HandlerBase<GetOrderParameter, GetOrderResult>
	{
		public override int Order => 999999;

		public override GetOrderResult Execute(IUnitOfWork unitOfWork, GetOrderParameter parameter, GetOrderResult result)
		{
			// With no order history, the line results are skipped too, even when they exist.
			if (result.OrderHistory != null)
			{
				CopyCustomPropertiesToResult(result.OrderHistory, result);

			    foreach (var getOrderLineResult in result.GetOrderLineResults)
			    {
                    CopyCustomPropertiesToResult(getOrderLineResult.OrderHistoryLine, getOrderLineResult);
                }
			}

			return NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
