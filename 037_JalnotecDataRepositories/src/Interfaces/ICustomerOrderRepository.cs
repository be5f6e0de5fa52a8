/*
 * CustomerOrder repository contract that adds one method producing the next order number string
 * from a prefix string and a format string.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ICustomerOrderRepository : IRepository<CustomerOrder>
    {
        string GetNextOrderNumber(string orderNumberPrefix, string orderNumberFormat);
    }
}
