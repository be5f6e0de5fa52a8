/*
 * Five operations on VMI notes: reading one or a collection, adding, updating and removing. Each
 * virtual method only resolves the handler for its parameter and result types. It runs that
 * handler with the unit of work fetched at call time and a fresh result, returning whatever the
 * handler returns.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services
{
    /// <summary>
    /// Written from IVmiNoteService, which nothing implemented: each operation runs its handler chain
    /// in a unit of work with a fresh result, as the other storefront services do.
    /// </summary>
    public class VmiNoteService : ServiceBase, IVmiNoteService
    {
        /// <summary>
        /// Protected so that a subclass overriding one of the virtual operations can still resolve
        /// handlers through this factory.
        /// </summary>
        protected readonly IHandlerFactory HandlerFactory;

        /// <summary>
        /// The unit of work factory goes to the base class. Neither argument is checked, so a null
        /// handler factory fails only when an operation first calls it.
        /// </summary>
        public VmiNoteService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        [Transaction]
        public virtual GetVmiNoteResult GetVmiNote(GetVmiNoteParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetVmiNoteParameter, GetVmiNoteResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetVmiNoteResult());
        }

        [Transaction]
        public virtual AddVmiNoteResult AddVmiNote(AddVmiNoteParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<AddVmiNoteParameter, AddVmiNoteResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddVmiNoteResult());
        }

        [Transaction]
        public virtual GetVmiNoteCollectionResult GetVmiNoteCollection(GetVmiNoteCollectionParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetVmiNoteCollectionParameter, GetVmiNoteCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetVmiNoteCollectionResult());
        }

        [Transaction]
        public virtual RemoveVmiNoteResult RemoveVmiNote(RemoveVmiNoteParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<RemoveVmiNoteParameter, RemoveVmiNoteResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemoveVmiNoteResult());
        }

        /// <summary>
        /// Update, like the others, sends the whole parameter on untouched. The service never reads
        /// it, so null reaches the handler as is.
        /// </summary>
        [Transaction]
        public virtual UpdateVmiNoteResult UpdateVmiNote(UpdateVmiNoteParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<UpdateVmiNoteParameter, UpdateVmiNoteResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateVmiNoteResult());
        }
    }
}
