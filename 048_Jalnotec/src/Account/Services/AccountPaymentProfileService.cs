/*
 * Passes each account payment profile request to a handler and does none of the work itself. Every
 * public method asks the handler factory for the handler registered under the IHandler type closed
 * over that method's own parameter and result types. It then calls Execute with a unit of work
 * from the inherited factory, the caller's parameter and a newly created empty result. The
 * handler's return value goes straight back to the caller, so all loading, validation and saving
 * happen in the handlers. The service keeps no state between calls besides the two factories.
 */
namespace Jalnotec.Account.Services
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    public class AccountPaymentProfileService : ServiceBase, IAccountPaymentProfileService, IDependency
    {
        /// <summary>
        /// Used on every call to look up a handler; protected, so derived services can reach it
        /// too.
        /// </summary>
        protected readonly IHandlerFactory HandlerFactory;

        public AccountPaymentProfileService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        [Transaction]
        public GetAccountPaymentProfileCollectionResult GetAccountPaymentProfileCollection(GetAccountPaymentProfileCollectionParameter parameter)
        {
            // A fresh result object on each call keeps data from earlier calls out of this one.
            return HandlerFactory.GetHandler<IHandler<GetAccountPaymentProfileCollectionParameter, GetAccountPaymentProfileCollectionResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetAccountPaymentProfileCollectionResult());
        }

        [Transaction]
        public GetAccountPaymentProfileResult GetAccountPaymentProfile(GetAccountPaymentProfileParameter parameter)
        {
            return HandlerFactory.GetHandler<IHandler<GetAccountPaymentProfileParameter, GetAccountPaymentProfileResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetAccountPaymentProfileResult());
        }

        [Transaction]
        public AddAccountPaymentProfileResult AddAccountPaymentProfile(AddAccountPaymentProfileParameter parameter)
        {
            return HandlerFactory.GetHandler<IHandler<AddAccountPaymentProfileParameter, AddAccountPaymentProfileResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddAccountPaymentProfileResult());
        }

        [Transaction]
        public UpdateAccountPaymentProfileResult UpdateAccountPaymentProfile(UpdateAccountPaymentProfileParameter parameter)
        {
            return HandlerFactory.GetHandler<IHandler<UpdateAccountPaymentProfileParameter, UpdateAccountPaymentProfileResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateAccountPaymentProfileResult());
        }

        [Transaction]
        public RemoveAccountPaymentProfileResult RemoveAccountPaymentProfile(RemoveAccountPaymentProfileParameter parameter)
        {
            return HandlerFactory.GetHandler<IHandler<RemoveAccountPaymentProfileParameter, RemoveAccountPaymentProfileResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemoveAccountPaymentProfileResult());
        }
    }
}
