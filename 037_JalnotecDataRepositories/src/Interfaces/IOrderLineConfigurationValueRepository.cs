/*
 * Declares the order line configuration value repository contract, adding one operation that
 * attaches a value to an order line by id.
 */
using System;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IOrderLineConfigurationValueRepository : IRepository<OrderLineConfigurationValue>, IDependency, IRepository
    {
        void AddOrderLineConfigurationValue(Guid orderLineId, OrderLineConfigurationValue value);
    }
}
