/*
 * Rebuilds the result's shipping cost list, dropping duplicates and options that don't fit the
 * order. An order made up wholly of subscription products is limited to the ship via those
 * products name. The order's fulfillment method also limits options to pickup or non-pickup ship
 * vias.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Results;
using Jalnotec.Core.Plugins.Shipping;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Pipelines.Shipping.Pipes.CalculateCarrierShippingCosts
{
  public sealed class FilterShippingCosts :
    IPipe<
      CalculateCarrierShippingCostsParameter,
      CalculateCarrierShippingCostsResult>,
    IMultiInstanceDependency,
    IDependency
  {
    public CalculateCarrierShippingCostsResult Execute(
      Core.Interfaces.Data.IUnitOfWork unitOfWork,
      CalculateCarrierShippingCostsParameter parameter,
      CalculateCarrierShippingCostsResult result)
    {
      List<ShippingCost> list = new List<ShippingCost>();
      Guid? sviaId = this.GetSubscriptionShipViaId(parameter.CustomerOrder);
      foreach (ShippingCost shippingCost in result.ShippingCosts)
      {
        // Only the first cost for each carrier and ship code pair is kept, and the original order
        // is preserved.
        if (!list.Any(o => o.ShipVia.CarrierId == shippingCost.ShipVia.CarrierId && o.ShipCode == shippingCost.ShipCode))
        {
          // The option must match the subscription ship via when one is set. A PickUp order needs
          // a pickup ship via and a Ship order a non-pickup one. Any other fulfillment method
          // passes both of these checks.
          if (!(sviaId.HasValue && shippingCost.ShipVia.Id != sviaId.Value) && (!parameter.CustomerOrder.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.PickUp.ToString()) || shippingCost.ShipVia.IsPickup) && (!parameter.CustomerOrder.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.Ship.ToString()) || !shippingCost.ShipVia.IsPickup))
            list.Add(shippingCost);
        }
      }
      result.ShippingCosts = list;
      return result;
    }

    private Guid? GetSubscriptionShipViaId(CustomerOrder customerOrder)
    {
      // An order with no lines also passes All. FirstOrDefault then yields null, so nothing is
      // restricted.
      if (!customerOrder.OrderLines.All(o => o.Product.IsSubscription))
        return new Guid?();
      return customerOrder.OrderLines.Where(o => o.Product.SubscriptionShipViaId.HasValue).Select(o => o.Product.SubscriptionShipViaId).FirstOrDefault();
    }

    /// <summary>
    /// This value is lower than the 600 used by CalculateShippingCostsCost.
    /// </summary>
    public int Order => 500;
  }
}
