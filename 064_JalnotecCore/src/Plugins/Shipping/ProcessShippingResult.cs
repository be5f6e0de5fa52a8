/*
 * Obsolete result type holding shipping costs, with a list that starts empty.
 */
namespace Jalnotec.Core.Plugins.Shipping;

using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

[Obsolete]
public class ProcessShippingResult : ResultBase
{
  public IList<ShippingCost> ShippingCosts { get; set; } = new List<ShippingCost>();
}
