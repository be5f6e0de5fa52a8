/*
 * Rolls order lines for variant products up to their parent product when requested, then merges
 * lines that end up with the same order and product.
 */
namespace Jalnotec.Order.Services.Pipelines.Pipes.GetOrderLines
{
  using System.Linq;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Plugins.Pipelines;
  using Jalnotec.Order.Services.Pipelines.Parameters;
  using Jalnotec.Order.Services.Pipelines.Results;

  public sealed class ProcessVariants : IPipe<GetOrderLinesParameter, GetOrderLinesResult>
  {
    public int Order => 200;

    public GetOrderLinesResult Execute(IUnitOfWork unitOfWork, GetOrderLinesParameter parameter, GetOrderLinesResult result)
    {
            if (parameter.RollupVariantProductToParent)
      {
        // Each line's product number is replaced in place by the parent's number when the lookup
        // holds it, and is otherwise kept.
        result.OrderLines.ForEach(o => {
            o.ProductErpNumber = parameter.ChildToParentsLookup.ContainsKey(o.ProductErpNumber) ? parameter.ChildToParentsLookup[o.ProductErpNumber] : o.ProductErpNumber;
        });
        // Lines are merged per order and product: quantities are summed and the highest price is
        // kept. For example, variant lines at price 10 quantity 2 and price 12 quantity 1 become
        // one parent line at price 12 quantity 3.
        result.OrderLines = result.OrderLines.GroupBy(o => new { o.OrderId, o.ProductErpNumber }).Select(o => new Jalnotec.Order.Dtos.OrderLineDto
        {
          OrderId = o.Key.OrderId,
          ProductErpNumber = o.Key.ProductErpNumber,
          Price = o.Select(p => p.Price).Max(),
          Quantity = o.Sum(p => p.Quantity)
        }).ToList();
      }
      return result;
    }
  }
}
