/*
 * Deletes each order-promotion row chosen by GetPromotion, together with whatever that promotion
 * left on the cart. For each row it looks up the promotion among those linked to the current
 * website. If the promotion has a promo code, the matching OrderPromotionCode is removed from the
 * repository and from the cart. Each of the promotion's results is then cleared from the cart
 * through a service from the factory. Last, the row itself is removed from the cart and the
 * repository, and the unit of work is saved once per row.
 */
using System;
using System.Linq;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services.Handlers.RemovePromotionHandler
{
  [DependencyName(nameof (RemovePromotion))]
  public sealed class RemovePromotion : HandlerBase<RemovePromotionParameter, RemovePromotionResult>
  {
    private IPromotionResultServiceFactory promotionResultServiceFactory;

    public RemovePromotion(IPromotionResultServiceFactory promotionResultServiceFactory) => this.promotionResultServiceFactory = promotionResultServiceFactory;

    public override int Order => 700;

    public override RemovePromotionResult Execute(
      IUnitOfWork unitOfWork,
      RemovePromotionParameter parameter,
      RemovePromotionResult result)
    {
      var cart = result.GetCartResult.Cart;
      // The website id is read once, outside the loop, because every lookup below is limited to
      // the current site.
      Guid id = SiteContext.Current.WebsiteDto.Id;
      foreach (CustomerOrderPromotion customerOrderPromotion in result.CustomerOrderPromotions)
      {
        // A promotion that is not linked to this website comes back as null; its code and results
        // are then left alone, but the row is still deleted below.
        Jalnotec.Data.Entities.Promotion promotion = unitOfWork.GetRepository<Jalnotec.Data.Entities.Promotion>().GetTable().Where(o => o.Websites.Any(p => p.Id == id)).FirstOrDefault(o => o.Id == customerOrderPromotion.PromotionId);
        if (promotion != null)
        {
          string promoCode = promotion.PromoCode;
          // Promotions with no code only have their results cleared, since no OrderPromotionCode
          // can match them.
          if (promoCode.IsNotBlank())
          {
            OrderPromotionCode orderPromotionCode = cart.OrderPromotionCodes.FirstOrDefault(o => o.Code == promoCode);
            if (orderPromotionCode != null)
            {
              unitOfWork.GetRepository<OrderPromotionCode>().Delete(orderPromotionCode);
              // The code is taken out of the cart's collection as well as deleted, so the cart in
              // memory matches what is saved.
              cart.OrderPromotionCodes.Remove(orderPromotionCode);
            }
          }
          // Each PromotionResult gets its own service from the factory, and that service clears
          // its effect from the cart.
          promotion.PromotionResults.Each(o => this.promotionResultServiceFactory.GetPromotionResultService(o).ClearPromotionResult(cart));
        }
        // The row is removed only if the cart's collection still holds one with the same Id; the
        // loop runs over the separate list from GetPromotion, so changing the cart's collection
        // here is allowed.
        if (cart.CustomerOrderPromotions.Any(o => o.Id == customerOrderPromotion.Id))
        {
          cart.CustomerOrderPromotions.Remove(customerOrderPromotion);
          unitOfWork.GetRepository<CustomerOrderPromotion>().Delete(customerOrderPromotion);
        }
        // Saving inside the loop commits each row's removal before the next row is handled.
        unitOfWork.Save();
      }
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
