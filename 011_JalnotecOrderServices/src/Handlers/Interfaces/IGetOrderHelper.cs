using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;

namespace Jalnotec.Order.Services.Handlers.Interfaces
{
	/// <summary>
	/// Puts the order history that the stored or real-time order handler found on the order's result.
	/// </summary>
	public interface IGetOrderHelper : IDependency
	{
		GetOrderResult PopulateGetOrderResult(OrderHistory orderHistory, GetOrderParameter parameter, GetOrderResult result, IUnitOfWork unitOfWork);
	}
}
