/*
 * Pages the account query for administration requests only, writing the returned query back into
 * the result before handing on to the next handler; other requests pass through with the query
 * untouched.
 */
namespace Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(ApplyPaging))]
    public sealed class ApplyPaging : HandlerBase<GetAccountCollectionParameter, GetAccountCollectionResult>
    {
        public override int Order => 1000;

        public override GetAccountCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountCollectionParameter parameter, GetAccountCollectionResult result)
        {
            // Non-administration requests keep the full query, so whatever later materializes it
            // gets every matching profile.
            if (!parameter.IsAdministration)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The query returned by the base ApplyPaging helper replaces UserProfileQuery on the
            // shared result, so handlers that read it afterwards work on that query.
            result.UserProfileQuery = this.ApplyPaging(unitOfWork, parameter, result, result.UserProfileQuery);

            IHandlerResult nextHandlerResult = this.NextHandler.Execute(unitOfWork, parameter, result);

            return nextHandlerResult as GetAccountCollectionResult;
        }
    }
}
