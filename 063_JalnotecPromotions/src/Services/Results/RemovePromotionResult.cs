/*
 * Carries the cart lookup and the order-promotion rows that RemovePromotion deletes.
 */
using System.Collections.Generic;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Promotions.Services.Results
{
  public class RemovePromotionResult : ResultBase
  {
    public GetCartResult GetCartResult { get; set; }

    /// <summary>
    /// Filled by GetPromotion; never empty when RemovePromotion runs.
    /// </summary>
    public ICollection<CustomerOrderPromotion> CustomerOrderPromotions { get; set; }
  }
}
