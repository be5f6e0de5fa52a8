/*
 * Flattened copy of a shipping cost that keeps only the ship via id, the cost and the ship code.
 */
namespace Jalnotec.Core.Plugins.Shipping;

using System;
using Jalnotec.Data.Entities;

public class ShippingCostDto
{
  /// <summary>
  /// Reads ShipVia.Id directly, so a cost whose ShipVia is null throws NullReferenceException here,
  /// unlike reading ShipCode on ShippingCost.
  /// </summary>
  public ShippingCostDto(ShippingCost shippingCost)
  {
    this.ShipViaId = shippingCost.ShipVia.Id;
    this.Cost = shippingCost.Cost;
    this.ShipCode = shippingCost.ShipCode;
  }

  public Guid ShipViaId { get; set; }

  public decimal Cost { get; set; }

  public string ShipCode { get; set; }
}
