/*
 * Acts as the guard of the get-account chain at Order 500. It fails with NotFound when the request
 * names no account id and there is no signed-in user profile; otherwise it hands on unchanged.
 */
namespace Jalnotec.Account.Services.Handlers.GetAccountHandler
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(ValidateContext))]
    public sealed class ValidateContext : HandlerBase<GetAccountParameter, GetAccountResult>
    {
        public override int Order => 500;

        public override GetAccountResult Execute(IUnitOfWork unitOfWork, GetAccountParameter parameter, GetAccountResult result)
        {
            // Either source is enough on its own; GetAccount falls back to the context user's id
            // only when Id is null.
            if (!parameter.Id.HasValue && SiteContext.Current.UserProfileDto is null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "UserProfile"));
            }

            IHandlerResult nextHandlerResult = this.NextHandler.Execute(unitOfWork, parameter, result);

            return nextHandlerResult as GetAccountResult;
        }
    }
}
