/*
 * Contract for turning an order-history DataSet into a list of OrderHistory entities.
 */
using System.Collections.Generic;
using System.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Order.Services.Handlers.Interfaces
{
	public interface IRealTimeOrderCollectionDataSetMapper
	{
		IList<OrderHistory> MapDataSetToOrderCollection(DataSet orderCollectionDataSet);
	}
}
