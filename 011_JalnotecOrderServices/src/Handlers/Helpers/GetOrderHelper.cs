using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Order.Services.Handlers.Interfaces;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;

namespace Jalnotec.Order.Services.Handlers.Helpers
{
	/// <summary>
	/// Written from its callers (GetStoredOrderHandler, GetRealtimeOrderHandler): the order found goes on
	/// the result, for the chain's later steps (lines, shipments, currency, status); none found is the
	/// not-found error that the real-time chain gives.
	/// </summary>
	public class GetOrderHelper : IGetOrderHelper
	{
		public virtual GetOrderResult PopulateGetOrderResult(OrderHistory orderHistory, GetOrderParameter parameter, GetOrderResult result, IUnitOfWork unitOfWork)
		{
			if (orderHistory == null)
			{
				result.ResultCode = ResultCode.Error;
				result.SubCode = SubCode.NotFound;
				result.Messages.Add(new ResultMessage { Message = string.Format(MessageProvider.Current.Not_Found, "OrderHistory") });
				return result;
			}

			result.OrderHistory = orderHistory;
			return result;
		}
	}
}
