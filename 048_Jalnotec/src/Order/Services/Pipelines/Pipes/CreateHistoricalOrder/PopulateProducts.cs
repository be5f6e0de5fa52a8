/*
 * Builds the historical order's product list from the batch's order lines. It keeps only the lines
 * that belong to this order, and it writes quantity and price as culture-independent text.
 */
namespace Jalnotec.Order.Services.Pipelines.Pipes.CreateHistoricalOrder
{
  using System.Globalization;
  using System.Linq;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Plugins.Pipelines;
  using static Jalnotec.Order.Dtos.HistoricalOnlineOrders;
  using Jalnotec.Order.Services.Pipelines.Parameters;
  using Jalnotec.Order.Services.Pipelines.Results;

  /// <summary>
  /// The order's own lines of the batch's lines, as the feed's product elements.
  /// </summary>
  public sealed class PopulateProducts : IPipe<CreateHistoricalOrderParameter, CreateHistoricalOrderResult>
  {
    /// <summary>
    /// Sets where this pipe runs among the historical order pipes.
    /// </summary>
    public int Order => 400;

    public CreateHistoricalOrderResult Execute(IUnitOfWork unitOfWork, CreateHistoricalOrderParameter parameter, CreateHistoricalOrderResult result)
    {
      // A null OrderLines gives an empty product list, and any earlier Product list is replaced.
      // With invariant culture, a price of 12.5 is written as "12.5" on every server, never
      // "12,5".
      result.HistoricalOrder.Product = (parameter.OrderLines ?? new System.Collections.Generic.List<Jalnotec.Order.Dtos.OrderLineDto>())
        .Where(o => o.OrderId == parameter.OrderId)
        .Select(o => new Product { RefCode = o.ProductErpNumber, Qty = o.Quantity.ToString(CultureInfo.InvariantCulture), Price = o.Price.ToString(CultureInfo.InvariantCulture) })
        .ToList();

      return result;
    }
  }
}
