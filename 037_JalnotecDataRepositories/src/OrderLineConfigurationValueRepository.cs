/*
 * Attaches a configuration value to an order line by loading the line with its values expanded,
 * linking the value to it, adding it to the line's collection and then inserting it.
 */
using System;
using System.Linq;

using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class OrderLineConfigurationValueRepository : Repository<OrderLineConfigurationValue>, IOrderLineConfigurationValueRepository
    {
        public virtual void AddOrderLineConfigurationValue(Guid orderLineId, OrderLineConfigurationValue value)
        {
            if (value == null)
            {
                return;
            }

            var orderLine =
                DataProvider.LinqQuery<OrderLine>().Expand(o => o.OrderLineConfigurationValues)
                    .FirstOrDefault(o => o.Id == orderLineId);

            // A duplicate needs both the same Id and the same ConfigurationOptionId, and a missing
            // order line also ends the call.
            if (orderLine == null || orderLine.OrderLineConfigurationValues.Any(o => o.Id == value.Id && o.ConfigurationOptionId == value.ConfigurationOptionId))
            {
                return;
            }

            value.OrderLine = orderLine;
            orderLine.OrderLineConfigurationValues.Add(value);
            if (orderLine.Id != Guid.Empty)
            {
                Insert(value);
            }
        }
    }
}
