using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Promotions.Services.Parameters
{
  /// <summary>
  /// Names the cart and the PromotionId whose order-promotion rows are removed.
  /// </summary>
  public class RemovePromotionParameter : ParameterBase
  {
    public RemovePromotionParameter(Guid promotionId)
    {
      this.PromotionId = promotionId;
    }

    /// <summary>
    /// The GetCart handler passes this to the cart service as CartId.
    /// </summary>
    public Guid? CartId { get; set; }

    public Guid PromotionId { get; set; }
  }
}
