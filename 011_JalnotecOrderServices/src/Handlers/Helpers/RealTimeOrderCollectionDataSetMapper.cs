/*
 * Turns a DataSet into OrderHistory objects: each row of the OrderHistory table is copied onto a
 * new order, and rows of an optional OrderHistoryLine table are copied into that order's line
 * list. The line table is scanned again in full for every order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Jalnotec.Common.Helpers;
using Jalnotec.Data.Entities;
using Jalnotec.Order.Services.Handlers.Interfaces;

namespace Jalnotec.Order.Services.Handlers.Helpers
{
	[Obsolete("Replaced with GetRealTimeOrderCollectionMapDataSetHandler")]
	public class RealTimeOrderCollectionDataSetMapper : IRealTimeOrderCollectionDataSetMapper
	{
		public virtual IList<OrderHistory> MapDataSetToOrderCollection(DataSet orderCollectionDataSet)
		{
			if (orderCollectionDataSet == null)
			{
				throw new ArgumentNullException("orderCollectionDataSet");
			}

			var orderCollection = new List<OrderHistory>();

			// A set without an OrderHistory table is not an error and yields an empty list.
			if (orderCollectionDataSet.Tables.Contains("OrderHistory") == false)
			{
				return orderCollection;
			}

			foreach (DataRow dataRow in orderCollectionDataSet.Tables["OrderHistory"].Rows)
			{
				var order = new OrderHistory();
				ObjectHelper.CopyDataRowToObject(dataRow, order);

				if (orderCollectionDataSet.Tables.Contains("OrderHistoryLine"))
				{
					var orderlineCollection = new List<OrderHistoryLine>();
					// Lines are matched to their order by ERP order number when both tables carry one.
					var matchByNumber = orderCollectionDataSet.Tables["OrderHistoryLine"].Columns.Contains("ErpOrderNumber") && orderCollectionDataSet.Tables["OrderHistory"].Columns.Contains("ErpOrderNumber");
					foreach (DataRow orderLineRow in orderCollectionDataSet.Tables["OrderHistoryLine"].Rows)
					{
						// Without the column in both tables every line goes to every order, so two
						// orders and three lines give each order all three. Values compare as
						// ordinal strings, so two DBNull values both become empty strings and
						// match.
						if (matchByNumber && !string.Equals(Convert.ToString(orderLineRow["ErpOrderNumber"]), Convert.ToString(dataRow["ErpOrderNumber"]), StringComparison.Ordinal))
						{
							continue;
						}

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
