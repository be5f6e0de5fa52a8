/*
 * Rebuilds a cart's promotions after one promotion has been removed. It flags promotions, shipping
 * and tax for recalculation. It asks the promotion engine to apply the promotions that remain,
 * then saves before the chain continues. It runs at Order 800, after RemovePromotion at 700 has
 * deleted the promotion's rows and codes, so the engine works only from what is left.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services.Handlers.RemovePromotionHandler
{
  [DependencyName(nameof (RecalculatePromotions))]
  public sealed class RecalculatePromotions : HandlerBase<RemovePromotionParameter, RemovePromotionResult>
  {
    private IPromotionEngine promotionEngine;

    public RecalculatePromotions(IPromotionEngine promotionEngine) => this.promotionEngine = promotionEngine;

    public override int Order => 800;

    public override RemovePromotionResult Execute(
      IUnitOfWork unitOfWork,
      RemovePromotionParameter parameter,
      RemovePromotionResult result)
    {
      var cart = result.GetCartResult.Cart;
      cart.RecalculatePromotions = true;
      // Stamping the current time marks shipping as needing recalculation, because discounts may
      // have changed.
      cart.ShippingCalculationNeededAsOf = Jalnotec.Common.Providers.DateTimeProvider.Current.Now;
      cart.RecalculateTax = true;
      // The flags are set before ApplyPromotions, so they are part of the cart state the engine
      // sees and that is saved next.
      this.promotionEngine.ApplyPromotions(cart);
      unitOfWork.Save();
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
