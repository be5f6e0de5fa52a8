/*
 * Keeps a list of shipping cost rows together with the time they were calculated.
 */
namespace Jalnotec.Core.Plugins.Shipping;

using System;
using System.Collections.Generic;
using Jalnotec.Data.Entities;

public class CachedShippingCosts
{
  public DateTimeOffset CalculatedAt { get; set; }

  public IList<ShippingCostDto> ShippingCosts { get; set; }
}
