/*
 * Finds the cart's order-promotion rows for the requested promotion and hands them to the removal
 * step. The rows are read from the CustomerOrderPromotion repository, matched by the cart's id and
 * the parameter's PromotionId. There may be more than one row. An empty match ends the chain with
 * a NotFound error, so RemovePromotion only runs when there is at least one row to remove.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services.Handlers.RemovePromotionHandler
{
  [DependencyName(nameof (GetPromotion))]
  public sealed class GetPromotion : HandlerBase<RemovePromotionParameter, RemovePromotionResult>
  {
    public override int Order => 600;

    public override RemovePromotionResult Execute(
      IUnitOfWork unitOfWork,
      RemovePromotionParameter parameter,
      RemovePromotionResult result)
    {
      CustomerOrder cart = result.GetCartResult.Cart;
      // The query uses the repository instead of cart.CustomerOrderPromotions, and matches on
      // PromotionId rather than on the row's own Id.
      List<CustomerOrderPromotion> list = unitOfWork.GetRepository<CustomerOrderPromotion>().GetTable().Where(p => p.CustomerOrderId == cart.Id && p.PromotionId == parameter.PromotionId).ToList();
      if (!list.Any())
        return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Promotion"));
      // RemovePromotion at 700 loops over this list.
      result.CustomerOrderPromotions = list;
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
