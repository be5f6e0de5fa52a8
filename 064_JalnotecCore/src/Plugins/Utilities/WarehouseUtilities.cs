/*
 * Picks the warehouse for the current site context: the pickup warehouse when the fulfillment
 * method is pickup and a pickup warehouse is set, otherwise the regular warehouse.
 */
namespace Jalnotec.Core.Plugins.Utilities;

using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Data.Entities.Dtos;

public static class WarehouseUtilities
{
  public static bool FulfillmentMethodIsPickup(ISiteContext siteContext)
  {
    // Returns false when either value is missing, so a pickup method with no pickup warehouse
    // falls back to the regular warehouse.
    if (siteContext.PickUpWarehouseDto == null || siteContext.FulfillmentMethod == null)
    {
      return false;
    }

    // Compares against the enum member's name, which is ordinal and case-sensitive: "PickUp"
    // matches, but "pickup" does not.
    return siteContext.FulfillmentMethod.Equals(FulfillmentMethod.PickUp.ToString());
  }

  public static WarehouseDto GetWarehouseDto(ISiteContext siteContext)
  {
    if (!FulfillmentMethodIsPickup(siteContext))
    {
      return siteContext.WarehouseDto;
    }

    return siteContext.PickUpWarehouseDto;
  }
}
