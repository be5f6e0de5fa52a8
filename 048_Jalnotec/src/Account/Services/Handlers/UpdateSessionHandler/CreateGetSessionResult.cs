/*
 * Fetches the session from the session service and attaches it to the update result, copying the
 * restricted-product flag onto it. A failed fetch returns its error instead.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateSessionHandler
{
    using System;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("CreateGetSessionResult")]
    public sealed class CreateGetSessionResult : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
    {
        private readonly Lazy<ISessionService> sessionService;

        public CreateGetSessionResult(Lazy<ISessionService> sessionService)
        {
            this.sessionService = sessionService;
        }

        public override int Order => 1500;

        public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
        {
            GetSessionResult sessionResult = this.sessionService.Value.GetSession(new GetSessionParameter());

            // A failed fetch passes its sub-code and message into the update result and stops the
            // chain.
            if (sessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, sessionResult.SubCode, sessionResult.Message);
            }

            result.GetSessionResult = sessionResult;
            // The flag is read from the update result, so the value already held there replaces
            // the one GetSession returned.
            result.GetSessionResult.IsRestrictedProductExistInCart = result.IsRestrictedProductExistInCart;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
