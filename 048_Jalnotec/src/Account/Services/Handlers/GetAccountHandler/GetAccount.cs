/*
 * Loads a single account by calling the account collection service with either the requested id or
 * the current user's id. When exactly one match comes back, it replaces the pipeline result with
 * that match.
 */
namespace Jalnotec.Account.Services.Handlers.GetAccountHandler
{
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(GetAccount))]
    public sealed class GetAccount : HandlerBase<GetAccountParameter, GetAccountResult>
    {
        private readonly IAccountService accountService;

        public GetAccount(IAccountService accountService)
        {
            this.accountService = accountService;
        }

        public override int Order => 600;

        public override GetAccountResult Execute(IUnitOfWork unitOfWork, GetAccountParameter parameter, GetAccountResult result)
        {
            // Falling back to the current user's id relies on ValidateContext (Order 500) having
            // already rejected requests that have neither an id nor a UserProfileDto.
            GetAccountCollectionResult serviceResult = this.accountService.GetAccountCollection(
              new GetAccountCollectionParameter
              {
                  UserProfileId = parameter.Id ?? SiteContext.Current.UserProfileDto.Id
              });

            if (serviceResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, serviceResult.SubCode, serviceResult.Message);
            }

            // Zero matches and more than one match both give NotFound. For example, a count of 2
            // is refused rather than resolved by taking the first.
            if (serviceResult.GetAccountResults.Count != 1)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "UserProfile"));
            }

            // The incoming result object is dropped; later handlers and the caller work on the
            // collection's item instead.
            result = serviceResult.GetAccountResults.First();

            IHandlerResult nextHandlerResult = this.NextHandler.Execute(unitOfWork, parameter, result);

            return nextHandlerResult as GetAccountResult;
        }
    }
}
