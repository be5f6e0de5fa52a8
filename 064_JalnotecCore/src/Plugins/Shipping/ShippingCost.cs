/*
 * Pairs a ship via entity with a decimal cost, and exposes the ship via's code.
 */
namespace Jalnotec.Core.Plugins.Shipping;

using System;
using Jalnotec.Data.Entities;

[Serializable]
public class ShippingCost
{
  public ShippingCost(ShipVia shipVia, decimal cost)
  {
    this.ShipVia = shipVia;
    this.Cost = cost;
  }

  public ShipVia ShipVia { get; set; }

  public decimal Cost { get; set; }

  /// <summary>
  /// Returns an empty string when ShipVia is null, otherwise ShipVia's own code, so readers need no
  /// null check.
  /// </summary>
  public string ShipCode
  {
    get
    {
      if (this.ShipVia == null)
      {
        return string.Empty;
      }

      return this.ShipVia.ShipCode;
    }
  }
}
