/*
 * Six operations on VMI counts: reading one or a collection, adding one or a collection, updating
 * and removing. Each is a virtual pass-through that resolves the handler for its parameter and
 * result types and fetches the unit of work from the base class's factory at call time. It gives
 * the handler a new, empty result and returns the handler's return value unchanged. Calls share
 * nothing but the two factories.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services
{
    /// <summary>
    /// Written from IVmiCountService, which nothing implemented: each operation runs its handler chain
    /// in a unit of work with a fresh result, as the other storefront services do.
    /// </summary>
    public class VmiCountService : ServiceBase, IVmiCountService
    {
        /// <summary>
        /// Protected so that a subclass overriding any of the virtual operations can still resolve
        /// handlers through the same factory.
        /// </summary>
        protected readonly IHandlerFactory HandlerFactory;

        /// <summary>
        /// The unit of work factory is handed to the base class. Neither argument is checked, so a
        /// null handler factory fails only when an operation first uses it.
        /// </summary>
        public VmiCountService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        [Transaction]
        public virtual GetVmiCountResult GetVmiCount(GetVmiCountParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetVmiCountParameter, GetVmiCountResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetVmiCountResult());
        }

        [Transaction]
        public virtual AddVmiCountResult AddVmiCount(AddVmiCountParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<AddVmiCountParameter, AddVmiCountResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddVmiCountResult());
        }

        /// <summary>
        /// The collection add has its own handler type and does not call AddVmiCount per item, so
        /// overriding AddVmiCount leaves this path unchanged.
        /// </summary>
        [Transaction]
        public virtual AddVmiCountCollectionResult AddVmiCountCollection(AddVmiCountCollectionParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<AddVmiCountCollectionParameter, AddVmiCountCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddVmiCountCollectionResult());
        }

        [Transaction]
        public virtual GetVmiCountCollectionResult GetVmiCountCollection(GetVmiCountCollectionParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetVmiCountCollectionParameter, GetVmiCountCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetVmiCountCollectionResult());
        }

        [Transaction]
        public virtual RemoveVmiCountResult RemoveVmiCount(RemoveVmiCountParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<RemoveVmiCountParameter, RemoveVmiCountResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemoveVmiCountResult());
        }

        [Transaction]
        public virtual UpdateVmiCountResult UpdateVmiCount(UpdateVmiCountParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<UpdateVmiCountParameter, UpdateVmiCountResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateVmiCountResult());
        }
    }
}
