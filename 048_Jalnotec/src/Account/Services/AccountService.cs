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
    public class AccountService : ServiceBase, IAccountService
    {
        /// <summary>
        /// The only field this class adds; handlers are looked up on every call, not cached here.
        /// </summary>
        private readonly IHandlerFactory handlerFactory;

        public AccountService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        [Transaction]
        public GetAccountCollectionResult GetAccountCollection(GetAccountCollectionParameter parameter)
        {
            // A new result object on each call means no values carry over from an earlier request;
            // the caller receives Execute's return value.
            return this.handlerFactory.GetHandler<IHandler<GetAccountCollectionParameter, GetAccountCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetAccountCollectionResult());
        }

        [Transaction]
        public GetAccountResult GetAccount(GetAccountParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetAccountParameter, GetAccountResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetAccountResult());
        }

        [Transaction]
        public AddAccountResult AddAccount(AddAccountParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<AddAccountParameter, AddAccountResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddAccountResult());
        }

        [Transaction]
        public UpdateAccountResult UpdateAccount(UpdateAccountParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<UpdateAccountParameter, UpdateAccountResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateAccountResult());
        }

        [Transaction]
        public UpdateVmiUserResult UpdateVmiUser(UpdateVmiUserParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<UpdateVmiUserParameter, UpdateVmiUserResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateVmiUserResult());
        }

        [Transaction]
        public ImportVmiUsersResult ImportVmiUsers(ImportVmiUsersParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<ImportVmiUsersParameter, ImportVmiUsersResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new ImportVmiUsersResult());
        }

        /// <summary>
        /// Unlike the other operations this one has no Transaction attribute, and its result type
        /// is GetAccountSettingsResult rather than one named after its parameter.
        /// </summary>
        public GetAccountSettingsResult GetSettings(GetSettingsParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetSettingsParameter, GetAccountSettingsResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetAccountSettingsResult());
        }
    }
}
