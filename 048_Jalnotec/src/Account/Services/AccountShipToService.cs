/*
 * Serves a user's ship-to assignments through handlers. Each method fetches from the factory the
 * IHandler for its parameter and result pair. It runs that handler on a unit of work from the base
 * class's factory with a new result and returns the outcome.
 */
namespace Jalnotec.Account.Services
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    /// <summary>
    /// Each operation runs the handler chain registered for its parameter and result types.
    /// </summary>
    public class AccountShipToService : ServiceBase, IAccountShipToService
    {
        private readonly IHandlerFactory handlerFactory;

        public AccountShipToService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        /// <summary>
        /// The method names say UserShipTo while the parameter and result types say AccountShipTo;
        /// the handler is found by the types alone.
        /// </summary>
        [Transaction]
        public GetAccountShipToCollectionResult GetUserShipToCollection(GetAccountShipToCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetAccountShipToCollectionParameter, GetAccountShipToCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetAccountShipToCollectionResult());
        }

        /// <summary>
        /// Both methods carry the Transaction attribute.
        /// </summary>
        [Transaction]
        public UpdateAccountShipToCollectionResult UpdateUserShipToCollection(UpdateAccountShipToCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<UpdateAccountShipToCollectionParameter, UpdateAccountShipToCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateAccountShipToCollectionResult());
        }
    }
}
