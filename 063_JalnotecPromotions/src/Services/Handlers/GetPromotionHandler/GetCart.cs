/*
 * Loads the cart for a single-promotion get request using the parameter's CartId, and stores it on
 * the result for later handlers. If the cart service reports success, control passes to the next
 * handler. Any other outcome ends the chain with the cart service's sub-code and message.
 */
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services.Handlers.GetPromotionHandler
{
  [DependencyName(nameof (GetCart))]
  public sealed class GetCart : HandlerBase<GetPromotionParameter, GetPromotionResult>
  {
    private ICartService cartService;

    public GetCart(ICartService cartService) => this.cartService = cartService;

    /// <summary>
    /// CreatePromotionDto runs at 600 and reads result.Cart, so this value must stay below that.
    /// </summary>
    public override int Order => 500;

    public override GetPromotionResult Execute(
      IUnitOfWork unitOfWork,
      GetPromotionParameter parameter,
      GetPromotionResult result)
    {
      var cartResult = this.cartService.GetCart(new GetCartParameter()
      {
        CartId = parameter.CartId
      });
      // A failed lookup leaves result.Cart unset, and the chain ends before the DTO step.
      if (cartResult.ResultCode == ResultCode.Success)
      {
        result.Cart = cartResult.Cart;
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }
      return this.CreateErrorServiceResult(result, cartResult.SubCode, cartResult.Message);
    }
  }
}
