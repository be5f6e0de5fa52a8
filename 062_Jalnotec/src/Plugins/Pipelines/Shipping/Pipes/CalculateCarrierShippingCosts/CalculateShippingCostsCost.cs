/*
 * Adjusts carrier shipping costs that are already in the result. Each option except store pickup
 * gets the order's per-product freight overrides added. When the carrier's rating service lacks
 * multi-currency support, every cost is then multiplied by the order's conversion rate. The
 * override total and the currency check are computed once per call, before the loop.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Results;
using Jalnotec.Core.Plugins.Shipping;
using Jalnotec.Core.Plugins.Shipping.RatingService;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Pipelines.Shipping.Pipes.CalculateCarrierShippingCosts
{
  public sealed class CalculateShippingCostsCost :
    IPipe<
      CalculateCarrierShippingCostsParameter,
      CalculateCarrierShippingCostsResult>,
    IMultiInstanceDependency,
    IDependency
  {
    private const string StorePickUpShipCode = "Store Pickup";
    private readonly IOrderLineUtilities orderLineUtilities;
    private readonly IRatingServiceFactory ratingServiceFactory;

    public CalculateShippingCostsCost(
      IOrderLineUtilities orderLineUtilities,
      IRatingServiceFactory ratingServiceFactory)
    {
      this.orderLineUtilities = orderLineUtilities;
      this.ratingServiceFactory = ratingServiceFactory;
    }

    public CalculateCarrierShippingCostsResult Execute(
      IUnitOfWork unitOfWork,
      CalculateCarrierShippingCostsParameter parameter,
      CalculateCarrierShippingCostsResult result)
    {
      decimal overriddenFreightTotal = this.GetProductOverriddenFreightTotal(parameter.CustomerOrder);
      bool multiCurrency = this.GetSupportsMultiCurrency(parameter.Carrier);
      foreach (var  shippingCost in (IEnumerable<ShippingCost>) result.ShippingCosts)
      {
        // Store pickup options skip the product freight override, but they are still converted
        // below.
        if (shippingCost.ShipCode != StorePickUpShipCode)
          shippingCost.Cost += overriddenFreightTotal;
        if (!multiCurrency)
          shippingCost.Cost *= parameter.CustomerOrder.ConversionRate == 0M ? 1M : parameter.CustomerOrder.ConversionRate;
      }
      return result;
    }

    /// <summary>
    /// Only active lines whose product has ShippingAmountOverride set are counted. Each contributes
    /// its override times QtyOrdered, so an override of 3 at quantity 4 adds 12.
    /// </summary>
    private decimal GetProductOverriddenFreightTotal(CustomerOrder customerOrder)
    {
      return customerOrder.OrderLines.Where(o =>
      {
        if (this.orderLineUtilities.GetIsActive(o))
        {
          return o.Product.ShippingAmountOverride.HasValue;
        }
        return false;
      }).Sum(o =>
      {
        return (o.Product.ShippingAmountOverride ?? 0M) * o.QtyOrdered;
      });
    }

    private bool GetSupportsMultiCurrency(Carrier carrier)
    {
      // Multi-currency support is decided by the rating service the factory returns for this
      // carrier.
      return this.ratingServiceFactory.GetRatingService(carrier).SupportsMultiCurrency;
    }

    public int Order => 600;
  }
}
