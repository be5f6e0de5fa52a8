/*
 * Fetches the RFQ record attached to an order line by OrderLineId, returning the first match or
 * null when the line has none.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using System;
using System.Linq;
using Jalnotec.Core.Plugins.DependencyInjection;

namespace Jalnotec.Data.Repositories
{
    public class OrderLineRfqRepository : Repository<OrderLineRfq>, IOrderLineRfqRepository
    {
        public OrderLineRfq GetOrderLineRfqByOrderLineId(Guid orderLineId)
        {
            return GetTable().FirstOrDefault(m => m.OrderLineId == orderLineId);
        }
    }
}
