/*
 * Declares building a tracking URL string for a ShipmentPackage.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public interface IShipmentPackageUtilities : IDependency
    {
        string TrackingUrl(ShipmentPackage shipmentPackage);
    }
}
