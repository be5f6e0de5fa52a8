/*
 * Copies each tax of the customer order, field by field, into a new OrderHistoryTax on the history
 * header, at order 400. No repository insert or Save happens here. The rows are only added to
 * result.OrderHistory.OrderHistoryTaxes, whose header was saved at 200. An order with no taxes
 * leaves the collection untouched.
 */
using Jalnotec.Cart.Services.Pipelines.Common;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateOrderHistory
{
    public sealed class PopulateOrderHistoryTaxes : IPipe<CreateOrderHistoryParameter, CreateOrderHistoryResult>
    {
        public int Order => 400;

        public CreateOrderHistoryResult Execute(IUnitOfWork unitOfWork, CreateOrderHistoryParameter parameter, CreateOrderHistoryResult result)
        {
            foreach (var customerOrderTax in parameter.CustomerOrder.CustomerOrderTaxes)
            {
                result.OrderHistory.OrderHistoryTaxes.Add(new OrderHistoryTax
                {
                    TaxCode = customerOrderTax.TaxCode,
                    TaxDescription = customerOrderTax.TaxDescription,
                    TaxRate = customerOrderTax.TaxRate,
                    TaxAmount = customerOrderTax.TaxAmount,
                    SortOrder = customerOrderTax.SortOrder
                });
            }

            return result;
        }
    }
}
