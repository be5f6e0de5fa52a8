/*
 * Loads the cart named by the parameter's CartId through the cart service and stores it on the
 * result for the promotion collection request. It then passes control to the next handler in the
 * chain. If the cart service fails, the chain stops and the result carries the cart service's
 * sub-code and message.
 */
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services.Handlers.GetPromotionCollectionHandler
{
  [DependencyName(nameof (GetCart))]
  public sealed class GetCart : HandlerBase<GetPromotionCollectionParameter, GetPromotionCollectionResult>
  {
    private ICartService cartService;

    public GetCart(ICartService cartService) => this.cartService = cartService;

    /// <summary>
    /// 500 is lower than the 600 used by the handlers shown here that read result.Cart, so those
    /// handlers can rely on the cart already being set.
    /// </summary>
    public override int Order => 500;

    public override GetPromotionCollectionResult Execute(IUnitOfWork unitOfWork, GetPromotionCollectionParameter parameter, GetPromotionCollectionResult result)
    {
      var cartResult = this.cartService.GetCart(new GetCartParameter()
      {
        CartId = parameter.CartId
      });
      // Only a successful cart lookup continues the chain; every other result code ends it here.
      if (cartResult.ResultCode == ResultCode.Success)
      {
        result.Cart = cartResult.Cart;
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }
      // The cart service's own SubCode and Message are copied, so callers see why the cart lookup
      // failed rather than a generic promotion error.
      return this.CreateErrorServiceResult(result, cartResult.SubCode, cartResult.Message);
    }
  }
}
