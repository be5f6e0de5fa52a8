/*
 * Fills the result's price map for a set of carts. For each cart already in result.Carts it asks
 * the customer order utilities for subtotal, grand total, shipping and handling, and total tax,
 * and stores them in a CartPriceDto keyed by cart id. It then hands off to the next handler. It
 * builds no query itself, so result.Carts must already be populated when it runs.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartCollectionHandler
{
  using Jalnotec.Cart.Services.Parameters;
  using Jalnotec.Cart.Services.Results;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Plugins.EntityUtilities;
  using Jalnotec.Core.Services.Handlers;

  [DependencyName("GetCartPrices")]
  public sealed class GetCartPrices : HandlerBase<GetCartCollectionParameter, GetCartCollectionResult>
  {
    private readonly ICustomerOrderUtilities customerOrderUtilities;

    public GetCartPrices(ICustomerOrderUtilities customerOrderUtilities)
    {
      this.customerOrderUtilities = customerOrderUtilities;
    }

    public override int Order
    {
      get
      {
        return 1000;
      }
    }

    public override GetCartCollectionResult Execute(IUnitOfWork unitOfWork, GetCartCollectionParameter parameter, GetCartCollectionResult result)
    {
      foreach (var cart in result.Carts)
      {
        // Indexer assignment overwrites any entry already stored for the same cart id instead of
        // throwing on a duplicate key.
        result.CartPrices[cart.Id] = new Dtos.CartPriceDto
        {
          OrderSubTotal = this.customerOrderUtilities.GetOrderSubTotal(cart),
          OrderGrandTotal = this.customerOrderUtilities.GetOrderTotal(cart),
          ShippingAndHandling = this.customerOrderUtilities.GetShippingAndHandling(cart),
          TotalTax = this.customerOrderUtilities.GetTotalTax(cart)
        };
      }

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
