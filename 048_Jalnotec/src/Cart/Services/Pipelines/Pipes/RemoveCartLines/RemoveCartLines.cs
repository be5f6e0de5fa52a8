/*
 * Deletes the requested lines from the cart together with the rows that hang off each line: its
 * custom properties, its order promotions and its punch-out request items. Each line is handled
 * fully, children first and then the line, before the next line starts. The deletes go through the
 * unit of work's repositories and one raw SQL command. The line is also dropped from the cart's
 * in-memory OrderLines, so later pipes such as renumbering work on the reduced set.
 */
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.RemoveCartLines
{
    [DependencyName(nameof(RemoveCartLines))]
    public sealed class RemoveCartLines : IPipe<RemoveCartLinesParameter, RemoveCartLinesResult>
    {
        public int Order => 100;

        public RemoveCartLinesResult Execute(IUnitOfWork unitOfWork, RemoveCartLinesParameter parameter, RemoveCartLinesResult result)
        {
            foreach (var cartLine in parameter.CartLines)
            {
                // A line that is not on this cart, or was already removed from it, is ignored
                // rather than deleted.
                if (!parameter.Cart.OrderLines.Contains(cartLine))
                {
                    continue;
                }

                // Children go first so no custom property, promotion or punch-out row is left
                // pointing at a deleted line.
                RemoveCustomProperties(unitOfWork, cartLine);
                RemoveCustomerOrderPromotions(unitOfWork, parameter.Cart, cartLine);
                RemoveOrderLine(unitOfWork, parameter.Cart, cartLine);
            }

            return result;
        }

        private static void RemoveCustomProperties(IUnitOfWork unitOfWork, OrderLine orderLine)
        {
            var customPropertyRepository = unitOfWork.GetRepository<CustomProperty>();
            // The properties are copied with ToList before deleting, so the loop does not walk a
            // collection that the deletes may change.
            foreach (var customProperty in orderLine.CustomProperties.ToList())
            {
                customPropertyRepository.Delete(customProperty);
            }
        }

        private static void RemoveCustomerOrderPromotions(IUnitOfWork unitOfWork, CustomerOrder customerOrder, OrderLine orderLine)
        {
            var customerOrderPromotionRepository = unitOfWork.GetRepository<CustomerOrderPromotion>();
            // Only promotions tied to both this order and this line are deleted; promotions on the
            // order that carry another line id, or none, stay.
            var customerOrderPromotions = customerOrder.CustomerOrderPromotions.Where(p => p.CustomerOrderId == customerOrder.Id && p.OrderLineId == orderLine.Id).ToList();
            foreach (var customerOrderPromotion in customerOrderPromotions)
            {
                customerOrderPromotionRepository.Delete(customerOrderPromotion);
            }
        }

        private static void RemoveOrderLine(IUnitOfWork unitOfWork, CustomerOrder customerOrder, OrderLine orderLine)
        {
            // Punch-out rows reference the line by OrderLineId, so they are removed before it.
            unitOfWork.DataProvider.SqlExecuteNonQuery("DELETE FROM PunchOutOrderRequestItemOut WHERE OrderLineId = @OrderLineId", new Collection<IDbDataParameter> { new SqlParameter("OrderLineId", orderLine.Id) }, 90, true);
            // The repository deletes the line's row, and removing it from OrderLines keeps the
            // cart's collection in step with that delete.
            unitOfWork.GetRepository<OrderLine>().Delete(orderLine);
#pragma warning disable DF0070 // Incorrect exception type.
            customerOrder.OrderLines.Remove(orderLine);
#pragma warning restore DF0070 // Incorrect exception type.
        }
    }
}
