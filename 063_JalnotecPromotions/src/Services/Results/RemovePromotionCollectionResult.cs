/*
 * Carries the cart lookup result that RemovePromotions reads its cart from.
 */
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Services;

namespace Jalnotec.Promotions.Services.Results
{
  public class RemovePromotionCollectionResult : ResultBase
  {
    public GetCartResult GetCartResult { get; set; }
  }
}
