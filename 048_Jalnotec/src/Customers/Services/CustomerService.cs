/*
 * Routes each customer bill-to, ship-to and settings request to a handler. Every method asks the
 * handler factory for the IHandler registered for its own parameter and result types. It then runs
 * that handler with a unit of work from the inherited factory and a new, empty result object,
 * which the handler fills and returns. The service holds no logic of its own, so behaviour changes
 * belong in the handlers. Every method except GetSettings carries the Transaction attribute.
 */
namespace Jalnotec.Customers.Services
{
    using Jalnotec.Core.Exceptions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Data.Entities;


    public class CustomerService : ServiceBase, ICustomerService
    {
        #region Fields 
        /// <summary>
        /// A handler is resolved on every call and nothing is cached here, so each request gets
        /// whatever the factory returns at that moment.
        /// </summary>
        private readonly IHandlerFactory handlerFactory;
        #endregion

        #region Constructors    
        /// <summary>
        /// The unit of work factory is kept by the base class and read back through
        /// UnitOfWorkFactory in each method.
        /// </summary>
        public CustomerService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
                : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }
        #endregion

        /// <summary>
        /// This read-only settings lookup is the only method here without the Transaction
        /// attribute.
        /// </summary>
        public GetCustomerSettingsResult GetSettings(GetSettingsParameter parameter)
        {
            // The lookup key is the closed generic IHandler of parameter and result type. Changing
            // either type means a handler must be registered for the new pair.
            return (this.handlerFactory.GetHandler
                <IHandler<GetSettingsParameter, GetCustomerSettingsResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter,
                    new GetCustomerSettingsResult()));
        }

        [Transaction]
        public GetBillToCollectionResult GetBillToCollection(GetBillToCollectionParameter parameter)
        {
            return (this.handlerFactory.GetHandler
                <IHandler<GetBillToCollectionParameter, GetBillToCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter,
                    new GetBillToCollectionResult()));
        }

        [Transaction]
        public GetBillToResult GetBillTo(GetBillToParameter parameter)
        {
            return (this.handlerFactory.GetHandler
                <IHandler<GetBillToParameter, GetBillToResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter,
                    new GetBillToResult()));
        }

        /// <summary>
        /// Add and update follow the same pattern as the reads, and any write is done by the
        /// handler through the unit of work passed to it.
        /// </summary>
        [Transaction]
        public AddBillToResult AddBillTo(AddBillToParameter parameter)
        {
            return (this.handlerFactory.GetHandler
                <IHandler<AddBillToParameter, AddBillToResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter,
                    new AddBillToResult()));
        }

        [Transaction]
        public UpdateBillToResult UpdateBillTo(UpdateBillToParameter parameter)
        {
            return (this.handlerFactory.GetHandler
                <IHandler<UpdateBillToParameter, UpdateBillToResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter,
                    new UpdateBillToResult()));
        }

        [Transaction]
        public GetShipToCollectionResult GetShipToCollection(GetShipToCollectionParameter parameter)
        {
            return (this.handlerFactory.GetHandler
                <IHandler<GetShipToCollectionParameter, GetShipToCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter,
                    new GetShipToCollectionResult()));
        }

        [Transaction]
        public GetShipToResult GetShipTo(GetShipToParameter parameter)
        {
            return (this.handlerFactory.GetHandler
                <IHandler<GetShipToParameter, GetShipToResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter,
                    new GetShipToResult()));
        }

        [Transaction]
        public AddShipToResult AddShipTo(AddShipToParameter parameter)
        {
            return (this.handlerFactory.GetHandler
                <IHandler<AddShipToParameter, AddShipToResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter,
                    new AddShipToResult()));
        }

        [Transaction]
        public UpdateShipToResult UpdateShipTo(UpdateShipToParameter parameter)
        {
            return (this.handlerFactory.GetHandler
                <IHandler<UpdateShipToParameter, UpdateShipToResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter,
                    new UpdateShipToResult()));
        }
    }
}
