/*
 * Sets the history line's customer product number at order 300. The value is the name of the
 * CustomerProduct record that matches the order's customer and the line's product.
 */
using System.Linq;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateOrderHistoryLine
{
    public sealed class PopulateCustomerProductNumber : IPipe<CreateOrderHistoryLineParameter, CreateOrderHistoryLineResult>
    {
        public int Order => 300;

        public CreateOrderHistoryLineResult Execute(IUnitOfWork unitOfWork, CreateOrderHistoryLineParameter parameter, CreateOrderHistoryLineResult result)
        {
            // An order without a customer returns early, so CustomerProductNumber keeps whatever
            // the mapper set.
            if (parameter.CustomerOrder.Customer == null)
            {
                return result;
            }

            // A read-only, untracked lookup; the first match is used. With no match the number is
            // set to empty, not null.
            var customerProduct = unitOfWork.GetRepository<CustomerProduct>().GetTableAsNoTracking().FirstOrDefault(
              o => o.CustomerId == parameter.CustomerOrder.CustomerId && o.ProductId == parameter.OrderLine.ProductId);

            result.OrderHistoryLine.CustomerProductNumber = customerProduct?.Name ?? string.Empty;

            return result;
        }
    }
}
