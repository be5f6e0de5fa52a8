/*
 * Returns the first OrderLineRfq linked to the given order line id, or null when none exists.
 */
using System;
using System.Linq;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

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
