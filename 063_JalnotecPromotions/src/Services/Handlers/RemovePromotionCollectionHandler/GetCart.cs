/*
 * Loads the cart for editing before all of its promotions are removed, and keeps the whole cart
 * service result on the result object. A failed lookup ends the chain with the cart service's
 * error. A cart with an empty Guid id, or with status "Void", ends the chain without any error, so
 * nothing is removed. Only a real, non-void cart reaches the removal handler.
 */
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services.Handlers.RemovePromotionCollectionHandler
{
  [DependencyName(nameof (GetCart))]
  public sealed class GetCart : HandlerBase<RemovePromotionCollectionParameter, RemovePromotionCollectionResult>
  {
    private ICartService cartService;

    public GetCart(ICartService cartService) => this.cartService = cartService;

    public override int Order => 500;

    public override RemovePromotionCollectionResult Execute(IUnitOfWork unitOfWork, RemovePromotionCollectionParameter parameter, RemovePromotionCollectionResult result)
    {
      var cartResult = this.cartService.GetCart(new GetCartParameter()
      {
        CartId = parameter.CartId,
        ForModification = true
      });
      if (cartResult.ResultCode != ResultCode.Success)
        return this.CreateErrorServiceResult(result, cartResult.SubCode, cartResult.Message);
      // The full GetCartResult is stored rather than only the cart, so later handlers and the
      // caller can reach both the cart and the lookup outcome.
      result.GetCartResult = cartResult;
      var cart = result.GetCartResult.Cart;
      // This returns the result early, not an error: later handlers are skipped and the result
      // code is left as it was.
      if (cart.Id == System.Guid.Empty || cart.Status == "Void")
        return result;
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
