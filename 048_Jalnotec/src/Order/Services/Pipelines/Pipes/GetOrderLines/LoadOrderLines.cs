/*
 * One pipe of the order-lines pipeline: it reads history lines for the requested order ids and
 * turns each into an OrderLineDto.
 */
using System.Linq;
using System.Linq.Expressions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Order.Dtos;
using Jalnotec.Order.Services.Pipelines.Parameters;
using Jalnotec.Order.Services.Pipelines.Results;

namespace Jalnotec.Order.Services.Pipelines.Pipes.GetOrderLines
{
    public sealed class LoadOrderLines : IPipe<GetOrderLinesParameter, GetOrderLinesResult>, IMultiInstanceDependency
    {
        public int Order => 100;

        public GetOrderLinesResult Execute(IUnitOfWork unitOfWork, GetOrderLinesParameter parameter, GetOrderLinesResult result)
        {
            // Keeps history lines whose OrderHistoryId is in parameter.OrderIds (via
            // WhereContains) and projects each into an OrderLineDto inside the query. ToList runs
            // it once and replaces any OrderLines already on the result. Price takes UnitNetPrice
            // as is, not multiplied by Quantity.
            result.OrderLines = unitOfWork.GetRepository<OrderHistoryLine>().GetTableAsNoTracking().WhereContains(r => r.OrderHistoryId, parameter.OrderIds).Select(
                r => new OrderLineDto
                {
                    Price = r.UnitNetPrice,
                    OrderId = r.OrderHistoryId,
                    ProductErpNumber = r.ProductErpNumber,
                    Quantity = (int)r.QtyOrdered
                }).ToList();

            return result;
        }
    }
}
