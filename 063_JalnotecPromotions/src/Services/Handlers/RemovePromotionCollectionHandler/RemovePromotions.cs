/*
 * Removes every promotion from a cart that an earlier handler loaded into result.GetCartResult. It
 * deletes each promotion code on the order, asks the promotion engine to clear applied promotions,
 * and flags promotions, shipping and tax for recalculation. All of this is saved in one
 * unit-of-work save before the chain continues.
 */
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Promotions.Services.Dtos;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;
using System.Linq;

namespace Jalnotec.Promotions.Services.Handlers.RemovePromotionCollectionHandler
{
  [DependencyName(nameof (RemovePromotions))]
  public sealed class RemovePromotions : HandlerBase<RemovePromotionCollectionParameter, RemovePromotionCollectionResult>
  {
    private IPromotionEngine promotionEngine;

    public RemovePromotions(IPromotionEngine promotionEngine) => this.promotionEngine = promotionEngine;

    /// <summary>
    /// 600 puts this after the GetCart handler (500), which ends the chain for empty or void carts
    /// before this handler runs.
    /// </summary>
    public override int Order => 600;

    public override RemovePromotionCollectionResult Execute(
      IUnitOfWork unitOfWork,
      RemovePromotionCollectionParameter parameter,
      RemovePromotionCollectionResult result)
    {
      CustomerOrder cart = result.GetCartResult.Cart;
      IRepository<OrderPromotionCode> repository = unitOfWork.GetRepository<OrderPromotionCode>();
      // ToList takes a snapshot, so deleting entities does not change the collection while the
      // loop is running over it.
      foreach (OrderPromotionCode orderPromotionCode in cart.OrderPromotionCodes.ToList())
        repository.Delete(orderPromotionCode);
      // The engine clears the cart's applied promotions after the codes are deleted, so no code is
      // left on the order to apply them again.
      this.promotionEngine.ClearPromotions(cart);
      cart.RecalculatePromotions = true;
      // Setting the time to now marks shipping as needing recalculation from this moment, because
      // the discounts have changed.
      cart.ShippingCalculationNeededAsOf = Jalnotec.Common.Providers.DateTimeProvider.Current.Now;
      cart.RecalculateTax = true;
      // One save commits the code deletions and the recalculation flags together, before later
      // handlers run.
      unitOfWork.Save();
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
