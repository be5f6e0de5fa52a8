using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;

namespace Jalnotec.Order.Services
{
    /// <summary>
    /// An implementation of the service that gets and updates order info.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    [DependencyInterceptable]
    public interface IOrderService : IDependency, ISettingsService<GetOrderSettingsResult>, ISettingsService
    {
        /// <summary>
        /// Returns a page of orders matching the filters in the parameter; an empty result is a
        /// valid outcome, not an error.
        /// </summary>
        GetOrderCollectionResult GetOrderCollection(GetOrderCollectionParameter parameter);

        /// <summary>
        /// Gets one order by the identity carried in the parameter.
        /// </summary>
        GetOrderResult GetOrder(GetOrderParameter parameter);

        GetOrderStatusMappingCollectionResult GetOrderStatusMappingCollection(GetOrderStatusMappingCollectionParameter parameter);

        /// <summary>
        /// Applies changes to an existing order through the intercepted service, so registered
        /// interceptors see every update.
        /// </summary>
        UpdateOrderResult UpdateOrder(UpdateOrderParameter parameter);

        /// <summary>
        /// Adds a return request against an order.
        /// </summary>
        AddRmaResult AddRma(AddRmaParameter parameter);
    }
}
