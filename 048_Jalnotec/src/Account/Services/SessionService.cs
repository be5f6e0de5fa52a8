/*
 * Session operations as thin handler calls. Each method asks the handler factory for the IHandler
 * closed over its parameter and result types. It runs that handler on a unit of work from the
 * ServiceBase factory with a new result and returns Execute's value. The class keeps no state
 * besides the factories, and all four methods carry the Transaction attribute.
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
    public class SessionService : ServiceBase, ISessionService
    {
        /// <summary>
        /// Handlers are looked up on every call and never cached in this class.
        /// </summary>
        private readonly IHandlerFactory handlerFactory;

        public SessionService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        [Transaction]
        public GetSessionResult GetSession(GetSessionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetSessionParameter, GetSessionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetSessionResult());
        }

        /// <summary>
        /// AddSession and UpdateSession return results whose GetSessionResult member holds the
        /// session view, as their result types declare.
        /// </summary>
        [Transaction]
        public AddSessionResult AddSession(AddSessionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<AddSessionParameter, AddSessionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddSessionResult());
        }

        [Transaction]
        public UpdateSessionResult UpdateSession(UpdateSessionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<UpdateSessionParameter, UpdateSessionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateSessionResult());
        }

        [Transaction]
        public RemoveSessionResult RemoveSession(RemoveSessionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<RemoveSessionParameter, RemoveSessionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemoveSessionResult());
        }
    }
}
