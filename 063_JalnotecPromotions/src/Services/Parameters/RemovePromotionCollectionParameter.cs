using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Promotions.Services.Parameters
{
  /// <summary>
  /// Holds the optional CartId of the cart whose promotions are all removed.
  /// </summary>
  public class RemovePromotionCollectionParameter : ParameterBase
  {
    public Guid? CartId { get; set; }
  }
}
