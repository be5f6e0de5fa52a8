/*
 * Declares building a tracking URL string for a ShipmentPackage entity.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface IShipmentPackageUtilities : IDependency
    {
        string TrackingUrl(ShipmentPackage shipmentPackage);
    }
}
