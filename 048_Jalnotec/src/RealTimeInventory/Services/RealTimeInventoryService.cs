using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.RealTimeInventory.Services
{
    using System;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Plugins.Inventory;
    using Jalnotec.RealTimeInventory.Services.Parameters;
    using Jalnotec.RealTimeInventory.Services.Results;

    public interface IRealTimeInventoryService : IDependency
    {
        /// <summary>
        /// Perform real time inventory lookup for specified products.
        /// </summary>
        /// <param name="parameter">Object containing the inventory parameter for the lookup.</param>
        /// <returns>Returns real time inventory results for requested products.</returns>
        GetRealTimeInventoryResult GetInventory(GetRealTimeInventoryParameter parameter);
    }

    /// <summary>
    /// Entry point for real-time product lookups: it builds a fresh result and runs the handler
    /// chain in Order sequence, 500, 600, then 700.
    /// </summary>
    public class RealTimeInventoryService : ServiceBase, IRealTimeInventoryService
    {
        protected readonly IHandlerFactory HandlerFactory;
        
        public RealTimeInventoryService(IUnitOfWorkFactory unitOfWorkFactory,
            IHandlerFactory handlerFactory) : base(unitOfWorkFactory)
        {
            HandlerFactory = handlerFactory;
        }
        
        /// <summary>
        /// Perform real time inventory lookup for specified products.
        /// </summary>
        /// <param name="parameter">Object containing the inventory parameter for the lookup.</param>
        /// <returns>Returns real time inventory results for requested products.</returns>
        public GetRealTimeInventoryResult GetInventory(GetRealTimeInventoryParameter parameter) =>
            HandlerFactory.GetHandler<IHandler<GetRealTimeInventoryParameter, GetRealTimeInventoryResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetRealTimeInventoryResult());
    }

    namespace Parameters
    {
        public class GetRealTimeInventoryParameter : ParameterBase
        {
            public GetInventoryParameter GetInventoryParameter { get; set; }
        }
    }

    namespace Results
    {
        public class GetRealTimeInventoryResult : ResultBase
        {
            public GetInventoryParameter DisplayableGetInventoryParameter { get; set; }

            /// <summary>
            /// Starts empty and is filled only when the engine step succeeds.
            /// </summary>
            public System.Collections.Generic.Dictionary<Guid, ProductInventory> RealTimeInventoryResults { get; set; } = new System.Collections.Generic.Dictionary<Guid, ProductInventory>();

            public GetProductSettingsResult GetProductSettingsResult { get; set; }
        }
    }
}
