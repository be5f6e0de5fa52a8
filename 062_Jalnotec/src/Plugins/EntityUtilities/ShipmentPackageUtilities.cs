namespace Jalnotec.Plugins.EntityUtilities
{
  using System;
  using System.Linq;
  using System.Net;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Plugins.EntityUtilities;
  using Jalnotec.Core.SystemSetting.Groups.Shipping;
  using Jalnotec.Data.Entities;
  using Jalnotec.Data.Extensions;
  using Jalnotec.Data.Repositories.Interfaces;
  
  public class ShipmentPackageUtilities : EntityUtilities<ShipmentPackage>, IShipmentPackageUtilities
  {
    protected readonly ShippingGeneralSettings ShippingGeneralSettings;
    
    public ShipmentPackageUtilities(IUnitOfWorkFactory unitOfWorkFactory, ShippingGeneralSettings shippingGeneralSettings)
      : base(unitOfWorkFactory) => this.ShippingGeneralSettings = shippingGeneralSettings;

    public string TrackingUrl(ShipmentPackage shipmentPackage)
    {
      // Matches the package's ShipVia value to a ship-via ERP code and takes its carrier, which
      // may be absent at any step.
      var carrier = this.UnitOfWork.GetRepository<ShipVia>().GetTable()
        .Include(o => o.Carrier)
        .FirstOrDefault(o => o.ErpShipCode == shipmentPackage.ShipVia)?.Carrier;
      var carrierTrackingUrl = carrier?.TrackingUrl;

      // With no carrier template, the HTML-encoded tracking number is returned as plain text
      // instead of a link.
      if (carrierTrackingUrl.IsBlank())
      {
        return WebUtility.HtmlEncode(shipmentPackage.TrackingNumber);
      }

      // Every "[trackingnumber]" placeholder, in any letter case, becomes the number; for a
      // template ending "?n=[trackingnumber]" and number 1Z9, the link ends "?n=1Z9".
      var trackingNumberHtml = carrierTrackingUrl.ReplaceIgnoreCase("[trackingnumber]", Uri.EscapeDataString(shipmentPackage.TrackingNumber ?? string.Empty));
      // The number is URL-escaped in the link, and both the URL and the number are HTML-encoded in the markup.
      return "<a href='" + WebUtility.HtmlEncode(trackingNumberHtml) + "' target='_blank'>" + WebUtility.HtmlEncode(shipmentPackage.TrackingNumber) + "</a>";
    }
  }
}
