/*
 * Brings a cart's fulfillment method in line with the site context. For pick-up, it points the
 * cart's ship-to address, ship via and warehouse at the chosen pick-up warehouse. Carts in the
 * listed locked or submitted statuses pass through untouched. Pick-up requires a pick-up warehouse
 * in the context, otherwise the chain stops with an error. HasPickUpWarehouseChanged checks
 * exactly the values SetPickUpWarehouse writes. So a cart written on one request reads as
 * unchanged on the next and is not rewritten or re-flagged.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
  using System;
  using System.Linq;
  using Jalnotec.Cart.Services.Parameters;
  using Jalnotec.Cart.Services.Results;
  using Jalnotec.Common.Providers;
  using Jalnotec.Core.Context;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Interfaces.EnumTypes;
  using Jalnotec.Core.Providers;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Data.Entities;
  using Jalnotec.Data.Entities.Dtos;

  [DependencyName("SetFulfillmentMethod")]
  public sealed class SetFulfillmentMethod : HandlerBase<GetCartParameter, GetCartResult>
  {
    public override int Order => 750;

    /// <summary>
    /// A new array is built on each access, and the status match ignores case.
    /// </summary>
    private string[] SkipForStatuses => new[] { "Saved", "AwaitingApproval", "QuoteRequested", "QuoteProposed", "QuoteRejected", "JobAccepted", "Submitted" };

    public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
    {
      // Currently purchase orders, quotes, jobs and locked carts will not consider the shoppers fulfillment method
      if (this.SkipForStatuses.Any(o => o.EqualsIgnoreCase(result.Cart.Status)))
      {
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }

      string existingFulfillmentMethod = SiteContext.Current.FulfillmentMethod;
      // Compares the cart's stored method with the context's method, which is copied onto the cart
      // just below. Going from pick-up to ship drops the ship via that pick-up had set.
      if (result.Cart.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.PickUp.ToString()))
      {
        if (existingFulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.Ship.ToString()))
        {
          result.Cart.ShipVia = null;
          result.Cart.ShipViaId = null;
        }
      }

      result.Cart.FulfillmentMethod = SiteContext.Current.FulfillmentMethod;

      // Any method other than pick-up needs no address or warehouse work.
      if (!result.Cart.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.PickUp.ToString()))
      {
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }

      WarehouseDto pickUpWarehouseDto = SiteContext.Current.PickUpWarehouseDto;
      if (pickUpWarehouseDto == null)
      {
        return this.CreateErrorServiceResult(result, SubCode.CartPickUpWarehouseIsNotSpecified, MessageProvider.Current.Cart_PickupWarehouseNotSpecified);
      }

      // Skipping unchanged carts avoids reloading the ship via and warehouse and re-flagging
      // shipping, tax and promotions on every request.
      if (!HasPickUpWarehouseChanged(result.Cart, pickUpWarehouseDto))
      {
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }

      SetPickUpWarehouse(unitOfWork, result.Cart, pickUpWarehouseDto);

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }

    /// <summary>
    /// Returns true when any ship-to field differs from what SetPickUpWarehouse would write, or
    /// when the ship via differs. Example: cart ShipViaId null and PickupShipViaId set gives
    /// HasValue false versus true, so true. Both null reaches the last line with HasValue false,
    /// giving false.
    /// </summary>
    private static bool HasPickUpWarehouseChanged(CustomerOrder cart, WarehouseDto pickUpWarehouseDto)
    {
      // Company name uses Name when Description is blank, as SetPickUpWarehouse does. The person,
      // address 3 and 4, and email fields must equal string.Empty, so a null in any of them counts
      // as changed.
      if (cart.STCompanyName != (pickUpWarehouseDto.Description.IsBlank() ? pickUpWarehouseDto.Name : pickUpWarehouseDto.Description)
          || cart.STFirstName != string.Empty
          || cart.STMiddleName != string.Empty
          || cart.STLastName != string.Empty
          || cart.STAddress1 != pickUpWarehouseDto.Address1
          || cart.STAddress2 != pickUpWarehouseDto.Address2
          || cart.STAddress3 != string.Empty
          || cart.STAddress4 != string.Empty
          || cart.STCity != pickUpWarehouseDto.City
          || cart.STState != pickUpWarehouseDto.State
          || cart.STPostalCode != pickUpWarehouseDto.PostalCode
          || cart.STCountry != pickUpWarehouseDto.Country
          || cart.STPhone != pickUpWarehouseDto.Phone
          || cart.STEmail != string.Empty)
      {
        return true;
      }

      Guid? shipViaId = cart.ShipViaId;
      Guid? pickupShipViaId = pickUpWarehouseDto.PickupShipViaId;
      if (shipViaId.HasValue != pickupShipViaId.HasValue)
      {
        return true;
      }

      return shipViaId.HasValue && (shipViaId.GetValueOrDefault() != pickupShipViaId.GetValueOrDefault());
    }

    private static void SetPickUpWarehouse(IUnitOfWork unitOfWork, CustomerOrder cart, WarehouseDto pickUpWarehouseDto)
    {
      // The company name prefers the description, and the change check compares against the same
      // value.
      cart.STCompanyName = pickUpWarehouseDto.Description.IsBlank() ? pickUpWarehouseDto.Name : pickUpWarehouseDto.Description;
      cart.STFirstName = string.Empty;
      cart.STMiddleName = string.Empty;
      cart.STLastName = string.Empty;
      cart.STAddress1 = pickUpWarehouseDto.Address1;
      cart.STAddress2 = pickUpWarehouseDto.Address2;
      cart.STAddress3 = string.Empty;
      cart.STAddress4 = string.Empty;
      cart.STCity = pickUpWarehouseDto.City;
      cart.STState = pickUpWarehouseDto.State;
      cart.STPostalCode = pickUpWarehouseDto.PostalCode;
      cart.STCountry = pickUpWarehouseDto.Country;
      cart.STPhone = pickUpWarehouseDto.Phone;
      cart.STEmail = string.Empty;
      cart.ShipViaId = pickUpWarehouseDto.PickupShipViaId;
      cart.ShipVia = pickUpWarehouseDto.PickupShipViaId == null
                       ? null
                       : unitOfWork.GetRepository<ShipVia>().Get(pickUpWarehouseDto.PickupShipViaId.Value);
      // The old id is captured so order lines are reassigned only when the warehouse really
      // changes.
      var previousWarehouse = cart.DefaultWarehouseId;
      cart.DefaultWarehouseId = pickUpWarehouseDto.Id;
      cart.DefaultWarehouse = unitOfWork.GetRepository<Warehouse>().Get(pickUpWarehouseDto.Id);

      if (previousWarehouse != cart.DefaultWarehouseId)
      {
        // Each line gets both the warehouse entity and its id, keeping them in step with the
        // cart's default.
        foreach (OrderLine orderLine in cart.OrderLines)
        {
          orderLine.Warehouse = cart.DefaultWarehouse;
          orderLine.WarehouseId = cart.DefaultWarehouseId;
        }
      }

      // Address and carrier have changed, so shipping, promotions and tax are flagged for
      // recalculation.
      cart.ShippingCalculationNeededAsOf = DateTimeProvider.Current.Now;
      cart.RecalculatePromotions = true;
      cart.RecalculateTax = true;
    }
  }
}
