/*
 * Seven operations on VMI locations: reading one or a collection, adding one or a collection,
 * updating, and removing one or a batch. Each virtual method resolves the handler for its exact
 * parameter and result types and runs it with the unit of work fetched from the base class's
 * factory at call time. The handler also gets a newly built result, and whatever the handler
 * returns is passed back untouched. Calls share nothing but the two factories.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services
{
    /// <summary>
    /// Written from IVmiLocationService, which nothing implemented: each operation runs its handler chain
    /// in a unit of work with a fresh result, as the other storefront services do.
    /// </summary>
    public class VmiLocationService : ServiceBase, IVmiLocationService
    {
        /// <summary>
        /// Protected so that a subclass overriding one of the virtual operations can keep resolving
        /// handlers through the same factory.
        /// </summary>
        protected readonly IHandlerFactory HandlerFactory;

        /// <summary>
        /// Only the handler factory is stored here, and the unit of work factory goes to the base
        /// class. Neither is checked, so a null handler factory shows up only when an operation
        /// runs.
        /// </summary>
        public VmiLocationService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        [Transaction]
        public virtual GetVmiLocationCollectionResult GetVmiLocationCollection(GetVmiLocationCollectionParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetVmiLocationCollectionParameter, GetVmiLocationCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetVmiLocationCollectionResult());
        }

        [Transaction]
        public virtual GetVmiLocationResult GetVmiLocation(GetVmiLocationParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetVmiLocationParameter, GetVmiLocationResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetVmiLocationResult());
        }

        [Transaction]
        public virtual RemoveVmiLocationResult RemoveVmiLocation(RemoveVmiLocationParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<RemoveVmiLocationParameter, RemoveVmiLocationResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemoveVmiLocationResult());
        }

        /// <summary>
        /// Batch removal is routed to its own handler type and does not call RemoveVmiLocation for
        /// each entry, so changes to single removal do not carry over to it.
        /// </summary>
        [Transaction]
        public virtual BatchRemoveVmiLocationResult BatchRemoveVmiLocation(BatchRemoveVmiLocationParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<BatchRemoveVmiLocationParameter, BatchRemoveVmiLocationResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new BatchRemoveVmiLocationResult());
        }

        [Transaction]
        public virtual AddVmiLocationResult AddVmiLocation(AddVmiLocationParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<AddVmiLocationParameter, AddVmiLocationResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddVmiLocationResult());
        }

        /// <summary>
        /// The collection add also has its own handler type rather than repeating AddVmiLocation,
        /// so an override of AddVmiLocation does not reach this path.
        /// </summary>
        [Transaction]
        public virtual AddVmiLocationCollectionResult AddVmiLocationCollection(AddVmiLocationCollectionParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<AddVmiLocationCollectionParameter, AddVmiLocationCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddVmiLocationCollectionResult());
        }

        [Transaction]
        public virtual UpdateVmiLocationResult UpdateVmiLocation(UpdateVmiLocationParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<UpdateVmiLocationParameter, UpdateVmiLocationResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateVmiLocationResult());
        }
    }
}
