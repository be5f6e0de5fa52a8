using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;

namespace Jalnotec.Order.Services
{
    /// <summary>
    /// An implementation of the service that gets shipment info.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    [DependencyInterceptable]
    public interface IShipmentService : IDependency
    {
        /// <summary>
        /// Returns shipments matching the parameter's filters.
        /// </summary>
        GetShipmentCollectionResult GetShipmentCollection(GetShipmentCollectionParameter parameter);

        /// <summary>
        /// Gets a single shipment by the identity in the parameter.
        /// </summary>
        GetShipmentResult GetShipment(GetShipmentParameter parameter);
    }
}
