/*
 * OrderLineRfq repository contract that adds one lookup returning the OrderLineRfq for an order
 * line's Guid.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IOrderLineRfqRepository : IRepository<OrderLineRfq>
    {
        OrderLineRfq GetOrderLineRfqByOrderLineId(Guid orderLineId);
    }
}
