/*
 * Performs the same DataSet-to-OrderHistory mapping as RealTimeOrderCollectionDataSetMapper,
 * exposed through IRealTimeOrderDataSetMapper. Its method is not virtual, so subclasses cannot
 * override it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Jalnotec.Common.Helpers;
using Jalnotec.Data.Entities;
using Jalnotec.Order.Services.Handlers.Interfaces;

namespace Jalnotec.Order.Services.Handlers.Helpers
{
	public class RealTimeOrderDataSetMapper : IRealTimeOrderDataSetMapper
	{
		public IList<OrderHistory> MapDataSetToOrderCollection(DataSet orderCollectionDataSet)
		{
			// A null DataSet throws at once, and an absent OrderHistory table returns an empty
			// list.
			if (orderCollectionDataSet == null)
			{
				throw new ArgumentNullException("orderCollectionDataSet");
			}

			var orderCollection = new List<OrderHistory>();

			if (orderCollectionDataSet.Tables.Contains("OrderHistory") == false)
			{
				return orderCollection;
			}

			foreach (DataRow dataRow in orderCollectionDataSet.Tables["OrderHistory"].Rows)
			{
				var order = new OrderHistory();
				ObjectHelper.CopyDataRowToObject(dataRow, order);

				// Without an OrderHistoryLine table, OrderHistoryLines keeps the value a new
				// OrderHistory starts with. With that table, every order receives all line rows.
				if (orderCollectionDataSet.Tables.Contains("OrderHistoryLine"))
				{
					var orderlineCollection = new List<OrderHistoryLine>();
					foreach (DataRow orderLineRow in orderCollectionDataSet.Tables["OrderHistoryLine"].Rows)
					{
						var orderline = new OrderHistoryLine();
						ObjectHelper.CopyDataRowToObject(orderLineRow, orderline);
						orderlineCollection.Add(orderline);
					}

					order.OrderHistoryLines = orderlineCollection;
				}

				orderCollection.Add(order);
			}

			return orderCollection;
		}
	}
}
