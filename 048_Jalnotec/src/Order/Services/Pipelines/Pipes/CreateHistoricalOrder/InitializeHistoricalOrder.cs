/*
 * Builds the feed's order record from the order history row and the customer email that earlier
 * steps put on the result, as the step ordered 300. It reads result.Order and
 * result.CustomerEmail, so the steps ordered 100 and 200 must have filled them first.
 */
namespace Jalnotec.Order.Services.Pipelines.Pipes.CreateHistoricalOrder
{
  using System.Globalization;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Plugins.Pipelines;
  using static Jalnotec.Order.Dtos.HistoricalOnlineOrders;
  using Jalnotec.Order.Services.Pipelines.Parameters;
  using Jalnotec.Order.Services.Pipelines.Results;

  public sealed class InitializeHistoricalOrder : IPipe<CreateHistoricalOrderParameter, CreateHistoricalOrderResult>
  {
    public int Order => 300;

    public CreateHistoricalOrderResult Execute(IUnitOfWork unitOfWork, CreateHistoricalOrderParameter parameter, CreateHistoricalOrderResult result)
    {
      result.HistoricalOrder = new Order
      {
        Shipping = result.Order.ShippingCharges.ToString(CultureInfo.InvariantCulture),
        SubTotal = result.Order.ProductTotal.ToString(CultureInfo.InvariantCulture),
        Currency = result.Order.CurrencyCode.IsBlank() ? "USD" : result.Order.CurrencyCode,
        OrderDate = result.Order.OrderDate.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'"),
        RefCode = result.Order.ErpOrderNumber.IsNotBlank() ? result.Order.ErpOrderNumber : result.Order.WebOrderNumber,
        Total = result.Order.OrderTotal.ToString(CultureInfo.InvariantCulture),
        User = new User
        {
          Email = result.CustomerEmail
        }
      };

      return result;
    }
  }
}
