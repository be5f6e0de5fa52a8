/*
 * Rejects a cart whose bill-to or ship-to customer is present but inactive, returning NotFound
 * with the bill-to or ship-to message. A null customer, or one whose number is "ABANDONED CART",
 * is exempt.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
  using Jalnotec.Cart.Services.Parameters;
  using Jalnotec.Cart.Services.Results;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Providers;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;

  [DependencyName("ValidateCustomers")]
  public sealed class ValidateCustomers : HandlerBase<GetCartParameter, GetCartResult>
  {
    public override int Order
    {
      get
      {
        return 600;
      }
    }

    public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
    {
      if (result.Cart.Customer != null && result.Cart.Customer.CustomerNumber != "ABANDONED CART" && !result.Cart.Customer.IsActive)
        return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Customer_BillToNotFound);
      // The ship-to is checked only after the bill-to passes, so when both are inactive the
      // bill-to error is the one returned.
      if (result.Cart.ShipTo != null && result.Cart.ShipTo.CustomerNumber != "ABANDONED CART" && !result.Cart.ShipTo.IsActive)
        return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Customer_ShipToNotFound);
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
