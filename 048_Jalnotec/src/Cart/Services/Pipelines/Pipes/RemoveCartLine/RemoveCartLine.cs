/*
 * Deletes one line from a cart along with the rows tied to it: its custom properties, the cart's
 * promotions for that line, and punch-out request items keyed by its id. It then saves and sets
 * WasRemoved, which SetRecalculateCartFlags (Order 300) checks before recalculating.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.RemoveCartLine
{
	public sealed class RemoveCartLine : IPipe<RemoveCartLineParameter, RemoveCartLineResult>
	{
		public int Order => 100;

		public RemoveCartLineResult Execute(IUnitOfWork unitOfWork, RemoveCartLineParameter parameter, RemoveCartLineResult result)
		{
			var cart = parameter.Cart;
			var orderLine = parameter.CartLine;
			// A line that is not in this cart leaves WasRemoved unset, so nothing downstream
			// treats it as removed.
			if (!cart.OrderLines.Contains(orderLine))
			{
				return result;
			}

			var customPropertyRepository = unitOfWork.GetRepository<CustomProperty>();
			// The properties are copied to an array so the loop does not enumerate the live
			// collection while its items are deleted.
			foreach (var customProperty in orderLine.CustomProperties.ToArray())
			{
				customPropertyRepository.Delete(customProperty);
			}

			var customerOrderPromotionRepository = unitOfWork.GetRepository<CustomerOrderPromotion>();
			// Only promotions matching both this cart and this line are deleted; promotions with
			// another or no OrderLineId stay.
			foreach (var customerOrderPromotion in cart.CustomerOrderPromotions.Where(p => p.CustomerOrderId == cart.Id && p.OrderLineId == orderLine.Id).ToList())
			{
				customerOrderPromotionRepository.Delete(customerOrderPromotion);
			}

			unitOfWork.DataProvider.SqlExecuteNonQuery("DELETE FROM PunchOutOrderRequestItemOut WHERE OrderLineId = @OrderLineId", new Collection<IDbDataParameter> { new SqlParameter("OrderLineId", orderLine.Id) }, 90, true);

			unitOfWork.GetRepository<OrderLine>().Delete(orderLine);
			cart.OrderLines.Remove(orderLine);
			unitOfWork.Save();

			result.WasRemoved = true;

			return result;
		}
	}
}
