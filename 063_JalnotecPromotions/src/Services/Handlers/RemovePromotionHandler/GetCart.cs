/*
 * Loads the cart for editing before a single promotion is removed, and stores the full cart
 * service result for the handlers that follow. A failed lookup returns the cart service's sub-code
 * and message. A cart with an empty Guid id, or with status "Void", ends the chain early with no
 * error set. Only a real, non-void cart goes on to GetPromotion at 600.
 */
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services.Handlers.RemovePromotionHandler
{
  [DependencyName(nameof (GetCart))]
  public sealed class GetCart : HandlerBase<RemovePromotionParameter, RemovePromotionResult>
  {
    private ICartService cartService;

    public GetCart(ICartService cartService) => this.cartService = cartService;

    public override int Order => 500;

    public override RemovePromotionResult Execute(IUnitOfWork unitOfWork, RemovePromotionParameter parameter, RemovePromotionResult result)
    {
      var cartResult = this.cartService.GetCart(new GetCartParameter()
      {
        CartId = parameter.CartId,
        ForModification = true
      });
      if (cartResult.ResultCode != ResultCode.Success)
        return this.CreateErrorServiceResult(result, cartResult.SubCode, cartResult.Message);
      result.GetCartResult = cartResult;
      var cart = result.GetCartResult.Cart;
      // Returning here skips GetPromotion, RemovePromotion and RecalculatePromotions, and reports
      // no error.
      if (cart.Id == System.Guid.Empty || cart.Status == "Void")
        return result;
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
