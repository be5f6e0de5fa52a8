/*
 * Result of rating a shipment, holding shipping costs in a list that starts empty.
 */
namespace Jalnotec.Core.Plugins.Shipping.RatingService;

using System.Collections.Generic;
using Jalnotec.Core.Services;

public class RateShipmentResult : ResultBase
{
  public IList<ShippingCost> ShippingCosts { get; set; } = new List<ShippingCost>();
}
