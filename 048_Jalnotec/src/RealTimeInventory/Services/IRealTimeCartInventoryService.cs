using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.RealTimeInventory.Services.Parameters;
using Jalnotec.RealTimeInventory.Services.Results;

namespace Jalnotec.RealTimeInventory.Services
{
    /// <summary>
    /// An implementation of the service that gets <c>Jalnotec.RealTimeInventory.Services.Dtos.CartInventory</c> and its messages for the cart real-time inventory DTO.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    [DependencyInterceptable]
    public interface IRealTimeCartInventoryService : IDependency
    {
        /// <summary>
        /// Gets cart inventory together with its messages; the service is intercepted, so
        /// extensions can change both.
        /// </summary>
        GetRealTimeCartInventoryResult GetCartInventory(GetRealTimeCartInventoryParameter parameter);
    }
}
