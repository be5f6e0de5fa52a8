/*
 * Eight operations on VMI bins: reading one, a collection or a count, and adding, updating or
 * removing one or a batch. Each is forwarded unchanged to the handler resolved for its parameter
 * and result types. Every call fetches the unit of work from the base class's factory at call time
 * and hands the handler a new, empty result to fill. The handler's return value goes straight back
 * to the caller, and calls share nothing but the two factories.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services
{
    /// <summary>
    /// Written from IVmiBinService, which nothing implemented: each operation runs its handler chain
    /// in a unit of work with a fresh result, as the other storefront services do.
    /// </summary>
    public class VmiBinService : ServiceBase, IVmiBinService
    {
        /// <summary>
        /// Protected, with every operation virtual, so a subclass can override one operation and
        /// still resolve handlers through this same factory.
        /// </summary>
        protected readonly IHandlerFactory HandlerFactory;

        /// <summary>
        /// The base class keeps the unit of work factory. No argument is checked, so a null handler
        /// factory surfaces only on the first operation called.
        /// </summary>
        public VmiBinService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        [Transaction]
        public virtual GetVmiBinResult GetVmiBin(GetVmiBinParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetVmiBinParameter, GetVmiBinResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetVmiBinResult());
        }

        [Transaction]
        public virtual AddVmiBinResult AddVmiBin(AddVmiBinParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<AddVmiBinParameter, AddVmiBinResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddVmiBinResult());
        }

        [Transaction]
        public virtual GetVmiBinCollectionResult GetVmiBinCollection(GetVmiBinCollectionParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetVmiBinCollectionParameter, GetVmiBinCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetVmiBinCollectionResult());
        }

        [Transaction]
        public virtual GetVmiBinCountResult GetVmiBinCount(GetVmiBinCountParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetVmiBinCountParameter, GetVmiBinCountResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetVmiBinCountResult());
        }

        [Transaction]
        public virtual RemoveVmiBinResult RemoveVmiBin(RemoveVmiBinParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<RemoveVmiBinParameter, RemoveVmiBinResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemoveVmiBinResult());
        }

        /// <summary>
        /// Batch removal resolves its own handler type, separate from single removal. It does not
        /// loop over RemoveVmiBin, so overriding RemoveVmiBin leaves batch removal unchanged.
        /// </summary>
        [Transaction]
        public virtual BatchRemoveVmiBinResult BatchRemoveVmiBin(BatchRemoveVmiBinParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<BatchRemoveVmiBinParameter, BatchRemoveVmiBinResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new BatchRemoveVmiBinResult());
        }

        [Transaction]
        public virtual UpdateVmiBinResult UpdateVmiBin(UpdateVmiBinParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<UpdateVmiBinParameter, UpdateVmiBinResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateVmiBinResult());
        }

        /// <summary>
        /// The collection add likewise resolves its own handler rather than calling AddVmiBin per
        /// item, so an override of AddVmiBin does not affect it.
        /// </summary>
        [Transaction]
        public virtual AddVmiBinCollectionResult AddVmiBinCollection(AddVmiBinCollectionParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<AddVmiBinCollectionParameter, AddVmiBinCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddVmiBinCollectionResult());
        }
    }
}
